/*
 * Runs the start-up sequence of a payroll add-on inside a B1 client. It prepares the SQL side,
 * links the B1 company and user to a payroll "mandate", and then opens that mandate. The
 * constructor loads the shared configuration and picks the language. PreInstall makes sure the
 * add-on's SQL users exist, creates or updates the mandate database and the demo mandate "0999",
 * and leaves the mandates data set in dsMandates. Install then needs that data set to sync the
 * user, the rights and the current mandate, and it sets CopyTemplate when the company has no
 * mandate yet. For a new mandate the caller runs CreateMandatesInfo before CreateFromTemplate or
 * CopyFromMandate, because only it assigns dbSalary, and then calls UpdateMandate and SetMandate.
 */
using System;
using System.Data;
using SwissAddonFramework;
using SAPbobsCOM;
//CALLARELFramework
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;
using static CALLAREL.Library.Globals;
using CALLAREL.Library;
using CALLAREL.Constants;
using static CALLAREL.Constants.General;
using CALLAREL.Data;
using CALLAREL.Data.Update;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Salary;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Security.Principal;
using CALLAREL.Library.Config;

namespace CALLAREL.SalaryLogicB1
{
    /// <summary>
    /// Keeps state across the start-up steps in its fields, so one instance has to be used for the
    /// whole sequence from PreInstall onwards.
    /// </summary>
    public class B1StartupLogic
    {
        /// <summary>
        /// The connector from GetB1Connector, used for the company database name, the user id, the
        /// SQL connection settings and business objects.
        /// </summary>
        private B1Connector connector;

        /// <summary>
        /// Column names of the table built by GetMandatesToCopy, public so callers can bind to the
        /// same names.
        /// </summary>
        public const string DatabaseColumnName = "DatabaseName";
        public const string MandateToCopyColumnName = "Name";

        /// <summary>
        /// Overwritten in the constructor by the company's language code, so "EN" only lasts until
        /// construction ends.
        /// </summary>
        private string strLanguage = "EN";
        /// <summary>
        /// Empty until PreInstall runs. PreInstall first fills it from the configured credentials
        /// and then replaces it with the fixed writer account, which every later method uses.
        /// </summary>
        private string strBaseConnString = String.Empty;
        /// <summary>
        /// Set to true in Install only when the company has no usable mandate. No shown code sets
        /// it back to false.
        /// </summary>
        private bool lCopyTemplate;

        /// <summary>
        /// Created in PreInstall. Install and every later method use it without a null check, so
        /// they depend on PreInstall having run.
        /// </summary>
        private MandatesDataSet dsMandates;
        /// <summary>
        /// The mandate being worked on. Install takes the company's first mandate,
        /// CreateMandatesInfo replaces it with a new unsaved row, and DeleteEntierDatabase may
        /// leave it null.
        /// </summary>
        private MandatesDataSet.MandatesRow rowMandate;

        /// <summary>
        /// Assigned only by CreateMandatesInfo, which CreateFromTemplate and CopyFromMandate rely
        /// on.
        /// </summary>
        private SalaryDatabase dbSalary;

        /// <summary>
        /// This and the next two column-name properties read through dsMandates, so they only work
        /// once PreInstall has created it.
        /// </summary>
        public string MandateIDColumn
        {
            get { return this.dsMandates.Mandates.MandateIDColumn.ColumnName; }
        }

        public string DisplayValueColumn
        {
            get { return this.dsMandates.Mandates.DisplayValueColumn.ColumnName; }
        }

        public string NameColumn
        {
            get { return this.dsMandates.Mandates.NameColumn.ColumnName; }
        }

        public string Language
        {
            get { return this.strLanguage; }
        }

        public bool CopyTemplate
        {
            get { return this.lCopyTemplate; }
        }

        /// <summary>
        /// Null until Install finds a mandate or CreateMandatesInfo builds one.
        /// </summary>
        public MandatesDataSet.MandatesRow MandatesInfo
        {
            get { return this.rowMandate; }
        }

        /// <summary>
        /// Loads the configuration into Globals, decides the root path for the script folders, and
        /// maps the B1 company language to a two-letter code.
        /// </summary>
        public B1StartupLogic(string pRootPath)
        {
            connector = B1Connector.GetB1Connector();

            //Load Configuration settings from file
            CALLARELConfig CallarelSettings = new CALLARELConfig();

            // Assigned before Load, so any code reading Globals.Config afterwards sees this same
            // instance with the loaded values.
            Globals.Config = CallarelSettings;
            Globals.Config.Load();

            // The presence of this executable under bin switches Globals.SoftwareDistributor.
            // PreInstall uses that value to choose the default mandate database name.
            if (System.IO.File.Exists(pRootPath + "\\bin\\implementisswisspaie.exe"))
            {
                Globals.SoftwareDistributor = Distributor.Ralveria;
            }

            // In debug mode the passed path is ignored. All "/Scripts/..." paths used later then
            // resolve under the fixed path instead.
            if (Globals.Config.Debug)
            {
                Globals.RootPath = "P:/VersionCSharp/WorkingVersion";
            }
            else
            {
                Globals.RootPath = pRootPath;
            }

            //Set Language
            this.strLanguage = String.Empty;
            // For example, ln_French gives "FR". Any language without its own case falls to "DE".
            switch (B1Connector.GetB1Connector().Company.language)
            {
                case BoSuppLangs.ln_English:
                    this.strLanguage = "EN";
                    break;
                case BoSuppLangs.ln_German:
                    this.strLanguage = "DE";
                    break;
                case BoSuppLangs.ln_Italian:
                    this.strLanguage = "IT";
                    break;
                case BoSuppLangs.ln_French:
                    this.strLanguage = "FR";
                    break;
                default:
                    //Im Zweifelsfall Deutsch von der Verteilung "schweizerischer Software"
                    this.strLanguage = "DE";
                    break;
            }

            // Stored as LastUsedLanguage because every translated message in this class reads that
            // value.
            Globals.Config.LastUsedLanguage = this.strLanguage;
        }

