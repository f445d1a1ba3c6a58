/*
 * Builds a report preview form that, when the global translator's debug flag is on, adds a
 * "Translations" entry to the main menu strip. Clicking that entry only shows a translated "not
 * implemented" warning. Both constructors run the same setup after the base constructor.
 */
using System;
using System.Windows.Forms;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.View;
using CALLAREL.Constants;

namespace CALLAREL.Library.Reporting
{
    public class CALLARELReportPreviewForm : SysaVel.Reporting.View.PreviewForm
    {
        public CALLARELReportPreviewForm ()
        {
            SetPrevieForm();
        }
       
        public CALLARELReportPreviewForm (IReportSource pReport): base(pReport)
        {
          SetPrevieForm(); 
        }

        /// <summary>
        /// Set Preview form
        /// </summary>
        private void SetPrevieForm()
        {
            // Outside debug mode the menu strip is left untouched.
            if (Globals.Translator.Debug)
            {
                //Aggiungo bottone traduzione
                ToolStripMenuItem obj = (ToolStripMenuItem)MainMenuStrip.Items.Add("Translations");
                obj.Click +=new EventHandler(ts_Click);
            }
        }

        /// <summary>
        /// Shows that report translation editing is not available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_Click(object sender, EventArgs e)
        {
            // The "NotImplemented" message is looked up under this form's runtime type name, in
            // the mandate language.
            CALLAREL.Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NotImplemented", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
