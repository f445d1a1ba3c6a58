/*
 * Reuses the chart viewer designer for dashboards and replaces only the dialog step. It opens the
 * dashboard designer form, sized to the whole viewer, with the same load, edit and store-back
 * flow.
 */
using System.Windows.Forms;
using SysaVel.Instrumentation.Windows.Forms.Design;
using SysaVel.Framework.Serialization;
using System.IO;
using SysaVel.Instrumentation.Model;
using SysaVel.Charts.Windows.Forms;
using System.ComponentModel;

namespace SysaVel.Charts.Windows.Forms.Design
{
	internal class DashboardDesigner: ChartViewerDesigner
{
	protected override void ExecuteDesigner()
	{
		DashboardViewer viewer = Component as DashboardViewer;
 
		using (DesignerForm form = DashboardViewer.CreateDashboardDesignerForm())
		{
			form.WindowState = FormWindowState.Maximized;

			Instrument instrument = null;
			string str = viewer.ChartStream;
			if (str.Length > 0)
			{
				instrument = (Instrument)XSerializationManager.Read(new StringReader(str));
			}
			else
			{
				instrument = new Chart();
				instrument.Name = "Instrumnet";
			}
			form.DataContext = viewer;
			form.Instrument = instrument;
			// The canvas takes the full control size, unlike the chart viewer designer, which uses
			// only the chart rectangle.
			form.WidgetSize = viewer.Size;
			instrument.DataContext = viewer;

			if (form.ShowDialog() == DialogResult.OK)
			{
				viewer.Chart = form.Instrument as Chart;

				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(viewer);
				PropertyDescriptor pd = pdc.Find("Chart", false);

				// As in the base designer, this reports the new Chart value to the host so the
				// change is saved.
				RaiseComponentChanged(pd, viewer.Chart, viewer.Chart);
			}
		}
	}
}
}
