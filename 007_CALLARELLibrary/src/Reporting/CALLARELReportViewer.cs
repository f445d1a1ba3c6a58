using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.View;

namespace CALLAREL.Library.Reporting
{
    /// <summary>
    /// The window that translation debug mode opens on a report: the report's pages and the
    /// translations it was printed with. The report designer is not part of this build, so the
    /// window says so and shows the report as the preview does.
    /// </summary>
    public class CALLARELReportViewer : Form
    {
        private readonly ReportViewer rvReport = new ReportViewer();
        private readonly DataGridView dgvTranslations = new DataGridView();
        private readonly Label lblDesigner = new Label();

        public CALLARELReportViewer()
        {
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterParent;
            lblDesigner.Dock = DockStyle.Top;
            lblDesigner.AutoSize = false;
            lblDesigner.Height = 24;
            lblDesigner.TextAlign = ContentAlignment.MiddleLeft;
            lblDesigner.Text = Language.CurrentLanguage.GetString("Reporting.Components.InlineReportSlot", "DesignerNotAvailable", "The report designer is not available in this build.");
            rvReport.Dock = DockStyle.Fill;
            rvReport.ShowDesigner = false;
            rvReport.ShowOpen = false;
            dgvTranslations.Dock = DockStyle.Bottom;
            dgvTranslations.Height = 160;
            dgvTranslations.ReadOnly = true;
            dgvTranslations.AllowUserToAddRows = false;
            Controls.Add(rvReport);
            Controls.Add(dgvTranslations);
            Controls.Add(lblDesigner);
        }

        /// <summary>The report shown; its rendered document, or a new rendering when it has none.</summary>
        public void SetReport(ReportSlot pReport)
        {
            Text = pReport.ReportName;
            rvReport.Source = pReport;
        }

        /// <summary>The report's translations, listed under the report.</summary>
        public void SetTranslations(DataView pTranslations)
        {
            dgvTranslations.DataSource = pTranslations;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            rvReport.RefreshReport();
        }
    }
}
