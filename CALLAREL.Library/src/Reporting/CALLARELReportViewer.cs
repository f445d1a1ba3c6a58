using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.View;

namespace CALLAREL.Library.Reporting
{
    /// <summary>
    /// The window that translation debug mode opens on a report: the rendered report, its field
    /// texts for editing (the report translations the screen loaded, which the Translator writes
    /// back to the reports' localisation file) and the report designer on its template.
    /// </summary>
    public class CALLARELReportViewer : Form
    {
        private readonly ReportViewer rvReport = new ReportViewer();
        private readonly DataGridView dgvTranslations = new DataGridView();
        private readonly ToolStrip tsActions = new ToolStrip();
        private ReportSlot rReport;

        public CALLARELReportViewer()
        {
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterParent;
            rvReport.Dock = DockStyle.Fill;
            rvReport.ShowDesigner = false;
            rvReport.ShowOpen = false;
            dgvTranslations.Dock = DockStyle.Bottom;
            dgvTranslations.Height = 200;
            dgvTranslations.AllowUserToAddRows = false;
            tsActions.Items.Add("Designer", null, delegate { rReport.DesignTemplate(); RenderReport(); }).Name = "Designer";
            tsActions.Items.Add("Save translations", null, delegate
            {
                dgvTranslations.EndEdit();
                Globals.Translator.WriteReportTranslations();
                RenderReport();
            }).Name = "SaveTranslations";
            Controls.Add(rvReport);
            Controls.Add(dgvTranslations);
            Controls.Add(tsActions);
        }

        /// <summary>The report shown and designed.</summary>
        public void SetReport(ReportSlot pReport)
        {
            rReport = pReport;
            Text = pReport.ReportName;
            rvReport.Source = pReport;
        }

        /// <summary>The report's field texts, listed for editing under the report.</summary>
        public void SetTranslations(DataView pTranslations)
        {
            dgvTranslations.DataSource = pTranslations;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            rvReport.RefreshReport();
        }

        /// <summary>Renders the report again, with the designed template and the edited texts.</summary>
        private void RenderReport()
        {
            rvReport.Document = rReport.RenderDocument();
        }
    }
}
