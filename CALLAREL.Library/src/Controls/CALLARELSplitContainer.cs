/*
 * When Globals.ApplicationType is ExtendedPrintRequests, the split container takes its back color
 * from the ARGB integer in Globals.DefaultFormBackGroundColor; otherwise the default color stays.
 */
using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELSplitContainer : System.Windows.Forms.SplitContainer
    {
        #region CALLARELSplitContainer
        public CALLARELSplitContainer()
        {
            if (Globals.ApplicationType == General.ApplicationType.ExtendedPrintRequests)
            {
                this.BackColor = System.Drawing.Color.FromArgb(Globals.DefaultFormBackGroundColor);
            }
        }
        #endregion

    }
}