        /// <summary>
        /// Steps run in order: fill in missing configuration, remove temporary files, ensure the
        /// add-on's SQL users exist, then switch to the writer account. It then creates or updates
        /// the mandate database, and checks and refreshes the demo mandate "0999". Any step that
        /// throws stops the rest.
        /// </summary>
        public void PreInstall()
        {
            //Set server and security
            if (Globals.Config.SQLServer == String.Empty)
            {
                // Server and credentials are copied from the B1 connection only when no server is
                // configured yet. In that same case, an empty mandate database name gets its
                // default and the file is saved.
                Globals.Config.SQLServer = connector.SQLConnectionString.Server;
                Globals.Config.IntegratedSecurity = connector.SQLConnectionString.Authentication;
                Globals.Config.UserName = connector.SQLConnectionString.UserID;
                Globals.Config.Password = connector.SQLConnectionString.Password;
                if (Globals.Config.MandateDatabase == String.Empty)
                {
                    if (Globals.SoftwareDistributor == Distributor.Ralveria)
                    {
                        Globals.Config.MandateDatabase = "Ralveria_swisspaieB1";
                    }
                    else
                    {
                        Globals.Config.MandateDatabase = "CALLARELSoftwareB1";
                    }
                    Globals.Config.SaveConfigFile();
                }
            }

            // Covers a configuration that already has a server but no mandate database name. The
            // default again depends on the distributor detected in the constructor.
            if (Globals.Config.MandateDatabase == String.Empty && !Globals.Config.Debug) //does erase database name ind debug mode, due to colission with install
            {
                if (Globals.SoftwareDistributor == Distributor.Ralveria)
                {
                    Globals.Config.MandateDatabase = "Ralveria_swisspaieB1";
                }
                else
                {
                    Globals.Config.MandateDatabase = "CALLARELSoftwareB1";
                }
                Globals.Config.SaveConfigFile();
            }

            //Delete all temporary files
            CleanFiles clean = new CleanFiles();
            clean.Execute();

            //check/Create CALLAREL users in SQL Server
            this.strBaseConnString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + Globals.Config.IntegratedSecurity.ToString() + ";uid=" + Globals.Config.UserName + ";pwd=" + Globals.Config.Password;
            SQLUsers usersSQL = new SQLUsers(Globals.Config.SQLServer);
            // The user setup runs when either of the two users is missing. When both exist it is
            // skipped entirely.
            if (!usersSQL.CALLARELUserReaderExists() || !usersSQL.CALLARELUserWriterExists())
            {
                try
                {
                    CALLARELDataReader reader = new CALLARELDataReader(this.strBaseConnString);
                    // An existing mandate database means users are checked and created against its
                    // loaded mandates table. Otherwise the two users are created one by one.
                    if (reader.CheckDatabaseExists(Globals.Config.MandateDatabase))
                    {
                        this.dsMandates = new MandatesDataSet(this.strBaseConnString + ";database=" + Globals.Config.MandateDatabase, String.Empty);
                        this.dsMandates.FillMandates();

                        usersSQL.CheckAndCreateUsers(this.strBaseConnString, Globals.Config.MandateDatabase, this.dsMandates.Mandates);
                    }
                    else
                    {
                        CheckRightSQL checkRight = new CheckRightSQL(this.strBaseConnString, false);
                        // Later connections log in with a SQL user name and password, with
                        // Integrated Security=False, so the server must accept SQL logins before
                        // any user is created.
                        if (!checkRight.HasMixedModeAuthentication(this.strBaseConnString))
                        {
                            // The message text works as a marker. The catch below recognises it
                            // and turns it into a translated ExternalException.
                            throw new Exception("MixedModeAuthenticationRequired");
                        }
                        if (!usersSQL.CALLARELUserReaderExists())
                        {
                            usersSQL.CreateCALLARELUser(SQLUsers.UserType.Reader, this.strBaseConnString);
                        }
                        if (!usersSQL.CALLARELUserWriterExists())
                        {
                            usersSQL.CreateCALLARELUser(SQLUsers.UserType.Writer, this.strBaseConnString);
                        }
                    }
                }
                catch (Exception exe)
                {
                    // Every other failure in the user setup becomes a translated "SQLUsersNotSet"
                    // error with the original message appended.
                    if (exe.Message == "MixedModeAuthenticationRequired")
                    {
                        throw new ExternalException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "MixedModeAuthenticationRequired", Globals.Config.LastUsedLanguage));
                    }

                    string strErrorText = Globals.Translator.TranslateMessage(this.GetType().ToString(), "SQLUsersNotSet", Globals.Config.LastUsedLanguage);
                    strErrorText += "\n" + exe.Message;
                    throw new CALLARELErrorException(strErrorText, null);
                }
            }

