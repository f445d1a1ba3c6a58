using System;
using System.Collections.Generic;
using System.IO;
using MySqlConnector;

namespace CALLAREL.Data.Update
{
    /// <summary>
    /// Brings a database (a mandate database or a salary database) to the schema version of the program. The
    /// database keeps its version in the table DatabaseVersion; an update folder holds the scripts
    /// "&lt;version&gt;_&lt;name&gt;.sql", and each script newer than the database runs once, the oldest first.
    /// Errors are told by the exception's message: "NotCompatibleVersion" (the database is newer than the program),
    /// "UpdateWithVersion10.11.152First" (too old for these scripts) and "NotCompatibleCollation" (the database's
    /// collation differs from the server's), each with the details as InnerException.
    /// </summary>
    public partial class UpdateDatabaseCheck
    {
        /// <summary>The oldest version the update scripts start from.</summary>
        public static readonly Version OldestUpdatable = new Version("10.11.152");

        private readonly string strConnectionString;

        public UpdateDatabaseCheck(string pConnectionString)
        {
            this.strConnectionString = pConnectionString;
        }

        /// <summary>The scripts "&lt;version&gt;_*.sql" of a folder by version, the oldest first; a missing folder has none.</summary>
        public static SortedList<Version, string> GetScripts(string pFolder, string pNamePart)
        {
            SortedList<Version, string> scripts = new SortedList<Version, string>();
            if (!Directory.Exists(pFolder))
            {
                return scripts;
            }
            foreach (string strFile in Directory.GetFiles(pFolder, "*.sql"))
            {
                string strName = Path.GetFileName(strFile);
                Version version;
                if (strName.Contains(pNamePart) && strName.IndexOf('_') > 0 && Version.TryParse(strName.Split('_')[0], out version))
                {
                    scripts[version] = strFile;
                }
            }
            return scripts;
        }

        /// <summary>Runs the statements of a script file on an open connection.</summary>
        public static void RunScript(MySqlConnection pConnection, string pFile)
        {
            using (MySqlCommand command = new MySqlCommand(File.ReadAllText(pFile), pConnection))
            {
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The schema version the database keeps.</summary>
        public static Version GetVersion(MySqlConnection pConnection)
        {
            using (MySqlCommand command = new MySqlCommand("SELECT `Version` FROM `DatabaseVersion`", pConnection))
            {
                return new Version(((string)command.ExecuteScalar()).Trim());
            }
        }

        /// <summary>Runs the update scripts of the folder that are newer than the database, then checks the collation.</summary>
        public void CheckAndUpdateDatabaseVersion(string pScriptFolder)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                Version dbVersion = GetVersion(connection);
                SortedList<Version, string> scripts = GetScripts(pScriptFolder, String.Empty);
                if (scripts.Count > 0 && dbVersion > scripts.Keys[scripts.Count - 1])
                {
                    throw new Exception("NotCompatibleVersion", new Exception("Database version " + dbVersion
                        + ", program version " + scripts.Keys[scripts.Count - 1]));
                }
                if (dbVersion < OldestUpdatable)
                {
                    throw new Exception("UpdateWithVersion10.11.152First", new Exception("Database version " + dbVersion));
                }
                foreach (KeyValuePair<Version, string> script in scripts)
                {
                    if (script.Key > dbVersion)
                    {
                        RunScript(connection, script.Value);
                        using (MySqlCommand command = new MySqlCommand("UPDATE `DatabaseVersion` SET `Version` = @version", connection))
                        {
                            command.Parameters.AddWithValue("@version", script.Key.ToString());
                            command.ExecuteNonQuery();
                        }
                    }
                }
                using (MySqlCommand command = new MySqlCommand("SELECT s.DEFAULT_COLLATION_NAME, @@collation_server FROM information_schema.SCHEMATA s "
                    + "WHERE s.SCHEMA_NAME = DATABASE()", connection))
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read() && reader.GetString(0) != reader.GetString(1))
                    {
                        throw new Exception("NotCompatibleCollation", new Exception("Database collation " + reader.GetString(0)
                            + ", server collation " + reader.GetString(1)));
                    }
                }
            }
        }
    }
}
