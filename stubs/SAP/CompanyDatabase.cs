// Stand-in for SAP Business One's company database: a database on the SQL Server stand-in (MariaDB), reached with
// MySqlConnector. A company database that is missing is made from SBO_DEMO.sql, which lies beside this assembly.
using System;
using System.Data;
using System.IO;
using MySqlConnector;

namespace SAPbobsCOM
{
    internal sealed class CompanyDatabase
    {
        private readonly string strConnection;

        internal string Name { get; private set; }

        internal CompanyDatabase(string pServer, string pCompanyDB, bool pUseTrusted, string pDbUserName, string pDbPassword)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            // A trusted connection is the operating-system user, logged in over the local server's socket.
            if (pUseTrusted && (pServer == "127.0.0.1" || pServer.Equals("localhost", StringComparison.OrdinalIgnoreCase)))
            {
                builder.Server = "/run/mysqld/mysqld.sock";
                builder.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
            {
                builder.Server = pServer;
            }
            builder.UserID = pUseTrusted ? Environment.UserName : pDbUserName;
            builder.Password = pUseTrusted ? String.Empty : pDbPassword;
            builder.SslMode = MySqlSslMode.None;
            // Commands inside a transaction need not name it.
            builder.IgnoreCommandTransaction = true;
            builder.Database = "information_schema";
            this.Name = pCompanyDB;

            using (MySqlConnection connection = new MySqlConnection(builder.ConnectionString))
            {
                connection.Open();
                if (Scalar(connection, "SELECT COUNT(*) FROM SCHEMATA WHERE SCHEMA_NAME = @db", "@db", pCompanyDB).ToString() == "0")
                {
                    Execute(connection, "CREATE DATABASE [" + pCompanyDB.Replace("]", "]]") + "]");
                    connection.ChangeDatabase(pCompanyDB);
                    string strScript = Path.Combine(Path.GetDirectoryName(new Uri(typeof(CompanyDatabase).Assembly.CodeBase).LocalPath), "SBO_DEMO.sql");
                    Execute(connection, File.ReadAllText(strScript));
                }
            }
            builder.Database = pCompanyDB;
            this.strConnection = builder.ConnectionString;
        }

        internal MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(this.strConnection);
            connection.Open();
            return connection;
        }

        /// <summary>The rows of a query; parameters are given as name, value, name, value ...</summary>
        internal DataTable Query(string pSql, params object[] pParameters)
        {
            using (MySqlConnection connection = this.Open())
            using (MySqlCommand command = Command(connection, pSql, pParameters))
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        internal object Scalar(string pSql, params object[] pParameters)
        {
            using (MySqlConnection connection = this.Open())
            {
                return Scalar(connection, pSql, pParameters);
            }
        }

        internal static object Scalar(MySqlConnection pConnection, string pSql, params object[] pParameters)
        {
            using (MySqlCommand command = Command(pConnection, pSql, pParameters))
            {
                return command.ExecuteScalar();
            }
        }

        internal static int Execute(MySqlConnection pConnection, string pSql, params object[] pParameters)
        {
            using (MySqlCommand command = Command(pConnection, pSql, pParameters))
            {
                return command.ExecuteNonQuery();
            }
        }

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
    }
}