            //Connection with CALLAREL Users as from here
            this.strBaseConnString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=CALLARELSoftwareWR;pwd=WRITER_PASSWORD";

            // Missing server-level rights only show a warning, and the start-up continues.
            CheckRightSQL check = new CheckRightSQL(this.strBaseConnString, false);
            if (check.MissingRightsOnServer != String.Empty)
            {
                CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoRightsOnSQLServer", Globals.Config.LastUsedLanguage) + "\n" + check.MissingRightsOnServer, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //Create mandate database if not exist
            CALLARELDataReader readerB1 = new CALLARELDataReader(this.strBaseConnString);
            if (!readerB1.CheckDatabaseExists(Globals.Config.MandateDatabase))
            {
                try
                {
                    MandateDatabase dbMandate = new MandateDatabase(this.strBaseConnString);
                    // Create returns the database name actually used, and that name replaces the
                    // configured one in memory.
                    Globals.Config.MandateDatabase = dbMandate.Create(Globals.RootPath + "/Scripts/Mandate", Globals.Config.MandateDatabase, this.strLanguage, String.Empty);
                    SQLUsers sqlUsers = new SQLUsers(Globals.Config.SQLServer);
                    // Grants the reader account rights on the new database, passing
                    // UserType.Writer as written.
                    sqlUsers.SetRightsOnDatabase("CALLARELSoftwareRD", Globals.Config.MandateDatabase, SQLUsers.UserType.Writer, this.strBaseConnString);
                }
                catch (Exception exe)
                {
                    throw new System.InvalidOperationException("Could not create mandate database" + "\n" + exe.Message, exe);
                }
            }

            //Read rights on SQL server on mandate database
            CheckRightSQL checkMandateDB = new CheckRightSQL(this.strBaseConnString + ";database=" + Globals.Config.MandateDatabase, true);
            // Missing write rights on the mandate database stop the start-up, unlike the
            // server-level check above, which only warns.
            if (checkMandateDB.MissingWriteSQL != String.Empty)
            {
                throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoWriteRightsOnSQL", Globals.Config.LastUsedLanguage) + "\n" + Globals.Config.MandateDatabase + "\n" + checkMandateDB.MissingWriteSQL, null);
            }

            //Update mandate database to latest database version
            UpdateDatabaseCheck updateDB = new UpdateDatabaseCheck(this.strBaseConnString + ";database=" + Globals.Config.MandateDatabase);
            // Brings the mandate database schema up to date with the scripts under
            // Scripts/Mandate/Update.
            try
            {
                updateDB.CheckAndUpdateDatabaseVersion(Globals.RootPath + "/Scripts/Mandate/Update");
            }
            catch (Exception exe)
            {
                // On the "NotCompatibleCollation" marker, dsMandates is filled before rethrowing
                // so the mandate properties have data for the caller. The new exception keeps the
                // marker text and wraps only the inner exception's message.
                if (exe.Message == "NotCompatibleCollation")
                {
                    this.dsMandates = new MandatesDataSet(this.strBaseConnString + ";database=" + Globals.Config.MandateDatabase, String.Empty);
                    this.dsMandates.FillMandates();
                    throw new Exception("NotCompatibleCollation", new Exception(exe.InnerException.Message));
                }
                else
                {
                    throw exe;
                }
            }

            //Look for Readrights on salary databases == demo version
            this.dsMandates = new MandatesDataSet(this.strBaseConnString + ";database=" + Globals.Config.MandateDatabase, String.Empty);
            this.dsMandates.FillMandates();
            MandatesDataSet.MandatesRow mandate0999 = this.dsMandates.Mandates.FindByMandateID("0999");
            // The demo database's rights are checked only when a version was recorded for it, that
            // is, after it was set up at least once.
            if ((mandate0999 != null) && (mandate0999.LastProgramVersion != String.Empty))
            {
                try
                {
                    CheckRightSQL checkSalaryDB = new CheckRightSQL(this.strBaseConnString + ";database=" + mandate0999.DBName, true);
                    if (checkSalaryDB.MissingWriteSQL != String.Empty)
                    {
                        // Thrown so the catch below reports missing rights and CheckRightSQL's own
                        // failures the same way, as "NoRightsOnDemo".
                        throw new Exception(checkSalaryDB.MissingWriteSQL);
                    }
                }
                catch (Exception exe)
                {
                    throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoRightsOnDemo", Globals.Config.LastUsedLanguage) + "\n" + exe.Message, null);
                }
            }

            //Create/Update demo database if (not exist or old version) and if rights on SQL server are sufficient
            if ((mandate0999 == null) || (mandate0999.LastProgramVersion == String.Empty) || (Globals.VersionExecutable > new Version(mandate0999.LastProgramVersion)))
            {
                SalaryDatabase dbSalary = new SalaryDatabase(this.strBaseConnString, Globals.Config.MandateDatabase, "0999");
                try
                {
                    // Fills or updates the demo mandate "0999" from the salary scripts in the
                    // configured language.
                    dbSalary.UpdateDemoData_zi1(Globals.RootPath + "/Scripts/Salary", Globals.Config.MandateDatabase, Globals.Config.LastUsedLanguage);
                    // The info mail is fully wrapped, so its failures never stop the start-up.
                    // Each part has its own fallback: "B1 " when the system id can't be read, and
                    // an empty identity when the Windows name can't be read.
                    try //Send Email for better statistics
                    {
                        String strB1SysID;
                        String strWindowsIdentity;
                        try
                        {
                            // Gives text of the form "B1: <system id>  <serial number>".
                            strB1SysID = "B1: " + B1Connector.GetB1Connector().SystemId + "  " + Globals.Config.SerialNumber;
                        }
                        catch
                        {
                            strB1SysID = "B1 ";
                        }
                        try
                        {
                            strWindowsIdentity = WindowsIdentity.GetCurrent().Name;
                        }
                        catch
                        {
                            strWindowsIdentity = "";
                        }
                        MailSender mailer = new MailSender();
                        mailer.SendInstallInfo(strB1SysID + "  " + strWindowsIdentity);
                    }
                    catch
                    { }
                }
                catch (Exception exe)
                {
                    throw new System.InvalidOperationException("Could not copy demo database" + "\n" + exe.Message, exe);
                }
                // Refilled to see the demo row as the update left it. Stamping the current
                // executable version means the next start skips the update until a newer version
                // runs.
                this.dsMandates.FillMandates();
                mandate0999 = this.dsMandates.Mandates.FindByMandateID("0999");
                if (mandate0999 != null)
                {
                    mandate0999.LastProgramVersion = Globals.VersionExecutable.ToString();
                    this.dsMandates.taMandate.Update(mandate0999);
                }
            }
        }

