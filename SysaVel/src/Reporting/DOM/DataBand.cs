using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Data.Groupping;
using SysaVel.Reporting.Data.Olap;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A band that repeats its bands for every record of its data: Header bands render once
	/// before the records (and again on each new page when they repeat), Footer bands once after
	/// them, every other band once per record.
	/// </summary>
	public class DataBandBase : RegularBand, IDataBand
	{
		private DataNavigator navigator;
		private object dataItem;
		private bool isFirstLine;
		private bool newPageRender;
		private bool headersRendered;
		private readonly Dictionary<string, IAggregateFunction> totalValues = new Dictionary<string, IAggregateFunction>();
		private readonly Dictionary<string, IAggregateFunction> pageTotalValues = new Dictionary<string, IAggregateFunction>();
		private bool pageTotalsCounted;

		/// <summary>Raised for each record before the totals take its values; the totals' expressions are its script.</summary>
		public event EventHandler CalculateTotals;

		/// <summary>Raised for each record while the records are grouped; the group and sort expressions are its script.</summary>
		public event EventHandler CalculateGroup;

		/// <summary>The record (or group) being rendered.</summary>
		[Browsable(false)]
		public object DataItem
		{
			get { return dataItem; }
		}

		/// <summary>The data the band moves over.</summary>
		[Browsable(false)]
		public object Source
		{
			get { return navigator == null ? null : navigator.GetList(); }
		}

		[Browsable(false)]
		public DataNavigator Navigator
		{
			get { return navigator; }
		}

		/// <summary>Whether the current record is the first one.</summary>
		[Browsable(false)]
		public bool IsFirstLine
		{
			get { return isFirstLine; }
		}

		/// <summary>Set while the band's headers are rendered again at the top of a new page.</summary>
		[Browsable(false)]
		public bool NewPageRender
		{
			get { return newPageRender; }
		}

		/// <summary>Set while the band's headers are rendered again at the top of a new column.</summary>
		[Browsable(false)]
		public bool NewColumnRender
		{
			get { return false; }
		}

		public override bool IsValidChild(ReportControl c)
		{
			return c is IRegularBand || base.IsValidChild(c);
		}

		protected override Color GetSectionCaptionColor()
		{
			return Color.LightSkyBlue;
		}

		/// <summary>The name the band's records are read under (GetData("name.field")).</summary>
		internal virtual string GetDataListName()
		{
			return Name;
		}

		/// <summary>The navigator over the band's records; it registers itself with the data navigation manager.</summary>
		protected virtual DataNavigator CreateNavigator()
		{
			return new NullNavigator();
		}

		protected virtual DataBandTotalCollection GetTotals()
		{
			return null;
		}

		protected virtual Group GetGroup()
		{
			return null;
		}

		/// <summary>Takes the values of the totals for the current record.</summary>
		protected internal virtual void ProcessRecordCore()
		{
		}

		internal virtual void ClearPageTotalsStatus()
		{
			pageTotalsCounted = false;
		}

		/// <summary>Counts the current record's total values on the page it was rendered on (once per record).</summary>
		internal virtual void CalculatePageTotals()
		{
			DataBandTotalCollection totals = GetTotals();
			if (pageTotalsCounted || totals == null)
				return;
			pageTotalsCounted = true;
			foreach (DataBandTotal total in totals)
				Add(pageTotalValues, total);
		}

		internal void ResetPageTotals()
		{
			pageTotalValues.Clear();
		}

		private static void Add(Dictionary<string, IAggregateFunction> values, DataBandTotal total)
		{
			IAggregateFunction function;
			if (!values.TryGetValue(total.Name, out function))
				values[total.Name] = function = total.Function.CreateFunction();
			if (total.Value != null && !(total.Value is DBNull))
				function.AddValue(Convert.ToDouble(total.Value, System.Globalization.CultureInfo.CurrentCulture));
		}

		/// <summary>Adds the values the totals hold to the band's running results.</summary>
		internal void AddTotals(DataBandTotalCollection totals)
		{
			foreach (DataBandTotal total in totals)
				Add(totalValues, total);
		}

		/// <summary>Whether the band (or the data band it groups) has the total.</summary>
		internal bool HasTotal(string name)
		{
			DataBandTotalCollection totals = GetTotals();
			return totals != null && totals[name] != null;
		}

		/// <summary>The total over the records the band has taken so far (or on the page): null before any record.</summary>
		internal object GetTotalValue(string name, bool page)
		{
			IAggregateFunction function;
			if (!(page ? pageTotalValues : totalValues).TryGetValue(name, out function))
				return GetTotals()[name].Function.CreateFunction().GetResult();
			return function.ValidResult ? (object)function.GetResult() : null;
		}

		/// <summary>Whether the band's totals are those of the given data band.</summary>
		internal bool SharesTotals(DataBandTotalCollection totals)
		{
			return totals != null && GetTotals() == totals;
		}

		/// <summary>Runs the totals' script for the current record.</summary>
		protected void RaiseCalculateTotals()
		{
			if (CalculateTotals == null)
				return;
			try
			{
				CalculateTotals(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Engine.Handle(ReportingExceptionBuilder.UserScriptFailed("Totals", this, ex));
			}
		}

		/// <summary>Runs the group and sort script for the current record.</summary>
		internal void RaiseCalculateGroup()
		{
			if (CalculateGroup == null)
				return;
			try
			{
				CalculateGroup(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Engine.Handle(ReportingExceptionBuilder.UserScriptFailed("Group", this, ex));
			}
		}

		/// <summary>The child group bands, from the outermost level down.</summary>
		internal List<GroupBand> GetGroupBands()
		{
			List<GroupBand> result = new List<GroupBand>();
			for (ReportControl band = this; band != null; )
			{
				GroupBand group = null;
				foreach (ReportControl c in ((ContainerControl)band).Controls)
					if (c is GroupBand)
					{
						group = (GroupBand)c;
						break;
					}
				if (group == null)
					break;
				result.Add(group);
				band = group;
			}
			return result;
		}

		private static bool IsHeader(IRegularBand band)
		{
			return band is Header;
		}

		private static bool IsFooter(IRegularBand band)
		{
			return band is Footer;
		}

		public override void Render()
		{
			RaiseGenerate();
			if (!Visible)
				return;
			DataNavigationManager manager = Engine.DataNavigationManager;
			int depth = manager.Depth;
			try
			{
				navigator = CreateNavigator();
				if (NewPageBefore)
				{
					Engine.ResetCross();
					Engine.NewPage();
				}
				totalValues.Clear();
				headersRendered = false;
				Engine.BeginDataBand(this);
				IRegularBand[] bands = GetSortedBands(Controls);
				foreach (IRegularBand band in bands)
					if (IsHeader(band))
						band.Render();
				headersRendered = true;
				navigator.Reset();
				isFirstLine = true;
				ListNavigator list = navigator as ListNavigator;
				while (navigator.MoveNext())
				{
					Engine.CheckCancel();
					dataItem = navigator.Current;
					if (!(dataItem is Group))
						ProcessRecordCore();
					foreach (IRegularBand band in bands)
						if (!IsHeader(band) && !IsFooter(band) && !(band is GroupFooter))
							band.Render();
					RenderGroupFooters(bands, list);
					isFirstLine = false;
				}
				foreach (IRegularBand band in bands)
					if (IsFooter(band))
						band.Render();
				Engine.EndDataBand(this);
				if (NewPageAfter)
					Engine.NewPage();
			}
			finally
			{
				Engine.EndDataBand(this);
				manager.EndNavigators(depth);
			}
		}

		/// <summary>
		/// Renders the group footers whose group ends with the current record: the last record, or
		/// one whose next record has another group value.
		/// </summary>
		private void RenderGroupFooters(IRegularBand[] bands, ListNavigator list)
		{
			foreach (IRegularBand band in bands)
			{
				GroupFooter footer = band as GroupFooter;
				if (footer == null)
					continue;
				object group = footer.EvaluateGroup();
				bool last = list == null || !list.HasMoreRecords;
				if (!last)
				{
					list.Position++;
					object next = footer.EvaluateGroup();
					list.Position--;
					footer.EvaluateGroup();
					last = !Equals(group, next);
				}
				if (last)
					footer.Render();
			}
		}

		/// <summary>Renders again, on a new page, the headers that repeat on every page.</summary>
		internal void RepeatHeaders()
		{
			if (!headersRendered || newPageRender)
				return;
			newPageRender = true;
			try
			{
				foreach (IRegularBand band in GetSortedBands(Controls))
				{
					Header header = band as Header;
					if ((header != null && header.RepeatEveryPage) || band is GroupHeader)
						band.Render();
				}
			}
			finally
			{
				newPageRender = false;
			}
		}

		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts(scripts);
			CodeStatementCollection statements = new CodeStatementCollection();
			DataBandTotalCollection totals = this is DataBand ? GetTotals() : null;
			if (totals != null)
				for (int i = 0; i < totals.Count; i++)
				{
					if (totals[i].Expression.Trim().Length == 0)
						continue;
					CodeAssignStatement statement = new CodeAssignStatement(
						new CodePropertyReferenceExpression(new CodeIndexerExpression(new CodePropertyReferenceExpression(
							new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Name), "Totals"), new CodePrimitiveExpression(i)), "Value"),
						new CodeSnippetExpression(totals[i].Expression));
					statement.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma(string.Format("Totals[{0}].Expression", i));
					statements.Add(statement);
				}
			if (statements.Count > 0)
				scripts.Add(CreateScript("CalculateTotals", statements));
			GroupBand groupBand = this as GroupBand;
			if (groupBand != null)
			{
				statements = new CodeStatementCollection();
				AddAssignment(statements, "Group", groupBand.GroupExpression, "GroupExpression");
				AddAssignment(statements, "Sort", groupBand.SortExpression, "SortExpression");
				if (statements.Count > 0)
					scripts.Add(CreateScript("CalculateGroup", statements));
			}
		}

		private void AddAssignment(CodeStatementCollection statements, string property, string expression, string propertyName)
		{
			if (expression.Trim().Length == 0)
				return;
			CodeAssignStatement statement = new CodeAssignStatement(
				new CodePropertyReferenceExpression(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Name), property),
				new CodeSnippetExpression(expression));
			statement.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma(propertyName);
			statements.Add(statement);
		}

		private ScriptInfo CreateScript(string eventName, CodeStatementCollection statements)
		{
			ScriptInfo script = new ScriptInfo();
			script.Control = this;
			script.EventName = eventName;
			script.EventArgType = typeof(EventArgs);
			script.EventDelegateType = typeof(EventHandler);
			script.Statements = statements;
			return script;
		}
	}

	/// <summary>
	/// The band over a data source of the report (named by DataSource: a name the report manager
	/// or the document knows, or "band or source name.relation" for the child rows of the record
	/// an outer band is on). Its totals sum up values over its records.
	/// </summary>
	[ToolboxImage(typeof(DataBand))]
	public class DataBand : DataBandBase
	{
		private string dataSource = string.Empty;
		private readonly DataBandTotalCollection totals = new DataBandTotalCollection();

		[XSerializable]
		[DefaultValue("")]
		[Category("Data")]
		[LocalizableDescription("Reporting.Descriptions", "DataBand.DataSource", "Determines the data source the band moves over.")]
		public string DataSource
		{
			get { return dataSource; }
			set { dataSource = value ?? string.Empty; }
		}

		[XSerializable]
		[Category("Data")]
		[LocalizableDescription("Reporting.Descriptions", "DataBand.Totals", "Determines the totals summed up over the band's records.")]
		public DataBandTotalCollection Totals
		{
			get { return totals; }
		}

		internal override string GetDataListName()
		{
			return dataSource.Length == 0 ? Name : dataSource;
		}

		/// <summary>
		/// The navigator over the data source; when the band holds group bands, over the groups the
		/// records fall in.
		/// </summary>
		protected override DataNavigator CreateNavigator()
		{
			DataNavigationManager manager = Engine.DataNavigationManager;
			DataNavigator records = manager.CreateNavigator(GetDataListName());
			List<GroupBand> groupBands = GetGroupBands();
			if (groupBands.Count > 0)
			{
				int depth = manager.Depth;
				ListNavigator positioned = new ListNavigator(new object[1]);
				manager.StartNavigator(GetDataListName(), positioned);
				List<IGroupDescription> descriptions = new List<IGroupDescription>();
				foreach (GroupBand band in groupBands)
					descriptions.Add(band);
				Group root = Group.Build(records.GetList(), descriptions, delegate(object record)
				{
					positioned.GetList()[0] = record;
					positioned.Position = 0;
					foreach (GroupBand band in groupBands)
						band.RaiseCalculateGroup();
				});
				manager.EndNavigators(depth);
				records = new GroupDataNavigator(root);
			}
			manager.StartNavigator(GetDataListName(), records);
			return records;
		}

		protected override DataBandTotalCollection GetTotals()
		{
			return totals;
		}

		/// <summary>Runs the totals' script for the current record and adds the values to this band and the group bands in it.</summary>
		protected internal override void ProcessRecordCore()
		{
			ClearPageTotalsStatus();
			if (totals.Count == 0)
				return;
			RaiseCalculateTotals();
			foreach (DataBandBase band in Engine.ActiveDataBands)
				if (band.SharesTotals(totals))
					band.AddTotals(totals);
		}
	}

	/// <summary>A value summed up over the records of a data band: the function of the expression's values.</summary>
	public class DataBandTotal
	{
		private string name = string.Empty;
		private string expression = string.Empty;
		private AggregateFunctionFactory function = new AggregateFunctionFactory.Sum();

		[XSerializable]
		[DefaultValue("")]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue("")]
		[Editor(typeof(Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Expression
		{
			get { return expression; }
			set { expression = value ?? string.Empty; }
		}

		[XSerializable]
		public AggregateFunctionFactory Function
		{
			get { return function; }
			set { function = value ?? new AggregateFunctionFactory.Sum(); }
		}

		public bool ShouldSerializeFunction()
		{
			return function.GetType() != typeof(AggregateFunctionFactory.Sum);
		}

		/// <summary>The expression's value for the current record (set by the totals' script).</summary>
		[Browsable(false)]
		public object Value { get; set; }

		public override string ToString()
		{
			return name;
		}
	}

	public class DataBandTotalCollection : CollectionBase
	{
		public DataBandTotal this[int index]
		{
			get { return (DataBandTotal)List[index]; }
		}

		/// <summary>The total with the name, or null.</summary>
		public DataBandTotal this[string name]
		{
			get
			{
				foreach (DataBandTotal total in List)
					if (total.Name == name)
						return total;
				return null;
			}
		}

		public int Add(DataBandTotal total)
		{
			return List.Add(total);
		}
	}

	/// <summary>The band at the end of a data band, after its records.</summary>
	[ToolboxImage(typeof(Footer))]
	public class Footer : DetailBase
	{
		public override int SortPriority
		{
			get { return 2000; }
		}

		protected override Color GetSectionCaptionColor()
		{
			return Color.Lavender;
		}

		public override bool IsValidParent(ReportControl c)
		{
			return c is DataBandBase;
		}
	}

	/// <summary>The band after the records of a group: it renders when the next record's group value (Group) differs.</summary>
	[ToolboxImage(typeof(GroupFooter))]
	[Obsolete("The GroupFooter is an obsoleted type. Please use the GroupBand and Footer instead.")]
	public class GroupFooter : GroupBandBase
	{
		public override int SortPriority
		{
			get { return 1500; }
		}

		/// <summary>The group value of the current record (its Generate event sets it).</summary>
		internal object EvaluateGroup()
		{
			RaiseGenerate();
			return Group;
		}
	}

	/// <summary>A band rendered once where it stands in the flow of its page's bands.</summary>
	[ToolboxImage(typeof(Content))]
	public class Content : DetailBase
	{
	}

	/// <summary>A band that holds other bands and renders them in order.</summary>
	[ToolboxImage(typeof(BandContainer))]
	public class BandContainer : RegularBand
	{
		public override void Render()
		{
			RaiseGenerate();
			if (!Visible)
				return;
			if (NewPageBefore)
				Engine.NewPage();
			foreach (IRegularBand band in GetSortedBands(Controls))
				band.Render();
			if (NewPageAfter)
				Engine.NewPage();
		}

		public override bool IsValidChild(ReportControl c)
		{
			return c is IRegularBand;
		}
	}

	/// <summary>
	/// A band that runs across a detail band: it renders its controls once, or once per record of
	/// its data source, each next to the last one.
	/// </summary>
	[ToolboxImage(typeof(CrossBand))]
	public class CrossBand : BandBase
	{
		private string dataSource = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Category("Data")]
		[LocalizableDescription("Reporting.Descriptions", "CrossBand.DataSource", "Determines the data source the band moves over.")]
		public string DataSource
		{
			get { return dataSource; }
			set { dataSource = value ?? string.Empty; }
		}

		/// <summary>A cross band keeps its place in the detail band.</summary>
		protected override VectorRectangle ReCalculateBounds(VectorRectangle currentBounds)
		{
			return currentBounds;
		}

		public override void Render()
		{
			RaiseGenerate();
			if (!Visible)
				return;
			Vector caret = Engine.Caret;
			if (dataSource.Length == 0)
			{
				RenderInstance(caret);
				return;
			}
			DataNavigationManager manager = Engine.DataNavigationManager;
			int depth = manager.Depth;
			try
			{
				DataNavigator navigator = manager.CreateNavigator(dataSource);
				manager.StartNavigator(dataSource, navigator);
				navigator.Reset();
				while (navigator.MoveNext())
				{
					RaiseGenerate();
					RenderInstance(caret);
				}
			}
			finally
			{
				manager.EndNavigators(depth);
				Engine.Caret = caret;
			}
		}

		private void RenderInstance(Vector caret)
		{
			PrepareControls();
			Engine.Caret = new Vector(caret.X + Location.X + Engine.UsedWidth, caret.Y + Location.Y);
			RenderControls();
			Engine.UsedWidth += Size.Width;
			Engine.Caret = caret;
		}
	}
}
