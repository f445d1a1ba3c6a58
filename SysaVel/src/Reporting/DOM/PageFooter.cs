/*
 * Defines sub-report parameters, each holding a name, a value and an expression string, plus a
 * collection that keeps them in insertion order and finds them by position or by name. The
 * collection can also be built from three parallel arrays, where the i-th name, value and
 * expression form one parameter. Also defines the page footer band, which places its caret at the
 * bottom of the engine's page render area and shrinks that area by its own rendered height.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM.Design;
using System.Drawing.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.Data;

namespace SysaVel.Reporting.DOM
{
    using System.Collections;
    [Serializable]
    [Editor(typeof(DesignerCollectionEditor), typeof(UITypeEditor))]
    public class SubReportParameterCollection : CollectionBase
    {
        public SubReportParameterCollection() { }
        /// <summary>
        /// The loop runs over names.Length, so objects and expressions need at least as many
        /// entries; a shorter array throws when indexed, and a null names array throws at once.
        /// </summary>
        public SubReportParameterCollection(string[] names, object[] objects, string[] expressions)
        {
            for (int i = 0; i < names.Length; i++)
                Add(names[i], objects[i], expressions[i]);
        }
        public void Add(SubReportParameter parameter)
        {
            List.Add(parameter);
        }
        public void Add(string name, object value, string expression)
        {
            Add(new SubReportParameter(name, value, expression));
        }
        public SubReportParameter this[int index]
        {
            // The as cast yields null instead of throwing when the stored item is not a
            // SubReportParameter.
            get { return List[index] as SubReportParameter; }
        }
        public SubReportParameter this[string name]
        {
            get
            {
                // Linear scan that returns the first parameter whose Name equals the given string
                // by ordinal comparison; Add never rejects duplicates, so later parameters with
                // the same name are unreachable here.
                foreach (SubReportParameter parameter in List)
                {
                    if (parameter.Name == name)
                        return parameter;
                }
                // No match yields null rather than an exception.
                return null;
            }
        }
    }
    public class SubReportParameter : ICloneable
    {
        private string name = string.Empty;
        private object value;
        private string expression = string.Empty;
        public SubReportParameter() { }
        public SubReportParameter(string name, object value, string expression)
        {
            this.name = name;
            this.value = value;
            this.expression = expression;
        }
        //---------------------------------------------------------
        [LocalizableDescription("Reporting.Descriptions", "SubReportParameter.Name", "Determines the parameter name")]
        [DefaultValue("")]
        [XSerializable]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        //---------------------------------------------------------
        [Browsable(false)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }
        //---------------------------------------------------------
        [LocalizableDescription("Reporting.Descriptions", "SubReportParameter.Expression", "Defines expression for parameter value calculating.")]
        [DefaultValue("")]
        [Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
        [XSerializable]
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }
        //---------------------
        public object Clone()
        {
            // The name and expression strings are copied, and the same value reference is passed
            // on, so the clone shares its value object with the original.
            return new SubReportParameter(Name, value, Expression);
        }
        //-----------------------
        public override string ToString()
        {
            return Name;
        }
    }
}

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Page footer band.
    /// </summary>
	[ToolboxImage(typeof(PageFooter))]
    public class PageFooter : PageBand
	{
        public override int SortPriority
        { get { return 1100; } }
        //---------------------------------------------------------
        [Browsable(false)]
        public virtual bool ProcessAggregatesAfter
        { get { return false; } }
        //------------------------------------------------------
        protected override void CalculateCaretPosition()
        {
            // The caret sits RenderHeight above the bottom of the render area: with Y=10,
            // Height=200 and RenderHeight=30 it lands at y=180.
            Engine.Caret = new Vector(0.0, Engine.PageRenderArea.Y + Engine.PageRenderArea.Height - RenderHeight);
        }
        //------------------------------------------------------
        protected override void UpdatePageArea()
        {
            // Reserves the footer's room by reading the render area, reducing its height and
            // assigning it back; with the numbers above the height drops from 200 to 170, so the
            // area ends where the footer starts.
            VectorRectangle pageArea = Engine.PageRenderArea;
            pageArea.Height -= RenderHeight;
            Engine.PageRenderArea = pageArea;
        }
    }
}