        /// <summary>
        /// Needs the dsMandates and strBaseConnString left by PreInstall. It makes sure the B1 user
        /// has a linked user row and rights, then picks the company's mandate or, failing that,
        /// opens the demo mandate and sets CopyTemplate.
        /// </summary>
        public void Install()
        {
            //Sync Mandates from B1 database
            this.dsMandates.FillForCurrentB1Company(connector.Company.CompanyDB, connector.UserId);

            //Set MandateID == current MandateID or 0999
            String strMandateID;
            // A company without a mandate gets its rights on the demo mandate "0999". Otherwise
            // the first loaded mandate is used.
            if (this.dsMandates.Mandates.Count == 0)
            {
                strMandateID = "0999";
            }
            else
            {
                strMandateID = this.dsMandates.Mandates[0].MandateID;
            }

            //Set UserID == from B1 or EA_000
            String strEAUserID;
            // No user row is linked to this B1 user, so one is created; otherwise the first linked
            // row is reused.
            if (this.dsMandates.Users.Rows.Count == 0)
            {
                try
                {
                    Users b1Users = null;
                    // If getting the users object fails, b1Users stays null and the new row falls
                    // back to "Standard User".
                    try //test if B1 users is allowed to access
                    {
                        b1Users = (Users)connector.Company.GetBusinessObject(BoObjectTypes.oUsers);
                        b1Users.GetByKey(connector.UserId);
                    }
                    catch
                    { }

                    // Picks the lowest free three-digit id from "001" upwards. For example, with
                    // "001" and "002" taken the loop ends at "003"; PadLeft turns 10 into "010",
                    // and values above 999 keep four digits.
                    this.dsMandates.FillUsers();
                    strEAUserID = "001";
                    while (this.dsMandates.Users.FindByUserID(strEAUserID) != null)
                    {
                        int iEAUserID = int.Parse(strEAUserID) + 1;
                        strEAUserID = iEAUserID.ToString().PadLeft(3, '0');
                    }
                    MandatesDataSet.UsersRow rowUser = this.dsMandates.Users.NewUsersRow();

                    rowUser.UserID = strEAUserID;
                    rowUser.B1UserID = connector.UserId;
                    if (b1Users == null)
                    {
                        rowUser.FirstName = "Standard User";
                    }
                    else
                    {
                        rowUser.FirstName = b1Users.UserName;
                    }
                    rowUser.LastName = "B1";
                    // Both the new-user and the existing-user path set Language to "MM".
                    rowUser.Language = "MM";
                    rowUser.Password = String.Empty;
                    rowUser.MutationDate = DateTime.Today;
                    rowUser.MutationUserID = "000";

                    this.dsMandates.Users.AddUsersRow(rowUser);
                    this.dsMandates.UpdateUsers();

                }
                catch (Exception exe)
                {
                    throw new Exception("New user could not be set", exe);
                }
            }
            else
            {
                try
                {
                    // The existing first user is reused; its language is reset to "MM" and saved.
                    this.dsMandates.Users[0].Language = "MM";
                    strEAUserID = this.dsMandates.Users[0].UserID;
                    this.dsMandates.UpdateUsers();

                }
                catch (Exception exe)
                {
                    throw new Exception("Language of user could not be set", exe);
                }
            }

            //Set CALLAREL UserRight if they do not exist
            this.dsMandates.FillUsers();
            bool lFound = false;
            // Any rights row of this user counts as found, whichever mandate it belongs to. Rows
            // with read or write cleared are switched back on and saved one by one.
            foreach (MandatesDataSet.UserRightsRow Right in this.dsMandates.UserRights)
            {
                if (Right.UserID == strEAUserID)
                {
                    if (!Right.WriteRight || !Right.ReadRight) //All rights are set, problems only due to old bug
                    {
                        if (!Right.WriteRight)
                        {
                            Right.WriteRight = true;
                            CALLARELMessageBox.ShowDebug("20130403a - WriteRightColumn is false in B1: ");
                        }
                        if (!Right.ReadRight)
                        {
                            Right.ReadRight = true;
                            CALLARELMessageBox.ShowDebug("20130403b - ReadRightColumn is false in B1: ");
                        }
                        this.dsMandates.taUserRights.Update(Right);
                    }
                    lFound = true;
                }
            }
            // No rights row at all, so the user gets read and write rights on the mandate chosen
            // above, which is "0999" when the company has none yet.
            if (!lFound)
            {
                this.dsMandates.FillUsers();
                MandatesDataSet.UserRightsRow rowUserRight = this.dsMandates.UserRights.NewUserRightsRow();

                rowUserRight.MandateID = strMandateID;
                rowUserRight.MutationDate = DateTime.Today;
                rowUserRight.MutationUserID = "000";
                rowUserRight.ReadRight = true;
                rowUserRight.RightRule = "Salary";
                rowUserRight.UserID = strEAUserID;
                rowUserRight.WriteRight = true;

                this.dsMandates.UserRights.AddUserRightsRow(rowUserRight);

                this.dsMandates.taUserRights.Update(rowUserRight);
                this.dsMandates.Mandates.AcceptChanges();
            }

            //Sync mandates database from B1 database
            this.dsMandates.FillForCurrentB1Company(connector.Company.CompanyDB, connector.UserId);
            CALLARELDataReader reader = new CALLARELDataReader(this.strBaseConnString);
            // The first mandate becomes rowMandate and takes the current language. If its salary
            // database no longer exists, the mandate row is deleted and saved; with a single row
            // this empties the table, so the next branch treats the company as having no mandate.
            if (this.dsMandates.Mandates.Rows.Count >= 1)
            {
                this.rowMandate = this.dsMandates.Mandates[0];
                this.rowMandate.Language = this.strLanguage;
                this.dsMandates.UpdateAll();
                if (!reader.CheckDatabaseExists(this.rowMandate.DBName))
                {
                    this.dsMandates.Mandates[0].Delete();
                    this.dsMandates.UpdateAll();
                }
            }
            if (this.dsMandates.Mandates.Rows.Count == 0 || this.rowMandate == null)
            {
                //No mandate exists for this B1 company yet
                this.lCopyTemplate = true;
                // Until the first-setup wizard has made the company's mandate, the demo mandate the user was given
                // rights on above is open (the wizard's pages are built on it).
                this.dsMandates.FillMandates();
                MandatesDataSet.MandatesRow rowDemo = this.dsMandates.Mandates.FindByMandateID("0999");
                B1Helper.SetMandate(rowDemo, this.dsMandates.Users[0].UserID, this.strBaseConnString + ";database=" + rowDemo.DBName);
            }
            else
            {
                //Check rights on payroll database
                CheckRightSQL check = new CheckRightSQL(this.strBaseConnString + ";database=" + this.dsMandates.Mandates[0].DBName, true);
                if (check.MissingReadSQL != String.Empty)
                {
                    throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoReadRightsOnSQL", Globals.Config.LastUsedLanguage) + "\n" + this.dsMandates.Mandates[0].DBName + "\n" + check.MissingReadSQL, null);
                }
            }
        }

