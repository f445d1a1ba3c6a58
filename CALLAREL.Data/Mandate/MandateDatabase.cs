using System;
using System.IO;
using MySqlConnector;

namespace CALLAREL.Data.Mandate
{
    /// <summary>
    /// Creates the mandates database: the database, then its tables and the administrator user 000 from the script
    /// CreateMandateDatabase.sql of the given scripts folder.
    /// </summary>
    public class MandateDatabase
    {
        public const string ScriptFile = "CreateMandateDatabase.sql";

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
            string strScript = File.ReadAllText(Path.Combine(pScriptsPath, ScriptFile));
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
