/*
 * Handles the employee screen's delete, copy, teardown and print actions on the shared grid
 * `ctrDataBrowser.dgridDataGridView` and the business object `boEmployeesLogic`. Delete asks for
 * one or two confirmations, removes the record at the binding source's current position, and
 * closes the screen once the grid is empty. Copy lets the base class make the duplicate, then
 * finds the new row by personal number and loads it. Print collects the selected employee ids,
 * fills the report manager with data sources, and picks one of two report files from the option
 * dialog's choice.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryGUI.Master
{
    public partial class EmployeesControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// DeleteElement
        /// </summary>
        public override void DeleteElement(int pBindingPosition)
        {
            /*
            * First make sure whether we should proceed with the deletion or not
            * the dialog equals Ok in case the user really wants to delete the employee
            * the dialog equals Cancel when the users prevents the employee from begin deleted or there wasn't any row 
            */

            DialogResult leDialogResult = DialogResult.Cancel;

            // An InvalidOperationException from any step below closes the screen through the
            // Cancel button instead of reaching the caller.
            try
            {
                // The default is OK so that the permanent-delete prompt still appears when no
                // external database is synchronised.
                DialogResult DBsalarydDialog = DialogResult.OK;

                /*
                * If this Salary application is part of a bigger system eg SAP and is synchronised with it,
                * the user first acknowledges whether we should delete or not.
                */
                if (Globals.ApplicationType == Constants.General.ApplicationType.B1UI && Globals.Mandate.SychronizeExternalDB == true)
                {
                    // This extra prompt is shown only when the application runs as B1UI and the
                    // mandate synchronises the external database.
                    DialogResult result = CALLARELMessageBox.TranslateAndShow(
                    base.GetType().ToString(),
                    "DoYouWantToDeleteEmployeeOnB1AndSalary",
                    Globals.Mandate.Language,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation);

                  
                   // Cancel here skips the second prompt, which leaves leDialogResult at Cancel so
                   // nothing is deleted.
                   DBsalarydDialog = result;

                  
                   
                }

                // Do we have clearance  or override from the DBsalary syncronisation bit? 
                if (DBsalarydDialog == DialogResult.OK)
                {
                    // Both prompts must return OK for the deletion to go ahead.
                    leDialogResult = CALLARELMessageBox.TranslateAndShow(
                    base.GetType().ToString(),
                    "AskRemoveItemPermanently",
                    Globals.Mandate.Language,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation);
                }

                // The user really wants to delete the row(s) so let's proceed.

                if (leDialogResult == DialogResult.OK)
                {
                    // The record is taken from oBindingSource.Position, not from pBindingPosition.
                    // Library errors and warnings are shown to the user, and the empty-grid check
                    // below still runs afterwards.
                    try
                    {
                        //  No external DB which demands for sychronisation or has okhayed the deletion from the external DB.
                        boEmployeesLogic.DeleteRecord(this.oBindingSource.Position);

                    }

                    catch (CALLAREL.Library.Potpourri.CALLARELErrorException eError)
                    {
                        // Shown with an error icon, and the method then carries on.
                        CALLARELMessageBox.Show(eError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                    catch (CALLAREL.Library.Potpourri.CALLARELWarningException eWarning)
                    {
                        // Shown with a warning icon, and the method then carries on.
                        CALLARELMessageBox.Show(eWarning.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                    // Close the current window if there are no more employees available.
                    if (this.ctrDataBrowser.dgridDataGridView.Rows.Count == 0)
                    {
                        // This is the same close path that the InvalidOperationException handler
                        // uses.
                        btnCancel.PerformClick();
                    }




                }
 
            }
                

            catch (InvalidOperationException)
            {
                // Closes the screen the same way as after deleting the last row.
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// CopyElement
        /// </summary>
        public override void CopyElement(int pBindingPosition)
        {
            // The base class makes the copy, and the business object then reports the copied
            // personal number.
            base.CopyElement(pBindingPosition);

            // This is compared as a string against each row's personal-number cell.
            String LastCopied = boEmployeesLogic.CopyGetLastCopied;

            // The rows are scanned in order, and only the first matching row is used.
            foreach (UltraGridRow ae in ctrDataBrowser.dgridDataGridView.Rows)
            {
                if (ae.Cells[boEmployeesLogic.ColumnEmployeesPersonalNumber].Value.ToString() == LastCopied)
                {
                    try
                    {
                        // Clearing the selection first leaves the copied row as the only one
                        // selected.
                        this.ctrDataBrowser.dgridDataGridView.ClearSelection();
                        ae.Activate();
                        ae.Selected = true;
                        // LoadRecord reads oBindingSource.Position, so it runs only after the row
                        // has been activated.
                        boEmployeesLogic.LoadRecord(this.oBindingSource.Position);
                        LoadRecord();
                        return ;
                    }
                    catch
                    {
                        // Any failure while selecting or loading ends the method without a
                        // message.
                        return;
                    }
                }
            }
            // When no row matches, the grid and the loaded record are left as they were.
            return;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Remove all possible event-handlers.
            oShellWindow.ToolStripEditDelete.Click -= new EventHandler(DefaultToolStripEditDelete_Click);
            // Removing a handler that was never attached does nothing, so all three removals can
            // run unconditionally.
            oShellWindow.ToolStripBindingAddNew.Click -= new EventHandler(ToolStripBindingAddNew_Click);
            // ToolStripEditDelete is unhooked from both of its delete handlers.
            oShellWindow.ToolStripEditDelete.Click -= new EventHandler(DataGridToolStripEditDelete_Click);

            // Each helper may be null, so it is checked before it is released.
            if (oBindingButtons != null)
            {
                oBindingButtons.UnsetBindingButtons();
            }

            if (oBancPopup != null)
            {
                oBancPopup.Dispose();
            }

            if (oCostCenterAddBrowser != null)
            {
                oCostCenterAddBrowser.Dispose();
            }
            if (oBindingMutation != null)
            {
                oBindingMutation.Dispose();
            }

            if (tpcTextPanel != null)
            {
                tpcTextPanel.Dispose();
            }

            // The grid layout and the user preferences are saved before base.Dispose tears the
            // control down.
            dbrHelper.SaveDisplayLayout(this.GetType().ToString());
            SaveUserPreferences();
            base.Dispose(disposing);
        }

        /// <summary>
        /// PreparePrinting
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            // The wait cursor is set back to Default both on the empty-selection return and after
            // the try block.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // The try block also lets the base class's print steps below report a cancel through
            // an exception.
            try
            {
                // Its only button, Ok, closes it with Cancel, so the result is not checked. The chosen
                // option is read further down to pick the report file and the PrintDetails parameter.
                oPrintOptions.ShowDialog(oShellWindow);

                // Only the selected rows are printed. Their EmployeeId cells are cast to int.
                ArrayList pEmployees = new ArrayList();
                foreach (UltraGridRow ae in ctrDataBrowser.dgridDataGridView.Selected.Rows)
                {
                    pEmployees.Add((int)ae.Cells[boEmployeesLogic.ColumnEmployeeId].Value);
                }

                // With nothing selected, no report is built.
                if (pEmployees.Count == 0)
                {
                    Globals.ShellWindow.Cursor = Cursors.Default;
                    return;
                }

                boEmployeesLogic.PrintSetSelectedEmployees(pEmployees);

                // The base class prepares oReportManager and the report slot, so the data sources
                // are added only after this call.
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                // The report follows the grid's first sorted column. For example, a descending
                // sort passes that column's key with false.
                if (this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                {
                    oReportManager.DataSources.Add("Employees", boEmployeesLogic.PrintEmployees(
                        this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].Key,
                        this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].SortIndicator == SortIndicator.Ascending
                        ));
                }
                else
                {
                    // With no sorted column, an empty key and false are passed.
                    oReportManager.DataSources.Add("Employees", boEmployeesLogic.PrintEmployees(string.Empty, false));
                }

                // The address report needs only departments and mutations.
                if (oPrintOptions.ChosenOption == EmployeesPrintOption.PrintOption.OnlyAddress)
                {
                    oReportManager.DataSources.Add("DepartmentList", cmbDepartment.DataSource);
                    oReportManager.DataSources.Add("Mutations", boEmployeesLogic.PrintMutations());

                    oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/EmployeesAddresses.rst";
                }
                else
                {
                    // The full report also needs payments, children, accounts, cost centers, wage
                    // types, events, and the four code lists from the combo boxes.
                    oReportManager.DataSources.Add("Mutations", boEmployeesLogic.PrintMutations());
                    oReportManager.DataSources.Add("Payments", boEmployeesLogic.PrintBancs());
                    oReportManager.DataSources.Add("Children", boEmployeesLogic.PrintChildren());
                    oReportManager.DataSources.Add("Accounts", boEmployeesLogic.PrintAccountDistribution());
                    oReportManager.DataSources.Add("CostCenter", boEmployeesLogic.PrintCostCenters());
                    oReportManager.DataSources.Add("WageTypes", boEmployeesLogic.PrintWageTypes());
                    oReportManager.DataSources.Add("Events", boEmployeesLogic.PrintEvents());
                    oReportManager.DataSources.Add("DepartmentList", cmbDepartment.DataSource);
                    oReportManager.DataSources.Add("KTGlist", this.cmbKTGcode.DataSource);
                    oReportManager.DataSources.Add("UVGZ1list", this.cmbUVGZcode1.DataSource);
                    oReportManager.DataSources.Add("UVGZ2list", this.cmbUVGZcode2.DataSource);
                    oReportManager.DataSources.Add("BVGlist", this.cmbBVGcode.DataSource);
                    oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/Employees.rst";

                    // base.PreparePrinting makes a new report slot for every print, so it gets this
                    // one handler.
                    oFileReportSlot.GetReportParameter += new SysaVel.Reporting.Components.GetReportParameterEventHandler(oFileReportSlot_GetReportParameter);
                }

                // The translations from the business object are passed to the base class, which
                // prints the report.
                base.PrintReport(boEmployeesLogic.PrintSetReportTranslations());
            }
            catch (Exception ex)
            {
                // An exception with the message "ReportPrintDialogCancel" counts as a cancelled
                // print and is dropped. Any other exception is wrapped and rethrown.
                if (ex.Message != "ReportPrintDialogCancel")
                {
                    throw new Exception("Report error", ex);
                }
            }

            Globals.ShellWindow.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called by the report slot when it asks for parameters. Only the full report hooks it up.
        /// </summary>
        private void oFileReportSlot_GetReportParameter(object sender, SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            // PrintDetails is true only for the WithDetails option, so the plain full report gets
            // false.
            e.Parameters.Add("PrintDetails", (this.oPrintOptions.ChosenOption == EmployeesPrintOption.PrintOption.WithDetails));
        }
    }
}