        /// <summary>
        /// Lists mandates other installations could copy from. Every database the reader reports is
        /// tried as a mandate database, is schema-updated, and has its mandates loaded. Each
        /// mandate whose salary database exists is updated as well and added as a row. Updating the
        /// schemas is a side effect of building the list.
        /// </summary>
        public DataTable GetMandatesToCopy()
        {
            String strConnectionString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=CALLARELSoftwareWR;pwd=WRITER_PASSWORD";
            CALLARELDataReader reader = new CALLARELDataReader(strConnectionString);
            DataTable tDBs = reader.CheckForExistingDatabases();

            DataTable tMandates = new DataTable();
            tMandates.Columns.Add(DatabaseColumnName, typeof(String));
            tMandates.Columns.Add(MandateToCopyColumnName, typeof(String));

            foreach (DataRow rowDB in tDBs.Rows)
            {
                // The name is trimmed because it is used directly in the connection string below.
                String strDBName = rowDB["name"].ToString().Trim();
                MandatesDataSet dsMandate;
                try
                {
                    UpdateDatabaseCheck updateDB = new UpdateDatabaseCheck(strConnectionString + ";database=" + strDBName);
                    updateDB.CheckAndUpdateDatabaseVersion(Globals.RootPath + "/Scripts/Mandate/Update");
                    dsMandate = new MandatesDataSet(strConnectionString + ";database=" + strDBName, "000");
                    dsMandate.FillMandates();
                }
                catch
                {
                    // A database that can't be updated or loaded as a mandate database is skipped
                    // without a message.
                    continue;
                }
                foreach (MandatesDataSet.MandatesRow rowMandate in dsMandate.Mandates)
                {
                    if (reader.CheckDatabaseExists(rowMandate.DBName))
                    {
                        try
                        {
                            UpdateDatabaseCheck updateDB = new UpdateDatabaseCheck(strConnectionString + ";database=" + rowMandate.DBName);
                            updateDB.CheckAndUpdateDatabaseVersion(Globals.RootPath + "/Scripts/Salary/Update");
                            updateDB.UpdateDataInDatabase(Globals.VersionExecutable, rowMandate, Globals.RootPath);
                        }
                        catch
                        {
                            // A failure here skips only this mandate; the others of the same
                            // database are still tried.
                            continue;
                        }
                        DataRow rowCopy = tMandates.NewRow();
                        rowCopy[DatabaseColumnName] = rowMandate.DBName;
                        // For example, Name "Demo" with MandateID "0999 " gives "Demo (0999)",
                        // because the id is trimmed.
                        rowCopy[MandateToCopyColumnName] = rowMandate.Name + " (" + rowMandate.MandateID.Trim() + ")";
                        tMandates.Rows.Add(rowCopy);
                    }
                }
            }
            return tMandates ;
        }

