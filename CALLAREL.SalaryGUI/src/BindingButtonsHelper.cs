/*
 * Keeps a grid's selection in step with the shell window's four record-navigation toolstrip
 * buttons. The constructor subscribes to the grid's BeforeRowActivate and to all four buttons'
 * Click events, and UnsetBindingButtons removes the same handlers. A click sets a shared flag, and
 * the next row activation consumes it by making the newly active row the only selected one.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Library;
using CALLAREL.Library.Controls;

namespace CALLAREL.SalaryGUI
{
    public class BindingButtonsHelper
    {
        /// <summary>
        /// Set by any of the four buttons and cleared only in BeforeRowActivate, so if no
        /// activation follows a click it stays true and applies to the next activation from any
        /// source.
        /// </summary>
        private bool lBindingClick;
        private CALLARELDataGrid_Infragistics dgridToControl;
        private ShellWindowSalary oShellWindow;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pDgrid">Das zu steurende Grid</param>
        public BindingButtonsHelper(CALLARELDataGrid_Infragistics pDgrid)
        {
            // The as-cast yields null if the shell window is not a ShellWindowSalary, and the
            // subscriptions below would then throw NullReferenceException.
            this.oShellWindow = CALLAREL.Library.Globals.ShellWindow as ShellWindowSalary;
            this.dgridToControl = pDgrid;
            this.dgridToControl.BeforeRowActivate += new RowEventHandler(dgridToControl_BeforeRowActivate);
            this.oShellWindow.ToolStripBindingMoveFirst.Click += new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMoveLast.Click += new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMoveNext.Click += new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMovePrevious.Click += new EventHandler(ToolStripBinding_Click);
        }

        /// <summary>
        /// Setzt die Schaltflächensteuerung zurück
        /// </summary>
        /// <remarks>
        /// Die Eventhandler müssen nicht mehr gesetzt sein sobald z.B. das Formular verlassen wird
        /// </remarks>
        public void UnsetBindingButtons()
        {
            // Removal works with new delegate instances because delegates with the same target and
            // method compare equal.
            this.dgridToControl.BeforeRowActivate -= new RowEventHandler(dgridToControl_BeforeRowActivate);
            this.oShellWindow.ToolStripBindingMoveFirst.Click -= new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMoveLast.Click -= new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMoveNext.Click -= new EventHandler(ToolStripBinding_Click);
            this.oShellWindow.ToolStripBindingMovePrevious.Click -= new EventHandler(ToolStripBinding_Click);
        }

        private void ToolStripBinding_Click(object sender, EventArgs e)
        {
            //Wenn eine der Schaltflächen geklickt wurde
            this.lBindingClick = true;
        }

        private void dgridToControl_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (this.lBindingClick)
            {//Alle selektierten Zeilen löschen
                this.dgridToControl.Selected.Rows.Clear();
                //Und die Aktive Zeile selektieren
                e.Row.Selected = true;
                // Resetting the flag means row activations not preceded by a button click leave an
                // existing multi-row selection intact.
                this.lBindingClick = false;
            }
        }
    }
}
