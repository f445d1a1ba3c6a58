using System;
using System.Data.Common;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// Opens the database connections of the data layer. The program builds SQL Server style connection strings
    /// ("Server=...;Integrated Security=...;uid=...;pwd=...;database=..." or those of SqlConnectionStringBuilder:
    /// "Data Source=...;Initial Catalog=...;User ID=...;Password=..."); the server is MariaDB (stubs/sqlserver),
    /// reached through MySqlConnector. Keys are read case-insensitively, and a repeated key takes its last value.
    /// Integrated Security=True (Windows authentication: the account running the program, the server's
    /// administrator) becomes the operating-system user, logged in over the local server's socket.
    /// </summary>
    public static class SqlServerConnection
    {
        /// <summary>Socket of Debian's MariaDB server, used for Integrated Security on the local server.</summary>
        public const string LocalSocket = "/run/mysqld/mysqld.sock";

        private static string Get(DbConnectionStringBuilder pBuilder, params string[] pKeys)
        {
            string strValue = null;
            foreach (string strKey in pKeys)
            {
                object oValue;
                if (pBuilder.TryGetValue(strKey, out oValue) && oValue != null)
                {
                    strValue = oValue.ToString();
                }
            }
            return strValue;
        }

        private static DbConnectionStringBuilder Parse(string pConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = pConnectionString;
            return builder;
        }

        /// <summary>The database named in a SQL Server style connection string, or an empty string.</summary>
        public static string GetDatabase(string pConnectionString)
        {
            return Get(Parse(pConnectionString), "Initial Catalog", "database") ?? String.Empty;
        }

        /// <summary>The same SQL Server style connection string, on another database (none for an empty name).</summary>
        public static string SetDatabase(string pConnectionString, string pDatabase)
        {
            DbConnectionStringBuilder builder = Parse(pConnectionString);
            builder.Remove("Initial Catalog");
            builder.Remove("database");
            if (!String.IsNullOrEmpty(pDatabase))
            {
                builder["database"] = pDatabase;
            }
            return builder.ConnectionString;
        }

        /// <summary>The MySqlConnector connection string for a SQL Server style one.</summary>
        public static string ToMySql(string pConnectionString)
        {
            DbConnectionStringBuilder builder = Parse(pConnectionString);
            MySqlConnectionStringBuilder mysql = new MySqlConnectionStringBuilder();
            string strServer = Get(builder, "Data Source", "Server", "Address", "Addr") ?? "127.0.0.1";
            string strIntegrated = Get(builder, "Integrated Security") ?? "False";
            bool lIntegrated = strIntegrated.Equals("True", StringComparison.OrdinalIgnoreCase)
                || strIntegrated.Equals("SSPI", StringComparison.OrdinalIgnoreCase)
                || strIntegrated.Equals("yes", StringComparison.OrdinalIgnoreCase);
            if (lIntegrated)
            {
                bool lLocal = strServer == "127.0.0.1" || strServer.Equals("localhost", StringComparison.OrdinalIgnoreCase);
                if (lLocal)
                {
                    mysql.Server = LocalSocket;
                    mysql.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
                }
                else
                {
                    mysql.Server = strServer;
                }
                mysql.UserID = Environment.UserName;
            }
            else
            {
                mysql.Server = strServer;
                mysql.UserID = Get(builder, "User ID", "uid", "user") ?? String.Empty;
                mysql.Password = Get(builder, "Password", "pwd") ?? String.Empty;
            }
            // Without a database a connection starts in information_schema, as one on SQL Server starts in master. (A
            // pooled connection that started in none and changed its database could not be reset for reuse.)
            string strDatabase = Get(builder, "Initial Catalog", "database");
            mysql.Database = String.IsNullOrEmpty(strDatabase) ? "information_schema" : strDatabase;
            mysql.SslMode = MySqlSslMode.None;
            return mysql.ConnectionString;
        }

        /// <summary>A new, closed connection for a SQL Server style connection string.</summary>
        public static MySqlConnection Create(string pConnectionString)
        {
            return new MySqlConnection(ToMySql(pConnectionString));
        }

        /// <summary>
        /// A new, open connection for a SQL Server style connection string. It is opened without its database and then
        /// changes to it, so that the connections of one login to all the databases of the server share one pool: a pool
        /// per database would keep an idle connection open on the server for each database the program has read.
        /// </summary>
        public static MySqlConnection Open(string pConnectionString)
        {
            MySqlConnection connection = Create(SetDatabase(pConnectionString, null));
            connection.Open();
            string strDatabase = GetDatabase(pConnectionString);
            if (strDatabase != String.Empty)
            {
                try
                {
                    connection.ChangeDatabase(strDatabase);
                }
                catch
                {
                    // A database that is missing or refused gives the connection back, as a failed open does.
                    connection.Dispose();
                    throw;
                }
            }
            return connection;
        }

        /// <summary>A command on the connection with its parameters given as name, value, name, value, ...</summary>
        internal static MySqlCommand Command(MySqlConnection pConnection, string pSql, object[] pParameters)
        {
            MySqlCommand command = pConnection.CreateCommand();
            command.CommandText = pSql;
            for (int i = 0; i + 1 < pParameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)pParameters[i], pParameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>A [bracketed] name for SQL text (sql_mode=MSSQL); a closing bracket in the name is doubled.</summary>
        public static string Quote(string pName)
        {
            return "[" + pName.Replace("]", "]]") + "]";
        }
    }
}