        /// <summary>
        /// Builds the new unsaved mandate row and the SalaryDatabase for it from the B1 company's
        /// admin data. Address, zip, city, country and currency fall back to defaults on failure,
        /// while the company name and the B1 queries are fatal. The row is only added to the
        /// in-memory table here; UpdateMandate saves it.
        /// </summary>
        public void CreateMandatesInfo(bool pSynchB1Database)
        {
            //Get next avaibale mandateID
            this.dsMandates.FillMandates();
            DataView viewDBNames = new DataView(this.dsMandates.Mandates);
            // Finds the lowest unused four-digit id. For example, with "0001" and "0002" present
            // the loop ends at "0003"; reaching the demo id "0999" it moves on to "1000".
            int iMandateID = 1;
            String strMandateID = iMandateID.ToString("0000");
            viewDBNames.RowFilter = this.dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + strMandateID + "'";
            while (viewDBNames.Count != 0)
            {
                iMandateID++;
                strMandateID = iMandateID.ToString("0000");
                viewDBNames.RowFilter = this.dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + strMandateID + "'";
            }
            this.rowMandate = this.dsMandates.Mandates.NewMandatesRow();
            try
            {
                // Assigns the field that CreateFromTemplate and CopyFromMandate use later, and
                // takes its actual database name for the row.
                this.dbSalary = new SalaryDatabase(this.strBaseConnString, Globals.Config.MandateDatabase, strMandateID);
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111a, SalaryDatabase object" + "\n" + exe.Message);
                throw exe;
            }

            AdminInfo adminInfo;
            Recordset rsAddress;
            try
            {
                // Reads the company's admin info and its address rows. MoveLast means the address
                // fields come from the last row the query returns.
                adminInfo = ((CompanyService)connector.Company.GetCompanyService()).GetAdminInfo();

                rsAddress = (Recordset)connector.Company.GetBusinessObject(BoObjectTypes.BoRecordset);
                rsAddress.DoQuery("SELECT Street, ZipCode, City from ADM1");
                rsAddress.MoveLast();

            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111b, Select info from B1" + "\n" + exe.Message);
                throw exe;
            }
            // If reading the company database name fails, the id and database name are still set
            // and ExternalDBName is left unset.
            try
            {
                this.rowMandate.MandateID = strMandateID;
                this.rowMandate.ExternalDBName = connector.Company.CompanyDB;
                this.rowMandate.DBName = this.dbSalary.GetActualDataBaseName();
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111c, external DB name" + "\n" + exe.Message);
                this.rowMandate.MandateID = strMandateID;
                this.rowMandate.DBName = this.dbSalary.GetActualDataBaseName();
            }
            try
            {
                // The company name is the only admin field whose failure stops the method.
                this.rowMandate.Name = adminInfo.CompanyName;
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111d, Set Mandate name" + "\n" + exe.Message);
                throw exe;
            }
            try
            {
                // Field positions follow the query's column order: 0 is Street, 1 is ZipCode and 2
                // is City.
                this.rowMandate.AddressLine1 = rsAddress.Fields.Item(0).Value.ToString().Trim();
                this.rowMandate.AddressLine2 = String.Empty;
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111e, Set addresses" + "\n" + exe.Message);
                this.rowMandate.AddressLine1 = String.Empty;
                this.rowMandate.AddressLine2 = String.Empty;
            }
            try
            {
                this.rowMandate.Zip = rsAddress.Fields.Item(1).Value.ToString().Trim();
                this.rowMandate.City = rsAddress.Fields.Item(2).Value.ToString().Trim();
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111f, Set zip and city" + "\n" + exe.Message);
                this.rowMandate.Zip = String.Empty;
                this.rowMandate.City = String.Empty;
            }
            try
            {
                // The currency is lowercased, so "CHF" becomes "chf". On failure the values fall
                // back to "CH" and "chf".
                this.rowMandate.Country = adminInfo.Country;
                this.rowMandate.Currency = adminInfo.LocalCurrency.ToLower();
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111g, Set country and currency" + "\n" + exe.Message);
                this.rowMandate.Country = "CH";
                this.rowMandate.Currency = "chf";
            }
            try
            {
                this.rowMandate.Language = this.strLanguage;
                this.rowMandate.MutationDate = DateTime.Today;
                this.rowMandate.UserID = "000";
                // Failures in these last assignments are only logged, and the row is added anyway.
                this.rowMandate.SynchronizeExternalDB = pSynchB1Database;
            }
            catch (Exception exe)
            {
                CALLARELErrorLogging.WriteToLog("081111h, Language and userID" + "\n" + exe.Message);
            }

            this.dsMandates.Mandates.AddMandatesRow(this.rowMandate);
        }

