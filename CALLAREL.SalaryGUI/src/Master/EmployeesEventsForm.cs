/*
 * A modal dialog that edits one employee-event DataRow. The note is bound through a BindingSource,
 * and the two optional dates are copied by hand between the row and two nullable date pickers.
 * ShowDialog loads the row and starts an edit. ApplyChanges writes the dates back and adds a
 * detached row through EmployeesLogic. OnClosing turns every close into a hide and asks about
 * saving when the row holds unsaved changes. The two ValueChanged handlers keep From no later than
 * To.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryGUI.Master
{
    public partial class EmployeesEventsForm : CALLARELForm
    {
        /// <summary>
        /// Its DataSource is the row being edited; the note text box binds through it and the
        /// DataSource property exposes it.
        /// </summary>
        private BindingSource oBinding;
        private EmployeesLogic boEmployeesLogic;
        /// <summary>
        /// When true, OnClosing hides the form without asking; ShowDialog clears it, and OK, Cancel
        /// or a No answer set it again.
        /// </summary>
        private bool lCanExitWithoutAsk;
        /// <summary>
        /// Reset to false by ShowDialog and set only by ApplyChanges, so callers can tell a save
        /// from a dismissal after the form hides.
        /// </summary>
        private bool lOkClicked;

        public bool OkClicked
        {
            get { return lOkClicked; }
        }

        public EmployeesEventsForm(EmployeesLogic pEmployeesLogic) : base()
        {
            InitializeComponent();
            this.Text = Globals.ShellWindow.Text;
            boEmployeesLogic = pEmployeesLogic;
            oBinding = new BindingSource();
            InitBinding();
            lCanExitWithoutAsk = true;

            // special
            dpickFrom.AllowNull = true;
            dpickFrom.NullDateLabel = String.Empty;
            dpickTo.AllowNull = true;
            dpickTo.NullDateLabel = String.Empty;
            dpickTo.Value = null;
            dpickFrom.Value = null;

            dpickTo.ValueChanged +=new EventHandler(dpickTo_ValueChanged);
            dpickFrom.ValueChanged +=new EventHandler(dpickFrom_ValueChanged);
        }

        /// <summary>
        /// Only when both dates are set and From moves past To is To pulled forward. For example,
        /// From 10 Mar with To 5 Mar makes To 10 Mar. That change raises dpickTo_ValueChanged,
        /// which then finds From equal to To and stops.
        /// </summary>
        private void dpickFrom_ValueChanged(object sender, EventArgs e)
        {
            // dpickFrom.Value and dpickTo.Value cannot be null or "DBNull or contains datetime smaller then 1.1.1900(msSQL)
            if (dpickFrom.Value == null || dpickFrom.Value == DBNull.Value ||
                dpickTo.Value == null   || dpickTo.Value == DBNull.Value)
            {
                return; // nothing to do
            }
            DateTime dtFrom = (DateTime)dpickFrom.Value;
            DateTime dtTo = (DateTime)dpickTo.Value;
            if (dtFrom > dtTo)
            {
                dpickTo.Value = dtFrom;
            }
        }

        /// <summary>
        /// Mirror of dpickFrom_ValueChanged: a To earlier than From pulls From back to To.
        /// </summary>
        private void dpickTo_ValueChanged(object sender, EventArgs e)
        {
            // dpickFrom.Value and dpickTo.Value cannot be null or "DBNull or contains datetime smaller then 1.1.1900(msSQL)
            if (dpickFrom.Value == null || dpickFrom.Value == DBNull.Value ||
                dpickTo.Value == null || dpickTo.Value == DBNull.Value)
            {
                return; // nothing to do
            }
            DateTime dtFrom = (DateTime)dpickFrom.Value;
            DateTime dtTo = (DateTime)dpickTo.Value;
            if (dtFrom > dtTo)
            {
                dpickFrom.Value = dtTo;
            }
        }

        private void InitBinding()
        {
            // The column name comes from EmployeesLogic; true enables formatting so the bound
            // value converts to and from text.
            tbxNote.DataBindings.Add("Text", oBinding, boEmployeesLogic.ColumnEventsNotes,true);
        }

        public DataRow DataSource
        {
            get { return oBinding.DataSource as DataRow; }
            set { oBinding.DataSource = value; }
        }

        public DialogResult ShowDialog(DataRow pRowData)
        {
            const int SHIFT = 50;

            // The centred position is replaced by the shell window's corner plus SHIFT, so a shell
            // at (100, 80) puts the dialog at (150, 130).
            CenterToScreen();
            Location = new Point(Globals.ShellWindow.Location.X + SHIFT, Globals.ShellWindow.Location.Y + SHIFT);
            lCanExitWithoutAsk = false;
            // Clearing first forces the binding to reload even when the same row is passed again.
            oBinding.DataSource = null;
            oBinding.DataSource = pRowData;
            // Opening an edit lets the Cancel and No paths undo changes with CancelEdit.
            pRowData.BeginEdit();
            Refresh();

            // special (so user can use both textboxes corr. programmng)
            dpickFrom.Value = null;
            dpickTo.Value = null;
            if (pRowData[this.boEmployeesLogic.ColumnEventsFromDate] != DBNull.Value)
            {
                dpickFrom.Value = (DateTime)pRowData[this.boEmployeesLogic.ColumnEventsFromDate];
            }
            if (pRowData[this.boEmployeesLogic.ColumnEventsToDate] != DBNull.Value)
            {
                dpickTo.Value = (DateTime)pRowData[this.boEmployeesLogic.ColumnEventsToDate];
            }

            lOkClicked = false;
            return this.ShowDialog(Globals.ShellWindow);
        }

        private void ApplyChanges()
        {
            // Pushes the bound note text into the row before the dates are written.
            oBinding.EndEdit();
            DataRow oDataRow = oBinding.DataSource as DataRow;

            lOkClicked = true;  // cannot use DialogResult because code closes form in a normal way

            // ensure we have a row that we can insert
            try
            {
                // because of special calendar control we have to use this now workarround
                if (dpickFrom.Value == null || dpickFrom.Value == DBNull.Value)
                {
                    oDataRow[this.boEmployeesLogic.ColumnEventsFromDate] = DBNull.Value;
                }
                else
                {
                    oDataRow[this.boEmployeesLogic.ColumnEventsFromDate] = dpickFrom.Value;
                }
                if (dpickTo.Value == null || dpickTo.Value == DBNull.Value)
                {
                    oDataRow[this.boEmployeesLogic.ColumnEventsToDate] = DBNull.Value;
                }
                else
                {
                    oDataRow[this.boEmployeesLogic.ColumnEventsToDate] = dpickTo.Value;
                }
            }
            catch  // should never occur
            {
            }

            // A new, detached row is handed to EventsAddRow so it joins the table.
            if (oDataRow.RowState == DataRowState.Detached)
            {
                // insert it into the dataset and set the database connection for this row
                boEmployeesLogic.EventsAddRow(oDataRow);
            }
            // Set before Close so the re-entered OnClosing hides without prompting.
            lCanExitWithoutAsk = true;
            this.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is always cancelled and the form only hidden, so the same instance can be
            // shown again with ShowDialog.
            e.Cancel = true;    // we want to decide if we can close the form
            DataRow oDataRow = oBinding.DataSource as DataRow;
            if (oDataRow.RowState == DataRowState.Unchanged ||
                oDataRow.RowState == DataRowState.Detached ||
                lCanExitWithoutAsk)
            {
                Hide(); // cannot Close because it is also used as 'hideable'
            }
            else
            {
                // Yes saves through ApplyChanges, which hides the form; No reverts a modified row
                // and hides; Cancel leaves the dialog open.
                switch (CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "AskSave", Globals.Mandate.Language,
                                             MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, this))
                {
                    case DialogResult.Yes:
                        this.ApplyChanges();
                        break;
                    case DialogResult.No:
                        if (oDataRow.RowState == DataRowState.Modified)
                        {
                            oDataRow.CancelEdit();
                        }
                        lCanExitWithoutAsk = true;
                        Hide(); // cannot Close because it is also used as 'hideable'
                        break;
                    case DialogResult.Cancel :
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ApplyChanges();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only a Modified row is reverted; a detached row is left unsaved and is not added.
            DataRow oDataRow = oBinding.DataSource as DataRow;
            if (oDataRow.RowState == DataRowState.Modified)
            {
                oDataRow.CancelEdit();
            }
            lCanExitWithoutAsk = true;
            Close();
        }
    }
}
