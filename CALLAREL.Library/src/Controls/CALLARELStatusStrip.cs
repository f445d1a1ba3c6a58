/*
 * For the ExtendedPrintRequests application type, the status strip's back color is built from the
 * ARGB integer in Globals.DefaultFormBackGroundColor; otherwise the default color stays.
 */
using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELStatusStrip : System.Windows.Forms.StatusStrip
    {
        #region CALLARELStatusStrip
        public CALLARELStatusStrip()
        {
            if (Globals.ApplicationType == General.ApplicationType.ExtendedPrintRequests)
            {
                this.BackColor = System.Drawing.Color.FromArgb(Globals.DefaultFormBackGroundColor);
            }
        }
        #endregion

    }
}
