// Stand-in for the add-on framework's connection to SAP Business One (SwissAddonFramework.B1Connector): the company
// of the SAP stand-in and its client, and the SQL Server login of the company database. The settings (appSettings
// of the host program's configuration file) name the server, the company database and the login:
//   SBO.Server (127.0.0.1), SBO.CompanyDB (SBO_DEMO), SBO.UseTrusted (False), SBO.DbUserName (CALLARELSoftwareWR),
//   SBO.DbPassword (WRITER_PASSWORD), SBO.UserId (1: the B1 user logged in), SBO.SystemId (the machine's name).
using System;
using System.Configuration;

namespace SwissAddonFramework
{
    public class B1Connector
    {
        private static B1Connector connector;

        private B1Connector()
        {
            this.SQLConnectionString = new SQLConnectionString(Setting("SBO.Server", "127.0.0.1"),
                bool.Parse(Setting("SBO.UseTrusted", "False")), Setting("SBO.DbUserName", "CALLARELSoftwareWR"),
                Setting("SBO.DbPassword", "WRITER_PASSWORD"), Setting("SBO.CompanyDB", "SBO_DEMO"));
            this.UserId = int.Parse(Setting("SBO.UserId", "1"));
            this.SystemId = Setting("SBO.SystemId", Environment.MachineName);
            this.Company = new SAPbobsCOM.Company(this.SQLConnectionString.Server, this.SQLConnectionString.Database,
                this.SQLConnectionString.Authentication, this.SQLConnectionString.UserID, this.SQLConnectionString.Password, this.UserId);
            this.Application = new SAPbouiCOM.Application(this.Company);
        }

        /// <summary>The connection, made on the first call.</summary>
        public static B1Connector GetB1Connector()
        {
            if (connector == null)
            {
                connector = new B1Connector();
            }
            return connector;
        }

        private static string Setting(string pKey, string pDefault)
        {
            return ConfigurationManager.AppSettings[pKey] ?? pDefault;
        }

        public SAPbobsCOM.Company Company { get; private set; }

        public SAPbouiCOM.Application Application { get; private set; }

        public SQLConnectionString SQLConnectionString { get; private set; }

        /// <summary>The key (OUSR.USERID) of the B1 user logged in.</summary>
        public int UserId { get; private set; }

        /// <summary>The identification of the B1 installation.</summary>
        public string SystemId { get; private set; }
    }

    /// <summary>The SQL Server login of the company database.</summary>
    public class SQLConnectionString
    {
        internal SQLConnectionString(string pServer, bool pAuthentication, string pUserID, string pPassword, string pDatabase)
        {
            this.Server = pServer;
            this.Authentication = pAuthentication;
            this.UserID = pUserID;
            this.Password = pPassword;
            this.Database = pDatabase;
        }

        public string Server { get; private set; }

        /// <summary>True: Windows authentication (Integrated Security), false: the login UserID with Password.</summary>
        public bool Authentication { get; private set; }

        public string UserID { get; private set; }

        public string Password { get; private set; }

        /// <summary>The company database.</summary>
        public string Database { get; private set; }

        public string ConnectionString
        {
            get
            {
                return "Server=" + this.Server + ";Integrated Security=" + this.Authentication + ";uid=" + this.UserID + ";pwd=" + this.Password
                    + ";database=" + this.Database;
            }
        }
    }
}
