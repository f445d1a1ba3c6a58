/*
 * Supplies license details for the chart product. The agreement text is read once from the
 * embedded resource License.rtf, resolved relative to this class's namespace, and cached in
 * LicenseText. The product name and purchase address are fixed strings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using SysaVel.Framework;
using SysaVel.Framework.Licensing;

namespace SysaVel.Charts.Windows.Forms
{
    /// <summary>
    /// Provides information about license for the Chart ModelKit.
    /// Holding: Chart ModelKit.
    /// </summary>
    /// <remarks>
    /// Class is for internal use.
    /// </remarks>
    [ExcludeDocumentation]
    class ChartWinLicenseHolder : LicenseHolder
    {
        string LicenseText = String.Empty;
        #region LicenseAgreement

        public override string LicenseAgreement
        {
            get
            {
                // An empty string means not yet loaded; an empty resource would therefore be read
                // again on every call.
                if (LicenseText == String.Empty)
                {
                    using (Stream stm = typeof(ChartWinLicenseHolder).Assembly.GetManifestResourceStream(typeof(ChartWinLicenseHolder), "License.rtf"))
                    {
                        // A missing resource raises NullReferenceException with a message naming
                        // the file.
                        if (stm == null)
                        {
                            throw new NullReferenceException("License.rtf is missing.");
                        }

                        using (StreamReader rdr = new StreamReader(stm))
                        {
                            LicenseText = rdr.ReadToEnd();
                        }
                    }
                }
                return LicenseText;
            }
        }
        #endregion
        #region ProductName

        public override string ProductName
        {
            get { return "Chart ModelKit"; }
        }
        #endregion

        public override string BuyLink
        {
            get { return "http://vendor.example/Product.aspx?lang=en&pid=42&tid=chartpricelist"; }
        }
    }
}
