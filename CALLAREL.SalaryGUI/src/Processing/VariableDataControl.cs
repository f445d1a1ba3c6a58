/*
 * Shows and edits the variable wage entries of a payroll period, either for one employee at a time
 * or for one wage type across its employees, and lets a file of changes be imported, previewed and
 * applied. The field eCurrentVisualisation records what is selected. The browser selection
 * handlers, the add and delete paths and the import buttons set it, and CheckCurrentVisualisation
 * then decides whether the grid, the text panel or the report viewer is in front. Grid edits,
 * deletions and drops all go through the shared VariableDataLogic object, which loads the data
 * views, keeps the selected employee list and writes changes. The parameterless constructor builds
 * the full standalone screen: the left-hand data browser, the binding sources and the handlers on
 * the shell toolbar. The other constructor only sets up the grid and the text panel around a logic
 * object that the caller supplies.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule; 
using Infragistics.Win;

using CALLAREL.SalaryLogic.Processing;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;

using SysaVel.Reporting;
using SysaVel.Reporting.Components;
using SysaVel.Framework.Localization;

namespace CALLAREL.SalaryGUI.Processing
{
    /// <summary>
    /// Summary description for VariableDataControl.
    /// </summary>
    public class VariableDataControl : CALLARELUserControl
    {
        /// <summary>
        /// Visualisation states
        /// </summary>
        private enum VisualisationStates
        {
            /// <summary>
            /// One employee with at least one entry is selected. SetEmployeesSingle shows the grid
            /// of that employee's wage types, or the pay slip report when Preview is checked.
            /// </summary>
            EmployeesSingle = 0,
            /// <summary>
            /// Several employees are selected. Only a message is shown in the text panel, and adds
            /// or pastes go to every id in the logic's SelectedEmployees list.
            /// </summary>
            EmployeesMultiSelect = 1,
            /// <summary>
            /// One employee is selected but has no entries. This state is also reached when a
            /// delete empties the grid while the employee columns are hidden.
            /// </summary>
            EmployeesNoWageTypes = 2,
            /// <summary>
            /// One wage type is selected and has at least one employee. The grid is bound to
            /// VariableDataByWageType and lists employees instead of wage types.
            /// </summary>
            WageTypes = 3,
            /// <summary>
            /// One wage type is selected but no employee has it. Drops or add browser double clicks
            /// in this state add employees to that wage type.
            /// </summary>
            WageTypesNoEmployees = 4,
            /// <summary>
            /// Set only by btnImport_Click after the import report is rendered.
            /// CheckCurrentVisualisation has no case for it, so Apply and Cancel stay visible until
            /// one of them changes the state.
            /// </summary>
            Import = 5,
            /// <summary>
            /// Start state of the standalone screen and the result of Cancel, Apply or an empty
            /// selection. The text panel shows its initial text and printing is disabled.
            /// </summary>
            NoSelection = 6
        }

        /// <summary>
        /// The single state that the handlers branch on. Code normally assigns it and then calls
        /// CheckCurrentVisualisation. AddingNewEmployee and Employees_EmployeeSelected assign it
        /// without that call and update the panels themselves.
        /// </summary>
        private VisualisationStates eCurrentVisualisation;

        /// <summary>
        /// Holds the loaded data views, the selected employee ids, the clipboard and the import
        /// state. Every save, add, paste and preview in this control is delegated to it.
        /// </summary>
        private VariableDataLogic boDataLogic;
        /// <summary>
        /// One grid serves both views. SetEmployeesSingle and SetWageTypes swap its DataSource and
        /// then rerun the column layout, because the bound columns differ between the two views.
        /// </summary>
        private CALLARELDataGrid_Infragistics dgridData;
        /// <summary>
        /// Read once from the mandate when the control is constructed, so it keeps the period that
        /// was current at that moment.
        /// </summary>
        private string strPeriod = Globals.Mandate.Period;

        // Important fields for Employee visualisation
        private int iCurrentEmployeeId;
        /// <summary>
        /// Remembers which employee the last preview was calculated for. It is reset to -1 whenever
        /// no single employee is shown.
        /// </summary>
        private int iLastPreviewEmployeeId;

        // Important fields for WageType visualisation
        private int iCurrentWageTypeId;

        /// <summary>
        /// Popup list of items that can be added to the current selection. It shows wage types
        /// while employees are selected and employees while a wage type is selected, and a double
        /// click adds its selected rows.
        /// </summary>
        private CALLARELAddBrowser oAddBroser;
        /// <summary>
        /// Binding source over all employees. It drives the shell's binding navigator whenever an
        /// employee is selected. Only the parameterless constructor creates it.
        /// </summary>
        private BindingSource oBindingEmployees;
        /// <summary>
        /// Binding source over the non-auxiliary wage types. The navigator is switched to it when a
        /// wage type is selected in the browser.
        /// </summary>
        private BindingSource oBindingWageTypes;

        /// <summary>
        /// Created the first time the add browser is switched to employees, then reused. It formats
        /// the add browser's grid with the employee browser logic.
        /// </summary>
        private EmployeesDataBrowserHelper oAddBrowserHelper;

        /// <summary>
        /// Left-hand browser holding the employee, wage type and model grids. Only the
        /// parameterless constructor creates it, which is why Dispose checks it for null.
        /// </summary>
        private VariableDataBrowser oDataBrowser;
        /// <summary>
        /// Right-hand panel that shows explanatory text whenever the grid is not in front. It is
        /// also a drop target and carries the same context menu as the grid.
        /// </summary>
        private VariableDataText oDataText;
        /// <summary>
        /// Cast with as, so it is null when the shell window is not of this type. Most handlers
        /// dereference it without a check.
        /// </summary>
        private ShellWindowSalary oShellWindow;

        /// <summary>
        /// Tells the pay slip report whether to print detail lines. Its value is read at render
        /// time, and it is enabled only while the pay slip preview is built.
        /// </summary>
        private CALLARELCheckBox cbxShowDetails;
        /// <summary>
        /// Together with rbtnEntries, chooses between the entry grid and the pay slip report in the
        /// EmployeesSingle state.
        /// </summary>
        private CALLARELRadioButton rbtnPreview;
        /// <summary>
        /// Context menu shared by the grid and the text panel. It is filled only for users with
        /// write rights, and cmsData_Opening enables its items according to the current state.
        /// </summary>
        private CALLARELContextMenuStrip cmsData;
        /// <summary>
        /// Sets the quantity of every editable row from zero to one.
        /// </summary>
        private ToolStripMenuItem cmsItemActivateAll;
        /// <summary>
        /// Sets the quantity of every editable row to zero.
        /// </summary>
        private ToolStripMenuItem cmsItemDeactivateAll;
        /// <summary>
        /// Checked by default in the designer. Its handler is wired in InitializeComponent, so it
        /// works with both constructors.
        /// </summary>
        private CALLARELRadioButton rbtnEntries;
        /// <summary>
        /// Context menu of the employee browser grid. It holds the Add out submenu, the Remove item
        /// and the item that restores the default layout.
        /// </summary>
        private CALLARELContextMenuStrip cmsEmployees;
        /// <summary>
        /// Its submenu lists employees by "Last First", with the employee id in each item's Tag. A
        /// click passes that id to SetEmployeeNotPayed with true.
        /// </summary>
        private ToolStripMenuItem cmsItemAddout;
        /// <summary>
        /// Passes each selected employee to SetEmployeeNotPayed with false and, on success, adds
        /// that employee to the Add out submenu.
        /// </summary>
        private ToolStripMenuItem cmsItemRemoveout;
        /// <summary>
        /// Its submenu lists the models. Picking one passes the model id to SetModelToEmployees.
        /// </summary>
        private ToolStripMenuItem cmsItemSetModel;
        /// <summary>
        /// Binding source over the models. The navigator is switched to it when a model is
        /// selected.
        /// </summary>
        private BindingSource oBindingModels;

        /// <summary>
        /// Gives the dataGrid to the tools (interchange data)
        /// </summary>
        public UltraGrid dgridWageTypesByEmployee
        {
            // Returns the live grid instance, so a caller sees whatever data source the current
            // state has bound.
            get { return dgridData; }
        }

        /// <summary>
        /// Returns the text control as popup window
        /// </summary>
        public VariableDataText TextPanel
        {
            // Returns the same text control that this control writes messages into, so a host can
            // place it elsewhere.
            get { return oDataText; }
        }

        /// <summary>
        /// Has the same location and size as dgridData. Which of the two the user sees depends only
        /// on the z-order set by BringToFront and SendToBack.
        /// </summary>
        private SysaVel.Reporting.View.ReportViewer oReportViewer;
        /// <summary>
        /// Designer-only note, kept invisible at run time.
        /// </summary>
        private CALLARELLabelNormal lblInfoDesigner;
        /// <summary>
        /// Starts an import. It sits at the same position as btnCancel, so only one of the two is
        /// shown at a time.
        /// </summary>
        private CALLARELButton btnImport;
        /// <summary>
        /// Shown only in the Import state. It leaves that state without applying anything.
        /// </summary>
        private CALLARELButton btnCancel;
        /// <summary>
        /// Shown only in the Import state. It applies the imported modifications through the logic.
        /// </summary>
        private CALLARELButton btnApply;

        /// used when called from the toolmanager (from other windows)
        public VariableDataControl(VariableDataLogic pDataLogic)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Appearances can only be set after InitializeComponent has created the grid.
            dgridData.InitializeAppearances();
            // The logic comes from the caller, so any data the caller has already loaded is what
            // this control shows and edits.
            boDataLogic = pDataLogic;

            // The text panel is built on the same logic object, so its messages reflect the same
            // selection.
            oDataText = new VariableDataText(boDataLogic);
            oDataText.TranslationName = "Master.EmployeesControl.tabpageWageTypes";
            // Runs before oShellWindow is assigned below, so the Enter and Leave handlers that
            // toggle the shell's Delete button are not attached in this constructor.
            Init_dgridData();
            Init_DataText();
            // Without write rights the context menu stays empty and is never assigned to the grid
            // or the text panel.
            if (Globals.Mandate.HasWriteRights)
            {
                Init_DataContextMenu();
            }

            // CheckCurrentVisualisation below changes the print and month items of the shell
            // toolbar, so this assignment must come before it.
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;

            // This constructor creates no data browser, binding sources or toolbar wiring. It only
            // sets up the add browser for double-click adds.
            oAddBroser = new CALLARELAddBrowser();
            oAddBroser.DataGrid.DoubleClickCell += new DoubleClickCellEventHandler(oAddBroser_DoubleClickCell);
            // This constructor always starts on a single employee, so the add browser offers wage
            // types from the start.
            SetAddBrowserForEmployees();

            // The constructor for other windows starts in EmployeesSingle without a data browser,
            // and SetEmployeesSingle runs immediately.
            iLastPreviewEmployeeId = -1;
            eCurrentVisualisation = VisualisationStates.EmployeesSingle;

            // With rbtnEntries checked by the designer, this call binds VariableDataByEmployee to
            // the grid and lays out its columns and pro rata cells.
            CheckCurrentVisualisation();
        }

        /// used when in single window
        public VariableDataControl()
        {
            // The wait cursor set here is cleared in VariableDataControl_Load.
            Globals.ShellWindow.AcceptButton = null;
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // Required for Windows Form Designer support
            InitializeComponent();

            // Appearances can only be set after InitializeComponent has created the grid.
            dgridData.InitializeAppearances();
            // The standalone screen owns its logic object. The other constructor receives it from
            // the caller instead.
            boDataLogic = new VariableDataLogic();
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            // The month must be set on the logic before the bindings and the grid load any data.
            boDataLogic.ShellWindowSetMonth((TranslatedItem)oShellWindow.ToolStripCmbMonth.SelectedItem);

            oDataText = new VariableDataText(boDataLogic);
            oDataText.AllowDrop = true;

            // Put data into Switch the dataview labourranking into the browser
            oBindingEmployees = new BindingSource();
            // GetAllEmployees returns a view, whose Count and Table are used elsewhere in this
            // control.
            oBindingEmployees.DataSource = boDataLogic.GetAllEmployees();

            oBindingWageTypes = new BindingSource();
            // Only the non-auxiliary wage types are offered. The add browser uses the same query
            // when employees are selected.
            oBindingWageTypes.DataSource = boDataLogic.GetAllWageNotAuxiliary();

            oBindingModels = new BindingSource();
            oBindingModels.DataSource = boDataLogic.GetAllModels();

            // The browser needs all three binding sources, and it must exist before
            // Set_ShellWindow places it in the left panel.
            Init_DataBrowser();
            Init_dgridData();
            // Docks the browser and the text panel into the shell and attaches this control's
            // handlers to the shared toolbar.
            Set_ShellWindow();
            // Runs after Set_ShellWindow has added the text panel, then fixes its size and
            // location and hooks its drag events.
            Init_DataText();
            if (Globals.Mandate.HasWriteRights)
            {
                Init_DataContextMenu();
            }

            // These two handlers are attached only in this constructor, so in the other one
            // toggling Preview or Details does not rebuild the view.
            rbtnPreview.CheckedChanged += new System.EventHandler(rbtnPreview_CheckedChanged);
            cbxShowDetails.CheckedChanged += new System.EventHandler(cbxShowDetails_CheckedChanged);

            // The add browser starts empty. SetAddBrowserForEmployees or SetAddBrowserForWageTypes
            // fills it on the first browser selection.
            oAddBroser = new CALLARELAddBrowser();
            oAddBroser.DataGrid.DoubleClickCell += new DoubleClickCellEventHandler(oAddBroser_DoubleClickCell);

            eCurrentVisualisation = VisualisationStates.NoSelection;
            // With NoSelection this shows the initial text, hides the add browser and disables the
            // print items.
            CheckCurrentVisualisation();
            oDataBrowser.Focus();

            // Column layout and focus are handled in Load, once the control is actually shown.
            this.Load += new EventHandler(VariableDataControl_Load);

            // The print option dialog exists only in the standalone screen, and PreparePrinting
            // relies on it.
            oPrintOption = new VariableDataPrintOption();
        }

        private void VariableDataControl_Load(object sender, EventArgs e)
        {
            // Lays the columns out again now that the control is shown, for whatever data source
            // Init_dgridData bound.
            dgridData_SetVisibleColumns();
            this.dgridData.RePaint();
            // Focus is deferred with BeginInvoke until the control is fully shown. Activating the
            // filter cell before that would not take effect.
            this.BeginInvoke(new MethodInvoker(SetFocusToFirstFilterCell));
            // Clears the wait cursor that the parameterless constructor set.
            Globals.ShellWindow.Cursor = Cursors.Default;
        }

        private void SetFocusToFirstFilterCell()
        {
            // The employee grid must have focus before one of its cells can be activated.
            this.oDataBrowser.Employees.Focus();
            // Focus goes to the first visible filter cell, so the user can type into the filter
            // straight away.
            this.oDataBrowser.Employees.Rows.FilterRow.Cells[this.oDataBrowser.Employees.FirstVisibleColumn].Activate();
            // Puts the filter cell straight into edit mode, so the first key the user types goes
            // into the filter.
            this.oDataBrowser.Employees.PerformAction(UltraGridAction.EnterEditMode);
        }

        #region ShellWindow
        private void Set_ShellWindow()
        {
            // The browser goes into the shell's left panel and the text panel into its right
            // panel. This control itself is not added here.
            oShellWindow.PanelManager.LeftPanel.Controls.Add(oDataBrowser);
            oShellWindow.PanelManager.RighPanel.Controls.Add(oDataText);

            // Shows the start message until something is selected.
            oDataText.ShowInitialText();

            // The navigator starts on employees. The selection handlers later switch it between
            // employees, models and wage types.
            oShellWindow.CALLARELBindingNavigator.BindingSource = oBindingEmployees;
            // The toolbar buttons belong to the shell window and outlive this control, so Dispose
            // removes every one of these handlers again.
            oShellWindow.ToolStripEditCopy.Click += new EventHandler(ToolStripEditCopy_Click);
            oShellWindow.ToolStripEditCut.Click += new EventHandler(ToolStripEditCut_Click);
            oShellWindow.ToolStripEditPaste.Click += new EventHandler(ToolStripEditPaste_Click);
            oShellWindow.ToolStripEditDelete.Click += new EventHandler(ToolStripEditDelete_Click);
            // All four move buttons only set the browser's BindingClick flag. Moving the position
            // itself is left to the navigator.
            oShellWindow.ToolStripBindingMoveFirst.Click += new EventHandler(ToolStripBinding_Click);
            oShellWindow.ToolStripBindingMoveLast.Click += new EventHandler(ToolStripBinding_Click);
            oShellWindow.ToolStripBindingMoveNext.Click += new EventHandler(ToolStripBinding_Click);
            oShellWindow.ToolStripBindingMovePrevious.Click += new EventHandler(ToolStripBinding_Click);
            // A month change is validated before it is accepted.
            oShellWindow.ToolStripCmbMonth.SelectedIndexChanged += new EventHandler(ToolStripCmbMonth_SelectedIndexChanged);
            // In the wizard application the close confirmation is not attached. The removal in
            // Dispose is then a no-op, because removing a handler that was never added does
            // nothing in C#.
            if (Globals.ApplicationType != CALLAREL.Constants.General.ApplicationType.Wizard)
            {
                oShellWindow.FormClosing += new FormClosingEventHandler(oShellWindow_FormClosing);
            }
        }

         /// <summary>
         /// Raised by the shell window, so it also fires for closes that do not start from this
         /// control.
         /// </summary>
         private void oShellWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation only when the user closes the window while the preview is
            // showing.
            if (e.CloseReason == CloseReason.UserClosing && rbtnPreview.Checked )
            {
                // Only Cancel stops the close. OK lets the window close while the preview is
                // showing.
                if (DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "ReallyExit",
                    Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    e.Cancel = true;
                }
            }
        }

        private void ToolStripCmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loops until the month check gives a result that is acted on. Code 0 accepts the
            // month and code -1 resets the combo. Code 1 clears the created wages once the user
            // confirms with OK, then validates again. Any other code validates again at once, so
            // the logic must never keep returning such a code.
            while(true)
            {
                // The combo already shows the new month when this runs, so the validation is done
                // for that selected month.
                switch(boDataLogic.ShellWindowValidatingMonth((TranslatedItem)oShellWindow.ToolStripCmbMonth.SelectedItem))
                {
                    case 0:
                        {
                            // The accepted month is stored in the logic, and the current state is
                            // applied again on top of it.
                            boDataLogic.ShellWindowSetMonth((TranslatedItem)oShellWindow.ToolStripCmbMonth.SelectedItem);
                            CheckCurrentVisualisation();
                            return;
                        }
                    case -1:
                        {
                            // The message is shown before the combo is reset, while the rejected
                            // month is still selected.
                            CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "MonthNotAllowed",
                                Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Puts the combo back on the creation month. Setting SelectedIndex
                            // raises this handler again, and that run validates the restored
                            // month.
                            oShellWindow.ToolStripCmbMonth.SelectedIndex = boDataLogic.dateCreationDate.Month - 1;
                            return;
                        }
                    case 1:
                        {
                            // show dialog yes,no
                            if (DialogResult.OK == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "EmptyCreatedWages",
                                Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                            {
                                // OK clears the created wages and disables the processing menu
                                // items. The loop then validates the same month again.
                                boDataLogic.ClearCreatedEmployees();
                                oShellWindow.MenuSetProcessingItems(false);
                                continue;
                            }
                            // Cancel falls through to the break after the switch, which ends the
                            // loop and runs the combo reset below.
                            break;
                        }
                    default:
                        {
                            continue;
                        }
                }
                // Only case 1 answered with Cancel reaches this break. Every other case returns or
                // continues.
                break;
            }
            // Reached only when the user cancels the prompt about created wages. The handler is
            // detached while the combo is reset to the creation month, so that setting
            // SelectedIndex does not run this validation again.
            oShellWindow.ToolStripCmbMonth.SelectedIndexChanged -= new EventHandler(ToolStripCmbMonth_SelectedIndexChanged);
            // Month is 1-based and the combo index is 0-based, so creation month 3 selects index
            // 2.
            oShellWindow.ToolStripCmbMonth.SelectedIndex = boDataLogic.dateCreationDate.Month - 1;
            // Reattaching the handler afterwards means the next change the user makes is validated
            // again.
            oShellWindow.ToolStripCmbMonth.SelectedIndexChanged += new EventHandler(ToolStripCmbMonth_SelectedIndexChanged);
        }

        private void ToolStripEditPaste_Click(object sender, EventArgs e)
        {
            // Without write rights the paste is dropped silently, without a message.
            if (!Globals.Mandate.HasWriteRights)
            {
                return;
            }
            // Paste only works in the employee states. In the wage type states, NoSelection and
            // Import the button does nothing.
            if (eCurrentVisualisation == VisualisationStates.EmployeesSingle ||
                eCurrentVisualisation == VisualisationStates.EmployeesMultiSelect ||
                eCurrentVisualisation == VisualisationStates.EmployeesNoWageTypes)
            {
                // Pasting onto employees who already have entries asks for confirmation first.
                // Cancel aborts the whole paste.
                if (dgridData.Rows.Count > 0)
                {
                    if (DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PasteOnAlreadyHasWT",
                        Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        return;
                    }
                }
                // The target is the logic's SelectedEmployees list, which the browser selection
                // handlers keep filled. In EmployeesMultiSelect that is every selected employee.
                boDataLogic.ClipboardPasteVarDataToSelectedEmployees();
            }
            // After a paste, single-employee views are reloaded through the model or employee
            // path, depending on which browser is visible.
            if (eCurrentVisualisation == VisualisationStates.EmployeesNoWageTypes ||
                eCurrentVisualisation == VisualisationStates.EmployeesSingle)
            {
                // A visible models browser means the current selection is a model, so that path
                // reloads the view with the model selection.
                if (oDataBrowser.Models.Visible)
                {
                    DataBrowser_ModelSelected();
                }
                else
                {
                    DataBrowser_EmployeeSelected();
                }
            }
        }

        private void CopySelectedRows()
        {
            // Copy works only on selected grid rows of a single employee while the grid or the
            // employee browser has focus. In every other case the clipboard is cleared, so a later
            // paste inserts nothing old.
            if (eCurrentVisualisation == VisualisationStates.EmployeesSingle)
            {
                // The grid or the employee browser must have focus. ToolStripEditCopy_Click sets
                // grid focus first so that this check passes.
                if (dgridData.Focused || oDataBrowser.Employees.Focused)
                {
                    if (dgridData.Selected.Rows.Count > 0)
                    {
                        // The copy is passed by row position. Selecting the first and third grid
                        // rows passes 0 and 2 to the logic.
                        ArrayList pRowIndexes = new ArrayList();
                        foreach (UltraGridRow row in dgridData.Selected.Rows)
                        {
                            pRowIndexes.Add(row.Index);
                        }
                        boDataLogic.ClipboardCopyVarData(pRowIndexes);
                        return;
                    }
                }
            }
            // Reached by every copy that is not possible, which empties the clipboard.
            boDataLogic.ClipboardClear();
        }

        private void ToolStripEditCut_Click(object sender, EventArgs e)
        {
            // Cut copies before it deletes. When copy is not possible, the clipboard is cleared
            // and the rows are still deleted.
            CopySelectedRows();
            // The delete still goes through dgridData_BeforeRowsDeleted. Without write rights or
            // while the pay slip preview is showing it is cancelled, so the cut then only copies.
            dgridData_Delete();
        }

        private void ToolStripEditCopy_Click(object sender, EventArgs e)
        {
            // Focus is moved to the grid first, so the focus check in CopySelectedRows passes when
            // the click came from the toolbar.
            dgridData.Focus();
            CopySelectedRows();
        }

        private void ToolStripEditDelete_Click(object sender, EventArgs e)
        {
            // Delete from the toolbar acts only while the grid has focus. The key handler and the
            // context menu delete without this check.
            if (dgridData.Focused)
            {
                dgridData_Delete();
            }
        }

        private void ToolStripBinding_Click(object sender, EventArgs e)
        {
            // The flag tells the browser that the next position change comes from the navigator
            // buttons.
            oDataBrowser.BindingClick = true;
        }

        private void ToolStripAddButton_Click(object sender, EventArgs e)
        {
            // Opens the add browser with the contents the last selection set up.
            ShowAddBrowser();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableDataControl));
            this.dgridData = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.cbxShowDetails = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.rbtnPreview = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.cmsData = new CALLAREL.Library.Controls.CALLARELContextMenuStrip();
            this.cmsItemActivateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemDeactivateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnEntries = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.oReportViewer = new SysaVel.Reporting.View.ReportViewer();
            this.lblInfoDesigner = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.btnImport = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgridData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgridData
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridData.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand3.Header.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand5.Header.Appearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand7.Header.Appearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand8.Header.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand9.Header.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand10.Header.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand11.Header.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand12.Header.Appearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand13.Header.Appearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand14.Header.Appearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand15.Header.Appearance = appearance14;
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.dgridData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridData.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.dgridData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridData.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.dgridData.DisplayLayout.MaxBandDepth = 5;
            this.dgridData.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridData.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridData.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridData.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.dgridData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridData.DisplayLayout.Override.CellAppearance = appearance21;
            this.dgridData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridData.DisplayLayout.Override.CellPadding = 0;
            this.dgridData.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridData.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FilterClearButtonAppearance = appearance22;
            this.dgridData.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.dgridData.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FilterRowSelectorAppearance = appearance23;
            this.dgridData.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FixedHeaderAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.TextHAlignAsString = "Left";
            this.dgridData.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.dgridData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.dgridData.DisplayLayout.Override.MinRowHeight = 16;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.dgridData.DisplayLayout.Override.RowAppearance = appearance27;
            this.dgridData.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.RowSelectorAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance29;
            this.dgridData.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dgridData.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.dgridData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridData.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.dgridData.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridData.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridData.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance31;
            this.dgridData.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridData.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridData.HeadersHeigth = 0;
            this.dgridData.Location = new System.Drawing.Point(0, 29);
            this.dgridData.Name = "dgridData";
            this.dgridData.Size = new System.Drawing.Size(596, 361);
            this.dgridData.TabIndex = 5;
            this.dgridData.Text = "callarelDataGrid_Infragistics1";
            this.dgridData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxShowDetails
            // 
            appearance32.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowDetails.Appearance = appearance32;
            this.cbxShowDetails.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowDetails.Location = new System.Drawing.Point(425, 10);
            this.cbxShowDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxShowDetails.Name = "cbxShowDetails";
            this.cbxShowDetails.PrefToSave = "";
            this.cbxShowDetails.Size = new System.Drawing.Size(171, 15);
            this.cbxShowDetails.TabIndex = 2;
            this.cbxShowDetails.Text = "Show Details";
            this.cbxShowDetails.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxShowDetails.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // rbtnPreview
            // 
            this.rbtnPreview.AutoSize = true;
            this.rbtnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnPreview.ForeColor = System.Drawing.Color.DimGray;
            this.rbtnPreview.Location = new System.Drawing.Point(305, 8);
            this.rbtnPreview.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rbtnPreview.MinimumSize = new System.Drawing.Size(15, 15);
            this.rbtnPreview.Name = "rbtnPreview";
            this.rbtnPreview.PrefToSave = "";
            this.rbtnPreview.Size = new System.Drawing.Size(62, 17);
            this.rbtnPreview.TabIndex = 1;
            this.rbtnPreview.Text = "Preview";
            this.rbtnPreview.UseVisualStyleBackColor = true;

            // 
            // cmsData
            // 
            this.cmsData.Name = "cmsData";
            this.cmsData.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsData.Size = new System.Drawing.Size(61, 4);
            this.cmsData.TranslationParentName = "CALLAREL.SalaryGUI.Processing.VariableDataControl";
            // 
            // cmsItemActivateAll
            // 
            this.cmsItemActivateAll.Name = "cmsItemActivateAll";
            this.cmsItemActivateAll.Size = new System.Drawing.Size(152, 22);
            this.cmsItemActivateAll.Text = "Activate all";
            // 
            // cmsItemDeactivateAll
            // 
            this.cmsItemDeactivateAll.Name = "cmsItemDeactivateAll";
            this.cmsItemDeactivateAll.Size = new System.Drawing.Size(152, 22);
            this.cmsItemDeactivateAll.Text = "Deactivate all";
            // 
            // rbtnEntries
            // 
            this.rbtnEntries.AutoSize = true;
            this.rbtnEntries.Checked = true;
            this.rbtnEntries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnEntries.ForeColor = System.Drawing.Color.DimGray;
            this.rbtnEntries.Location = new System.Drawing.Point(178, 8);
            this.rbtnEntries.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rbtnEntries.MinimumSize = new System.Drawing.Size(15, 15);
            this.rbtnEntries.Name = "rbtnEntries";
            this.rbtnEntries.PrefToSave = "Checked";
            this.rbtnEntries.Size = new System.Drawing.Size(56, 17);
            this.rbtnEntries.TabIndex = 0;
            this.rbtnEntries.TabStop = true;
            this.rbtnEntries.Text = "Entries";
            this.rbtnEntries.UseVisualStyleBackColor = true;
            this.rbtnEntries.CheckedChanged += new System.EventHandler(this.rbtnEntries_CheckedChanged);
            // 
            // oReportViewer
            // 
            this.oReportViewer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.oReportViewer.Location = new System.Drawing.Point(0, 29);
            this.oReportViewer.Name = "oReportViewer";
            this.oReportViewer.PageIndex = 0;
            this.oReportViewer.ShowStatusBar = false;
            this.oReportViewer.ShowStatusBarGrip = false;
            this.oReportViewer.ShowToolBar = false;
            this.oReportViewer.Size = new System.Drawing.Size(596, 361);
            this.oReportViewer.TabIndex = 6;
            this.oReportViewer.ViewMode = SysaVel.Reporting.View.ViewMode.FitToWidth;
            // 
            // lblInfoDesigner
            // 
            this.lblInfoDesigner.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInfoDesigner.ForeColor = System.Drawing.Color.Red;
            this.lblInfoDesigner.Location = new System.Drawing.Point(3, 393);
            this.lblInfoDesigner.Name = "lblInfoDesigner";
            this.lblInfoDesigner.Size = new System.Drawing.Size(418, 27);
            this.lblInfoDesigner.TabIndex = 7;
            this.lblInfoDesigner.Text = "the DataGrid is Behind the reportviewer, btnCancel hides btnImport";
            this.lblInfoDesigner.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImport.BackgroundImage")));
            this.btnImport.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(513, 398);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 22);
            this.btnImport.TabIndex = 8;
            this.btnImport.Text = "Import...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(513, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(427, 398);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // VariableDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblInfoDesigner);
            this.Controls.Add(this.oReportViewer);
            this.Controls.Add(this.rbtnEntries);
            this.Controls.Add(this.rbtnPreview);
            this.Controls.Add(this.dgridData);
            this.Controls.Add(this.cbxShowDetails);
            this.Name = "VariableDataControl";
            ((System.ComponentModel.ISupportInitialize)(this.dgridData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Disposing runs the Dispose override below, which detaches every handler from the
            // shell window.
            this.Dispose();
        }

        void btnPreview_Click(object sender, System.EventArgs e)
        {
            // Print preview, without the printer dialog, PDF or Excel.
            PreparePrinting(true, false, false, false);
        }

        void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Prints with the printer dialog and no preview.
            PreparePrinting(false, true, false, false);
        }

        /// <summary>
        /// Dialog asking which entries to print. Its ChosenOption is read when the report asks for
        /// the PrintOnlyModified parameter.
        /// </summary>
        private VariableDataPrintOption oPrintOption;

        /// <summary>
        /// Dispose datacomponents
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Every handler added to the shared shell window is removed, so that the shell stops
            // calling into a disposed control. Any exception during cleanup is swallowed, and
            // base.Dispose is skipped if an earlier step throws.
            try
            {
                if (oDataBrowser != null)
                {
                    // The layout is stored under the full type name, the same key that
                    // Init_DataBrowser passes to RestoreDisplayLayout.
                    oDataBrowser.SaveDisplayLayout(this.GetType().ToString());
                }

                // Each removal uses a new delegate instance. C# matches delegates by target and
                // method, so this removes the handler that was added earlier.
                oShellWindow.ToolStripBindingMoveFirst.Click -= new EventHandler(ToolStripBinding_Click);
                oShellWindow.ToolStripBindingMoveLast.Click -= new EventHandler(ToolStripBinding_Click);
                oShellWindow.ToolStripBindingMoveNext.Click -= new EventHandler(ToolStripBinding_Click);
                oShellWindow.ToolStripBindingMovePrevious.Click -= new EventHandler(ToolStripBinding_Click);
                oShellWindow.ToolStripEditCopy.Click -= new EventHandler(ToolStripEditCopy_Click);
                oShellWindow.ToolStripEditCut.Click -= new EventHandler(ToolStripEditCut_Click);
                oShellWindow.ToolStripEditPaste.Click -= new EventHandler(ToolStripEditPaste_Click);
                oShellWindow.ToolStripEditDelete.Click -= new EventHandler(ToolStripEditDelete_Click);
                oShellWindow.ToolStripCmbMonth.SelectedIndexChanged -= new EventHandler(ToolStripCmbMonth_SelectedIndexChanged);
                oShellWindow.FormClosing -= new FormClosingEventHandler(oShellWindow_FormClosing);

                // These are the objects this control created itself. Each is disposed only when it
                // exists, because the constructor for other windows leaves several of them null.
                if (oAddBroser != null)
                {
                    oAddBroser.Dispose();
                }
                if (oDataBrowser != null)
                {
                    oDataBrowser.Dispose();
                }
                if (oDataText != null)
                {
                    oDataText.Dispose();
                }
                if (oBindingEmployees != null)
                {
                    oBindingEmployees.Dispose();
                }
                if (oBindingWageTypes != null)
                {
                    oBindingWageTypes.Dispose();
                }
                if (oPrintOption != null)
                {
                    oPrintOption.Dispose();
                }
                // The base class disposes the designer components, including the grid and the
                // report viewer.
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        #region DataContextMenu
        private void Init_DataContextMenu()
        {
            // Add is the first item, followed by the model submenu, the clipboard items and the
            // activate items.
            cmsData.Items.Add(cmsData.cmsItemAdd);

            // The Set model submenu is built only once, so models added later do not appear in it
            // until a new control is created.
            cmsItemSetModel = new ToolStripMenuItem();
            cmsItemSetModel.Name = "cmsItemSetModel";
            cmsItemSetModel.Text = "Set model";
            cmsData.Items.Add(cmsItemSetModel);

            // The models view is sorted by last name only while the menu is built, and its
            // previous sort is restored afterwards. The view is shared with the models browser.
            DataView wageTypeList = boDataLogic.GetAllModels();
            // The current sort is saved so that it can be restored after the loop.
            string backupSortString = wageTypeList.Sort;

            wageTypeList.Sort = boDataLogic.ColumnNameEmployeeLastName;
            // A new ContextMenuStrip serves as the dropdown, so its image margin and tooltips can
            // be turned off below.
            cmsItemSetModel.DropDown = new ContextMenuStrip();
            foreach (DataRowView row in wageTypeList)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // The item name carries the model id so that each name is unique. Tag holds the
                // id, which the click handler casts to int.
                item.Name = cmsItemSetModel.Name + row[boDataLogic.ColumnNameEmployeeId].ToString().Trim();
                item.Text =
                    row[boDataLogic.ColumnNameEmployeeLastName].ToString().Trim() +
                    " " +
                    row[boDataLogic.ColumnNameEmployeeFirstName].ToString().Trim();
                // The Tag holds the raw id value, which cmsItemSetModel_Clik casts to int.
                item.Tag = row[boDataLogic.ColumnNameEmployeeId];
                cmsItemSetModel.DropDownItems.Add(item);
                // Every model item shares one click handler, which reads the model id from the
                // sender's Tag.
                item.Click += new EventHandler(cmsItemSetModel_Clik);
            }


            wageTypeList.Sort = backupSortString;
            // Caps the model dropdown at 200 by 250 pixels.
            cmsItemSetModel.DropDown.MaximumSize = new Size(200, 250);
            ((ContextMenuStrip)cmsItemSetModel.DropDown).ShowImageMargin = false;
            cmsItemSetModel.DropDown.ShowItemToolTips = false;
            cmsItemSetModel.DropDown.ImageList = null;

            cmsData.Items.Add(new ToolStripSeparator());

            // Adds the clipboard items whose Click events are wired below.
            cmsData.Add_ClipboardItems();

            cmsData.Items.Add(cmsItemActivateAll);
            cmsData.Items.Add(cmsItemDeactivateAll);

            ((ToolStripDropDown)cmsData).Opening += new System.ComponentModel.CancelEventHandler(cmsData_Opening);
            // Add opens the same add browser as the shell's add button.
            cmsData.cmsItemAdd.Click += new EventHandler(cmsAddItem_Click);
            // The clipboard items only click the matching shell toolbar buttons, so the same
            // rights checks and reloads run.
            cmsData.cmsItemCopy.Click += new EventHandler(cmsItemCopy_Click);
            cmsData.cmsItemCut.Click += new EventHandler(cmsItemCut_Click);
            cmsData.cmsItemPaste.Click += new EventHandler(cmsItemPaste_Click);
            cmsData.cmsItemDelete.Click += new EventHandler(cmsDeleteItem_Click);
            cmsData.cmsItemSelectAll.Click += new EventHandler(cmsSelectAllItem_Click);
            cmsItemActivateAll.Click += new EventHandler(cmsActivateAllItem_Click);
            cmsItemDeactivateAll.Click += new EventHandler(cmsDeactivateAllItem_Click);

            // The text panel and the grid share one menu instance, so the Opening handler serves
            // both.
            oDataText.ContextMenuStrip = cmsData;
            dgridData.ContextMenuStrip = cmsData;

            // Translation runs after every item has been added, so it sees the complete menu.
            Globals.Translator.TranslateMenus(this.GetType().ToString(), cmsData.Items, Globals.Mandate.Language);
        }

        void cmsItemSetModel_Clik(object sender, EventArgs e)
        {
            // Setting a model onto an employee that already has entries needs the same
            // confirmation as paste.
            if (dgridData.Rows.Count > 0)
            {
                // The grid still shows the employee from before, so any rows there mean existing
                // entries would be overwritten.
                if (DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PasteOnAlreadyHasWT",
                    Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
            }
            // The model id comes from the item's Tag. The logic applies the model to its selected
            // employees.
            boDataLogic.SetModelToEmployees((int)((ToolStripMenuItem)sender).Tag);

            // Only the single-employee states reload. A multi-selection keeps its text message.
            if (eCurrentVisualisation == VisualisationStates.EmployeesNoWageTypes ||
                eCurrentVisualisation == VisualisationStates.EmployeesSingle)
            {
                DataBrowser_EmployeeSelected();
            }

        }

        void cmsItemPaste_Click(object sender, EventArgs e)
        {
            // Clicking the toolbar button runs ToolStripEditPaste_Click with its rights check and
            // confirmation.
            oShellWindow.ToolStripEditPaste.PerformClick();
        }

        void cmsItemCut_Click(object sender, EventArgs e)
        {
            // Runs the toolbar's cut handler, which copies and then deletes.
            oShellWindow.ToolStripEditCut.PerformClick();
        }

        void cmsItemCopy_Click(object sender, EventArgs e)
        {
            // Runs the toolbar's copy handler, which first moves focus to the grid.
            oShellWindow.ToolStripEditCopy.PerformClick();
        }

        void cmsDeactivateAllItem_Click(object sender, EventArgs e)
        {
            // Deactivating sets every editable quantity to zero, whatever its value.
            foreach (UltraGridRow row in dgridData.Rows)
            {
                // Only rows whose quantity cell is a tab stop are changed. SetProRataDays clears
                // that flag on pro rata rows, so their quantity is left untouched.
                if (row.Cells[boDataLogic.ColumnNameWTEQuantity].TabStop == DefaultableBoolean.True)
                {
                    row.Cells[boDataLogic.ColumnNameWTEQuantity].Value = decimal.Zero;
                }
            }
        }

        void cmsSelectAllItem_Click(object sender, EventArgs e)
        {
            // Selects every grid row, for example before a copy or a delete.
            dgridData.SelectAllRows();
        }

        void cmsActivateAllItem_Click(object sender, EventArgs e)
        {
            // A quantity of 0 becomes 1, while a quantity of 2.5 stays 2.5.
            foreach (UltraGridRow row in dgridData.Rows)
            {
                // Activating sets only zero quantities to one, and non-zero values stay as they
                // are.
                if (row.Cells[boDataLogic.ColumnNameWTEQuantity].TabStop == DefaultableBoolean.True &&
                    row.Cells[boDataLogic.ColumnNameWTEQuantity].Value.Equals(decimal.Zero))
                {
                    row.Cells[boDataLogic.ColumnNameWTEQuantity].Value = decimal.One;
                }
            }
        }

        void cmsDeleteItem_Click(object sender, EventArgs e)
        {
            dgridData_Delete();
        }

        void cmsAddItem_Click(object sender, EventArgs e)
        {
            ShowAddBrowser();
        }

        /// <summary>
        /// Import has no case, so in that state every item keeps the enabled value it had the last
        /// time the menu opened.
        /// </summary>
        void cmsData_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu items are enabled per state each time the menu opens. In NoSelection the
            // clipboard items keep whatever state they had last.
            switch (eCurrentVisualisation)
            {
                case VisualisationStates.WageTypes:
                    // The add browser holds employees in this state, and it is empty when there
                    // are no employees. Add then has nothing to offer.
                    if (oAddBroser.DataGrid.Rows.Count > 0)
                    {
                        cmsData.cmsItemAdd.Enabled = true;
                    }
                    else
                    {
                        cmsData.cmsItemAdd.Enabled = false;
                    }
                    // Models belong to employees, and copy and paste of entries are only offered
                    // for one employee.
                    cmsItemSetModel.Enabled = false;
                    cmsData.EnableClipboardItems(false);
                    cmsData.cmsItemDelete.Enabled = true;
                    cmsData.cmsItemSelectAll.Enabled = true;
                    cmsItemActivateAll.Enabled = true;
                    cmsItemDeactivateAll.Enabled = true;
                    break;

                case VisualisationStates.EmployeesSingle:
                    // While the preview is showing for one employee, editing items are disabled.
                    // The clipboard items keep their previous state.
                    if (rbtnPreview.Checked == false)
                    {
                        cmsData.cmsItemAdd.Enabled = true;
                        cmsItemSetModel.Enabled = true;
                        cmsData.EnableClipboardItems(true);
                        cmsItemActivateAll.Enabled = false;
                        cmsItemDeactivateAll.Enabled = false;
                    }
                    else
                    {
                        cmsData.cmsItemAdd.Enabled = false;
                        cmsItemSetModel.Enabled = false;
                        cmsData.cmsItemDelete.Enabled = false;
                        cmsData.cmsItemSelectAll.Enabled = false;
                        cmsItemActivateAll.Enabled = false;
                        cmsItemDeactivateAll.Enabled = false;
                    }
                    break;

                case VisualisationStates.EmployeesMultiSelect:
                case VisualisationStates.EmployeesNoWageTypes:
                    // Paste is the only clipboard item left on, so a copied set of entries can be
                    // applied to these employees.
                    cmsData.cmsItemAdd.Enabled = true;
                    cmsItemSetModel.Enabled = true;
                    cmsData.EnableClipboardItems(false);
                    cmsData.cmsItemPaste.Enabled = true;
                    cmsItemActivateAll.Enabled = false;
                    cmsItemDeactivateAll.Enabled = false;
                    break;

                case VisualisationStates.WageTypesNoEmployees:
                    // The same employee check as in the WageTypes case decides whether Add is
                    // enabled.
                    if (oAddBroser.DataGrid.Rows.Count > 0)
                    {
                        cmsData.cmsItemAdd.Enabled = true;
                    }
                    else
                    {
                        cmsData.cmsItemAdd.Enabled = false;
                    }
                    cmsItemSetModel.Enabled = false;
                    cmsData.EnableClipboardItems(false);
                    cmsItemActivateAll.Enabled = false;
                    cmsItemDeactivateAll.Enabled = false;
                    break;

                case VisualisationStates.NoSelection:
                    // With nothing selected there is no target for an add or a model, so those
                    // items are disabled.
                    cmsData.cmsItemAdd.Enabled = false;
                    cmsItemSetModel.Enabled = false;
                    cmsData.cmsItemDelete.Enabled = false;
                    cmsData.cmsItemSelectAll.Enabled = false;
                    cmsItemActivateAll.Enabled = false;
                    cmsItemDeactivateAll.Enabled = false;
                    break;
            }
        }

        private void Init_DataText()
        {
            // The text panel is a drop target too, so rows can be dropped onto it in the states
            // where the grid is hidden.
            oDataText.AllowDrop = true;
            oDataText.DragOver += new DragEventHandler(General_DragOver);
            oDataText.DragDrop += new DragEventHandler(General_DragDrop);

            // Fixes the panel's size and position after the shell has placed it.
            oDataText.Size = new Size(600, 395);
            oDataText.Location = new Point(0, 0);
        }
        #endregion

        #region VisualisationStates
        /// <summary>
        /// Watch the details of the Preview...
        /// </summary>
        private void SetEmployeesSingle()
        {
            // The checks run before the preview is calculated. A result of -1 always blocks it,
            // and a result of 1 blocks it only if the user cancels. Every message is shown even
            // after one has already failed.
            if (rbtnPreview.Checked)
            {
                // Set to false by any blocking check. The loop does not stop early, so every
                // message is still shown.
                bool bOk = true;
                // The checks run against the logic's creation date, the same date that the month
                // combo resets to.
                foreach (CheckBeforeCreateResultType checkRow in boDataLogic.CheckBeforeToCreate
                    (boDataLogic.dateCreationDate))
                {
                    if (checkRow.Result == -1)
                    {
                        // A result of -1 is only shown with an OK button and blocks the preview in
                        // every case.
                        CALLARELMessageBox.Show(checkRow.Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bOk = false;
                    }
                    else if (checkRow.Result == 1)
                    {
                        if (DialogResult.Cancel == CALLARELMessageBox.Show(checkRow.Message,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                        {
                            bOk = false;
                        }
                        else
                        {
                            boDataLogic.SelectionOrDateChanged = false;
                        }
                    }
                }
                if (bOk)
                {
                    // The preview is calculated for the current employee before the report is
                    // built from it.
                    boDataLogic.CalculatePreview(iCurrentEmployeeId);
                    iLastPreviewEmployeeId = iCurrentEmployeeId;
                    // If rendering the report fails, the control falls back to the entries view.
                    // Setting rbtnEntries.Checked raises its handler, which calls
                    // CheckCurrentVisualisation again.
                    try
                    {
                        // false selects the pay slip report instead of the import report.
                        SetPreview(false);
                        oReportViewer.BringToFront();
                    }
                    catch
                    {
                        rbtnEntries.Checked = true;
                    }
                }
                else
                {
                    // A failed check returns to the entries radio. The following
                    // rbtnEntries.Checked block then shows the grid in the same call.
                    rbtnPreview.Checked = false;
                    rbtnEntries.Checked = true;
                }
            }
            // Also runs when a failed check or a failed render has just switched back to Entries,
            // so the grid is shown in the same call.
            if(rbtnEntries.Checked)
            {
                oReportViewer.SendToBack();
                // The datasource is set before the columns are laid out, because
                // dgridData_SetVisibleColumns works on the columns of the bound view.
                dgridData.DataSource = boDataLogic.VariableDataByEmployee;

                dgridData_SetVisibleColumns();

                #region DataGridBehaviour
                // The grid lists one employee's wage types, so the employee columns are hidden and
                // the wage type columns are shown.
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Hidden = true;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Hidden = true;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Hidden = true;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Hidden = false;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].Hidden = false;
                #endregion

                // Pro rata cell states are set per row, so they must be applied after the rows for
                // the new datasource exist.
                SetProRataDays();

                rbtnEntries.Enabled = true;
                rbtnPreview.Enabled = true;
                // Details only affect the pay slip report, so the box is disabled while the grid
                // is showing.
                cbxShowDetails.Enabled = false;
                // The text panel goes behind the grid, and this control comes to the front.
                oDataText.SendToBack();
                this.BringToFront();
            }
            // Also resets the wait cursor that SetPreview leaves behind when rendering throws.
            oShellWindow.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the SelectedEmployees
        /// </summary>
        private void SetEmployeesMultiSelect()
        {
            // The text panel tells the user that several employees are selected. No grid is shown.
            oDataText.ShowEmployeeMultiSelection();
            // Sending this control back leaves the text panel visible.
            this.SendToBack();
            // No single employee is shown, so the remembered preview employee is cleared.
            iLastPreviewEmployeeId = -1;
        }

        /// <summary>
        /// Shows the initial text on both sides
        /// </summary>
        private void SetEmployeesNoWageTypes()
        {
            // The text panel says the employee has no wages yet, and the grid goes behind it.
            oDataText.ShowEmployeeWithoutWages();
            this.SendToBack();
        }

        /// <summary>
        /// Sets the wagetypes
        /// </summary>
        private void SetWageTypes()
        {
            // The data source is set first, because the column layout below works on the columns
            // of the bound view.
            dgridData.DataSource = boDataLogic.VariableDataByWageType;

            dgridData_SetVisibleColumns();

            #region DataGridBehaviour
            // This is the reverse of the employee view: employee columns are shown and the wage
            // type columns are hidden.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Hidden = true;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].Hidden = true;
            #endregion

            // The preview is per employee, so both radios and the details box are disabled in this
            // view.
            rbtnEntries.Enabled = false;
            rbtnPreview.Enabled = false;
            cbxShowDetails.Enabled = false;
            cbxShowDetails.Enabled = false;
            // The grid must be in front of both the text panel and the report viewer.
            oDataText.SendToBack();
            oReportViewer.SendToBack();
            this.BringToFront();
        }

        /// <summary>
        /// Shows initial text when no employee is attached to wagetype
        /// </summary>
        private void SetWageTypesNoEmployees()
        {
            // The text panel explains that no employee has this wage type. Drops onto it still add
            // employees.
            oDataText.ShowWageWithoutEmployee();
            this.SendToBack();
        }

        private void SetPreview(bool pForImport)
        {
            // The wait cursor is reset at the end of this method only when no exception occurs.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            #region reportsetup
            // Get localization file of RSS for the language of the mandate
            SysaVel.Framework.Localization.LocalizationFile rssLocalizationFile =
                new SysaVel.Framework.Localization.LocalizationFile();
            SysaVel.Framework.Localization.Language rssLanguage =
                new SysaVel.Framework.Localization.Language();
            // Any failure to read or apply the localisation file stops the preview with a wrapped
            // exception.
            try
            {
                // Switches the report engine's CurrentLanguage for the whole process, not only for
                // this report.
                rssLocalizationFile.Read(Globals.RootPath + "/Localisation/General/RSS-" + Globals.Mandate.Language + ".xml");
                rssLanguage.AddLocalizationFile(rssLocalizationFile);
                SysaVel.Framework.Localization.Language.CurrentLanguage = rssLanguage;
            }
            catch (Exception ex)
            {
                throw new Exception("Problem with localization file of RSS", ex);
            }

            // A new report manager is built for every preview, with the shell window as owner.
            ReportManager oReportManager = new ReportManager();
            oReportManager.OwnerForm = Globals.ShellWindow;
            // Starts from an empty named source collection. The branches below add the one source
            // their report needs.
            oReportManager.DataSources = new ObjectPointerCollection(new string[] { }, new object[] { });
            FileReportSlot oFileReportSlot = new FileReportSlot();
            oReportManager.Reports.Add(oFileReportSlot);
            // The handler supplies the details flag and the print texts whenever the report asks
            // for parameters.
            oFileReportSlot.GetReportParameter += new GetReportParameterEventHandler(oRepPaySlip_GetReportParameter);
            // The import report shows the pending modifications and disables the radios and the
            // details box until the import is applied or cancelled.
            if (pForImport)
            {
                // The import report reads its data from the source named WageTypes, filled with
                // the pending modifications.
                oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/VariableDataImport.rst";
                oFileReportSlot.ReportName = "Import";
                oReportManager.DataSources.Add("WageTypes", boDataLogic.ImportGetModifications());
                boDataLogic.SetReportTranslations(false);
                rbtnEntries.Enabled = false;
                cbxShowDetails.Enabled = false;
                rbtnPreview.Enabled = false;
            }
            else
            {
                // The logic prepares the pay slip data before the employee source is added.
                boDataLogic.GetPaySlipReportSlot();
                oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/VariableData.rst";
                oFileReportSlot.ReportName = "PaySlip";
                oReportManager.DataSources.Add("Employees", boDataLogic.GetAllEmployees().Table);
                oReportViewer.ShowToolBar = false;
                // Points the report data at the employee chosen for the preview.
                boDataLogic.SetEmployeePreviewForReportslot();
                boDataLogic.SetReportTranslations(true);
                rbtnEntries.Enabled = true;
                cbxShowDetails.Enabled = true;
                rbtnPreview.Enabled = true;
            }
            // The viewer gets the slot first, then the document is rendered and the view
            // refreshed.
            oReportViewer.Source = oFileReportSlot;
            oFileReportSlot.RenderDocument();
            oReportViewer.RefreshReport();
            oReportViewer.Focus();
            #endregion

            // This control comes to the front so that the report viewer, once brought forward, is
            // visible.
            this.BringToFront();
            Globals.ShellWindow.Cursor = Cursors.Default;
        }

        private void oRepPaySlip_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // The details flag is read at render time, so cbxShowDetails takes effect when
            // SetDataForPreview refreshes the report.
            e.Parameters.Add("PrintDetails", (cbxShowDetails.Checked));

            // fiscalclass reportfields
            e.Parameters.Add("Title", boDataLogic.PrintTitle);
            e.Parameters.Add("Text", boDataLogic.PrintText);
            e.Parameters.Add("Place", boDataLogic.PrintPlace);
            // The creation date is passed as fixed day/month/year text, for example 05/03/2024.
            e.Parameters.Add("Valuta", boDataLogic.dateCreationDate.ToString("dd/MM/yyyy"));
            e.Parameters.Add("Description", boDataLogic.PrintDescription);
            e.Parameters.Add("Quantity", boDataLogic.PrintQuantity);
            e.Parameters.Add("Base", boDataLogic.PrintBase);
            e.Parameters.Add("Operator", boDataLogic.PrintOperator);
            e.Parameters.Add("Result", boDataLogic.PrintResult);
        }


        private void SetNoSelection()
        {
            // The text panel goes back to its start message, with this control behind it.
            oDataText.ShowInitialText();
            this.SendToBack();

            ((Control)oAddBroser).Hide();

            // No single employee is shown, so the remembered preview employee is cleared.
            iLastPreviewEmployeeId = -1;
        }

        /// <summary>
        /// Puts needed things invisible/visible
        /// SendsToBack
        /// sets dataGrid datasource
        /// </summary>
        private void CheckCurrentVisualisation()
        {
            // Every visualisation change marks the selection or date as changed.
            // SetEmployeesSingle clears the flag only after the user confirms a warning from the
            // check before creation.
            boDataLogic.SelectionOrDateChanged = true;
            // Print actions are enabled only when something is selected and the pay slip preview
            // is not showing for a single employee. In that state the report viewer, not the grid,
            // is the visible content.
            bool refreshPreview = (eCurrentVisualisation != VisualisationStates.NoSelection);
            // EmployeesSingle with Preview checked gives false and disables printing. WageTypes
            // with Preview still checked gives true, because the second test only applies to the
            // single-employee state.
            refreshPreview = refreshPreview &&  ( rbtnPreview.Checked == false || eCurrentVisualisation != VisualisationStates.EmployeesSingle );

            oShellWindow.ToolStripFilePrint.Enabled = refreshPreview;
            oShellWindow.ToolStripFilePrintPreview.Enabled = refreshPreview;
            oShellWindow.ToolStripFilePrintPdf.Enabled = refreshPreview;
            oShellWindow.ToolStripFilePrintExcel.Enabled = refreshPreview;

            // The month combo starts disabled and is enabled only in the employee states and
            // NoSelection. In the wage type views the month cannot be switched.
            oShellWindow.ToolStripCmbMonth.Enabled = false;

            // Each case shows its own panel. The month combo is enabled after SetEmployeesSingle
            // returns, so it stays disabled while that method's check dialogs are open.
            switch (eCurrentVisualisation)
            {
                case VisualisationStates.EmployeesSingle:
                    SetEmployeesSingle();
                    oShellWindow.ToolStripCmbMonth.Enabled = true;
                    break;

                case VisualisationStates.EmployeesNoWageTypes:
                    oShellWindow.ToolStripCmbMonth.Enabled = true;
                    SetEmployeesNoWageTypes();
                    break;

                case VisualisationStates.EmployeesMultiSelect:
                    SetEmployeesMultiSelect();
                    oShellWindow.ToolStripCmbMonth.Enabled = true;
                    break;

                case VisualisationStates.WageTypes:
                    SetWageTypes();
                    // The wage type path gets its pro rata cells here, while SetEmployeesSingle
                    // applies them itself.
                    SetProRataDays();
                    break;

                case VisualisationStates.WageTypesNoEmployees:
                    SetWageTypesNoEmployees();
                    break;

                case VisualisationStates.NoSelection:
                    SetNoSelection();
                    oShellWindow.ToolStripCmbMonth.Enabled = true;
                    break;
            }
            // Without write rights the month stays fixed whatever the state.
            if (!Globals.Mandate.HasWriteRights)
            {
                oShellWindow.ToolStripCmbMonth.Enabled = false;
            }
            // Commits any pending cell edit to the data source after the state has been applied.
            this.dgridData.UpdateData();
            //bring import stuff upfront
            if(eCurrentVisualisation != VisualisationStates.Import)
            {
                // Outside the Import state the import button is shown and Apply and Cancel are
                // hidden, so import always starts from here.
                btnImport.Show();
                btnImport.BringToFront();
                btnApply.Hide();
                btnCancel.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Shows the newly attached employee to the dataController
        /// </summary>
        public void AddingNewEmployee()
        {
            // Only the state is changed and the text panel updated. The grid and the browsers keep
            // their current content.
            eCurrentVisualisation = VisualisationStates.NoSelection;
            oDataText.ShowNewEmployeeAdded();
        }

        #region DataBrowserMethods
        private void Init_DataBrowser()
        {
            // The browser is given this control, which exposes the public DataBrowser_ selection
            // methods.
            oDataBrowser = new VariableDataBrowser(this);

            // Each browser grid gets a browser logic object from GetEmployeesDataBrowserLogic.
            oDataBrowser.SetEmployees(oBindingEmployees, boDataLogic.GetEmployeesDataBrowserLogic());
            // Hides the logic's list of employee columns and orders number, last name and first
            // name first.
            DataBrowser_SetEmployeeDatagrid(oDataBrowser.Employees);

            oDataBrowser.SetWageTypes(oBindingWageTypes, boDataLogic.GetEmployeesDataBrowserLogic());
            DataBrowser_SetWageTypeDatagrid(oDataBrowser.WageTypes);

            // Events are attached only after all grids have their data and layout.
            oDataBrowser.SetEvents();
            // Restores the user's saved layout, which Dispose writes back under the same key.
            oDataBrowser.RestoreDisplayLayout(this.GetType().ToString());

            // A separate menu for the employee browser, translated under this control's type name.
            cmsEmployees = new CALLARELContextMenuStrip();
            cmsEmployees.Name = "cmsEmployees";
            cmsEmployees.TranslationParentName = this.GetType().ToString();
            ((ToolStripDropDown)cmsEmployees).Opening += new System.ComponentModel.CancelEventHandler(cmsEmployees_Opening);

            cmsItemAddout = new ToolStripMenuItem();
            cmsItemAddout.Name = "cmsItemAddout";
            cmsItemAddout.Text = "Add out employee";
            // The Add out item has no click handler of its own. Only its submenu items act.
            cmsItemAddout.Image = CALLAREL.Images.Properties.Resources.AddTable;
            cmsEmployees.Items.Add(cmsItemAddout);

            cmsItemRemoveout = new ToolStripMenuItem();
            cmsItemRemoveout.Name = "cmsItemRemoveout";
            cmsItemRemoveout.Text = "Remove from elaboration";
            cmsItemRemoveout.Image = CALLAREL.Images.Properties.Resources.Delete;
            // Remove works on the whole current selection of the employee browser.
            cmsItemRemoveout.Click += new EventHandler(cmsItemRemoveout_Click);
            cmsEmployees.Items.Add(cmsItemRemoveout);
            // Translates Add out and Remove here. The restore-layout item added below gets its
            // text from the General section instead.
            Globals.Translator.TranslateMenus(this.GetType().ToString(), cmsEmployees.Items, Globals.Mandate.Language);

            ToolStripMenuItem cmsItemRestoreDefaultLayout = new ToolStripMenuItem();
            cmsItemRestoreDefaultLayout.Name = "RestoreDefaultLayout";
            cmsItemRestoreDefaultLayout.Text = Globals.Translator.TranslateMessage("General", cmsItemRestoreDefaultLayout.Name, Globals.Mandate.Language);
            cmsItemRestoreDefaultLayout.Click += new EventHandler(cmsRestoreDefaultLayout_Click);
            cmsEmployees.Items.Add(new ToolStripSeparator());
            cmsEmployees.Items.Add(cmsItemRestoreDefaultLayout);

            // The "Add out" menu is built once, sorted by last name. After that it is kept in step
            // by the remove and add handlers, not by reloading.
            DataView wageTypeList = new DataView(boDataLogic.GetEmployeesNotPayed());
            // The same DataRowView loop as the model menu, but the view is sorted by last name
            // only here.
            wageTypeList.Sort = boDataLogic.ColumnNameEmployeeLastName;
            cmsItemAddout.DropDown = new ContextMenuStrip();
            foreach (DataRowView row in wageTypeList)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // The id in the item name keeps names unique. cmsItemRemoveout_Click builds names
                // the same way when it re-adds an employee.
                item.Name = cmsItemAddout.Name + row[boDataLogic.ColumnNameEmployeeId].ToString().Trim();
                item.Text =
                    row[boDataLogic.ColumnNameEmployeeLastName].ToString().Trim() +
                    " " +
                    row[boDataLogic.ColumnNameEmployeeFirstName].ToString().Trim();
                item.Tag = row[boDataLogic.ColumnNameEmployeeId];
                cmsItemAddout.DropDownItems.Add(item);
                item.Click += new EventHandler(cmsItemAddout_Click);
            }
            // Caps the Add out dropdown at 200 by 250 pixels, like the model menu.
            cmsItemAddout.DropDown.MaximumSize = new Size(200, 250);
            ((ContextMenuStrip)cmsItemAddout.DropDown).ShowImageMargin = false;
            cmsItemAddout.DropDown.ShowItemToolTips = false;
            cmsItemAddout.DropDown.ImageList = null;

            // The browser puts this menu on its employee grid.
            oDataBrowser.SetEmployeesContextMenu(cmsEmployees);

            // Models use the employee column setup, because the same employee number and name
            // columns are laid out for them.
            oDataBrowser.SetModels(oBindingModels, boDataLogic.GetEmployeesDataBrowserLogic());
            DataBrowser_SetEmployeeDatagrid(oDataBrowser.Models);
        }

        void cmsEmployees_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Add out is disabled when its submenu is empty.
            cmsItemAddout.Enabled = (cmsItemAddout.DropDownItems.Count > 0);
        }

        void cmsItemRemoveout_Click(object sender, EventArgs e)
        {
            // Each pass must remove SelectedEmployees[0] from the selection, or this loop does not
            // end. The removed employee is put into the "Add out" menu in alphabetical order by
            // its "Last First" text.
            while (oDataBrowser.SelectedEmployees.Count > 0)
            {
                // Always works on the first selected row. The check at the end of the loop makes
                // sure that row leaves the selection.
                UltraGridRow row = oDataBrowser.SelectedEmployees[0];
                ToolStripMenuItem item = new ToolStripMenuItem();
                // Name and Tag use the raw cell value. The Tag is later cast to int, so the id
                // column must hold ints.
                item.Name = cmsItemAddout.Name + row.Cells[boDataLogic.ColumnNameEmployeeId].Value;
                item.Tag = row.Cells[boDataLogic.ColumnNameEmployeeId].Value;
                item.Text =
                    row.Cells[boDataLogic.ColumnNameEmployeeLastName].Value.ToString().Trim() +
                    " " +
                    row.Cells[boDataLogic.ColumnNameEmployeeFirstName].Value.ToString().Trim();
                // The employee is added to the Add out list only when the logic accepts the
                // change. The row is deselected either way.
                if (boDataLogic.SetEmployeeNotPayed((int)item.Tag, false))
                {
                    item.Click += new EventHandler(cmsItemAddout_Click);
                    if (cmsItemAddout.DropDownItems.Count == 0)
                    {
                        cmsItemAddout.DropDownItems.Add(item);
                    }
                    else
                    {
                        bool bInserted = false;
                        for (int i = 0; i < cmsItemAddout.DropDownItems.Count; i++)
                        {
                            // This is a culture-aware String.Compare, so the insertion order
                            // follows the current culture.
                            if (String.Compare(item.Text, cmsItemAddout.DropDownItems[i].Text) < 0)
                            {
                                cmsItemAddout.DropDownItems.Insert(i, item);
                                bInserted = true;
                                break;
                            }
                        }
                        if (!bInserted)
                        {
                            cmsItemAddout.DropDownItems.Add(item);
                        }
                    }
                }
                // If the logic call already took the row out of the selection, this check skips
                // it. Otherwise deselecting the row is what moves the loop on.
                if (oDataBrowser.SelectedEmployees.Count > 0 && oDataBrowser.SelectedEmployees[0] == row)
                {
                    row.Selected = false;
                }
            }
            // The loop runs until the selection is empty, so the state becomes NoSelection here.
            if (oDataBrowser.SelectedEmployees.Count == 0)
            {
                eCurrentVisualisation = VisualisationStates.NoSelection;
            }
            CheckCurrentVisualisation();
            // Focus goes back to the employee browser, so keyboard work can continue there.
            oDataBrowser.Employees.Focus();
        }

        void cmsItemAddout_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The menu item is disposed only when the logic accepts the change, so the employee
            // leaves the list only on success.
            if (boDataLogic.SetEmployeeNotPayed((int)item.Tag, true))
            {
                item.Dispose();
            }
        }

        /// <summary>
        /// An employee is selected from another window
        /// </summary>
        /// <param name="EmployeeId"></param>
        public void Employees_EmployeeSelected(int EmployeeId)
        {
            // Used when another window picks an employee. It loads the data and sets the state,
            // but does not call CheckCurrentVisualisation.
            eCurrentVisualisation = VisualisationStates.EmployeesSingle;
            iCurrentEmployeeId = EmployeeId;
            boDataLogic.LoadDataByEmployee(iCurrentEmployeeId);
            // The logic's selection is reset to this single employee, so pastes and models apply
            // to this employee.
            boDataLogic.SelectedEmployees.Clear();
            boDataLogic.SelectedEmployees.Add(iCurrentEmployeeId);
            // The grid comes forward only when it has rows after the load. Otherwise the text
            // panel explains that the employee has no wages.
            if (dgridData.Rows.Count > 0)
            {
                dgridData.BringToFront();
            }
            else
            {
                oDataText.ShowEmployeeWithoutWages();
                oDataText.BringToFront();
            }
        }

        /// <summary>
        /// An employee is selected 
        /// </summary>
        public void DataBrowser_EmployeeSelected()
        {
            // The navigator follows the employee list again.
            oShellWindow.CALLARELBindingNavigator.BindingSource = oBindingEmployees;
            // The employee browser's selected rows go through the same path as a model selection.
            this.DataBrowser_CommonEmployeeSelectedOperations(oDataBrowser.SelectedEmployees);
        }

        /// <summary>
        /// Set the visualisation
        /// </summary>
        /// <param name="selectedRows"></param>
        private void DataBrowser_CommonEmployeeSelectedOperations(SelectedRowsCollection selectedRows)
        {
            // Any employee or model selection, even an empty one, loads wage types into the add
            // browser.
            SetAddBrowserForEmployees();

            // No selected rows means NoSelection. One row loads that employee's data. Several rows
            // fill the logic's selection list and clear the current employee id to -1.
            switch (selectedRows.Count)
            {
                case 0:
                    eCurrentVisualisation = VisualisationStates.NoSelection;
                    break;

                case 1:
                    // The selection list and the changed flag are reset only when a different
                    // employee is picked. The data is reloaded every time.
                    if (iCurrentEmployeeId != (int)selectedRows[0].Cells[boDataLogic.ColumnNameEmployeeId].Value)
                    {
                        // The id is read from the employee id column of the selected row, which
                        // must hold an int.
                        iCurrentEmployeeId = (int)selectedRows[0].Cells[boDataLogic.ColumnNameEmployeeId].Value;
                        boDataLogic.SelectedEmployees.Clear();
                        boDataLogic.SelectedEmployees.Add(iCurrentEmployeeId);
                        boDataLogic.SelectionOrDateChanged = true;
                    }
                    // Reloaded even for the same employee, so the grid picks up changes saved
                    // elsewhere.
                    boDataLogic.LoadDataByEmployee(iCurrentEmployeeId);
                    // An employee with three entries gives EmployeesSingle, and one with none
                    // gives EmployeesNoWageTypes.
                    if (boDataLogic.VariableDataByEmployee.Count > 0)
                    {
                        eCurrentVisualisation = VisualisationStates.EmployeesSingle;
                    }
                    else
                    {
                        eCurrentVisualisation = VisualisationStates.EmployeesNoWageTypes;
                    }
                    break;

                default:
                    eCurrentVisualisation = VisualisationStates.EmployeesMultiSelect;
                    // -1 means no single employee is current, so the next single selection always
                    // counts as a change.
                    iCurrentEmployeeId = -1;
                    boDataLogic.SelectedEmployees.Clear();
                    boDataLogic.SelectionOrDateChanged = true;
                    foreach (UltraGridRow row in selectedRows)
                    {
                        // Collects every selected id. Adds and pastes in EmployeesMultiSelect go
                        // to this list.
                        boDataLogic.SelectedEmployees.Add((int)row.Cells[boDataLogic.ColumnNameEmployeeId].Value);
                    }
                    break;
            }
            CheckCurrentVisualisation();
        }

        public void DataBrowser_ModelSelected()
        {
            // The navigator follows the model list, while the rest follows the employee path.
            oShellWindow.CALLARELBindingNavigator.BindingSource = oBindingModels;
            // A selected model is handled like a selected employee, with its id read from the same
            // employee id column.
            this.DataBrowser_CommonEmployeeSelectedOperations( oDataBrowser.SelectedModel );
        }

        /// <summary>
        /// An wagetype is selected
        /// </summary>
        public void DataBrowser_WageTypeSelected()
        {
            // A wage type selection loads employees into the add browser.
            SetAddBrowserForWageTypes();

            // The navigator follows the wage type list.
            oShellWindow.CALLARELBindingNavigator.BindingSource = oBindingWageTypes;

            SelectedRowsCollection selectedRows = oDataBrowser.SelectedWageTypes;

            // A wage type selection with more than one row matches no case and keeps the previous
            // state.
            switch (selectedRows.Count)
            {
                case 0:
                    eCurrentVisualisation = VisualisationStates.NoSelection;
                    break;

                case 1:
                    // The wage type id is read as an int from the id column of the selected row.
                    iCurrentWageTypeId = (int)selectedRows[0].Cells[boDataLogic.ColumnNameWTId].Value;
                    // Loads the employees that have this wage type into VariableDataByWageType.
                    this.boDataLogic.LoadDataByWageType(iCurrentWageTypeId);
                    // At least one employee row gives WageTypes, and none gives
                    // WageTypesNoEmployees.
                    if (this.boDataLogic.VariableDataByWageType.Count > 0)
                    {
                        eCurrentVisualisation = VisualisationStates.WageTypes;
                    }
                    else
                    {
                        eCurrentVisualisation = VisualisationStates.WageTypesNoEmployees;
                    }
                    break;
            }
            CheckCurrentVisualisation();
        }

        /// <summary>
        /// Sets the datagrid of the employee browser, and hide some columns
        /// </summary>
        /// <param name="datagrid"></param>
        private void DataBrowser_SetEmployeeDatagrid(CALLARELDataGrid_Infragistics datagrid)
        {
            // The logic decides which columns of the employee view stay out of sight in the
            // browser.
            foreach (string column in boDataLogic.GetEmployeeColumnsToHide())
            {
                datagrid.DisplayLayout.Bands[0].Columns[column].Hidden = true;
            }
            // Number 40 pixels wide, last and first name 75 each, placed in positions 0, 1 and 2.
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Width = 40;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Header.VisiblePosition = 0;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Width = 75;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Header.VisiblePosition = 1;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Width = 75;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Header.VisiblePosition = 2;
        }

        /// <summary>
        /// Sets the datagridbrowser of the wageTypes
        /// </summary>
        /// <param name="datagrid"></param>
        private void DataBrowser_SetWageTypeDatagrid(CALLARELDataGrid_Infragistics datagrid)
        {
            // The logic decides which wage type columns stay out of sight in the browser.
            foreach (string column in boDataLogic.GetWageTypesColumnsToHide())
            {
                datagrid.DisplayLayout.Bands[0].Columns[column].Hidden = true;
            }
            // The number column is first and 40 pixels wide, with the description next to it.
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Width = 40;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Header.VisiblePosition = 0;
            datagrid.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].Header.VisiblePosition = 1;
        }

        /// <summary>
        /// Restore the default layout
        /// </summary>
        private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            // Resets the browser grids to the default layout stored under this control's type
            // name.
            this.oDataBrowser.RestoreDefaultLayout(this.GetType().ToString());
        }
        #endregion

        #region AddBrowser
        /// <summary>
        /// Shows the add browser
        /// </summary>
        public void ShowAddBrowser()
        {
            // Shows the popup with whatever the last call to SetAddBrowserForEmployees or
            // SetAddBrowserForWageTypes put in it.
            oAddBroser.Show();
        }

        private void oAddBroser_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                // Adds every row selected in the add browser, not only the clicked one. Failures
                // are ignored without a message.
                General_AddProcess(oAddBroser.DataGrid.Selected.Rows);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets the add browser for employees selected
        /// </summary>
        void SetAddBrowserForEmployees()
        {
            ((Control)oAddBroser).Hide();
            // Only non-auxiliary wage types can be added, the same list that the wage type browser
            // shows.
            oAddBroser.DataGrid.DataSource = boDataLogic.GetAllWageNotAuxiliary();
            ((Control)oAddBroser).Text = Globals.Translator.TranslateMessage(this.GetType().ToString(), "WageTypes", Globals.Mandate.Language);
            // Only the columns that the logic names are shown in the popup.
            oAddBroser.ShowColumns(boDataLogic.WageTypesColumnsToShow);
            oAddBroser.DataGrid.PerformLayout();
        }

        /// <summary>
        /// Sets the add browser for wagetypes selected
        /// </summary>
        void SetAddBrowserForWageTypes()
        {
            ((Control)oAddBroser).Hide();

            // With no employees the add browser is left empty, and cmsData_Opening then disables
            // Add.
            if (boDataLogic.GetAllEmployees().Count > 0)
            {
                // Offers every employee for adding to the selected wage type.
                oAddBroser.DataGrid.DataSource = boDataLogic.GetAllEmployees();
            }
            else
            {
                oAddBroser.DataGrid.DataSource = null;
            }

            ((Control)oAddBroser).Text = Globals.Translator.TranslateMessage(this.GetType().ToString(), "Employees", Globals.Mandate.Language);
            // The helper is created once and reused for every switch to the wage type view.
            if (oAddBrowserHelper == null)
            {
                // The helper is bound to the add browser's grid, which stays the same for the
                // whole life of this control.
                oAddBrowserHelper = new EmployeesDataBrowserHelper(oAddBroser.DataGrid, boDataLogic.GetEmployeesDataBrowserLogic());
            }
            if (boDataLogic.GetAllEmployees().Count > 0)
            {
                // The grid is formatted as an employee browser only when it has data to format.
                oAddBrowserHelper.SetDataBrowserForEmployees(true, false, new ArrayList());
            }

            // Clears any selection left from earlier use, so a double click adds only rows chosen
            // now.
            oAddBroser.DataGrid.Selected.Rows.Clear();
        }
        #endregion

        #region DataGrid
        /// <summary>
        /// Adds the grid operations
        /// </summary>
        /// 
        private void Init_dgridData()
        {
            // A starting data source. Each state later binds its own view.
            dgridData.DataSource = boDataLogic.GetVariableDataView();
            dgridData.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            // Row filtering is turned off, overriding the designer setting.
            dgridData.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            // No special active row colour, so selection is shown only through selected rows.
            dgridData.DisplayLayout.Override.ActiveRowAppearance = null;
            dgridData.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            dgridData.AllowDrop = true;
            dgridData.DragOver += new DragEventHandler(General_DragOver);
            dgridData.DragDrop += new DragEventHandler(General_DragDrop);
            dgridData.AfterCellUpdate += new CellEventHandler(dgridData_AfterCellUpdate);
            dgridData.BeforeCellActivate += new CancelableCellEventHandler(dgridData_BeforeCellActivate);
            dgridData.AfterRowsDeleted += new EventHandler(dgridData_AfterRowsDeleted);
            dgridData.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dgridData_BeforeRowsDeleted);
            // Extended selection, overriding the designer's Single, lets Shift and Control select
            // several rows for copy and delete.
            dgridData.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            dgridData.DisplayLayout.Override.ActiveRowAppearance = null;
            dgridData.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            dgridData.KeyDown += new KeyEventHandler(dgridData_KeyDown);
            // Tab moves between cells inside the grid, and dgridData_BeforePerformAction handles
            // leaving it at the first and last rows.
            dgridData.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            dgridData.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(dgridData_BeforePerformAction);
            // Only the parameterless constructor sets oShellWindow before this call, so the Enter
            // and Leave handlers are attached only in the standalone window.
            if (oShellWindow != null)
            {
                this.Enter += new EventHandler(VariableDataControl_Enter);
                this.Leave += new EventHandler(VariableDataControl_Leave);
            }
            // Bad input is handled in dgridData_CellDataError.
            dgridData.CellDataError += new CellDataErrorEventHandler(dgridData_CellDataError);
        }

        /// <summary>
        /// Stopping the errormessage (IN CASE OF COMBI BOXES keeps things in editmode)
        /// </summary>
        private void dgridData_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Invalid cell input is rejected silently and the old value is restored.
            e.RaiseErrorEvent = false;
            // The cell goes back to its value from before the edit.
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// lots of features codes in here
        /// </summary>
        private void dgridData_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            switch (e.UltraGridAction)
            {
                // Every attempt to enter or leave edit mode is redirected into the quantity cell
                // of the active row. Edit mode can therefore only ever sit on the quantity column.
                // ActiveRow must not be null when this runs.
                case UltraGridAction.EnterEditMode:
                case UltraGridAction.ExitEditMode:
                    {
                        // The original action is cancelled and replaced by activating the quantity
                        // cell of the same row in edit mode.
                        e.Cancel = true;
                        dgridData.ActiveRow.Cells[boDataLogic.ColumnNameWTEQuantity].Activate();
                        dgridData.PerformAction(UltraGridAction.EnterEditMode);
                        break;
                    }
                // Tab indexes are days 0, quantity 1 and base 2. On the last row Tab from base
                // leaves the grid, while Tab from quantity still moves to base.
                case UltraGridAction.NextCell:
                    {
                        // Tab from the last row, past the tab index 1 column, moves the focus to
                        // the next control instead of wrapping inside the grid.
                        if (dgridData.ActiveCell.Row.Index == dgridData.Rows.Count - 1 &&
                            dgridData.ActiveCell.Column.TabIndex > 1)
                        {
                            e.Cancel = true;
                            dgridData.PerformAction(UltraGridAction.BelowCell);
                            // Moves forward to the next tab-stop control inside nested containers,
                            // wrapping round at the end.
                            this.SelectNextControl(dgridData, true, true, true, true);
                        }
                        break;
                    }
                // On the first row Shift+Tab from days or quantity leaves the grid, while from
                // base it moves back to quantity.
                case UltraGridAction.PrevCell:
                    {
                        // Shift+Tab from the first row, on a column before tab index 2, moves the
                        // focus to the previous control.
                        if (dgridData.ActiveCell.Row.Index == 0 &&
                            dgridData.ActiveCell.Column.TabIndex < 2)
                        {
                            e.Cancel = true;
                            dgridData.PerformAction(UltraGridAction.BelowCell);
                            // The same move as for Tab, but backwards to the previous control.
                            this.SelectNextControl(dgridData, false, true, true, true);
                        }
                        break;
                    }
            }
        }

        private void dgridData_Delete()
        {
            // Deletes the selected rows. BeforeRowsDeleted can cancel the delete, and
            // AfterRowsDeleted saves it.
            dgridData.PerformAction(UltraGridAction.DeleteRows);
        }

        /// <summary>
        /// The delete call...
        /// </summary>
        private void dgridData_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            if (!Globals.Mandate.HasWriteRights)
            {
                // Without write rights the delete is cancelled before anything else is checked.
                e.Cancel = true;
                return;
            }
            // Rows are deleted without the grid's own confirmation. Deletion is blocked without
            // write rights and while the pay slip preview is showing.
            e.DisplayPromptMsg = false;
            if (rbtnPreview.Checked && eCurrentVisualisation == VisualisationStates.EmployeesSingle)
            {
                // While the pay slip preview is showing for one employee, rows cannot be deleted
                // from behind the report.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The delete call...
        /// </summary>
        private void dgridData_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Commits the grid before the empty check and before the logic saves.
            this.dgridData.UpdateData();
            // When the grid is empty after a delete, the hidden employee number column tells which
            // view was active. It is hidden in the employee view, so the state becomes
            // EmployeesNoWageTypes, otherwise WageTypesNoEmployees.
            if (dgridData.Rows.Count == 0)
            {
                if (dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Hidden)
                {
                    this.eCurrentVisualisation = VisualisationStates.EmployeesNoWageTypes;
                }
                else
                {
                    eCurrentVisualisation = VisualisationStates.WageTypesNoEmployees;
                }
                // Only an emptied grid changes the state. A delete that leaves rows keeps the
                // current view.
                CheckCurrentVisualisation();
            }
            try
            {
                // The logic writes the deletions to the database.
                this.boDataLogic.Update();
            }
            catch (DBConcurrencyException)
            {
                // After a concurrency conflict the current browser selection is reloaded, which
                // replaces the local data with the stored data.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DbConcurrency",
                     Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (eCurrentVisualisation == VisualisationStates.WageTypes ||
                    eCurrentVisualisation == VisualisationStates.WageTypesNoEmployees)
                {
                    this.DataBrowser_WageTypeSelected();
                }
                else
                {
                    this.DataBrowser_EmployeeSelected();
                }
            }
            catch (Exception ex)
            {
                // Other errors are logged and reported, then the view is reloaded in the same way.
                CALLARELErrorLogging.WriteToErrorLog(ex);
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "TableNotUpdated",
                             Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (eCurrentVisualisation == VisualisationStates.WageTypes ||
                    eCurrentVisualisation == VisualisationStates.WageTypesNoEmployees)
                {
                    this.DataBrowser_WageTypeSelected();
                }
                else
                {
                    this.DataBrowser_EmployeeSelected();
                }
            }
        }

        private void VariableDataControl_Leave(object sender, EventArgs e)
        {
            // The shell's Delete button is enabled only while focus is inside this control.
            oShellWindow.ToolStripEditDelete.Enabled = false;
        }

        private void VariableDataControl_Enter(object sender, EventArgs e)
        {
            // Enter turns Delete back on. It is attached only in the standalone screen.
            oShellWindow.ToolStripEditDelete.Enabled = true;
        }

        private void UpdateDataContent()
        {
            if (!Globals.Mandate.HasWriteRights)
            {
                // Without write rights the edit is rejected with a message and undone in the
                // logic.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoRightsForOperation",
                             Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.boDataLogic.DiscardChanges();
                return;
            }
            try
            {
                // Editing an employee who already has created wages asks the user whether to drop
                // them. Cancel discards the pending edits, and OK removes the employee from the
                // created wages before saving. The ActiveRow must carry the employee id column.
                if (boDataLogic.EmployeeHasCreatedWages((int)dgridData.ActiveRow.Cells[boDataLogic.ColumnNameEmployeeId].Value))
                {
                    if (DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "EmployeeEmptyCreatedWages",
                         Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        boDataLogic.DiscardChanges();
                        dgridData.Refresh();
                        return;
                    }
                    else
                    {
                        // The processing menu items are disabled only when the logic reports that
                        // it removed the employee.
                        if (boDataLogic.EmployeeDeleteFromCreatedWages((int)dgridData.ActiveRow.Cells[boDataLogic.ColumnNameEmployeeId].Value))
                        {
                            oShellWindow.MenuSetProcessingItems(false);
                        }
                    }
                }
                // The grid is committed into the data source before the logic writes to the
                // database.
                this.dgridData.UpdateData();
                this.boDataLogic.Update();
            }
            catch (DBConcurrencyException)
            {
                // Same handling as after a delete: report the conflict, then reload the current
                // selection.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DbConcurrency",
                     Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (eCurrentVisualisation == VisualisationStates.WageTypes ||
                    eCurrentVisualisation == VisualisationStates.WageTypesNoEmployees)
                {
                    this.DataBrowser_WageTypeSelected();
                }
                else
                {
                    this.DataBrowser_EmployeeSelected();
                }
            }
            catch (Exception ex)
            {
                // Logged and reported, then the current selection is reloaded.
                CALLARELErrorLogging.WriteToErrorLog(ex);
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "TableNotUpdated",
                             Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (eCurrentVisualisation == VisualisationStates.WageTypes ||
                    eCurrentVisualisation == VisualisationStates.WageTypesNoEmployees)
                {
                    this.DataBrowser_WageTypeSelected();
                }
                else
                {
                    this.DataBrowser_EmployeeSelected();
                }
            }
        }

        private void dgridData_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The days column is unbound because it is added in dgridData_SetVisibleColumns. Its
            // edits go to SetProRata by row index rather than to the data source. Values that
            // cannot be cast to int are ignored without a message.
            if (!e.Cell.Column.IsBound)
            {
                try
                {
                    // DBNull is a class, so a cleared days cell is skipped. A value of 15 calls
                    // SetProRata(15, rowIndex).
                    if (e.Cell.Value.GetType().IsValueType)
                    {
                        boDataLogic.SetProRata((int)e.Cell.Value, e.Cell.Row.Index);
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // A cleared bound cell is stored as zero so that the update never writes an empty
                // value.
                if (e.Cell.Value.ToString() == string.Empty)
                {
                    // An emptied quantity or base becomes 0 before the save, for example a cleared
                    // 2.5 is saved as 0.
                    e.Cell.Value = decimal.Zero;
                }
                // Every edit of a bound cell is saved at once, one cell at a time.
                UpdateDataContent();
            }
        }

        private void dgridData_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Clicking a disabled cell selects its row instead. Shift or Control adds the row to
            // the selection, and a plain click replaces the selection. Clicking an editable cell
            // deselects its row so that editing and row selection do not overlap.
            if (e.Cell.Activation == Activation.Disabled)
            {
                // The comparison is exact, so Shift and Control pressed together count as neither
                // and clear the selection.
                if (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
                {
                    dgridData.Selected.Rows.Clear();
                }
                // The cell activation is cancelled, so selecting the row is the only effect of the
                // click.
                e.Cell.Row.Selected = true;
                e.Cancel = true;
            }
            else
            {
                // Editing cells are deselected so that delete acts on chosen rows and not on the
                // row being edited.
                e.Cell.Row.Selected = false;
            }
        }
        /// <summary>
        /// catch special key down events
        /// </summary>
        private void dgridData_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                case Keys.Back:
                    {
                        // While a cell is being edited, Delete and Backspace work on its text
                        // instead of deleting rows.
                        if (dgridData.ActiveCell != null && dgridData.ActiveCell.IsInEditMode)
                        {
                            break;
                        }
                        // Outside edit mode both keys delete the selected rows.
                        dgridData_Delete();
                        break;
                    }
                // The numeric keypad plus key acts like Tab for fast entry, and the plus sign is
                // not typed into the cell.
                case Keys.Add:
                    {
                        // The key press is suppressed so that no plus sign reaches the cell.
                        e.SuppressKeyPress = true;
                        dgridData.PerformAction(UltraGridAction.NextCell);
                        break;
                    }
                case Keys.Up:
                case Keys.Down:
                    {
                        if (dgridData.ActiveCell != null && dgridData.ActiveCell.IsInEditMode)
                        {
                            if (e.Shift)
                            {
                                // goto cellmode
                                dgridData.PerformAction(UltraGridAction.BelowCell);
                                // With Shift the active row is activated and edit mode is left and
                                // re-entered, which the redirect moves onto the quantity cell.
                                dgridData.ActiveCell.Row.Activate();
                                dgridData.PerformAction(UltraGridAction.ExitEditMode);
                                dgridData.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            else
                            {
                                // While editing, Up and Down move to the previous or next row and
                                // re-enter edit mode. The redirect in BeforePerformAction keeps
                                // that on the quantity cell.
                                e.SuppressKeyPress = true;
                                if (e.KeyCode == Keys.Up)
                                {
                                    // Moves to the previous row, and the Down branch moves to the
                                    // next row.
                                    dgridData.PerformAction(UltraGridAction.PrevRow);
                                }
                                else
                                {
                                    dgridData.PerformAction(UltraGridAction.NextRow);
                                }
                                // stay in cell mode
                                dgridData.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                        break;
                    }
            }
        }
        #endregion

        private void SetDataForPreview()
        {
            // Only the viewer is refreshed. The report slot and its data stay as SetPreview built
            // them.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            oReportViewer.RefreshReport();
            oReportViewer.Focus();
            Globals.ShellWindow.Cursor = Cursors.Default;
        }

        void cbxShowDetails_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on every toggle, so the preview shows or hides its detail lines at once.
            this.SetDataForPreview();
        }

        void rbtnPreview_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each radio acts only when it becomes checked, so one switch between the two runs
            // CheckCurrentVisualisation once.
            if (rbtnPreview.Checked)
            {
                CheckCurrentVisualisation();
            }
        }

        void rbtnEntries_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule as for Preview, so switching to Entries reapplies the state once.
            if (rbtnEntries.Checked)
            {
                CheckCurrentVisualisation();
            }
        }

        #region formatDataGrid
        private void dgridData_SetVisibleColumns()
        {
            // The grid is enabled whenever it is laid out.
            dgridData.Enabled = true;

            // Every column starts hidden and without tab stop. Only the columns set up below
            // become visible, and only quantity, base and days are tab stops.
            foreach (var col in dgridData.DisplayLayout.Bands[0].Columns)
            {
                col.Hidden = true;
                col.TabStop = false;
            }

            // These four blocks set position, width and click behaviour only. SetEmployeesSingle
            // or SetWageTypes decides their visibility afterwards.
            if (dgridData.DisplayLayout.Bands[0].Columns.Exists(boDataLogic.ColumnNameEmployeeNumber))
            {
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Header.VisiblePosition = 0;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].Width = 40;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].CellClickAction = CellClickAction.RowSelect;
                // Read-only columns take the grid background colour, and editable columns are
                // white.
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeNumber].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            }

            if (dgridData.DisplayLayout.Bands[0].Columns.Exists(boDataLogic.ColumnNameWTNumber))
            {
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Header.VisiblePosition = 1;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].Width = 40;
                // The wage type number can be activated but not edited.
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].CellActivation = Activation.ActivateOnly;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTNumber].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            }
            // First name is laid out together with last name, on the assumption that the two
            // columns exist together.
            if (dgridData.DisplayLayout.Bands[0].Columns.Exists(boDataLogic.ColumnNameEmployeeLastName))
            {
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Header.VisiblePosition = 2;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].Width = 130;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeLastName].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;

                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Header.VisiblePosition = 3;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].Width = 130;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameEmployeeFirstName].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            }

            if (dgridData.DisplayLayout.Bands[0].Columns.Exists(boDataLogic.ColumnNameWTDescription))
            {
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].Header.VisiblePosition = 4;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].Width = 260;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTDescription].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            }

            // The days column is unbound and added only once. Later layouts keep it, and
            // SetProRataDays fills it.
            if (!dgridData.DisplayLayout.Bands[0].Columns.Exists(boDataLogic.ColumnNameDays))
            {
                // Added as an unbound column with the same key and caption. It stays hidden until
                // SetProRataDays shows it.
                dgridData.DisplayLayout.Bands[0].Columns.Add(boDataLogic.ColumnNameDays, boDataLogic.ColumnNameDays);
                // Typed as Int32, so dgridData_AfterCellUpdate can cast its value to int.
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].DataType = typeof(Int32);
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].Header.VisiblePosition = 5;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].TabStop = true;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].TabIndex = 0;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].Width = 75;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].CellClickAction = CellClickAction.EditAndSelectText;
            }

            #region AmountCol
            // Quantity, the signs, base and operator are bound in both views, so they are shown
            // without an existence check.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].Header.VisiblePosition = 6;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].Width = 75;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].CellClickAction = CellClickAction.EditAndSelectText;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].CellAppearance.BackColor = Color.White;
            // The quantity is shown with six decimals, for example 1234.5 as 1,234.500000, and the
            // base with two.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].Format = "###,###,###,##0.000000";
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].CellAppearance.TextHAlign = HAlign.Right;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].TabStop = true;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].TabIndex = 1;
            #endregion

            #region SignAmountCol
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].Header.VisiblePosition = 7;
            // The sign columns have empty captions and sit right after the value they belong to.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].Header.Caption = "";
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].Width = 20;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].CellClickAction = CellClickAction.RowSelect;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignNumber].CellAppearance.TextHAlign = HAlign.Center;
            #endregion

            #region BaseCol
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].Header.VisiblePosition = 8;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].Width = 75;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].CellClickAction = CellClickAction.EditAndSelectText;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].CellAppearance.BackColor = Color.White;
            // 1234.5 in the base column shows as 1,234.50.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].Format = "###,###,###,##0.00";
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].CellAppearance.TextHAlign = HAlign.Right;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].TabStop = true;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].TabIndex = 2;
            #endregion

            #region SignBaseCol
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].Header.VisiblePosition = 9;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].Width = 20;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].Header.Caption = "";
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].CellClickAction = CellClickAction.RowSelect;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTSignBase].CellAppearance.TextHAlign = HAlign.Center;
            #endregion

            #region OperatorCol
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].Hidden = false;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].Header.VisiblePosition = 10;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].MinWidth = 60;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].Width = 75;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].CellClickAction = CellClickAction.RowSelect;
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
            // 1.5 in the operator column shows as 1.50000.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].Format = "###,###,###,##0.00000";
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].CellAppearance.TextHAlign = HAlign.Right;
            #endregion

            // The last visible column stretches to fill the rest of the grid width.
            dgridData.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Sizes the operator column to its content, within its 60-pixel minimum.
            dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTOperator].PerformAutoResize();

            dgridData.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
            dgridData.PerformLayout();
        }

        /// <summary>
        /// Disables propd till it is a days/month employee
        /// </summary>
        private void SetProRataDays()
        {
            // Read-only users get click-to-select cells for quantity, base and days, and no
            // per-row editing state is set.
            if (!Globals.Mandate.HasWriteRights)
            {
                // Because this branch returns early, the days column stays hidden, as
                // dgridData_SetVisibleColumns left it.
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEBase].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].CellClickAction = CellClickAction.RowSelect;
                dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays].CellAppearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
                return;
            }
            // Every row is first reset to the default: the days column is disabled and empty, and
            // the quantity is editable. After that, only the pro rata rows swap roles. Their
            // quantity is locked and their days are editable and filled from the logic.
            UltraGridColumn paDays = dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameDays];
            // Quantity is the cell that swaps roles with days on pro rata rows.
            UltraGridColumn paQty = dgridData.DisplayLayout.Bands[0].Columns[boDataLogic.ColumnNameWTEQuantity];
            // The logic returns row indexes into dgridData.Rows. These indexes are valid only
            // while the grid keeps the same row order as the data the logic holds.
            ArrayList arrProRataRows = boDataLogic.GetPositionsWithProrata();
            // Clean all 
            paDays.Header.VisiblePosition = 5;
            // Each row is reset first, so rows that were pro rata under an earlier data source do
            // not keep a locked quantity.
            foreach (UltraGridRow row in dgridData.Rows)
            {
                row.Cells[paDays].Appearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
                row.Cells[paDays].Activation = Activation.Disabled;
                // Days are cleared to DBNull, which dgridData_AfterCellUpdate skips.
                row.Cells[paDays].Value = System.DBNull.Value;
                row.Cells[paDays].TabStop = DefaultableBoolean.False;

                if (Globals.Mandate.HasWriteRights)
                {
                    row.Cells[paQty].Appearance.BackColor = Color.White;
                    row.Cells[paQty].Activation = Activation.AllowEdit;
                }
                // The row-level tab stop on quantity is also the flag that the activate and
                // deactivate items check.
                row.Cells[paQty].TabStop = DefaultableBoolean.True;
            }

            // An empty list hides the days column completely.
            if (arrProRataRows.Count <= 0)
            {
                // The days column is hidden when no row uses days.
                paDays.Hidden = true;
                return;
            }

            foreach (int iProRowIndex in arrProRataRows)
            {
                // An index of 2 from the logic means the third row of the grid.
                UltraGridRow row = dgridData.Rows[iProRowIndex];
                // The logic gives the employee's pro rata days for that row, and the value is
                // written into the days cell.
                int iEmployeeProRata = boDataLogic.GetProRataForEmployee(iProRowIndex);
                row.Cells[paQty].Appearance.BackColor = dgridData.DisplayLayout.Appearance.BackColor;
                row.Cells[paQty].Activation = Activation.Disabled;
                row.Cells[paQty].TabStop = DefaultableBoolean.False;

                // The days cell becomes the tab stop instead of quantity.
                row.Cells[paDays].Value = iEmployeeProRata;
                row.Cells[paDays].TabStop = DefaultableBoolean.True;
                if (Globals.Mandate.HasWriteRights)
                {
                    row.Cells[paDays].Appearance.BackColor = SystemColors.Window;
                    row.Cells[paDays].Activation = Activation.AllowEdit;
                }
            }
            // At least one pro rata row exists here, so the days column is shown.
            paDays.Hidden = false;
        }
        #endregion

        #region Adding data

        /// <summary>
        /// Add a collection of wagetypes to an employee
        /// </summary>
        private void AddCollectionToEmployee(int pEmployee, SelectedRowsCollection pRows)
        {
            // Each selected add browser row is a wage type, and its id is read as an int.
            foreach (UltraGridRow row in pRows)
            {
                boDataLogic.AddWageTypeToEmployee((int)row.Cells[boDataLogic.ColumnNameWTId].Value,
                    pEmployee);
            }
        }

        /// <summary>
        /// Add a collection of employees to a wagetype
        /// </summary>
        private void AddCollectionToWageType(int pWageType, SelectedRowsCollection pRows)
        {
            // Here each row is an employee and the wage type is fixed, the reverse of
            // AddCollectionToEmployee.
            foreach (UltraGridRow row in pRows)
            {
                boDataLogic.AddWageTypeToEmployee(pWageType,
                    (int)row.Cells[boDataLogic.ColumnNameEmployeeId].Value);
            }
        }

        private void General_AddProcess(SelectedRowsCollection pRows)
        {
            // NoSelection and Import match no case, so a drop in those states only clears the add
            // browser's selection.
            switch (eCurrentVisualisation)
            {
                // A multi-selection adds the dropped rows to every selected employee and shows
                // only a count, because no grid is shown for several employees.
                case VisualisationStates.EmployeesMultiSelect:
                    {
                        // The same rows are added to every selected employee one after another.
                        foreach (int iCurrentEmployee in boDataLogic.SelectedEmployees)
                        {
                            AddCollectionToEmployee(iCurrentEmployee, pRows);
                        }
                        // Shows how many employees received the rows.
                        oDataText.ShowAddedInfo(boDataLogic.SelectedEmployees.Count);
                        break;
                    }
                // After adding to a single employee, the state becomes EmployeesSingle even if the
                // employee had no wage types before.
                case VisualisationStates.EmployeesSingle:
                case VisualisationStates.EmployeesNoWageTypes:
                    {
                        AddCollectionToEmployee(iCurrentEmployeeId, pRows);
                        // Reloads the employee's data so that the grid shows the new rows.
                        this.boDataLogic.LoadDataByEmployee(iCurrentEmployeeId);
                        this.eCurrentVisualisation = VisualisationStates.EmployeesSingle;
                        this.CheckCurrentVisualisation();
                        break;
                    }
                case VisualisationStates.WageTypes:
                case VisualisationStates.WageTypesNoEmployees:
                    {
                        // The selected rows are employees, each of which is given the current wage
                        // type.
                        this.AddCollectionToWageType(iCurrentWageTypeId, pRows);
                        this.boDataLogic.LoadDataByWageType(iCurrentWageTypeId);
                        this.eCurrentVisualisation = VisualisationStates.WageTypes;
                        this.CheckCurrentVisualisation();
                        break;
                    }
            }
            // The add browser's selection is cleared after every add, so a later double click does
            // not add the same rows again.
            this.oAddBroser.DataGrid.ClearSelection();
        }

        /// <summary>
        /// Check if the Add is a success
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void General_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop that carries no SelectedRowsCollection throws, and the catch ignores it.
                SelectedRowsCollection selectedRows =
                    (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                // The dropped rows go through the same add path as a double click in the add
                // browser.
                General_AddProcess(selectedRows);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Check if the Add is possible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void General_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                SelectedRowsCollection selectedRows = (SelectedRowsCollection)
                    e.Data.GetData(typeof(SelectedRowsCollection));
                // A drag shows a drop effect only for a non-empty row selection. Any other payload
                // is refused.
                if (selectedRows.Count > 0)
                {
                    // Any non-empty row selection is accepted. Which rows fit is decided only when
                    // General_AddProcess runs.
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            // Printing follows the File Print toolbar state that CheckCurrentVisualisation and
            // btnImport_Click set. When it is disabled, nothing is printed.
            if (!oShellWindow.ToolStripFilePrint.Enabled)
            {
                return;
            }
            // In the Import state the import report already loaded in the viewer is printed as it
            // is.
            if (eCurrentVisualisation == VisualisationStates.Import)
            {
                // The print dialog and options are skipped. The viewer prints the report it
                // already shows.
                oReportViewer.PrintReport();
                return;
            }

            try
            {
                // The dialog's result is not checked. Only its ChosenOption is read later.
                oPrintOption.ShowDialog();
                // The first print creates printer settings from a default PrintDocument. They are
                // kept globally for later prints.
                if (Globals.PrinterSettings == null)
                {
                    PrintDocument printD = new PrintDocument();
                    Globals.PrinterSettings = printD.PrinterSettings;
                }

                // The base class sets up the report objects before the data source and file are
                // chosen below.
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);


                if (eCurrentVisualisation == VisualisationStates.WageTypes ||
                    eCurrentVisualisation == VisualisationStates.WageTypesNoEmployees)
                {
                    // The wage type states print employees per wage type. Every other state prints
                    // wage types per employee.
                    oReportManager.DataSources.Add("Employees", boDataLogic.GetPrintByWTSelected());
                    oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/VariableDataByWageType.rst";
                }
                else
                {
                    oReportManager.DataSources.Add("WageTypes", boDataLogic.GetPrintByEmployeeSelection());
                    oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/VariableDataByEmployee.rst";
                }
                // A handler is added here on each print. oFileReportSlot comes from the base
                // class, so how often it fires depends on whether that slot is reused.
                oFileReportSlot.GetReportParameter += new GetReportParameterEventHandler(oFileReportSlot_GetReportParameter);
                // The value that SetReportTranslations(false) returns is passed on to the base
                // print.
                base.PrintReport(boDataLogic.SetReportTranslations(false));

                // The print range is set back to all pages so that a range picked for this print
                // does not carry over to the next one.
                Globals.PrinterSettings.PrintRange = PrintRange.AllPages;
            }
            catch (Exception ex)
            {
                // A cancelled print dialog surfaces as an exception with this message and is
                // ignored. Any other error is rethrown wrapped.
                if (ex.Message != "ReportPrintDialogCancel")
                {
                    // The original exception is kept as the inner exception.
                    throw new Exception("Report error", ex);
                }
            }
        }

        void oFileReportSlot_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // True only when the user chose to print modified entries only.
            e.Parameters.Add("PrintOnlyModified", (oPrintOption.ChosenOption == VariableDataPrintOption.PrintOption.OnlyModified));
        }
        #endregion

        #region import
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Existing created wages produce only a warning, and the import continues.
            if (boDataLogic.HasCreatedWages())
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "ImportEmptyCreatedWages",
                        Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Clears every browser selection, so the import starts with no employee, wage type or
            // model selected.
            oDataBrowser.Employees.ClearSelection();
            this.oDataBrowser.WageTypes.ClearSelection();
            this.oDataBrowser.WageTypes.Rows.FilterRow.Activate();
            this.oDataBrowser.Models.ClearSelection();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.CheckFileExists = true;
            // Starts at the file location stored in the logic.
            openFileDialog1.FileName = boDataLogic.ImportFileLocation;
            if(openFileDialog1.FileName == string.Empty)
            {
                openFileDialog1.InitialDirectory = System.Environment.SpecialFolder.MyComputer.ToString();
            }
            // The filter offers xml, asc and txt files, each as its own choice.
            openFileDialog1.Filter = "*.xml|*.xml|*.asc|*.asc|*.txt|*.txt";
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = Globals.ShellWindow.Text;
            // Cancel leaves the screen as it was, with the browser selections already cleared.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // The file type is taken from the name ending. A name ending in XML is read as
                // XML, and any other file as text.
                if(openFileDialog1.FileName.ToUpper().EndsWith("XML"))
                {
                    boDataLogic.ImportFromXml(openFileDialog1.FileName);
                }else
                {
                    boDataLogic.ImportFromTextFile(openFileDialog1.FileName);
                }
                // An import that yields no modifications leaves the view without entering the
                // Import state.
                if (boDataLogic.ImportGetModifications().Count <= 0)
                {
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NothingToImport",
                        Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CheckCurrentVisualisation();
                    return;
                }
                // Renders the import report from the pending modifications and disables the
                // radios.
                SetPreview(true);
                oReportViewer.BringToFront();
                btnImport.Hide();
                btnApply.Show();
                btnCancel.Show();
                // Print is enabled so that PreparePrinting prints the import report.
                oShellWindow.ToolStripFilePrint.Enabled = true;
                // The month cannot change while an import is pending.
                oShellWindow.ToolStripCmbMonth.Enabled = false;
                // The state is set last, so a failure during preview keeps the earlier state. The
                // catch then resets the screen.
                this.eCurrentVisualisation = VisualisationStates.Import;
            }
            catch (Exception ex)
            {
                // The message joins the translated texts with the exception's own message.
                CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "CouldNotReadData",
                            Globals.Mandate.Language) + "\n" + Globals.Translator.TranslateMessage(this.GetType().ToString(), "SystemMessage",
                            Globals.Mandate.Language) + ":\n" + ex.Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reapplies the state that was current before the import, which restores the
                // normal buttons.
                CheckCurrentVisualisation();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only leaves the Import state and makes no call to the logic.
            eCurrentVisualisation = VisualisationStates.NoSelection;
            CheckCurrentVisualisation();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The logic writes the imported modifications.
                boDataLogic.ImportApplyChanges();
            }
            catch (Exception ex)
            {
                // A failed apply is logged and reported, and the screen still returns to
                // NoSelection.
                CALLARELErrorLogging.WriteToErrorLog(ex);
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "ChangesNotSaved",
                   Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The screen returns to NoSelection whether or not the apply succeeded.
            eCurrentVisualisation = VisualisationStates.NoSelection;
            CheckCurrentVisualisation();
        }

        #endregion
    }
}
