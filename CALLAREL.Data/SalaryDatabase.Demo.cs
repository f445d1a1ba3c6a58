using System;
using System.IO;
using CALLAREL.Data.Restore;

namespace CALLAREL.Data
{
    public partial class SalaryDatabase
    {
        /// <summary>The backup of the demo mandate 0999 in the scripts folder: DemoData-&lt;language&gt;.zi1, else DemoData.zi1.</summary>
        public static string GetDemoDataFile(string pScriptFolder, string pLanguage)
        {
            string strFile = Path.Combine(pScriptFolder, "DemoData-" + pLanguage + ".zi1");
            return File.Exists(strFile) ? strFile : Path.Combine(pScriptFolder, "DemoData.zi1");
        }

        /// <summary>
        /// Restores the demo mandate 0999 from its backup in the scripts folder: its salary database is dropped and
        /// loaded again, and its row in the mandates database written.
        /// </summary>
        public void UpdateDemoData_zi1(string pScriptFolder, string pMandateDatabase, string pLanguage)
        {
            string strFile = GetDemoDataFile(pScriptFolder, pLanguage);
            if (!File.Exists(strFile))
            {
                throw new FileNotFoundException("Demo data not found", strFile);
            }
            RestoreFromZi1 restore = new RestoreFromZi1(SqlServerConnection.SetDatabase(this.strConnectionString, pMandateDatabase), "000");
            string strTemp = restore.Decompress(strFile);
            try
            {
                restore.BeforeRestoreOperation(strTemp);
                restore.RestoreDataBase(strTemp);
            }
            finally
            {
                File.Delete(strTemp);
            }
        }
    }
}
