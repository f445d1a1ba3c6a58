using System.Drawing;
using CALLAREL.Constants;
using CALLAREL.Images.Properties;

namespace CALLAREL.Images
{
    /// <summary>
    /// Hands out the window icon and the logon (splash and about) image of the distributor the
    /// program runs for.
    /// </summary>
    public class ImageAdministrator
    {
        private readonly General.Distributor distributor;

        public ImageAdministrator(General.Distributor pDistributor)
        {
            distributor = pDistributor;
        }

        private bool IsRalveria
        {
            get { return distributor == General.Distributor.Ralveria || distributor == General.Distributor.Ralveria_swisspaie; }
        }

        public Icon GetIcon()
        {
            return IsRalveria ? Resources.IconRalveria : Resources.IconCALLAREL;
        }

        public Image GetLogonImage()
        {
            return IsRalveria ? Resources.LogonRalveria : Resources.LogonCALLAREL;
        }
    }
}
