using System;
using System.IO;
using System.Text;

namespace CALLAREL.Data.Potpurri
{
    /// <summary>
    /// Swiss postal codes: city and canton of a postal code, from the file Scripts/General/SwissZip.txt under the
    /// program's root folder (UTF-8, tab-separated: Zip, City, Canton abbreviation; first line the heading).
    /// </summary>
    public class SwissZip
    {
        public const string FileName = "SwissZip.txt";

        private readonly string strFile;

        /// <param name="pRootPath">The program's root folder (Globals.RootPath).</param>
        public SwissZip(string pRootPath)
        {
            this.strFile = Path.Combine(Path.Combine(Path.Combine(pRootPath, "Scripts"), "General"), FileName);
        }

        /// <summary>The city of the postal code, or an empty string for an unknown code.</summary>
        public string GetCityByZip(string pZip)
        {
            return this.Find(pZip, 1);
        }

        /// <summary>The canton abbreviation (ZH, BE, ...) of the postal code, or an empty string for an unknown code.</summary>
        public string GetCantonByZip(string pZip)
        {
            return this.Find(pZip, 2);
        }

        private string Find(string pZip, int pField)
        {
            string strZip = pZip == null ? String.Empty : pZip.Trim();
            if (strZip == String.Empty)
            {
                return String.Empty;
            }
            bool lHeading = true;
            foreach (string strLine in File.ReadLines(this.strFile, Encoding.UTF8))
            {
                if (lHeading)
                {
                    lHeading = false;
                    continue;
                }
                string[] aFields = strLine.Split('\t');
                if (aFields.Length > pField && aFields[0] == strZip)
                {
                    return aFields[pField];
                }
            }
            return String.Empty;
        }
    }
}
