using System;
using System.Collections.Generic;
using System.IO;
using CALLAREL.Data.Update;
using MySqlConnector;

namespace CALLAREL.Data.Mandate
{
    /// <summary>
    /// Creates the mandates database: the database, then its tables, its version and the administrator user 000 from
    /// the newest script "&lt;version&gt;_MandateDatabase.sql" of the given scripts folder.
    /// </summary>
    public class MandateDatabase
    {
        private readonly string strConnectionString;

        /// <param name="pConnectionString">SQL Server style connection string on the server (no database needed).</param>
        public MandateDatabase(string pConnectionString)
        {
            this.strConnectionString = pConnectionString;
        }

        /// <summary>Creates the database and returns its name.</summary>
        /// <param name="pScriptsPath">Folder of the mandate scripts (RootPath/Scripts/Mandate).</param>
        /// <param name="pDatabaseName">Name of the new database.</param>
        /// <param name="pLanguage">Language of the administrator user (EN, DE, IT, FR).</param>
        /// <param name="pDataPath">Folder for the database files on SQL Server; MariaDB keeps them in its own folder.</param>
        public string Create(string pScriptsPath, string pDatabaseName, string pLanguage, string pDataPath)
        {
            SortedList<Version, string> scripts = UpdateDatabaseCheck.GetScripts(pScriptsPath, "_MandateDatabase.sql");
            string strScript = File.ReadAllText(scripts.Values[scripts.Count - 1]);
            new CALLARELDataAdapter(this.strConnectionString).ExecuteNonQuery("CREATE DATABASE " + SqlServerConnection.Quote(pDatabaseName));
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(this.strConnectionString, pDatabaseName)))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = strScript;
                command.Parameters.AddWithValue("@Language", pLanguage);
                command.ExecuteNonQuery();
            }
            return pDatabaseName;
        }
    }
}
