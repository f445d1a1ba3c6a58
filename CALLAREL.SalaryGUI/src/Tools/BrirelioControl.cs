/*
 * Sets up and drives a detail control for Brirelio transmissions in the salary application. The
 * constructor creates a BrirelioLogic object and binds its records, results, sent-item archive and
 * job view to four grids, keying every column lookup on the logic object's column-name properties.
 * It fills the option fields from the logic object, hides most buttons and result widgets, and
 * subscribes to the logic object's events and to control, picker and grid events. Picking a result
 * row opens BrirelioActionForm, and its outcome is written back through SetCompletionCompleted.
 * PrintIntegrity hands the logic object's integrity tables to a file-based report.
 */
using System;
using System.Windows.Forms;
using CALLAREL.Library;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Brirelio;
using CALLAREL.Brirelio.ch.itserve.tst;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinProgressBar;

namespace CALLAREL.SalaryGUI.Tools
{
    public partial class BrirelioControl : CALLARELDataDetailControl
    {
        #region Variables
        /// <summary>
        /// The one logic object this control reads from: grid data sources, column-name keys,
        /// option values and the result constants used when matching result text. It is set in the
        /// constructor before InitializeComponent and stays in use for the life of the control.
        /// </summary>
        private CALLAREL.Brirelio.BrirelioLogic boBrirelio = null;
        /// <summary>
        /// Holds the shell cast to ShellWindowSalary. The cast uses 'as', so any other shell type
        /// gives null, and the constructor dereferences it on the very next line.
        /// </summary>
        private ShellWindowSalary oShellWindow;
        private System.ComponentModel.IContainer components;
        private CALLARELTabContainer tabCtrlBrirelio;
        private CALLARELTabPage tabPageConnection;
        private CALLARELTabPage tabPageOptions;
        private CALLARELButton btnSend;
        private SaveFileDialog saveFileDialog;
        private CALLARELTextBox tbxEmail;
        private CALLARELLabel lblEmail;
        private CALLARELTextBox tbxPhone;
        private CALLARELLabel lblPhone;
        private CALLARELTextBox tbxRespPerson;
        private CALLARELLabel lblRespPerson;
        private CALLARELLabel lblUrlDistributor;
        private CALLARELTextBox tbxUrlDistributor;
        private Panel pnlLineMiddle;
        private CALLARELLabelNormal lblSendStepExplanation;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prbSend;
        private CALLARELLabel lblFromDate;
        private CALLARELDatePicker dpickFrom;
        private CALLARELLabel lblToDate;
        private CALLARELDatePicker dpickTo;
        private CALLARELTabPage tabPageArchive;
        private CALLARELButton btnSubstitute;
        private CALLARELDataGrid_Infragistics dgridArchive;
        private CALLARELButton btnExport;
        private CALLARELTextBox tbxSubstituteOf;
        private CALLARELLabel lblSubstituteOf;
        private Panel panel1;
        private Panel pnlTestBrirelio;
        private CALLARELNumberBox tbx2ndOperand;
        private CALLARELLabel lblOperand2;
        private CALLARELTextBox tbxPing;
        private CALLARELLabel lblPing;
        private CALLARELButton btnReset;
        private CALLARELLabelNormal lblGetArchiveFile;
        private CALLARELDataGrid_Infragistics dgridJob;
        private CALLARELLabelTitle lblJobTitle;
        private CALLARELButton btnRefresh;
        private CALLARELLabelNormal lblReceiveEmail;
        private CALLARELLabelNormal lblResultNotYetAvailable;
        private CALLARELLabelTitle lblResultHidden;
        private CALLARELLabelLink lblCompletionLink;
        private CALLARELDataGrid_Infragistics dgridResults;
        private CALLARELLabelTitle lblResultsShown;
        private PictureBox pbxMessageFromServer;
        private CALLARELLabelLink lblLinkMessageFromServer;
        private Panel pnlServerInfo;
        private CALLARELTextBox tbxInfo;
        private CALLARELCheckBox cbxOffline;
        private CALLARELCheckBox cbxTestData;
        private CALLARELCheckBox cbxEncryption;
        private CALLARELButton btnCheckInteroperability;
        private CALLARELButton btnDefaultUrl;
        private CALLARELButton btnPing;
        private CALLARELButton btnCreate;
        #endregion // Variables
        #region Constructors
        public BrirelioControl()
        {
            // The logic object is created first because every grid set up below looks up its
            // columns through the column-name properties on boBrirelio.
            boBrirelio = new BrirelioLogic();
            InitializeComponent();

            // Precondition: Globals.ShellWindow must be a ShellWindowSalary, or the toolbar lines
            // below throw a NullReferenceException.
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            // The shell's print, print-preview, PDF and Excel toolbar entries are switched off as
            // soon as this control is built.
            oShellWindow.ToolStripFilePrint.Enabled = false;
            oShellWindow.ToolStripFilePrintPreview.Enabled = false;
            oShellWindow.ToolStripFilePrintPdf.Enabled = false;
            oShellWindow.ToolStripFilePrintExcel.Enabled = false;

            // Bind all data to the browser and display them
            oBindingSource = new System.Windows.Forms.BindingSource();
            // The binding source is filled before SetDataBrowser so the browser finds its data
            // already set. The browser grid is then made read-only: no update, no filtering, no
            // add-new, and columns resized to fit the width.
            oBindingSource.DataSource = boBrirelio.GetAllRecords();
            SetDataBrowser(boBrirelio);
            ctrDataBrowser.ShowColumns(boBrirelio.ColumnsToShow);
            // ExtendFirstColumn lets the first column's header stretch over the row-selector
            // header cell.
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ctrDataBrowser.dgridDataGridView.PerformLayout();

            //============
            // RESULTS
            // Make proper
            dgridResults.InitializeAppearances();
            // The results grid gets the shared detail-pane look before its data source is set.
            // After that, every column is looked up by name on band 0.
            dgridResults.SetHeadersForDetailPane();
            // DataSource
            dgridResults.DataSource = boBrirelio.GetResults();
            dgridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            dgridResults.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            dgridResults.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgridResults.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // These four columns are hidden but must stay in the result data.
            // lblCompletionLink_Click reads Description, Result and Success from the active row,
            // so removing any of them from GetResults breaks the completion dialog.
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultAutomatic].Hidden = true;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultDescription].Hidden = true;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultAction].Hidden = true;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultSuccess].Hidden = true;
            // The visible order is Domain, Institute, Result, CompleteBefore, Completed at
            // positions 0 to 4. Each of the first four gets a fixed pixel width, and
            // ExtendLastColumn stretches the last column to fill the rest.
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultDomain].Header.VisiblePosition = 0;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultDomain].Width = 90;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultInstitute].Header.VisiblePosition = 1;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultInstitute].Width = 163;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultResult].Header.VisiblePosition = 2;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultResult].Width = 95;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultCompleteBefore].Header.VisiblePosition = 3;
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultCompleteBefore].Width = 125;
            // Shows the deadline as day/month/year followed by 24-hour time with seconds. The
            // archive's transmission date below uses the same pattern.
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultCompleteBefore].Format = "dd/MM/yyyy, HH:mm:ss";
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultCompleted].Header.VisiblePosition = 4;
            // Completed is drawn as a checkbox column.
            dgridResults.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnResultCompleted].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            dgridResults.DisableAllDatePickers();
            dgridResults.SetCheckColumnsWithImage();
            dgridResults.PerformLayout();
            // Double-clicking a result cell leads to the same completion dialog as the link label.
            dgridResults.DoubleClickCell += dgridResults_DoubleClickCell;

            //============
            // ARCHIVE
            // Make proper
            dgridArchive.InitializeAppearances();
            dgridArchive.SetHeadersForDetailPane();

            // DataSource
            dgridArchive.DataSource = boBrirelio.GetSentItems();
            dgridArchive.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            dgridArchive.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            dgridArchive.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgridArchive.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Every archive column is hidden first, and only the five below are shown. Any new
            // column that GetSentItems returns therefore stays invisible until it is unhidden
            // here.
            foreach (UltraGridColumn gridColumn in dgridArchive.DisplayLayout.Bands[0].Columns)
                gridColumn.Hidden = true;
            // The visible archive order is request id, transmission date, substituted-by, from
            // date, to date.
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioRequestId].Hidden = false;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioRequestId].Header.VisiblePosition = 0;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioTransmissionDate].Hidden = false;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioTransmissionDate].Header.VisiblePosition = 1;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioTransmissionDate].Format = "dd/MM/yyyy, HH:mm:ss";
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioSubstitutedBy].Hidden = false;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioSubstitutedBy].Header.VisiblePosition = 2;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioFromDate].Hidden = false;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioFromDate].Header.VisiblePosition = 3;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioToDate].Hidden = false;
            dgridArchive.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnBrirelioToDate].Header.VisiblePosition = 4;
            dgridArchive.DisableAllDatePickers();
            dgridArchive.PerformLayout();
            // Activating an archive row is handled by dgridArchive_AfterRowActivate.
            dgridArchive.AfterRowActivate += dgridArchive_AfterRowActivate;

            //============
            // JOB
            dgridJob.InitializeAppearances();
            dgridJob.SetHeadersForDetailPane();
            // Row, cell and column selection are all turned off on the job grid. The only editable
            // column is Elaborate, which enters edit mode on click. Domain and Institute are shown
            // but disabled.
            dgridJob.DataSource = boBrirelio.GetJobDataview();
            dgridJob.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            dgridJob.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            dgridJob.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgridJob.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            dgridJob.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            dgridJob.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgridJob.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            foreach (UltraGridColumn gridColumn in dgridJob.DisplayLayout.Bands[0].Columns)
                gridColumn.Hidden = true;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobDomain].Hidden = false;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobDomain].CellActivation = Activation.Disabled;
            // Visible positions 0, 2 and 3 leave a gap at 1. Because all other columns are hidden,
            // the on-screen order is still Domain, Institute, Elaborate.
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobDomain].Header.VisiblePosition = 0;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobDomain].Width = 90;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobInstitute].Hidden = false;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobInstitute].Header.VisiblePosition = 2;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobInstitute].CellActivation = Activation.Disabled;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobInstitute].Width = 300; 
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobElaborate].Hidden = false;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobElaborate].Header.VisiblePosition = 3;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobElaborate].CellActivation = Activation.AllowEdit;
            dgridJob.DisplayLayout.Bands[0].Columns[boBrirelio.ColumnJobElaborate].CellClickAction = CellClickAction.EditAndSelectText;
            dgridJob.PerformLayout();

            // Options
            tbxUrlDistributor.Text = boBrirelio.URLReceiver;
            tbxRespPerson.Text = boBrirelio.ResponsablePerson;
            tbxPhone.Text = boBrirelio.ResponsablePhone;
            tbxEmail.Text = boBrirelio.ResponsableEmail;

            // Misc
            lblSendStepExplanation.Text = string.Empty;
            lblResultHidden.Hide();
            lblReceiveEmail.Hide();
            lblResultNotYetAvailable.Hide();
            // lblResultsShown reuses lblResultHidden's designer text, so both labels show the same
            // wording.
            lblResultsShown.Text = lblResultHidden.Text;
            cbxOffline.CheckedChanged += cbxOffline_CheckedChanged;

            // The save dialog is titled after the shell window and offers only .xml files. It asks
            // before overwriting, requires an existing folder, and opens in the user's Personal
            // (Documents) folder.
            saveFileDialog.Title = Globals.ShellWindow.Text;
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = ".xml";
            saveFileDialog.Filter = "xml | *.xml";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // The send progress bar stays hidden until a send is under way.
            prbSend.Hide();
            lblGetArchiveFile.AutoSize = true;
            tbxSubstituteOf.Tag = string.Empty;   //> Gets the Request Id of the transmission that is being replaced

            lblResultsShown.Hide();
            lblLinkMessageFromServer.Hide();
            pbxMessageFromServer.Hide();
            pnlServerInfo.Hide();

            // The server-message link label and its picture box share one click handler, so
            // clicking either opens the same message.
            lblLinkMessageFromServer.Click += lblLinkMessageFromServer_Click;
            pbxMessageFromServer.Click += lblLinkMessageFromServer_Click;
            tbxInfo.MouseLeaveElement += tbxInfo_MouseLeaveElement;

            // On Test
            cbxEncryption.Hide();
            cbxOffline.Hide();

            // On Release
            btnReset.Hide();
            btnSend.Hide();
            btnRefresh.Hide();
            btnDefaultUrl.Hide();
            btnPing.Hide();
            btnSubstitute.Hide();
            btnCheckInteroperability.Hide();

            lblCompletionLink.Hide();

            lblResultsShown.Hide();
            lblResultHidden.Hide();
            lblResultNotYetAvailable.Hide();

            lblLinkMessageFromServer.Hide();

            // The distributor URL label and text box are hidden, but tbxUrlDistributor still holds
            // boBrirelio.URLReceiver from above.
            lblUrlDistributor.Hide();
            tbxUrlDistributor.Hide();
            dgridResults.Hide();
            lblReceiveEmail.Show();

            // Event handlers
            boBrirelio.BeforeExecuteStep += boBrirelio_BeforeExecuteStep;
            boBrirelio.GotNewStatus += boBrirelio_GotNewStatus;
            boBrirelio.ValidityChecking += boBrirelio_ValidityChecking;
            this.Load += BrirelioControl_Load;
            // Changing either date picker is handled separately by dpickFrom_ValueChanged and
            // dpickTo_ValueChanged.
            dpickFrom.ValueChanged += dpickFrom_ValueChanged;
            dpickTo.ValueChanged += dpickTo_ValueChanged;
            lblCompletionLink.Click += lblCompletionLink_Click;

            // NOTE: Allow guest for testing ********
            if (Globals.Mandate.User.UserID == "000")
                pnlTestBrirelio.Show();
            else
            {
                // For every user ID other than "000", the test panel with the ping and operand
                // fields is hidden.
                pnlTestBrirelio.Hide();
            }
            // NOTE: END ************************
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                // Mandate IDs are trimmed before the comparison, so " 0999 " also matches. For
                // that mandate, the test-data checkbox is forced unchecked and locked.
                cbxTestData.Checked = false;
                cbxTestData.Enabled = false;
            }


        }
        #endregion

        #region STEP 5 Result Feedback (told - Brirelio.cs)
        /// <summary>
        /// Acts only when the results grid has an active row. The Domain, Result and Description
        /// cell values must not be null, because each is turned into text with ToString. The dialog
        /// mode comes from comparing the Result text with the logic object's constants, using
        /// separate if blocks rather than else-if. If more than one check matches, each matching
        /// Set call runs in order.
        /// </summary>
        private void lblCompletionLink_Click(object sender, EventArgs e)
        {
            if (dgridResults.ActiveRow != null)
            {
                UltraGridRow updateRow = dgridResults.ActiveRow;

                BrirelioActionForm sda = new BrirelioActionForm(
                                updateRow.Cells[boBrirelio.ColumnResultDomain].Value.ToString(),
                                updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString(),
                                updateRow.Cells[boBrirelio.ColumnResultDescription].Value.ToString());
                
                // Delayed and Processing both lead to the same delayed mode in the dialog.
                if (updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString() == boBrirelio.ResultDelayed ||
                    updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString() == boBrirelio.ResultProcessing)
                {
                    sda.SetDelayed();
                }
                if (updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString() == boBrirelio.ResultError)
                {
                    sda.SetError();
                }
                if (updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString() == boBrirelio.ResultIgnored)
                {
                    sda.SetIgnored();
                }
                // Success is matched with StartsWith, so a result such as ResultSuccess followed
                // by extra text still counts. The Success cell must then hold a boxed
                // SuccessResponseType, or the unboxing cast throws InvalidCastException.
                if (updateRow.Cells[boBrirelio.ColumnResultResult].Value.ToString().StartsWith(boBrirelio.ResultSuccess))
                {
                    sda.SetSuccess((SuccessResponseType)updateRow.Cells[boBrirelio.ColumnResultSuccess].Value);
                }

                // Only an OK from the dialog continues. The shell is minimized while the yes/no
                // question is shown and restored to Normal afterwards.
                if (sda.ShowDialog() == DialogResult.OK )
                {
                    Globals.ShellWindow.WindowState = FormWindowState.Minimized;
                    // Either answer is stored, Yes as true and No as false, keyed by the row's
                    // Domain and Institute. Those keys are taken from the cells' display Text, not
                    // their Value.
                    if (DialogResult.Yes == CALLARELMessageBox.TranslateAndShow(
                        GetType().ToString(),
                        "CompletionCompleted",
                        Globals.Mandate.Language,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                    {
                        boBrirelio.SetCompletionCompleted(
                            updateRow.Cells[boBrirelio.ColumnResultDomain].Text, 
                            updateRow.Cells[boBrirelio.ColumnResultInstitute].Text, 
                            true);
                    }
                    else
                    {
                        boBrirelio.SetCompletionCompleted(
                            updateRow.Cells[boBrirelio.ColumnResultDomain].Text,
                            updateRow.Cells[boBrirelio.ColumnResultInstitute].Text,
                            false);
                    }
                    Globals.ShellWindow.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Only double-clicks on cells of the active row open the dialog. EventArgs is passed as
        /// null because lblCompletionLink_Click never reads it.
        /// </summary>
        private void dgridResults_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.Row.IsActiveRow)
                lblCompletionLink_Click(sender: sender, e: null);
        }
        #endregion

        /// <summary>
        /// Runs when the control loads. For mandate "0999" (after trimming) the URL box is also
        /// disabled.
        /// </summary>
        private void BrirelioControl_Load(object sender, EventArgs e)
        {
            if (Globals.Mandate.MandateID.Trim() == "0999")
                tbxUrlDistributor.Enabled = false;

            // Refresh is enabled only while the logic object reports the job as not finished.
            if (boBrirelio.IsJobFinished())
                btnRefresh.Enabled = false;
            else
                btnRefresh.Enabled = true;

        }

        /// <summary>
        /// Builds and prints the integrity report. The report manager is reset first, and the slot,
        /// data sources and parameter handler are added to it before PrintReport runs.
        /// </summary>
        private void PrintIntegrity()
        {
            PreparePrinting(true, false, false, false);
            ResetReportManager();
            // The report layout is loaded from a file under the application root. If
            // BrirelioIntegrity.rst is missing, the report slot cannot render.
            SysaVel.Reporting.Components.FileReportSlot fileReportSlot1 = new SysaVel.Reporting.Components.FileReportSlot();
            fileReportSlot1.ReportName = "Integrity";
            fileReportSlot1.FilePath = Globals.RootPath + "/Reports/Salary/BrirelioIntegrity.rst";
            oReportManager.Reports.Add(fileReportSlot1);

            // The names "Employees" and "Contributions" must match the data source names used
            // inside BrirelioIntegrity.rst.
            oReportManager.DataSources.Add("Employees", boBrirelio.CheckIntegrity.CheckEmployees);
            oReportManager.DataSources.Add("Contributions", boBrirelio.CheckIntegrity.CheckContributions);
            // Report parameters are not set ahead of time. They are supplied when the report slot
            // raises GetReportParameter.
            fileReportSlot1.GetReportParameter += rIntegrity_GetReportParameter;

            // The translations returned by SetReportTranslations for the
            // "CALLAREL.Reports.Brirelio" resource name are handed straight to PrintReport.
            PrintReport(boBrirelio.CheckIntegrity.SetReportTranslations("CALLAREL.Reports.Brirelio"));
        }

        /// <summary>
        /// Supplies the report's two completion flags from the logic object's integrity check. The
        /// parameter names must match those used inside BrirelioIntegrity.rst.
        /// </summary>
        private void rIntegrity_GetReportParameter(object sender,
            SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            e.Parameters.Add("EmployeesStatisticsCompleted", boBrirelio.CheckIntegrity.CheckEmployeesStatisticsCompleted);
            e.Parameters.Add("WageTypesStatisticsCompleted", boBrirelio.CheckIntegrity.CheckWageTypeStatisticCompleted);
        }
    }
}
