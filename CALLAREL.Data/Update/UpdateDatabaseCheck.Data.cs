using System;
using System.Collections.Generic;
using System.IO;
using CALLAREL.Data.Mandate;
using MySqlConnector;

namespace CALLAREL.Data.Update
{
    public partial class UpdateDatabaseCheck
    {
        /// <summary>
        /// Brings the data of a mandate's salary database to a program version: the data scripts
        /// Scripts/Salary/Update/Data/"&lt;version&gt;_*.sql" newer than the program version the mandate last ran with (all
        /// of them when it has none) and not newer than the program run, the oldest first.
        /// </summary>
        public void UpdateDataInDatabase(Version pProgramVersion, MandatesDataSet.MandatesRow pMandateRow, string pRootPath)
        {
            Version lastVersion = null;
            if (!pMandateRow.IsNull("LastProgramVersion") && pMandateRow.LastProgramVersion.Trim() != String.Empty)
            {
                lastVersion = new Version(pMandateRow.LastProgramVersion.Trim());
            }
            SortedList<Version, string> scripts = GetScripts(Path.Combine(Path.Combine(Path.Combine(pRootPath, "Scripts"), "Salary"), Path.Combine("Update", "Data")), String.Empty);
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                foreach (KeyValuePair<Version, string> script in scripts)
                {
                    if ((lastVersion == null || script.Key > lastVersion) && script.Key <= pProgramVersion)
                    {
                        RunScript(connection, script.Value);
                    }
                }
            }
        }
    }
}
