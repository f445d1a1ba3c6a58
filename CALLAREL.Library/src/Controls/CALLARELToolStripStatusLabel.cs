/*
 * When Globals.ApplicationType equals ExtendedPrintRequests, the status label's back color comes
 * from the ARGB integer in Globals.DefaultFormBackGroundColor; any other type keeps the default
 * color.
 */
using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELToolStripStatusLabel : System.Windows.Forms.ToolStripStatusLabel
    {
        #region CALLARELToolStripStatusLabel
        public CALLARELToolStripStatusLabel()
        {
            if (Globals.ApplicationType == General.ApplicationType.ExtendedPrintRequests)
            {
                this.BackColor = System.Drawing.Color.FromArgb(Globals.DefaultFormBackGroundColor);
            }
        }
        #endregion

    }
}