        /// <summary>
        /// Returns the mandates usable as templates. It loads a fresh table and drops every row
        /// whose database no longer exists. Deleted rows leave the view's default current-rows
        /// filter, so the same index then points at the next row, which is why i only advances when
        /// a row is kept. AcceptChanges removes the rows in memory only, and no update is sent to
        /// the database.
        /// </summary>
        public DataView GetTemplatesMandates()
        {
            this.dsMandates.FillMandates();
            DataView viewMandates = new DataView(this.dsMandates.taMandate.GetData());
            CALLARELDataReader reader = new CALLARELDataReader(this.strBaseConnString);
            int i = 0;
            while (i < viewMandates.Count)
            {
                if (!reader.CheckDatabaseExists(viewMandates[i][this.dsMandates.Mandates.DBNameColumn.ColumnName].ToString()))
                {
                    //Delete mandate which do not exist anymore
                    viewMandates[i].Delete();
                }
                else
                {
                    i++;
                }
            }
            viewMandates.Table.AcceptChanges();
            return viewMandates;
        }

        /// <summary>
        /// Needs dbSalary and rowMandate from CreateMandatesInfo, and the template row loaded into
        /// dsMandates by it. It creates the empty salary database and copies the template's data
        /// into it for pPeriod. Any failure is wrapped as "Failed creating new mandate".
        /// </summary>
        public void CreateFromTemplate(string pMandateID, string pPeriod)
        {
            try
            {
                this.dbSalary.CreateEmptyDatabase(Globals.RootPath + "/Scripts/Salary");
                this.rowMandate.DBName = this.dbSalary.GetActualDataBaseName();

                MandatesDataSet.MandatesRow rowTemplate = this.dsMandates.Mandates.FindByMandateID(pMandateID);
                String strConnectionString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=CALLARELSoftwareWR;pwd=WRITER_PASSWORD";
                SalaryDataset dsTemplate = new SalaryDataset(strConnectionString + ";database=" + rowTemplate.DBName, String.Empty, rowTemplate.Language, "000");
                SalaryDataset dsNewDB = new SalaryDataset(strConnectionString + ";database=" + this.rowMandate.DBName, pPeriod);
                this.dbSalary.CopyFromTemplate(dsNewDB, dsTemplate, this.dsMandates.Users[0].UserID);

                SQLUsers sqlUsers = new SQLUsers(Globals.Config.SQLServer);
                // Grants the reader account reader rights on the new payroll database.
                sqlUsers.SetRightsOnDatabase("CALLARELSoftwareRD", this.rowMandate.DBName, SQLUsers.UserType.Reader, strConnectionString);
            }
            catch (Exception exe)
            {
                throw new Exception("Failed creating new mandate", exe);
            }
        }

        /// <summary>
        /// Copies a whole database with pMandateID as the source, passed as it stands, onto the
        /// name dbSalary reports. It therefore also needs CreateMandatesInfo first.
        /// </summary>
        public void CopyFromMandate(string pMandateID)
        {
            String strNewDBName = this.dbSalary.GetActualDataBaseName();
            SqlServerManagement management = new SqlServerManagement(this.strBaseConnString);
            management.CopyDatabase(pMandateID, strNewDBName);
        }

