using System;
using System.Data;
using CALLAREL.Constants;
using MySqlConnector;

namespace CALLAREL.Data.Potpurri
{
    /// <summary>
    /// The program's service logins on the server: the reader (General.DBReaderUser) and the writer
    /// (General.DBWriterUser), with the passwords of General; and the rights of logins on single databases.
    /// </summary>
    public class SQLUsers
    {
        /// <summary>Rights on a database: Reader reads; Normal reads and writes rows; Writer also changes tables.</summary>
        public enum UserType
        {
            Reader,
            Writer,
            Normal
        }

        private readonly string strServer;

        /// <param name="pServer">The server (Globals.Config.SQLServer).</param>
        public SQLUsers(string pServer)
        {
            this.strServer = pServer;
        }

        /// <summary>True when the reader login logs in with its password.</summary>
        public bool CALLARELUserReaderExists()
        {
            return this.CanLogIn(General.DBReaderUser, General.DBReaderPassword);
        }

        /// <summary>True when the writer login logs in with its password.</summary>
        public bool CALLARELUserWriterExists()
        {
            return this.CanLogIn(General.DBWriterUser, General.DBWriterPassword);
        }

        private bool CanLogIn(string pUser, string pPassword)
        {
            try
            {
                SqlServerConnection.Open("Server=" + this.strServer + ";Integrated Security=False;uid=" + pUser + ";pwd=" + pPassword).Dispose();
                return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        /// <summary>Creates (or sets the password of) the reader or writer login through an administrator's connection.</summary>
        public void CreateCALLARELUser(UserType pType, string pAdminConnectionString)
        {
            string strUser = pType == UserType.Reader ? General.DBReaderUser : General.DBWriterUser;
            string strPassword = pType == UserType.Reader ? General.DBReaderPassword : General.DBWriterPassword;
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(pAdminConnectionString, null)))
            {
                string strLogin = Literal(strUser) + "@'%'";
                SqlServerManagement.Execute(connection, "CREATE USER IF NOT EXISTS " + strLogin);
                using (MySqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SET PASSWORD FOR " + strLogin + " = PASSWORD(@password)";
                    command.Parameters.AddWithValue("@password", strPassword);
                    command.ExecuteNonQuery();
                }
                SqlServerManagement.Execute(connection, pType == UserType.Reader
                    ? "GRANT SELECT, SHOW DATABASES ON *.* TO " + strLogin
                    : "GRANT ALL PRIVILEGES ON *.* TO " + strLogin + " WITH GRANT OPTION");
            }
        }

        /// <summary>
        /// Creates the missing service logins and gives the reader login the writer's rights on the mandates database
        /// and read rights on the database of every mandate.
        /// </summary>
        public void CheckAndCreateUsers(string pAdminConnectionString, string pMandateDatabase, DataTable pMandates)
        {
            if (!this.CALLARELUserReaderExists())
            {
                this.CreateCALLARELUser(UserType.Reader, pAdminConnectionString);
            }
            if (!this.CALLARELUserWriterExists())
            {
                this.CreateCALLARELUser(UserType.Writer, pAdminConnectionString);
            }
            this.SetRightsOnDatabase(General.DBReaderUser, pMandateDatabase, UserType.Writer, pAdminConnectionString);
            foreach (DataRow row in pMandates.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.SetRightsOnDatabase(General.DBReaderUser, row["DBName"].ToString().Trim(), UserType.Reader, pAdminConnectionString);
                }
            }
        }

        /// <summary>Gives an existing login the rights of the type on one database; a login the server lacks gets none.</summary>
        public void SetRightsOnDatabase(string pLogin, string pDatabase, UserType pType, string pConnectionString)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(pConnectionString, null)))
            {
                string strHost;
                using (MySqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT Host FROM mysql.user WHERE User = @login ORDER BY Host = '%' DESC";
                    command.Parameters.AddWithValue("@login", pLogin);
                    strHost = command.ExecuteScalar() as string;
                }
                if (strHost == null)
                {
                    return;
                }
                string strRights = pType == UserType.Reader ? "SELECT"
                    : pType == UserType.Normal ? "SELECT, INSERT, UPDATE, DELETE"
                    : "SELECT, INSERT, UPDATE, DELETE, CREATE, ALTER, INDEX, DROP, REFERENCES, CREATE VIEW, SHOW VIEW";
                // In a GRANT, _ and % of a database name are wildcards unless escaped.
                string strDatabase = "`" + pDatabase.Replace("`", "``").Replace("_", "\\_").Replace("%", "\\%") + "`";
                SqlServerManagement.Execute(connection, "GRANT " + strRights + " ON " + strDatabase + ".* TO " + Literal(pLogin) + "@" + Literal(strHost));
            }
        }

        /// <summary>A quoted string for the user and host of GRANT and CREATE USER, which take no parameters.</summary>
        private static string Literal(string pValue)
        {
            return "'" + pValue.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }
    }
}
