using System;
using System.Collections.Generic;
using MySqlConnector;

namespace CALLAREL.Data.Potpurri
{
    /// <summary>
    /// Server-side management of whole databases: copy a mandate's database to a new one, rename a database.
    /// A database is its tables (structure with keys, then rows).
    /// </summary>
    public class SqlServerManagement
    {
        private readonly string strConnectionString;

        /// <param name="pConnectionString">SQL Server style connection string on the server.</param>
        public SqlServerManagement(string pConnectionString)
        {
            this.strConnectionString = SqlServerConnection.SetDatabase(pConnectionString, null);
        }

        /// <summary>Copies the database pSource to the new database pDestination and returns the new name.</summary>
        public string CopyDatabase(string pSource, string pDestination)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                List<KeyValuePair<string, string>> tables = GetTableDefinitions(connection, pSource);
                Execute(connection, "CREATE DATABASE " + SqlServerConnection.Quote(pDestination));
                connection.ChangeDatabase(pDestination);
                Execute(connection, "SET SESSION foreign_key_checks = 0");
                foreach (KeyValuePair<string, string> table in tables)
                {
                    Execute(connection, table.Value);
                    Execute(connection, "INSERT INTO " + SqlServerConnection.Quote(table.Key) + " SELECT * FROM "
                        + SqlServerConnection.Quote(pSource) + "." + SqlServerConnection.Quote(table.Key));
                }
                Execute(connection, "SET SESSION foreign_key_checks = 1");
            }
            return pDestination;
        }

        /// <summary>Moves every table of pOldName to the new database pNewName, drops pOldName, returns the new name.</summary>
        public string RenameDatabase(string pOldName, string pNewName)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                List<KeyValuePair<string, string>> tables = GetTableDefinitions(connection, pOldName);
                Execute(connection, "CREATE DATABASE " + SqlServerConnection.Quote(pNewName));
                List<string> moves = new List<string>();
                foreach (KeyValuePair<string, string> table in tables)
                {
                    moves.Add(SqlServerConnection.Quote(pOldName) + "." + SqlServerConnection.Quote(table.Key) + " TO "
                        + SqlServerConnection.Quote(pNewName) + "." + SqlServerConnection.Quote(table.Key));
                }
                if (moves.Count > 0)
                {
                    Execute(connection, "RENAME TABLE " + String.Join(", ", moves));
                }
                Execute(connection, "DROP DATABASE " + SqlServerConnection.Quote(pOldName));
            }
            return pNewName;
        }

        /// <summary>
        /// The base tables of a database with their CREATE TABLE statements (unqualified, with keys and options),
        /// in the order of their names.
        /// </summary>
        internal static List<KeyValuePair<string, string>> GetTableDefinitions(MySqlConnection pConnection, string pDatabase)
        {
            List<string> names = new List<string>();
            using (MySqlCommand command = pConnection.CreateCommand())
            {
                command.CommandText = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME";
                command.Parameters.AddWithValue("@db", pDatabase);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        names.Add(reader.GetString(0));
                    }
                }
            }
            List<KeyValuePair<string, string>> tables = new List<KeyValuePair<string, string>>();
            if (names.Count == 0)
            {
                // Throws for a database that does not exist.
                Execute(pConnection, "SHOW TABLES FROM " + SqlServerConnection.Quote(pDatabase));
            }
            // The server's default mode writes the definitions with all their options, readable in any mode.
            string strSqlMode;
            using (MySqlCommand command = pConnection.CreateCommand())
            {
                command.CommandText = "SELECT @@SESSION.sql_mode";
                strSqlMode = (string)command.ExecuteScalar();
            }
            Execute(pConnection, "SET SESSION sql_mode = ''");
            try
            {
                foreach (string strName in names)
                {
                    using (MySqlCommand command = pConnection.CreateCommand())
                    {
                        command.CommandText = "SHOW CREATE TABLE `" + pDatabase.Replace("`", "``") + "`.`" + strName.Replace("`", "``") + "`";
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            reader.Read();
                            tables.Add(new KeyValuePair<string, string>(strName, reader.GetString(1)));
                        }
                    }
                }
            }
            finally
            {
                using (MySqlCommand command = pConnection.CreateCommand())
                {
                    command.CommandText = "SET SESSION sql_mode = @mode";
                    command.Parameters.AddWithValue("@mode", strSqlMode);
                    command.ExecuteNonQuery();
                }
            }
            return tables;
        }

        internal static void Execute(MySqlConnection pConnection, string pSql)
        {
            using (MySqlCommand command = pConnection.CreateCommand())
            {
                command.CommandText = pSql;
                command.ExecuteNonQuery();
            }
        }
    }
}
