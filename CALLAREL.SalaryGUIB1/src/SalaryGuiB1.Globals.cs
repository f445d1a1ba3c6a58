using System.Windows.Forms;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace CALLAREL.SalaryGUIB1
{
	/// <summary>
	/// Statische Hilfsfunktionen für die Oberfläche des Addons
	/// </summary>
	public static class B1GUIHelper
	{
        /// <summary>
        /// Enables or disables the payment-order and pay-slip posting entries together, so both
        /// always end up with the same state.
        /// </summary>
        public static void SetProcessingMenus(bool pEnabled)
        {
            MenuItem oMenuItem = MenuItem.GetFromUID("43544");
            oMenuItem.SubMenus.MenuItems["CALLAREL_Processing_PaymentOrder"].Enabled = pEnabled;
            oMenuItem.SubMenus.MenuItems["CALLAREL_Processing_PostPaySlip"].Enabled = pEnabled;
        }

		/// <summary>
		/// Liefert die Farbe des DefaultFormBackGround
		/// </summary>
		public static int DefaulFormBackGroundColor
		{
			get
			{
				return Control.DefaultBackColor.ToArgb();
			}
		}

        public static string CoresuiteVersion
        {
            get
            {
                return SwissAddonFramework.Global.FrameworkVersion.ToString();
            }
        }

        /// <summary>
        /// Ruft ein SAP-Menü auf
        /// </summary>
        /// <param name="MenuToCall">UID des aufzurufenden Menüs</param>
        public static void PerformMenuCall(string MenuToCall)
        {
            // Any failure, such as an unknown UID, is swallowed, so callers get no sign that the
            // menu did not open.
            try
            {
                MenuItem.GetFromUID(MenuToCall).Activate();
            }
            catch
            {
            }
        }
	}
}
