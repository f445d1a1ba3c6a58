using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.Viewing;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;

namespace SysaVel.Charts.Windows.Forms
{
	/// <summary>
	/// Shows a chart under a tool bar (zoom in, zoom out, actual size). The chart reads its data
	/// from the viewer's <see cref="DataSources"/> by name, and is kept for the form designer as
	/// XML text (<see cref="ChartStream"/>).
	/// </summary>
	[ToolboxItem(false)]
	[Designer(typeof(ChartViewerDesigner))]
	public class ChartViewer : UserControl, IDataContext
	{
		private readonly ToolStrip toolBar = new ToolStrip();
		private readonly ChartViewFrame frame = new ChartViewFrame();
		private readonly ChartDataSourceCollection dataSources = new ChartDataSourceCollection();
		private Chart chart;

		public ChartViewer()
		{
			toolBar.Dock = DockStyle.Top;
			toolBar.GripStyle = ToolStripGripStyle.Hidden;
			AddButton("ZoomIn", "Zoom in", delegate { SetScale(frame.View.Zoom.Scale * 1.25); });
			AddButton("ZoomOut", "Zoom out", delegate { SetScale(frame.View.Zoom.Scale / 1.25); });
			AddButton("ActualSize", "Actual size", delegate { SetScale(1); });
			frame.Dock = DockStyle.Fill;
			frame.BackColor = SystemColors.Window;
			Controls.Add(frame);
			Controls.Add(toolBar);
			ShowChart();
		}

		private void AddButton(string key, string text, EventHandler click)
		{
			ToolStripButton button = new ToolStripButton(Language.CurrentLanguage.GetString("Charts.ChartViewer", key, text));
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.Click += click;
			toolBar.Items.Add(button);
		}

		private void SetScale(double scale)
		{
			if (frame.View != null)
				frame.View.Zoom = new Zoom(ZoomMode.Scale, scale);
		}

		[Browsable(false)]
		public ToolStrip ToolBar
		{
			get { return toolBar; }
		}

		[DefaultValue(true)]
		public bool ToolBarVisible
		{
			get { return toolBar.Visible; }
			set { toolBar.Visible = value; }
		}

		/// <summary>The part of the control the chart is shown in.</summary>
		[Browsable(false)]
		public System.Drawing.Rectangle ChartRectangle
		{
			get { return frame.Bounds; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartDataSourceCollection DataSources
		{
			get { return dataSources; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Chart Chart
		{
			get { return chart; }
			set
			{
				chart = value;
				if (chart != null)
					chart.DataContext = this;
				ShowChart();
			}
		}

		/// <summary>The chart as XML text; empty when there is none.</summary>
		[Browsable(false)]
		public string ChartStream
		{
			get
			{
				if (chart == null)
					return string.Empty;
				StringWriter writer = new StringWriter();
				XSerializationManager.Write(chart, writer);
				return writer.ToString();
			}
			set
			{
				Chart = string.IsNullOrEmpty(value) ? null : XSerializationManager.Read(new StringReader(value)) as Chart;
			}
		}

		private void ShowChart()
		{
			frame.Manager.View = chart == null ? (SysaVel.Framework.Model.Viewing.View)new EmptyView(frame.Manager) : new ElementView(frame.Manager, chart);
			frame.Invalidate();
		}

		#region IDataContext

		/// <summary>The data of the data source with the name.</summary>
		public object GetDataList(string name)
		{
			ChartDataSource source = dataSources.GetByName(name);
			return source == null ? null : source.DataSource;
		}

		public string[] GetDataListNames()
		{
			ArrayList names = new ArrayList();
			foreach (ChartDataSource source in dataSources)
				names.Add(source.DataSourceName);
			return (string[])names.ToArray(typeof(string));
		}

		#endregion
	}

	/// <summary>A chart viewer for dashboards: charts together with gauge elements.</summary>
	[ToolboxItem(false)]
	[Designer(typeof(DashboardDesigner))]
	public class DashboardViewer : ChartViewer
	{
		/// <summary>The designer of a dashboard: the chart designer with the gauge elements in its toolbox too.</summary>
		public static DesignerForm CreateDashboardDesignerForm()
		{
			DesignerForm designer = Chart.CreateChartDesignerForm();
			foreach (Element.CategoryType type in Instrument.GetCategoryTypes())
				designer.ToolBarElements.Add(type);
			designer.Caption = Language.CurrentLanguage.GetString("Charts.Chart", "DashboardDesigner", "Dashboard designer");
			return designer;
		}
	}
}
