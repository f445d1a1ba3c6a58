/*
 * Runs a salary-declaration screen around the boBrirelio object, which sends the declaration
 * online or writes it to an XML file offline. LoadRecord bounds the date pickers, fetches the last
 * sent status and picks a default period from the first archive row. btnSend and btnCreate both
 * call ValidateControl and then Send. Send copies the form values onto boBrirelio and runs its
 * Send, while the step handler advances the progress bar. The status handlers and every status
 * fetch set the results area and the Refresh button from IsJobFinished, and the two date pickers
 * bound each other so From stays at or before To.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using Infragistics.Win.UltraWinGrid;

using CALLAREL.Library;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Controls;
using CALLAREL.Brirelio;

namespace CALLAREL.SalaryGUI.Tools
{
    public partial class BrirelioControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// Loads the record associated with the control.
        /// </summary>
        public override void LoadRecord()
        {
            base.LoadRecord();
            // Both pickers take boBrirelio's MinDate and MaxDate, so the values Reset assigns
            // later fall within their allowed range.
            dpickFrom.MinDate = boBrirelio.MinDate;
            dpickTo.MinDate = boBrirelio.MinDate;
            dpickFrom.MaxDate = boBrirelio.MaxDate;
            dpickTo.MaxDate = boBrirelio.MaxDate;
            
            // The server-message link, its icon and the panel start hidden;
            // boBrirelio_GotNewStatus shows them again only when the server returned info or a
            // warning that is kept.
            lblLinkMessageFromServer.Hide();
            pbxMessageFromServer.Hide();
            pnlServerInfo.Hide();

            try
            {
                // A CALLARELErrorException is shown to the user. Any other failure while fetching
                // the last status is swallowed, so the screen still loads.
                boBrirelio.GetLastSentStatus();
            }
            catch (CALLARELErrorException exc)
            {
                CALLARELMessageBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
            }
            bool dataexists = dgridArchive.Rows.Count > 0;
            // Substitute is disabled before the first archive row is activated, so that
            // dgridArchive_AfterRowActivate can turn it back on only when that row has a request
            // file.
            btnSubstitute.Enabled = false;
            if (dataexists)
            {
                dgridArchive.Rows[0].Activate();
            }
            // Reset runs after the archive grid is filled, because the default From date comes
            // from the first archive row.
            Reset();
            // The integrity report prints when a contribution or employee check found entries, or
            // when either statistics check is incomplete.
            if (boBrirelio.CheckIntegrity.CheckContributions.Count > 0 || boBrirelio.CheckIntegrity.CheckEmployees.Count > 0 || !boBrirelio.CheckIntegrity.CheckEmployeesStatisticsCompleted || !boBrirelio.CheckIntegrity.CheckWageTypeStatisticCompleted)
            {
                // The report is skipped under the debug configuration and for the trimmed mandate
                // ID 0999.
                if (!Config.Debug && Mandate.MandateID.Trim() != "0999")
                {
                    PrintIntegrity();
                }
            }

            // Elaborate obsolete for 5Categorie & 2Katgory
            foreach (UltraGridRow row in dgridJob.Rows)
            {
                // Rows with job order 6 or 2 get Elaborate cleared, and Send commits that value
                // through dgridJob.UpdateData. The casts need each cell to hold an int and a bool,
                // or an exception ends LoadRecord at this point.
                if ((int)row.Cells[boBrirelio.ColumnJobOrder].Value == 6 || (int)row.Cells[boBrirelio.ColumnJobOrder].Value == 2)
                {
                    if ((bool)row.Cells[boBrirelio.ColumnJobElaborate].Value == true)
                    {
                        row.Cells[boBrirelio.ColumnJobElaborate].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the values in the UserControl
        /// </summary>
        /// <returns>False if something wrong</returns>
        public override bool ValidateControl()
        {
            // Each field is checked even after one fails, so every empty field is colored. Focus
            // ends on the last empty field in the order email, phone, person, URL. For example,
            // with phone and URL empty, both turn colorWrong and the URL box keeps focus.
            bool validation = true;

            if (tbxEmail.Text.Trim() != string.Empty)
            {
                tbxEmail.BackColor = colorOk;
            }
            else
            {
                tbxEmail.BackColor = colorWrong;
                tbxEmail.Focus();
                validation = false;
            }
            if (tbxPhone.Text.Trim() != string.Empty)
            {
                tbxPhone.BackColor = colorOk;
            }
            else
            {
                tbxPhone.BackColor = colorWrong;
                tbxPhone.Focus();
                validation = false;
            }
            if (tbxRespPerson.Text.Trim() != string.Empty)
            {
                tbxRespPerson.BackColor = colorOk;
            }
            else
            {
                tbxRespPerson.BackColor = colorWrong;
                tbxRespPerson.Focus();
                validation = false;
            }
            if (tbxUrlDistributor.Text.Trim() != string.Empty)
            {
                tbxUrlDistributor.BackColor = colorOk;
            }
            else
            {
                tbxUrlDistributor.BackColor = colorWrong;
                tbxUrlDistributor.Focus();
                validation = false;
            }

            if (validation == false)
            {
                // Switching to the options tab brings the colored fields into view before false is
                // returned.
                tabCtrlBrirelio.SelectedTab = tabPageOptions;
            }
            return validation;
        }

        #region Private functions
        /// <summary>
        /// Sets To to MaxDate, and sets From to the day after the first archive row's end date, or
        /// to MinDate when that end equals the mandate end date or the archive is empty. For
        /// example, an archived period ending on day D gives From = D + 1 day.
        /// </summary>
        private void Reset()
        {
            dpickTo.Value = boBrirelio.MaxDate;
            if (dgridArchive.Rows.Count > 0)
            {
                if (dgridArchive.Rows[0].Cells[boBrirelio.ColumnBrirelioToDate].Value.Equals(Mandate.EndDate))
                {
                    dpickFrom.Value = boBrirelio.MinDate;
                }
                else
                {
                    dpickFrom.Value = ((DateTime)dgridArchive.Rows[0].Cells[boBrirelio.ColumnBrirelioToDate].Value).AddDays(1);
                }
            }
            else
            {
                dpickFrom.Value = boBrirelio.MinDate;
            }
            // Clearing both Text and Tag makes the next Send pass an empty substitute id, so the
            // declaration goes out as a new one.
            tbxSubstituteOf.Text = string.Empty;
            tbxSubstituteOf.Tag = string.Empty;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            pnlServerInfo.Hide();

            if (!ValidateControl())
            {
                return;
            }
            else
            {
                // Unchecking Offline fires cbxOffline_CheckedChanged, which re-enables encryption.
                // Send then skips the file dialog and fetches the server status afterwards.
                cbxOffline.Checked = false;
                Send();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // GetLastSentStatus may raise boBrirelio_GotNewStatus, which shows the message link
            // again when there is something to show.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            lblLinkMessageFromServer.Hide();
            pbxMessageFromServer.Hide();
            boBrirelio.GetLastSentStatus();
            // Refresh stays available only while the job is unfinished, the same rule applied
            // after Send and in GotNewStatus.
            if (boBrirelio.IsJobFinished())
            {
                btnRefresh.Enabled = false;
            }
            else
            {
                btnRefresh.Enabled = true;
            }
            Globals.ShellWindow.Cursor = Cursors.Default;
        }

        private void boBrirelio_BeforeExecuteStep(object sender, EventArgs e)
        {
            // Runs once per send step. DoEvents lets the label and bar repaint during the long
            // synchronous Send call. Because Maximum is steps + 1, the bar stays one short after
            // the last step until Send sets it to Maximum.
            lblSendStepExplanation.Text = boBrirelio.CurrentStepExplanation;
            prbSend.PerformStep();
            this.Refresh();
            Application.DoEvents();
        }

        private void lblClearLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tbxSubstituteOf.Clear();
            tbxSubstituteOf.Tag = string.Empty;
        }

        private void boBrirelio_GotNewStatus(object sender, EventArgs e)
        {
            // The results header is the hidden label's text plus the date string of the last sent
            // file. The completion link is enabled only when result rows exist.
            lblResultsShown.Text = lblResultHidden.Text + " " + boBrirelio.DateStringLastSentFile;
            lblResultsShown.Show();
            dgridResults.Show();
            lblCompletionLink.Show();
            lblCompletionLink.Enabled = dgridResults.Rows.Count > 0;
            // The fixed German and Italian texts are removed from the general warning by exact
            // match. Any warning that still contains 3850 afterwards is dropped entirely, so
            // slightly different wording of that notice is also hidden.
            string warning_version2_2 = "3850: Eine Übermittlung mit Ihrer aktuellen Lohnbuchhaltung (Version 2.2) des Brirelio Lohnstandards-CH (ELM) ist ab   ** 01.12.2017 **  nicht mehr möglich. Für weitere Informationen wenden Sie sich bitte an Ihren Software-Hersteller.\r\n";
            string warning_version2_2_it = "3850: Una trasmissione con l’attuale contabilità salariale(Versione 2.2) dello standard salariale - CH(ELM) non è più possibile a partire dal * *1.12.2017 * *.Per ulteriori informazioni si rivolga al produttore del suo software.\r\n";
            string warning = string.Empty;
            warning = boBrirelio.ResultGeneralWarning.Replace(warning_version2_2_it , "");
            warning = warning.Replace(warning_version2_2, "");
            if (warning.Contains("3850")) warning = "";

            // The panel is built when info or the kept warning is non-empty. For example, info "A"
            // and warning "B" give "Info\n\rA\n\r\n\rB", and a warning alone is shown with no
            // header.
            if (boBrirelio.ResultGeneralInfo + warning != string.Empty)
            {
                tbxInfo.Text = string.Empty;
                if (boBrirelio.ResultGeneralInfo != string.Empty) tbxInfo.Text = "Info" + "\n\r" + boBrirelio.ResultGeneralInfo;
                if (warning != string.Empty)
                {
                    if (tbxInfo.Text != string.Empty) tbxInfo.Text += "\n\r\n\r";
                    tbxInfo.Text += warning;
                }
                lblLinkMessageFromServer.Show();
                pbxMessageFromServer.Show();
                pnlServerInfo.Show();
            }
            else
            {
                lblLinkMessageFromServer.Hide();
                pbxMessageFromServer.Hide();
            }
            if (boBrirelio.IsJobFinished())
            {
                btnRefresh.Enabled = false;
            }
            else
            {
                btnRefresh.Enabled = true;
            }
        }

        private void boBrirelio_ValidityChecking(object sender, EventArgs e)
        {
            // While the validity check is pending, the results grid and completion link are
            // hidden, and the header gets the not-yet-available text appended.
            dgridResults.Hide();
            lblCompletionLink.Hide();
            lblResultsShown.Text = lblResultHidden.Text + " " + boBrirelio.DateStringLastSentFile + " " + lblResultNotYetAvailable.Text;
            lblReceiveEmail.Show();
        }

        private void dpickTo_ValueChanged(object sender, EventArgs e)
        {
            // Each picker's change moves the other's bound. For example, setting To to X caps From
            // at X, and setting From to Y stops To from going below Y.
            dpickFrom.MaxDate = (DateTime)dpickTo.Value;
        }

        private void dpickFrom_ValueChanged(object sender, EventArgs e)
        {
            dpickTo.MinDate = (DateTime)dpickFrom.Value;
        }

        private void lblLinkInfoClose_Click(object sender, EventArgs e)
        {
            pnlServerInfo.Hide();
        }

        private void lblLinkMessageFromServer_Click(object sender, EventArgs e)
        {
            // Toggles the server-info panel. The close label and leaving the text box both just
            // hide it.
            if (pnlServerInfo.Visible)
            {
                pnlServerInfo.Hide();
            }
            else
            {
                pnlServerInfo.Show();
            }
        }

        private void tbxInfo_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            pnlServerInfo.Hide();
        }

        private void cbxTestData_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the object's test flag in step with the checkbox; Send also assigns it again.
            boBrirelio.SendAsTestData = cbxTestData.Checked;
        }

        private void btnSubstitute_Click(object sender, EventArgs e)
        {
            if (dgridArchive.ActiveRow != null)
            {
                // Tag holds the int request id and Text a readable summary of id, transmission
                // date and period. Send passes Tag.ToString(), so id 42 reaches boBrirelio.Send as
                // "42". The cast needs the id cell to hold an int.
                tbxSubstituteOf.Tag = (int)dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioRequestId].Value;
                tbxSubstituteOf.Text = dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioRequestId].Text + ", " + dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioTransmissionDate].Value?.ToString() + ", " + dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioFromDate].Text + " - " + dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioToDate].Text;
                tabCtrlBrirelio.SelectedTab = tabPageConnection;
                dpickFrom.Focus();
            }
        }

        private void dgridArchive_AfterRowActivate(object sender, EventArgs e)
        {
            if (dgridArchive.ActiveRow != null)
            {
                // Export is enabled for any active row. Substitute is enabled only when the row's
                // request-file cell has text, since only such a row can be replaced.
                btnExport.Enabled = true;
                if (dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioRequestFile].Text != string.Empty)
                {
                    btnSubstitute.Enabled = true;
                }
                else
                {
                    btnSubstitute.Enabled = false;
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dgridArchive.ActiveRow == null)
            {
                return;
            }
            // The last chosen file name gives the starting folder. Any path error from
            // GetDirectoryName is ignored, and the dialog then opens with its default folder.
            try
            {
                saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
            }
            catch
            {
            }
            // The file name is cleared so the dialog does not offer the previous name. Cancelling
            // saves nothing.
            saveFileDialog.FileName = string.Empty;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                int IdOfSentData = (int)dgridArchive.ActiveRow.Cells[boBrirelio.ColumnBrirelioRequestId].Value;
                boBrirelio.SaveArchivedXml(saveFileDialog.FileName, IdOfSentData);
            }
        }
        
        private void cbxOffline_CheckedChanged(object sender, EventArgs e)
        {
            // Offline files are created without encryption, so the box is unchecked and locked.
            // Going back online only unlocks it and leaves it unchecked.
            if (cbxOffline.Checked)
            {
                cbxEncryption.Checked = false;
                cbxEncryption.Enabled = false;
            }
            else
            {
                cbxEncryption.Enabled = true;
            }
        }

        private void tbxFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void lblLinkFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnDefaultUrl_Click(object sender, EventArgs e)
        {
            // Picks one of two built-in receiver addresses by mandate ID, shows it in the text box
            // and persists it through SaveUrlDistributor.
            if (Mandate.MandateID.Trim() == "0999")
            {
                boBrirelio.URLReceiver = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";
            }
            else
            {
                boBrirelio.URLReceiver = "https://distributor.brirelio.ch/services/elm-pucs-puns/SalaryDeclaration/20051002";
            }
            tbxUrlDistributor.Text = boBrirelio.URLReceiver;
            boBrirelio.SaveUrlDistributor();
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            // Ping uses the URL currently typed, without saving it. The message is the button text
            // plus a translated, lowercased success or failure word, and an exception's message is
            // appended on its own line.
            boBrirelio.URLReceiver = tbxUrlDistributor.Text.Trim();
            string resultMsg = btnPing.Text + ": ";
            try
            {
                if (boBrirelio.Ping(tbxPing.Text))
                {
                    resultMsg += Translator.TranslateMessage(GetType().ToString(), "Successful", Mandate.Language).ToLower();
                    CALLARELMessageBox.Show(resultMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    resultMsg += Translator.TranslateMessage(GetType().ToString(), "Failed", Mandate.Language).ToLower();
                    CALLARELMessageBox.Show(resultMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                resultMsg += Translator.TranslateMessage(GetType().ToString(), "Failed", Mandate.Language).ToLower();
                CALLARELMessageBox.Show(resultMsg + "\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCheckInteroperability_Click(object sender, EventArgs e)
        {
            // Same pattern as btnPing_Click, passing tbx2ndOperand's value and true to
            // CheckInteroperability.
            boBrirelio.URLReceiver = tbxUrlDistributor.Text.Trim();
            string resultMsg = "Check " + btnCheckInteroperability.Text + ": ";
            try
            {
                if (boBrirelio.CheckInteroperability(tbx2ndOperand.Value, true))
                {
                    resultMsg += Translator.TranslateMessage(GetType().ToString(), "Successful", Mandate.Language).ToLower();
                    CALLARELMessageBox.Show(resultMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    resultMsg += Translator.TranslateMessage(GetType().ToString(), "Failed", Mandate.Language).ToLower();
                    CALLARELMessageBox.Show(resultMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                resultMsg += Translator.TranslateMessage(GetType().ToString(), "Failed", Mandate.Language).ToLower();
                CALLARELMessageBox.Show(resultMsg + "\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            pnlServerInfo.Hide();

            if (!ValidateControl())
            {
                return;
            }
            else
            {
                // Checking Offline fires cbxOffline_CheckedChanged, which clears encryption before
                // Send reads cbxEncryption.Checked. Without that order, an offline file could be
                // requested with encryption on.
                cbxOffline.Checked = true;
                Send();
            }
        }

        private void Send()
        {
            // filePath stays empty for online sends and is passed to boBrirelio.FilePath in that
            // state.
            string filePath = string.Empty;

            // if the send mode is offline, then prompt the user for the file to save the xml to
            if (cbxOffline.Checked)
            {
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.Title = Globals.ShellWindow.Text;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.FileName = "ELM with Brirelio cert 2.2";
                // Cancelling the dialog returns before the cursor, results or progress bar change.
                if (DialogResult.Cancel == saveFileDialog.ShowDialog()) return;
                filePath = saveFileDialog.FileName;
                lblReceiveEmail.Text = " ";
                lblReceiveEmail.Show();
            }

            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // Old results and the message link are cleared before sending, so stale server output
            // is not shown beside the new run.
            boBrirelio.ClearResults();
            lblLinkMessageFromServer.Hide();
            pbxMessageFromServer.Hide();

            prbSend.Value = 0;
            prbSend.Step = 1;
            prbSend.Minimum = 0;
            prbSend.Show();
            // DoEvents paints the bar before TotalNumberOfStepsToSend is read and the long send
            // begins. The extra step in Maximum is filled only when Send completes without an
            // exception.
            Application.DoEvents();
            prbSend.Maximum = boBrirelio.TotalNumberOfStepsToSend + 1;
            lblSendStepExplanation.Text = string.Empty;

            try
            {
                // Assign property values to the logic
                boBrirelio.ResponsableEmail = tbxEmail.Text.Trim();
                boBrirelio.ResponsablePerson = tbxRespPerson.Text.Trim();
                boBrirelio.ResponsablePhone = tbxPhone.Text.Trim();
                boBrirelio.URLReceiver = tbxUrlDistributor.Text.Trim();
                boBrirelio.OfflineMode = cbxOffline.Checked;
                boBrirelio.SendAsTestData = cbxTestData.Checked;
                boBrirelio.FilePath = filePath;
                boBrirelio.EncryptionRequired = cbxEncryption.Checked;

                // UpdateData commits pending grid edits, such as the Elaborate values cleared in
                // LoadRecord, before boBrirelio.Send runs.
                dgridJob.UpdateData();

                // Tag holds the selected request id, or an empty string when nothing is being
                // replaced, so the empty string goes to Send when this is a new declaration. Reset
                // and lblClearLink clear both Text and Tag.
                boBrirelio.Send((DateTime)dpickFrom.Value, (DateTime)dpickTo.Value, tbxSubstituteOf.Tag.ToString());
                // An offline run produces a file and no server result, so the status is fetched
                // only after an online send.
                if (!cbxOffline.Checked)
                {
                    boBrirelio.GetLastSentStatus();
                }
                lblSendStepExplanation.Text = string.Empty;
                prbSend.Value = prbSend.Maximum;
            }
            catch (CALLARELErrorException exc)
            {
                // On a CALLARELErrorException, only its message is shown; any other exception
                // opens ErrorMessageBox. In both cases the bar returns to 0.
                CALLARELMessageBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblSendStepExplanation.Text = string.Empty;
                prbSend.Value = 0;
            }
            catch (Exception exc)
            {
                new ErrorMessageBox(exc, exc.Message).ShowDialog();
                lblSendStepExplanation.Text = string.Empty;
                prbSend.Value = 0;
            }
            // The bar, the Refresh state, the completion link and the cursor are reset after both
            // success and failure.
            prbSend.Hide();
            if (boBrirelio.IsJobFinished())
            {
                btnRefresh.Enabled = false;
            }
            else
            {
                btnRefresh.Enabled = true;
            }
            lblCompletionLink.Enabled = dgridResults.Rows.Count > 0;
            Globals.ShellWindow.Cursor = Cursors.Default;

            // In offline mode the label shows the translated follow-up text and the file path even
            // when the send failed. A failure while building that text is ignored.
            if (cbxOffline.Checked)
            {
                try
                {
                    // Offline-mode: last step was creating the ELM file!
                    string text = Translator.TranslateMessage(this.GetType().ToString(), "ForwardToYearlyReport", Mandate.Language);
                    text += "\n\r\n\r";
                    lblReceiveEmail.Text = text + " " + filePath;
                    lblReceiveEmail.Show();
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, and the base class is always
            // called so its own resources are released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
