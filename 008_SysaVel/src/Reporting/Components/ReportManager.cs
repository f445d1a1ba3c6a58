using System.ComponentModel;

namespace SysaVel.Reporting.Components
{
	/// <summary>Holds the reports of an application and the data they are rendered with.</summary>
	[ToolboxItem(true)]
	public class ReportManager : Component
	{
	}

	/// <summary>One report of a manager: a template known by name.</summary>
	public class ReportSlot : Component
	{
		private ReportManager manager;
		private string reportName = string.Empty;

		/// <summary>The manager that holds the slot.</summary>
		[Browsable(false)]
		public ReportManager Manager
		{
			get { return manager; }
			set { manager = value; }
		}

		[DefaultValue("")]
		public string ReportName
		{
			get { return reportName; }
			set { reportName = value ?? string.Empty; }
		}
	}
}
