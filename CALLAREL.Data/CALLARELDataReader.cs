using System;
using System.Data;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// Server-level reads: which databases exist on the server of a connection string.
    /// </summary>
    public class CALLARELDataReader
    {
        /// <summary>The server's own databases, never mandate or salary databases.</summary>
        internal const string SystemDatabases = "'information_schema','mysql','performance_schema','sys'";

        private readonly string strConnectionString;

        public CALLARELDataReader(string pConnectionString)
        {
            this.strConnectionString = pConnectionString;
        }

        /// <summary>True when a database of this name exists on the server.</summary>
        public bool CheckDatabaseExists(string pDatabaseName)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name";
                command.Parameters.AddWithValue("@name", pDatabaseName == null ? String.Empty : pDatabaseName.Trim());
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>The databases on the server that may hold a mandate list (column "name"), by name.</summary>
        public DataTable CheckForExistingDatabases()
        {
            DataTable table = new DataTable("Databases");
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT SCHEMA_NAME AS name FROM information_schema.SCHEMATA WHERE SCHEMA_NAME NOT IN ("
                    + SystemDatabases + ") ORDER BY SCHEMA_NAME";
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            return table;
        }
    }
}
