/*
 * Displays tabular data in a grid whose rows and headers are held at 16 pixels and whose column
 * headers are translated as columns are added. Copy and paste are not done by the grid;
 * PerformAction only raises the PerformCopy or PerformPaste event, and subscribers do the work.
 * The BackColor override writes both the grid background and the default cell colour, so the
 * EnabledChanged handler tints the whole grid through it. SetExcelBehaviour switches on a
 * spreadsheet-like mode: entering jumps to row 0, leaving clears the selection, multi-cell
 * selections widen to rows, Tab can leave from the new row, and Backspace or Delete remove
 * selected rows. Keypad plus moves focus on like Tab, through PreviewKeyDown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using CALLAREL.Constants;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// DataGridView with fixed 16-pixel rows, column headers translated on creation, and an
    /// optional spreadsheet-like mode set up by SetExcelBehaviour.
    /// </summary>
    public class CALLARELDatagrid_Net : DataGridView
    {
        public delegate void PerformCopyEventHandler(object sender, EventHandler e);
        public event EventHandler PerformCopy;
        public delegate void PerformPasteEventHandler(object sender, EventHandler e);
        public event EventHandler PerformPaste;

        /// <summary>
        /// Section name used both to look up header translations and to open the translation dialog
        /// for the columns.
        /// </summary>
        private const string _COLUMNS = "Columns";
        /// <summary>
        /// Used for the row header width, the row template heights and the column header height,
        /// and reapplied to each row before it is painted.
        /// </summary>
        private const int ROW_HEIGHT = 16;
        /// <summary>
        /// Set only by SetExcelBehaviour and read through IsInExcelMode; nothing in this class sets
        /// it back to false.
        /// </summary>
        private bool lExcelBehaviour;
        /// <summary>
        /// Set when keypad plus has moved the focus on, cleared by any other key in PreviewKeyDown.
        /// </summary>
        private bool lPlusPressed;
        /// <summary>
        /// When true, Tab on the new row stays inside the grid in Excel mode; the constructor and
        /// SetExcelBehaviour reset it to false.
        /// </summary>
        private bool lTabOrderModified;
    
        /// <summary>
        /// Selects which event PerformAction raises.
        /// </summary>
        public enum Actions
        {
            Copy,
            Paste
        }
    
        public CALLARELDatagrid_Net() : base()
        {
            // Layout is suspended while the appearance is set and resumed with false, so no layout
            // pass is forced here.
            this.SuspendLayout();

            this.lExcelBehaviour = false;

            RowHeadersWidth = ROW_HEIGHT;
            RowTemplate.Height = ROW_HEIGHT;
            RowTemplate.MinimumHeight = ROW_HEIGHT;
            RowTemplate.Height = ROW_HEIGHT;
            ColumnHeadersHeight = ROW_HEIGHT;
            // For the Outlook client the header colours follow the shared form background, which
            // is held as an ARGB integer.
            if (Globals.ApplicationType == Constants.General.ApplicationType.OutlookClient)
            {
                ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
                RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
            }

            // Keeps the header height at ROW_HEIGHT; the user cannot drag it taller.
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            this.Location = new System.Drawing.Point(0, 0);
            this.TabIndex = 0;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);            
            this.ForeColor = Color.Black;
            this.BackgroundColor = Color.White;
            this.BorderStyle = BorderStyle.None;
            RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowTemplate.DefaultCellStyle.Padding = new Padding(0);
            // Row resizing is off for the user; RowPrePaint also undoes any height change made in
            // code.
            this.AllowUserToResizeRows = false;
            
            this.ResumeLayout(false);

            // The ColumnAdded handler also runs for columns created later, such as those generated
            // when a data source is bound.
            this.RowPrePaint += new DataGridViewRowPrePaintEventHandler(CALLARELDatagrid_RowPrePaint);
            this.ColumnAdded += new DataGridViewColumnEventHandler(CALLARELDatagrid_ColumnAdded);
            this.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(CALLARELDatagrid_Net_ColumnHeaderMouseDoubleClick);
            this.lTabOrderModified = false;

            // Goes through the BackColor override, so both background and default cells change
            // colour.
            this.EnabledChanged +=new EventHandler(CALLARELDatagrid_Net_EnabledChanged);

            this.PreviewKeyDown +=new PreviewKeyDownEventHandler(CALLARELDatagrid_Net_PreviewKeyDown);
            lPlusPressed = false;
        }

        void CALLARELDatagrid_Net_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The numeric keypad plus key moves focus to the next control, the way Tab does. The
            // flag it sets makes the next cell edit be cancelled.
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    // If the grid has no parent, oControl is null and reading its Parent throws;
                    // the empty catch then leaves the key unhandled.
                    Control oControl = this.Parent;

                    // Walks up to the nearest UserControl or Form ancestor. If none exists, the
                    // loop stops at the top control.
                    while (oControl.Parent != null)
                    {
                        if (oControl.GetType().IsSubclassOf(typeof(UserControl)) || oControl.GetType().IsSubclassOf(typeof(Form)))
                        {
                            break;
                        }
                        else
                        {
                            oControl = oControl.Parent;
                        }
                    }

                    if (oControl != null)
                    {
                        // Arguments are forward, tab stops only, nested controls included and wrap
                        // around, so the next tab stop after the grid within that ancestor gets
                        // the focus.
                        oControl.SelectNextControl(this, true, true, true, true);
                        // IsInputKey false keeps the grid from treating the plus key as input.
                        e.IsInputKey = false;
                        this.lPlusPressed = true;                       
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Any other key clears the flag, so only an edit started right after plus is
                // cancelled.
                this.lPlusPressed = false;
            }
        }
        
        private void CALLARELDatagrid_Net_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Constants.General.TextBoxNormalColor;
            this.Refresh();
        }

        private void CALLARELDatagrid_Net_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (BackColor == Constants.General.TextBoxErrorColor)
            {
                BackColor = Constants.General.TextBoxNormalColor;
            }

            if (lPlusPressed)
            {
                e.Cancel = true;
                lPlusPressed = false;
                return;
            }

            this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Constants.General.TextBoxEditColor;
            this.Refresh();
        }

        public void EndEdit()
        {
            // Commits the cell edit first; the row itself is committed below only when it is
            // dirty.
            base.EndEdit();
            if (IsCurrentRowDirty)
            {
                try
                {
                    // Moving to the new row and back forces the dirty row to be committed; any
                    // failure, such as no displayed cell, is ignored.
                    this.CurrentCell = this[this.FirstDisplayedCell.ColumnIndex, this.NewRowIndex];                    
                    // The current cell ends on the first displayed cell, not on the cell that was
                    // current before.
                    this.CurrentCell = this.FirstDisplayedCell;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Raises the chosen event with empty EventArgs; with no subscriber nothing happens, and
        /// any exception thrown by a handler is swallowed.
        /// </summary>
        public void PerformAction(Actions pAction)
        {
            try
            {
                EventArgs oEvArgs = new EventArgs();
                switch (pAction)
                {
                    case Actions.Copy:
                        if (PerformCopy != null)
                        {
                            PerformCopy(this, oEvArgs);
                        }
                        break;
                    case Actions.Paste:
                        if (PerformPaste != null)
                        {
                            PerformPaste(this, oEvArgs);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Enabled shows white; disabled uses the shared disabled text box colour, for both
        /// background and cells.
        /// </summary>
        void CALLARELDatagrid_Net_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                this.BackColor = Color.White;                
            }
            else
            {
                this.BackColor = Constants.General.TextBoxDisabledColor;
            }
        }

        /// <summary>
        /// Only in translator debug mode does a header double-click open the translation editor for
        /// this grid's columns.
        /// </summary>
        void CALLARELDatagrid_Net_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Globals.Translator.Debug)
            {
                Translation.TranslationWriter oTransWriter = new Translation.TranslationWriter(CALLARELDatagrid_Net._COLUMNS, this.Columns);
                oTransWriter.ShowDialog();                
            }
        }
        
        /// <summary>
        /// Any exception ends the loop silently, leaving the remaining rows selected.
        /// </summary>
        public void RemoveSelectedRows()
        {
            try
            {
                // Always index 0, because removing a row or deselecting it shrinks SelectedRows.
                // New and read-only rows are only deselected, which also ends the loop.
                while (SelectedRows.Count > 0)
                {
                    if (SelectedRows[0].IsNewRow)
                    {
                        SelectedRows[0].Selected = false;
                    }
                    else if (SelectedRows[0].ReadOnly)
                    {
                        SelectedRows[0].Selected = false;
                    }
                    else
                    {
                        Rows.Remove(SelectedRows[0]);
                    }
                }
            }
            catch
            {
            }
        }

        void CALLARELDatagrid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Exact type test: a subclass of DataGridViewCheckBoxColumn keeps its own flat
                // style.
                if (e.Column.GetType().Equals(typeof(DataGridViewCheckBoxColumn)))
                {
                    (((DataGridViewCheckBoxColumn)e.Column)).FlatStyle = FlatStyle.Popup;
                }

                // A translation result that is an empty string leaves the column name as the
                // header; in translator debug mode the header is then shown in red.
                if (e.Column.Name != string.Empty)
                {
                    string strTranslation;
                    // The language comes from the mandate when one is set, otherwise from the last
                    // language stored in the configuration.
                    if (Globals.Mandate != null)
                    {
                        strTranslation = Globals.Translator.searchTranslation(_COLUMNS, e.Column.Name, Globals.Mandate.Language);
                    }
                    else
                    {
                        strTranslation = Globals.Translator.searchTranslation(_COLUMNS, e.Column.Name, Globals.Config.LastUsedLanguage);
                    }

                    // A found translation also resets the header colour to ControlText, clearing a
                    // red set earlier.
                    if (strTranslation != string.Empty)
                    {
                        e.Column.HeaderText = strTranslation;
                        e.Column.HeaderCell.Style.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        if (Globals.Translator.Debug)
                        {
                            e.Column.HeaderCell.Style.ForeColor = Color.Red;
                        }
                    }
                }
            }
            catch
            {
                // Any failure, for example during lookup, leaves the column header as it was.
                ;
            }
        }

        /// <summary>
        /// Skips the new row and empty cells. Any other value must parse as a double, or
        /// double.Parse throws; for example "3" and "4.5" add up to 7.5.
        /// </summary>
        public double ColumnSum(string ColumnName)
        {
            double dSum = 0;
            foreach (DataGridViewRow oRow in Rows)
            {
                // DBNull.Value.ToString() returns an empty string, so database nulls are skipped
                // as well as null values.
                if (!oRow.IsNewRow && oRow.Cells[ColumnName].Value != null && !oRow.Cells[ColumnName].Value.ToString().Equals(""))
                {
                    dSum += double.Parse(oRow.Cells[ColumnName].Value.ToString());
                }
            }
            // An empty grid, or a column with only empty cells, returns 0.
            return dSum;
        }


        private void CALLARELDatagrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Resets the height before every paint, so a row height changed elsewhere never lasts.
            this.Rows[e.RowIndex].Height = CALLARELDatagrid_Net.ROW_HEIGHT;
        }


        /// <summary>
        /// BackColor maps to the grid background and the default cell colour, so one setting
        /// colours both.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                // Reads only BackgroundColor; a cell colour set separately through
                // DefaultCellStyle is not reflected here.
                return BackgroundColor;
            }
            set
            {                
                this.BackgroundColor = value;                
                this.DefaultCellStyle.BackColor = value;                
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Drops the current cell when it sits on the new row, then moves it to the first visible
        /// column of row 0 if that row is visible; each step fails quietly.
        /// </summary>
        public void SetWhiteNullSelection()
        {            
            try
            {
                try
                {
                    // With no current cell, reading RowIndex throws and the inner catch skips this
                    // step.
                    if (CurrentCell.RowIndex == NewRowIndex)
                    {
                        CurrentCell = null;
                    }
                }
                catch
                {
                }

                Refresh();
                try
                {
                    if (this.Rows[0].Visible)
                    {
                        // Uses the name of the first visible column; an empty grid or one with no
                        // visible column throws and the step is skipped.
                        CurrentCell = this[this.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Name, 0];
                    }
                }
                catch
                {
                }
                Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handlers are added on every call; calling this twice runs each handler twice.
        /// </summary>
        public void SetExcelBehaviour()
        {
            this.lExcelBehaviour = true;
            // RowHeaderSelect lets a row header click select the whole row while a cell click
            // selects only that cell.
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.SelectionChanged += new EventHandler(Excel_SelectionChanged);
            this.lTabOrderModified = false;
            this.Enter +=new EventHandler(Excel_Enter);
            this.Leave +=new EventHandler(Excel_Leave);
            this.KeyDown +=new KeyEventHandler(Excel_KeyDown);
        }

        public bool TabOrderModified
        {
            get { return lTabOrderModified; }
            set { lTabOrderModified = value; }
        }

        public bool IsInExcelMode
        {
            get { return lExcelBehaviour; }
        }

        /// <summary>
        /// On entering the grid the current cell jumps to row 0 in the same column and is selected;
        /// with no current cell or no rows the exception is swallowed.
        /// </summary>
        public void Excel_Enter(object sender, EventArgs e)
        {
            try
            {
                this.CurrentCell = this[this.CurrentCell.ColumnIndex, 0];
                this.CurrentCell.Selected = true;                              
            }
            catch (Exception)
            {

            }
        }

        public void Excel_Leave(object sender, EventArgs e)
        {
            // Leaving runs SetWhiteNullSelection, so a current cell left on the new row is dropped
            // and row 0 becomes current.
            this.SetWhiteNullSelection();
    
        }

        /// <summary>
        /// A selection spanning several cells is widened to whole rows.
        /// </summary>
        public void Excel_SelectionChanged(object sender, EventArgs e)
        {
            if (this.SelectedCells.Count > 1)
            {
                foreach (DataGridViewCell oCell in this.SelectedCells)
                {
                    // Example: cells selected in rows 2 and 5 make rows 2 and 5 selected, whole
                    // rows rather than single cells.
                    this.Rows[oCell.RowIndex].Selected = true;
                }
            }
        }

        public void Excel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                try
                {
                    // Tab on the new row leaves the grid, unless Shift is held above row 0 or
                    // TabOrderModified is set.
                    if (this.Rows[this.CurrentCell.RowIndex].IsNewRow && !((e.Shift && this.CurrentCell.RowIndex > 0) || this.lTabOrderModified))
                    {
                        e.SuppressKeyPress = true;
                        // Moves backwards when Shift is held, otherwise forwards, over tab stops
                        // of the parent without nesting, wrapping at the end; the selection is
                        // then cleared.
                        Parent.SelectNextControl(this, !e.Shift, true, false, true);
                        this.ClearSelection();
                    }                                                                
                }
                catch
                {
                }
            }
            else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // Backspace and Delete remove every selected row that is neither the new row nor
                // read-only.
                RemoveSelectedRows();
            }
        }
    }
}
