using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Export.Excel;
using SysaVel.Reporting.Export.Pdf;
using SysaVel.Reporting.View;

namespace SysaVelExample
{
	/// <summary>
	/// Renders the template Employees.rst (a page header with the Title parameter, a data band over
	/// the Employees table, a page footer with the page number) over three employees, writes
	/// out.pdf and out.xls in the current folder, and shows the preview window when the first
	/// argument is "preview".
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			DataTable employees = new DataTable("Employees");
			employees.Columns.Add("Name", typeof(string));
			employees.Columns.Add("Salary", typeof(decimal));
			employees.Rows.Add("Anna Meier", 6250.50m);
			employees.Rows.Add("Beat Keller", 5400.00m);
			employees.Rows.Add("Carla Rossi", 7100.25m);

			ReportManager manager = new ReportManager();
			manager.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
			manager.DataSources.Add("Employees", employees);
			FileReportSlot slot = new FileReportSlot();
			slot.FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Employees.rst");
			slot.ReportName = "Employees";
			slot.GetReportParameter += delegate(object sender, GetReportParameterEventArgs e)
			{
				e.Parameters.Add("Title", "Salaries of " + DateTime.Today.ToString("MMMM yyyy"));
			};
			manager.Reports.Add(slot);

			slot.RenderDocument();
			new PdfExportFilter().Export(slot.Document, "out.pdf", false);
			new ExcelExportFilter().Export(slot.Document, "out.xls", false);
			Console.WriteLine("Wrote out.pdf and out.xls ({0} page(s)).", slot.Document.Pages.Count);

			if (args.Length > 0 && args[0] == "preview")
			{
				Application.EnableVisualStyles();
				using (PreviewForm preview = new PreviewForm(slot))
				{
					preview.Size = new System.Drawing.Size(1024, 768);
					preview.ReportViewer.ViewMode = ViewMode.FitToWidth;
					Application.Run(preview);
				}
			}
			return 0;
		}
	}
}
