using System;
using System.CodeDom;
using System.ComponentModel;

using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a band, that uses aggregate functions.
    /// </summary>
    public class AggregatesRegularBand : RegularBand
    {
        #region Private fields

        /// <summary>
        /// Created once and never replaced; Aggregates has no setter, so callers always receive
        /// this same collection.
        /// </summary>
        private AggregateCollection aggregates = new AggregateCollection();

        #endregion

        #region Public properties

        /// <summary>
        /// Gets a collection of the aggregates associated with the band.
        /// </summary>
        [XSerializable]
        [Category("Script")]
        [Obsolete("This property is obsolted. Please, use the DataBand.Total property instead.")]
        [LocalizableDescription("Reporting.Descriptions", "AggregatesRegularBand.AggregatesObsolete", "This property is obsolted. Please, use the DataBand.Total property instead. This property determines the collection of the aggregates associated with the band.")]
        public AggregateCollection Aggregates { get { return aggregates; } }
        
        #endregion

        #region Events
        
        /// <summary>
        /// Using scripts you can set values for created aggregates or modify it.
        /// <see cref="ReportControl.RenderInstance">ReportControl events.</see>
        /// </summary>
        public event EventHandler CalculateAggregates;
        
        #endregion

        #region Event's Raise methods
        
        /// <summary>
        /// An exception from a user handler is wrapped as a script failure and passed to
        /// Engine.Handle instead of propagating from here.
        /// </summary>
        protected virtual void OnCalculateAggregates(EventArgs e)
        {
            if (CalculateAggregates != null)
            {
                try
                {
                    CalculateAggregates(this, e);
                }
                catch (Exception ex)
                {
                    Engine.Handle(ReportingExceptionBuilder.UserScriptFailed("Aggregate", this, ex));
                }
            }
        }

        #endregion

        #region Utility properties
        
        private AggregateCollection InternalAggregates { get { return Aggregates; } }
        
        #endregion

        #region Utility methods
        
        protected void RaiseCalculateAggregates()
        {
            OnCalculateAggregates(EventArgs.Empty);
        }

        #endregion

        #region Overrides
        
        /// <summary>
        /// Generates a CalculateAggregates handler only when at least one aggregate exists. For
        /// aggregate i it emits "this.&lt;Name&gt;.Aggregates[i].Value = &lt;Expression&gt;", and
        /// for each group j it emits "...Aggregates[i].Groups[j].Value = &lt;group expression&gt;".
        /// </summary>
        public override void GetScripts(ScriptInfoCollection scripts)
        {
            base.GetScripts(scripts);

            if (InternalAggregates.Count != 0)
            {
                ScriptInfo script = new ScriptInfo();

                script.Control = this;
                script.EventArgType = typeof(EventArgs);
                script.EventDelegateType = typeof(EventHandler);
                script.EventName = "CalculateAggregates";

                CodeStatementCollection statements = new CodeStatementCollection();
                foreach (Aggregate agg in InternalAggregates)
                {
                    CodeAssignStatement s1 = new CodeAssignStatement();

                    // The generated code reaches the band through a field named by the band's
                    // Name.
                    CodeExpression expr1 = new CodeIndexerExpression(new CodePropertyReferenceExpression(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Name), "Aggregates"), new CodePrimitiveExpression(InternalAggregates.IndexOf(agg)));

                    s1.Left = new CodePropertyReferenceExpression(expr1, "Value");
                    // The expression text is inserted verbatim as a code snippet, so it must
                    // compile as a script expression.
                    s1.Right = new CodeSnippetExpression(agg.Expression);
                    statements.Add(s1);

                    int index1 = InternalAggregates.IndexOf(agg);
                    // Compile errors are mapped back to the property path, for example
                    // "Aggregates[0].Expression" or "Aggregates[0].Groups[1].Expression".
                    s1.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma(string.Format("Aggregates[{0}].Expression", index1));

                    foreach (AggregateGroup g in agg.Groups)
                    {
                        CodeAssignStatement s2 = new CodeAssignStatement();

                        CodeExpression expr2 = new CodeIndexerExpression(new CodePropertyReferenceExpression(expr1, "Groups"), new CodePrimitiveExpression(agg.Groups.IndexOf(g)));

                        s2.Left = new CodePropertyReferenceExpression(expr2, "Value");
                        s2.Right = new CodeSnippetExpression(g.Expression);
                        statements.Add(s2);
                        
                        string property = string.Format("Aggregates[{0}].Groups[{1}].Expression", index1, agg.Groups.IndexOf(g));
                        s2.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma(property);
                    }
                }

                script.Statements = statements;

                scripts.Add(script);
            }
        }

        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        public override void Render()
        {
            base.Render();
        }
        
        #endregion

        #region Protected methods
        
        /// <summary>
        /// The script event runs first, so the Value assignments it makes are in place before
        /// AddInstance records them. In a double-pass run, only running aggregates record an
        /// instance here.
        /// </summary>
        protected void ProcessAggregates()
        {
            RaiseCalculateAggregates();
            
            foreach (Aggregate aggregate in InternalAggregates)
            {
                if (!Engine.IsDoublePass || aggregate.Running)
                {
                    aggregate.AddInstance(Engine);
                }
            }
        }
        
        #endregion


        #region Internal methods
		
        /// <summary>
        /// Only running aggregates lose their records; the others keep them.
        /// </summary>
        internal void ClearRunningAggregates()
        {
            foreach (Aggregate aggregate in InternalAggregates)
            {
                if (aggregate.Running)
                {
                    aggregate.ClearRecords();
                }
            }
        }
		
        #endregion


        #region Utility methods
        
        /// <summary>
        /// An unknown name throws rather than returning null, so every Sum, Avg, Count, Min and Max
        /// call fails at once on a misspelled name.
        /// </summary>
        private Aggregate GetAggregate(string name)
        {
            Aggregate aggregate = InternalAggregates[name];
            if (aggregate == null)
            {
                throw ReportingExceptionBuilder.CanNotFindAggregate(name);
            }

            return aggregate;
        }

        #endregion

        #region Utility functions
        
        /// <summary>
        /// Calculates a sum for the aggregate.
        /// </summary>
        /// <param name="name">The name of the aggregate to calculate.</param>
        /// <param name="groups">Filter by groups.</param>
        /// <returns></returns>
        public object Sum(int page, string name, params object[] groups)
        {
            return GetAggregate(name).Sum(page, groups);
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public object Sum(string name)
        {
            // -1 is the page value passed when no page is given; its meaning is decided by
            // Aggregate.Sum. Groups is passed as null, not as an empty array.
            return Sum(-1, name, null);
        }

        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public object Sum(int page, string name)
        {
            return Sum(page, name, null);
        }

        /// <param name="name"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public object Sum(string name, params object[] groups)
        {
            // An int placed after the name is taken as a group value, not a page. For example,
            // Sum("x", 3) filters by the group value 3.
            return Sum(-1, name, groups);
        }
        
        /// <summary>
        /// Calculates an arithmetical mean for the aggregate.
        /// </summary>
        /// <param name="name">The name of the aggregate to calculate.</param>
        /// <param name="groups">Filter by groups.</param>
        /// <returns></returns>
        public object Avg(int page, string name, params object[] groups)
        {
            return GetAggregate(name).Avg(page, groups);
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public object Avg(string name)
        {
            // Avg, Count, Min and Max use the same overload scheme as Sum, with -1 as the page
            // value and null groups by default.
            return Avg(-1, name, null);
        }

        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public object Avg(int page, string name)
        {
            return Avg(page, name, null);
        }

        /// <param name="name"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public object Avg(string name, params object[] groups)
        {
            return Avg(-1, name, groups);
        }
        
        /// <summary>
        /// Counts the aggregate.
        /// </summary>
        /// <param name="name">The name of the aggregate to process.</param>
        /// <param name="groups">Filter by groups.</param>
        /// <returns></returns>
        public object Count(int page, string name, params object[] groups)
        {
            return GetAggregate(name).Count(page, groups);
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public object Count(string name)
        {
            return Count(-1, name, null);
        }

        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public object Count(int page, string name)
        {
            return Count(page, name, null);
        }

        /// <param name="name"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public object Count(string name, params object[] groups)
        {
            return Count(-1, name, groups);
        }
        
        /// <summary>
        /// Finds a minimum value for the aggregate.
        /// </summary>
        /// <param name="name">The name of the aggregate to process.</param>
        /// <param name="groups">Filter by groups.</param>
        /// <returns></returns>
        public object Min(int page, string name, params object[] groups)
        {
            return GetAggregate(name).Min(page, groups);
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public object Min(string name)
        {
            return Min(-1, name, null);
        }

        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public object Min(int page, string name)
        {
            return Min(page, name, null);
        }

        /// <param name="name"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public object Min(string name, params object[] groups)
        {
            return Min(-1, name, groups);
        }
        
        /// <summary>
        /// Finds a maximum value for the aggregate.
        /// </summary>
        /// <param name="name">The name of the aggregate to process.</param>
        /// <param name="groups">Filter by groups.</param>
        /// <returns></returns>
        public object Max(int page, string name, params object[] groups)
        {
            return GetAggregate(name).Max(page, groups);
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public object Max(string name)
        {
            return Max(-1, name, null);
        }

        /// <param name="page"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public object Max(int page, string name)
        {
            return Max(page, name, null);
        }

        /// <param name="name"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public object Max(string name, params object[] groups)
        {
            return Max(-1, name, groups);
        }
        
        #endregion
    }
}