        /// <summary>
        /// Opens rowMandate for the first user row. On failure it rethrows with a text that lists
        /// the state of every input, so each one can be checked from the message.
        /// </summary>
        public void SetMandate()
        {
            try
            {
                B1Helper.SetMandate(this.rowMandate, this.dsMandates.Users[0].UserID, this.strBaseConnString + ";database=" + this.rowMandate.DBName);
                // The add-on's shell window opens the mandate for the configuration's last user: the B1 user's.
                Globals.Config.LastUser = this.dsMandates.Users[0].UserID;
            }
            catch (Exception exe)
            {
                String strErrorText = exe.Message + "\n\nDetails:\n";
                if (this.rowMandate == null)
                {
                    strErrorText += "this.rowMandate = NULL\n";
                }
                else
                {
                    strErrorText += "this.rowMandate.DBName = " + this.rowMandate.DBName + "\n";
                }
                if (this.dsMandates == null)
                {
                    strErrorText += "this.dsMandates = NULL\n";
                }
                else
                {
                    if ((this.dsMandates != null) && (this.dsMandates.Users != null))
                    {
                        strErrorText += "dsMandates.Users.Count = " + this.dsMandates.Users.Count.ToString() + "\n";
                    }
                    else
                    {
                        strErrorText += "dsMandates is NULL\n";
                    }
                    strErrorText += "dsMandates.Users[0].UserID = ";
                    try
                    {
                        strErrorText += this.dsMandates.Users[0].UserID + "\n";
                    }
                    catch (Exception exe2)
                    {
                        strErrorText += "Error: " + exe2.Message + "\n";
                    }
                }
                if (strBaseConnString == null)
                {
                    strErrorText += "strBaseConnString = NULL\n";
                }
                else
                {
                    // Everything from ";pwd=" on is cut, so "Server=S;Integrated
                    // Security=False;uid=U;pwd=P" is reported as "Server=S;Integrated
                    // Security=False;uid=U".
                    int iPasswordPos = strBaseConnString.IndexOf(";pwd=");
                    String strSafeConnString = iPasswordPos >= 0 ? strBaseConnString.Substring(0, iPasswordPos) : strBaseConnString;
                    strErrorText += "strBaseConnString = " + strSafeConnString + "\n";
                }
                throw new Exception(strErrorText, exe);
            }
        }

        /// <summary>
        /// Drops rowMandate's salary database, then removes its mandate row. The row is looked up
        /// again by id after a refill because rowMandate may be a new row that was never saved.
        /// Errors in that second part are swallowed, and rowMandate ends null when no row is found.
        /// </summary>
        public void DeleteEntierDatabase()
        {
            if (this.rowMandate == null)
            {
                //Nothing to do
            }
            else
            {
                SalaryDatabase db = new SalaryDatabase(this.strBaseConnString, this.rowMandate.DBName);
                try
                {
                    db.DeleteDatabase();
                }
                catch (Exception exe)
                {
                    // The suffix "B1080421a" marks errors raised by the database drop.
                    throw new Exception(exe.Message + "\n B1080421a", exe);
                }
                try
                {
                    String strMandateID = this.rowMandate.MandateID;
                    this.dsMandates.FillMandates();
                    this.rowMandate = this.dsMandates.Mandates.FindByMandateID(strMandateID);
                    if (this.rowMandate != null)
                    {
                        this.rowMandate.Delete();
                        this.dsMandates.taMandate.Update(this.rowMandate);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Saves rowMandate, then gives the first user row read and write rights on it, so it has
        /// to run after the mandate row exists in dsMandates.
        /// </summary>
        public void UpdateMandate()
        {
            this.dsMandates.taMandate.Update(this.rowMandate);

            // The company's user reads and writes the new mandate (Install gave him rights before it existed).
            MandatesDataSet.UserRightsRow rowUserRight = this.dsMandates.UserRights.NewUserRightsRow();
            rowUserRight.MandateID = this.rowMandate.MandateID;
            rowUserRight.MutationDate = DateTime.Today;
            rowUserRight.MutationUserID = "000";
            rowUserRight.ReadRight = true;
            rowUserRight.RightRule = "Salary";
            rowUserRight.UserID = this.dsMandates.Users[0].UserID;
            rowUserRight.WriteRight = true;
            this.dsMandates.UserRights.AddUserRightsRow(rowUserRight);
            this.dsMandates.taUserRights.Update(rowUserRight);
        }

        /// <summary>
        /// Reopens the mandate when the globally open mandate belongs to a different user than the
        /// first user row.
        /// </summary>
        public void CheckUser()
        {
            if (Globals.Mandate.User.UserID != this.dsMandates.Users[0].UserID)
            {
                this.SetMandate();
            }
        }

        public bool CheckSQLServerVersion2005()
        {
            // The SQL Server stand-in (MariaDB) is reached through the data layer's connections.
            System.Data.Common.DbConnection myConnection;
            if ((Globals.Config != null) && (Globals.Config.SQLServer != String.Empty)) //only used in DEBUG MODE
            {
                myConnection = SqlServerConnection.Create("Server=" + Globals.Config.SQLServer + ";Integrated Security=" + Globals.Config.IntegratedSecurity.ToString() + ";uid=" + Globals.Config.UserName + ";pwd=" + Globals.Config.Password);
            }
            else
            {
                B1Connector connector = B1Connector.GetB1Connector();
                myConnection = SqlServerConnection.Create(connector.SQLConnectionString.ConnectionString);
            }

            try
            {
                myConnection.Open();
                System.Data.Common.DbCommand SQLCommand = myConnection.CreateCommand();
                // MariaDB knows no SERVERPROPERTY: the number of its own version ("10.11.6" of "10.11.6-MariaDB-...").
                SQLCommand.CommandText = "SELECT SUBSTRING_INDEX(VERSION(), '-', 1) as Version";
                DataTable dtResult = new DataTable();
                dtResult.Load(SQLCommand.ExecuteReader());
                // A reply that Version can't parse, such as a bare "10" without a minor part,
                // throws, and the catch turns that into false.
                if (new Version(dtResult.Rows[0]["Version"].ToString()) >= new Version("9.0.0.0"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // Runs on every path, including after the return inside try.
                myConnection.Close();
            }
        }
    }
}
