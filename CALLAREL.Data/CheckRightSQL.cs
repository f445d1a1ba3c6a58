using System;
using System.Collections.Generic;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// Which rights the login of a connection string lacks: on the database it names (read: SELECT; write: INSERT,
    /// UPDATE, DELETE) or on the server (CREATE and DROP of databases). Each Missing... text lists the missing rights,
    /// comma-separated, and is empty when none is missing.
    /// </summary>
    public class CheckRightSQL
    {
        private static readonly string[] ReadRights = { "SELECT" };
        private static readonly string[] WriteRights = { "INSERT", "UPDATE", "DELETE" };
        private static readonly string[] ServerRights = { "CREATE", "DROP" };

        /// <param name="pConnectionString">SQL Server style connection string of the login.</param>
        /// <param name="pCheckDatabase">True: the rights on the database of the connection string; false: on the server.</param>
        public CheckRightSQL(string pConnectionString, bool pCheckDatabase)
        {
            this.MissingReadSQL = String.Empty;
            this.MissingWriteSQL = String.Empty;
            this.MissingRightsOnServer = String.Empty;
            string strDatabase = pCheckDatabase ? SqlServerConnection.GetDatabase(pConnectionString) : null;
            HashSet<string> rights = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(pConnectionString, null)))
            using (MySqlCommand command = connection.CreateCommand())
            {
                // The login's rights on every database, and (as patterns, with _ and % escaped) on the named one.
                command.CommandText = "SELECT PRIVILEGE_TYPE FROM information_schema.USER_PRIVILEGES WHERE GRANTEE = @grantee "
                    + "UNION SELECT PRIVILEGE_TYPE FROM information_schema.SCHEMA_PRIVILEGES WHERE GRANTEE = @grantee AND @db LIKE TABLE_SCHEMA";
                command.Parameters.AddWithValue("@grantee", Grantee(connection));
                command.Parameters.AddWithValue("@db", strDatabase ?? String.Empty);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rights.Add(reader.GetString(0));
                    }
                }
            }
            if (pCheckDatabase)
            {
                this.MissingReadSQL = Missing(rights, ReadRights);
                this.MissingWriteSQL = Missing(rights, WriteRights);
            }
            else
            {
                this.MissingRightsOnServer = Missing(rights, ServerRights);
            }
        }

        public string MissingReadSQL { get; private set; }

        public string MissingWriteSQL { get; private set; }

        public string MissingRightsOnServer { get; private set; }

        /// <summary>
        /// True when the server takes logins with a password (SQL Server's mixed mode). MariaDB always does.
        /// </summary>
        public bool HasMixedModeAuthentication(string pConnectionString)
        {
            return true;
        }

        /// <summary>The connected login as information_schema names it: 'user'@'host'.</summary>
        internal static string Grantee(MySqlConnection pConnection)
        {
            using (MySqlCommand command = pConnection.CreateCommand())
            {
                command.CommandText = "SELECT CURRENT_USER()";
                string strUser = (string)command.ExecuteScalar();
                int iAt = strUser.LastIndexOf('@');
                return "'" + strUser.Substring(0, iAt) + "'@'" + strUser.Substring(iAt + 1) + "'";
            }
        }

        private static string Missing(HashSet<string> pRights, string[] pNeeded)
        {
            List<string> missing = new List<string>();
            foreach (string strRight in pNeeded)
            {
                if (!pRights.Contains(strRight))
                {
                    missing.Add(strRight);
                }
            }
            return String.Join(", ", missing);
        }
    }
}
