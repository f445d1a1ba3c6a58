using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Update;
using CALLAREL.Constants;
using ApplicationType = CALLAREL.Constants.General.ApplicationType;

namespace CALLAREL.Library.Mandate
{
    /// <summary>
    /// This class provides properties about the chosen mandate such as Name, ID etc.
    /// </summary>
    public class Mandate
    {
        /// <summary>
        /// Local variable for the property AddressLine1
        /// </summary>
        private string strAddressLine1 = string.Empty;
        /// <summary>
        /// Local variable for the property AddressLine2
        /// </summary>
        private string strAddressLine2 = string.Empty;
        /// <summary>
        /// Local variable for the property BUR
        /// </summary>
        private string strBUR = string.Empty;
        /// <summary>
        /// Local variable for the property City
        /// </summary>
        private string strCity = string.Empty;
        /// <summary>
        /// Local variable for the property Country
        /// </summary>
        private string strCountry = string.Empty;
        /// <summary>
        /// Local variable for the property Currency
        /// </summary>
        private string strCurrency = string.Empty;
        /// <summary>
        /// Local variable for the property DBName
        /// </summary>
        private string strDBName = string.Empty;
        /// <summary>
        /// Local variable for the property Language
        /// </summary>
        private string strLanguage = "EN";
        /// <summary>
        /// Local variable for the property LoadedPgm
        /// </summary>
        private string strLoadedPgm = string.Empty;
        /// <summary>
        /// Local variable for the internal MandateID
        /// </summary>
        private string strMandateID = string.Empty;
        /// <summary>
        /// Local variable for the property Name
        /// </summary>
        private string strName = string.Empty;
        /// <summary>
        /// Local variable for the property Period
        /// </summary>
        private string strPeriod = string.Empty;
        /// <summary>
        /// Local variable for the property UID
        /// </summary>
        private string strUID = string.Empty;
        /// <summary>
        /// Local variable for the property Zip
        /// </summary>
        private string strZip = string.Empty;
        /// <summary>
        /// Local variable for the property User
        /// </summary>
        private User boUser;
        /// <summary>
        /// Local variable for the property ActualPeriod
        /// </summary>
        private bool lActualPeriod;
        /// <summary>
        /// Local variable for the property WithFinanceAccounting
        /// </summary>
        private bool lWithFianacialAccounting;
        /// <summary>
        /// Local variable for the property CanWrite
        /// </summary>
        private bool lCanWrite = true;
        /// <summary>
        /// Local variable for the property ContractType
        /// </summary>
        private string strContractType = string.Empty;
        /// <summary>
        /// Local variable for the property HoursPerWeek
        /// </summary>
        private decimal dHoursPerWeek;
        /// <summary>
        /// Local variable for the property LessonsPerWeek
        /// </summary>
        private decimal dLessonsPerWeek;
        /// <summary>
        /// Local variable for the property ExternalDBName
        /// </summary>
        private string strExternalDBName = string.Empty;
        /// <summary>
        /// Local variable for the property SynchronizeExternalDB
        /// </summary>
        private bool lSynchronizeExternalDB;
        /// <summary>
        /// Local variable for the property SCSVOFIDataPath
        /// </summary>
        private System.IO.DirectoryInfo dirSCSVO_FIDataPath;
        /// <summary>
        /// Local variable for the property ActiveMandate
        /// </summary>
        private CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow ActiveMandateRow;

        /// <summary>
        /// Initializes a new instance of the Mandate class.
        /// </summary>
        /// <param name="pMandateID">The ID of the mandate which is curently used.</param>
        /// <param name="pUserID">The ID of the loged in user.</param>
        /// <param name="pLoadedPgm">The current Program Version</param>
        public Mandate(string pMandateID, string pUserID, string pLoadedPgm)
        {
            // Globals.Mandate is set before the User is built, because the User constructor reads
            // Globals.Mandate for its connection strings.
            Globals.Mandate = this;
            this.strMandateID = pMandateID;
            this.strLoadedPgm = pLoadedPgm;
            boUser = new User(pUserID);
            try
            {
                // If loading fails for any reason, a second try uses the standard mandate 0999
                // with the current period; an exception from that second try goes to the caller.
                SetMandate("");
            }
            catch
            {
                this.strMandateID = "0999";
                SetMandate(string.Empty);
            }

        }
        /// <summary>
        /// Initializes a new instance of the Mandate class.
        /// </summary>
        /// <param name="pMandateID">The ID of the mandate which is curently used.</param>
        /// <param name="pPeriod">value specifying the period of the mandate which is loaded.</param>
        /// <param name="pUserID">The ID of the loged in user.</param>
        /// <param name="pLoadedPgm">The current Program Version</param>
        public Mandate(string pMandateID, string pPeriod, string pUserID, string pLoadedPgm)
        {
            Globals.Mandate = this;
            this.strMandateID = pMandateID;
            this.strLoadedPgm = pLoadedPgm;
            boUser = new User(pUserID);
            // Unlike the three-argument constructor, this one has no fallback to mandate 0999, so
            // any error in SetMandate reaches the caller.
            SetMandate(pPeriod);
        }
        /// <summary>
        /// Gets or sets the AddressLine1.
        /// </summary>
        public string AddressLine1
        {
            get
            {
                return strAddressLine1;
            }
            set
            {
                strAddressLine1 = value;
            }
        }
        /// <summary>
        /// Gets or sets the AddressLine2.
        /// </summary>
        public string AddressLine2
        {
            get
            {
                return strAddressLine2;
            }
            set
            {
                strAddressLine2 = value;
            }
        }
        /// <summary>
        /// Gets or sets the BUR.
        /// </summary>
        public string BUR
        {
            get
            {
                return strBUR;
            }
            set
            {
                strBUR = value;
            }
        }
        /// <summary>
        /// Gets or sets the City.
        /// </summary>
        public string City
        {
            get
            {
                return strCity;
            }
            set
            {
                strCity = value;
            }
        }
        /// <summary>
        /// Gets or sets the Country.
        /// </summary>
        public string Country
        {
            get
            {
                return strCountry;
            }
            set
            {
                strCountry = value;
            }
        }
        /// <summary>
        /// Gets or sets the Currency.
        /// </summary>
        public string Currency
        {
            get
            {
                return strCurrency;
            }
            set
            {
                strCurrency = value;
            }
        }
        /// <summary>
        /// Returns the Connectionstring for all databases of this mandate.
        /// </summary>
        public string DatabaseConnectionString
        {
            get
            {
                // The login is chosen by lCanWrite: the write account when it is true, otherwise
                // the read-only account. No database is named, so the server's default database
                // for that login is used.
                if (this.lCanWrite)
                {
                    string DatabaseConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareWR;pwd=<SQL_WRITE_PASSWORD>";
                    return DatabaseConnection;

                }
                else
                {
                    string DatabaseConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareRD;pwd=<SQL_READ_PASSWORD>";
                    return DatabaseConnection;
                }
            }
        }
        /// <summary>
        /// Gets or sets the DBName.
        /// </summary>
        public string DBName
        {
            get
            {
                return strDBName;
            }
            set
            {
                strDBName = value;
            }
        }
        /// <summary>
        /// Returns the EndDate of the chosen period.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // The period string holds two dates as yyMMdd pairs; characters 6 to 11 are the
                // end date. For example "240101241231" gives "31/12/24", which de-CH parses as 31
                // December 2024.
                DateTime dEndDate = DateTime.Parse(this.strPeriod.Substring(10, 2) + "/" + this.strPeriod.Substring(8, 2) + "/" +
                    this.strPeriod.Substring(6, 2), new System.Globalization.CultureInfo("de-CH", true));
                return dEndDate;
            }
        }

        /// <summary>
        /// Property Language
        /// </summary>
        public string Language
        {
            get
            {
                if (this.User != null)
                {
                    // The user language "MM" means "use the mandate's language", so the stored
                    // mandate language is returned instead.
                    if (this.User.Language != "MM")
                    {
                        return this.User.Language;
                    }
                    else
                    {
                        return strLanguage;
                    }
                }
                return strLanguage;
            }
            set
            {
                strLanguage = value;
            }
        }
        /// <summary>
        /// Read Only property of the current Program version
        /// </summary>
        /// 
        public string LoadedPgm
        {
            get
            {
                return strLoadedPgm;
            }
        }


        /// <summary>
        /// Returns the connectionstring to the mandate database
        /// </summary>
        public string MandateConnectionString
        {
           
            get
            {
                // Same login rule as DatabaseConnectionString, but bound to the central mandate
                // database named in the config.
                if (this.lCanWrite)
                {
                    string MandateDBConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareWR;pwd=<SQL_WRITE_PASSWORD>;database=" + Globals.Config.MandateDatabase;

                    return MandateDBConnection;
                }
                else
                {
                    string MandateDBConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareRD;pwd=<SQL_READ_PASSWORD>;database=" + Globals.Config.MandateDatabase;
                    return MandateDBConnection;
                }
            }
        }

        /// <summary>
        /// Gets or sets the MandateID.
        /// </summary>
        public string MandateID
        {
            get
            {
                return strMandateID;
            }
            set
            {
                strMandateID = value;
            }
        }
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        {
            get
            {
                return strName;
            }
            set
            {
                strName = value;
            }
        }
        /// <summary>
        /// Returns the Period. No value can be set. Uses ActivateMandate.
        /// </summary>
        public string Period
        {
            get
            {
                return strPeriod;
            }
        }
        /// <summary>
        /// Returns a boolean if loaded mandate is equal to the actually workingperiod.
        /// </summary>
        public bool ActualPeriod
        {
            get
            {
                return lActualPeriod;
            }
        }
        /// <summary>
        /// Returns the Connectionstring to the salary db
        /// </summary>
        public string SalaryConnectionString
        {

            get
            {
                if (this.lCanWrite)
                {
                    // Bound to the salary database of the loaded mandate, so it changes whenever
                    // SetMandate loads another row.
                    string MandateDBConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareWR;pwd=<SQL_WRITE_PASSWORD>;database=" + this.strDBName;

                        return MandateDBConnection;
                }
                else
                {
                    string MandateDBConnection = "Server=" + Globals.Config.SQLServer +
                        ";Integrated Security=" + false + ";uid=CALLARELSoftwareRD;pwd=<SQL_READ_PASSWORD>;database=" + this.strDBName;
                    return MandateDBConnection;
                }
            }
        }
        /// <summary>
        /// Gets or sets the ContractType.
        /// </summary>
        public string ContractType
        {
            get
            {
                return strContractType;
            }
            set
            {
                strContractType = value;
            }
        }
        /// <summary>
        /// Gets or sets the HoursPerWeek.
        /// </summary>
        public decimal HoursPerWeek
        {
            get
            {
                return dHoursPerWeek;
            }
            set
            {
                dHoursPerWeek = value;
            }
        }
        /// <summary>
        /// Gets or sets the LessonsPerWeek.
        /// </summary>
        public decimal LessonsPerWeek
        {
            get
            {
                return dLessonsPerWeek;
            }
            set
            {
                dLessonsPerWeek = value;
            }
        }
        /// <summary>
        /// Returns the Startdate of the chosen period
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Characters 0 to 5 of the period are the start date as yyMMdd; "240101241231"
                // gives "01/01/24", which parses as 1 January 2024.
                DateTime dStartDate = DateTime.Parse(this.strPeriod.Substring(4, 2) + "/" + this.strPeriod.Substring(2, 2) + "/" +
                this.strPeriod.Substring(0, 2), new System.Globalization.CultureInfo("de-CH", true));
                return dStartDate;
            }
        }
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        public string UID
        {
            get
            {
            return strUID;
            }
            set
            {
            strUID = value;
            }
        }
        /// <summary>
        /// Gets or sets the SynchronizeExternalDB.
        /// </summary>
        public bool SychronizeExternalDB
        {
            get
            {
            return lSynchronizeExternalDB;
            }
            set
            {
            lSynchronizeExternalDB = value;
            }
        }
        /// <summary>
        /// Returns the User object.
        /// </summary>
        public User User
        {
            get
            {
                return boUser;
            }
        }
        /// <summary>
        /// Gets or sets the WithFinancialAccounting.
        /// </summary>
        public bool WithFianacialAccounting
        {
            get
            {
                return lWithFianacialAccounting;
            }
            set
            {
                lWithFianacialAccounting = value;
            }
        }
        /// <summary>
        /// Gets or sets the Zip.
        /// </summary>
        public string Zip
        {
            get
            {
                return strZip;
            }
            set
            {
                strZip = value;
            }
        }

        /// <summary>
        /// Returns the Name of tha external database.
        /// </summary>
        public string ExternalDBName
        {
            get
            {
                return strExternalDBName;
            }
        }
        /// <summary>
        /// Gets or sets the SavePath of the CALLAREL.Report application PortfolioFilesLocal directory of the mandate.
        /// </summary>
        public System.IO.DirectoryInfo SCSVO_FIDataPath
        {
            get
            {
                return dirSCSVO_FIDataPath;
            }
            set
            {
                dirSCSVO_FIDataPath = value;
            }
        }
        /// <summary>
        /// Returns the ActiveMandateRow.
        /// </summary>
        public CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow ActiveMandate
        {
            get
            {
                return ActiveMandateRow;
            }
        }

        #region Methods
        /// <summary>
        /// Returns the status of writerights to the salary db
        /// </summary>
        public bool HasWriteRights
        {
            get
            {
                // In the SCSVO interface, write rights are always reported as true even when
                // lCanWrite is false; the difference is only logged through ShowDebug.
                if (Globals.ApplicationType == ApplicationType.SCSVOInterface && lCanWrite == false)
                {
                    Messages.CALLARELMessageBox.ShowDebug("20130319c - HasWriteRights is false in B1: ");
                    return true;
                }
                return lCanWrite;
            }
        }
        /// <summary>
        /// Activates the mandate with a given mandateID and Period.
        /// </summary>
        /// <param name="pMandateID">Mandate to load as MandateID.</param>
        /// <param name="pPeriod">Period of mandate to load.</param>
        public void ActivateMandate(string pMandateID, string pPeriod)
        {
            // Panels are cleared before the switch so that no panel still works on the old
            // mandate's data while the new one loads.
            Globals.ShellWindow.PanelManager.ClearPanels();
            this.strMandateID = pMandateID;
            SetMandate(pPeriod);
            // The shell, menus and work browser are refreshed only after SetMandate succeeds; if
            // it throws, the panels stay cleared.
            Globals.ShellWindow.SetShellWindow();
            Globals.ShellWindow.TranslateMenus();
            Globals.ShellWindow.SetWorkBrowser();
        }
        /// <summary>
        /// Returns a boolean if the mandate table is emtpy expect of the standard mandate 0999.
        /// It is used for the first setup.
        /// </summary>
        /// <returns>boolean is true if mandate has never been used</returns>
        public bool CheckFirsSetup()
        {
            MandatesDataSet Ds_Mandate = new MandatesDataSet(this.MandateConnectionString, string.Empty);
            Ds_Mandate.FillMandates();
            // More than one row means a mandate beyond the standard 0999 exists. An empty table
            // also returns true.
            if (Ds_Mandate.Mandates.Rows.Count > 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Returns a boolean if the mandate import status is valid and the path to the mandate import files is valid.
        /// It is used to type setups if the mandate should use the mandatedataimport.
        /// </summary>
        /// <returns>boolean is true if manadeimport can be used</returns>
        public bool CheckSCSVOImport()
        {
            bool lValid = false;
            MandatesDataSet Ds_Mandate = new MandatesDataSet(this.MandateConnectionString, string.Empty);
            Ds_Mandate.FillUsers();
            // A stored setting for user "000" overrides the config; its value must parse as a bool
            // or bool.Parse throws.
            MandatesDataSet.UserSettingsRow drSetting = Ds_Mandate.UserSettings.FindByUserIDNameSpaceSetting("000", "Application", "SCSVOImportCheck");
            if (drSetting != null)
            {
                lValid = bool.Parse(drSetting.Value);
            }
            else
            {
                if (Globals.Config.SCSVOFirmPath != string.Empty)
                {
                    lValid = true;
                }
            }
            if (lValid)
            {
                // Even when the import is enabled, it is valid only if the firm path exists on
                // disk at the time of the call.
                if (!System.IO.Directory.Exists(Globals.Config.SCSVOFirmPath))
                {
                    lValid = false;
                }
            }

            return lValid;
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// Sets the mandate. First if it checks if there is a mandate avaiable, than if the user has
        /// rights for this mandate and if the mandate can be used. 
        /// </summary>
        /// <param name="pPeriod">Period of mandate to load.</param>
        private void SetMandate(string pPeriod)
        {
            // If Caller doesn't specify MandateID - switch to Standard Mandate 0999.
            if (this.strMandateID == string.Empty)
            {
                // An empty ID falls back to the standard mandate 0999.
                this.strMandateID = "0999";
            }
            // Read ManadateInfo from Mandatestable.
            MandatesDataSet DataSet = new MandatesDataSet(this.MandateConnectionString, string.Empty);
            // This reader uses a connection with no database name, so it can check whether each
            // mandate's salary database exists on the server.
            CALLAREL.Data.CALLARELDataReader CALLARELReader = new CALLAREL.Data.CALLARELDataReader(this.DatabaseConnectionString);
            DataSet.FillMandates();
            MandatesDataSet.MandatesRow MandateRow = DataSet.Mandates.FindByMandateID(this.strMandateID);
            // Is Manadte given valid? If not switch to Standard Mandate 0999.
            if (MandateRow == null || !CALLARELReader.CheckDatabaseExists(MandateRow.DBName))
            {
                MandateRow = DataSet.Mandates.FindByMandateID("0999");
                //Is Standard Mandate and DB available
                if (MandateRow == null || !CALLARELReader.CheckDatabaseExists(MandateRow.DBName))
                {
                    //Search any available mandate for user and users rights.
                    bool bValid = false;
                    // Last fallback: the first mandate whose database exists, in table order. User
                    // rights are not checked here.
                    for (int n = 0; n < DataSet.Mandates.Rows.Count; n++)
                    {
                        MandateRow = DataSet.Mandates[n];
                        if (CALLARELReader.CheckDatabaseExists(MandateRow.DBName))
                        {
                            bValid = true;
                            break;
                        }
                    }
                    if (!bValid)
                    {
                        //No PayrollDB avaiable - Exit application.
                        CALLAREL.Library.Messages.CALLARELMessageBox.TranslateAndShow("General", "NoMandateFound", Globals.Config.LastUsedLanguage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The message text "ExitApplicatin" is thrown as given; any code that
                        // compares against this text must use the same spelling.
                        throw new Exception("ExitApplicatin");
                    }
                }
            }
            lCanWrite = true;
            if (Globals.ApplicationType == ApplicationType.SCSVOInterface)
            {

                // Details are loaded for the chosen row, also a fallback one, and row 0 then
                // replaces MandateRow. In the SCSVO interface the rights are read but never used,
                // so lCanWrite stays true.
                DataSet.FillMandateDetails(MandateRow.MandateID, "Salary");
                MandateRow = DataSet.Mandates[0];
                // FindByUserID returns null when the user has no row; indexing that row would then
                // throw a NullReferenceException.
                DataRow drUser = DataSet.Users.FindByUserID(this.boUser.UserID);
                bool WriteRight = (bool)drUser[DataSet.UserRights.WriteRightColumn.ColumnName];
                bool ReadRight = (bool)drUser[DataSet.UserRights.ReadRightColumn.ColumnName];

            }
            else
            {
                DataSet.FillMandateDetails(MandateRow.MandateID, "Salary");
                MandateRow = DataSet.Mandates[0];
                DataRow drUser = DataSet.Users.FindByUserID(this.boUser.UserID);
                bool WriteRight = (bool)drUser[DataSet.UserRights.WriteRightColumn.ColumnName];
                bool ReadRight = (bool)drUser[DataSet.UserRights.ReadRightColumn.ColumnName];
                // A user with neither read nor write rights is switched to row 0999, but lCanWrite
                // stays true. The application exits only when 0999 itself is missing.
                if (!ReadRight && !WriteRight)
                {
                    DataSet.FillMandates();
                    MandateRow = DataSet.Mandates.FindByMandateID("0999");
                    //no rights for mandate - Standardmandate not available -> error 
                    if (MandateRow == null)
                    {
                        CALLAREL.Library.Messages.CALLARELMessageBox.TranslateAndShow("General", "NoMandateFound", Globals.Config.LastUsedLanguage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new Exception("ExitApplicatin");
                    }
                }
                else if (!WriteRight)
                {
                    lCanWrite = false;
                }
            }
            // Save MandateRow information to Mandate Instance.
            #region SetMandate

            this.strMandateID = MandateRow.MandateID;
            this.strName = MandateRow.Name;
            if (!MandateRow.IsAddressLine1Null())
            {
                this.strAddressLine1 = MandateRow.AddressLine1;
            }
            else
            {
                this.strAddressLine1 = string.Empty;
            }
            if (!MandateRow.IsAddressLine2Null())
            {
                this.strAddressLine2 = MandateRow.AddressLine2;
            }
            else
            {
                this.strAddressLine2 = string.Empty;
            }
            if (!MandateRow.IsZipNull())
            {
                this.strZip = MandateRow.Zip;
            }
            else
            {
                this.strZip = string.Empty;
            }
            if (!MandateRow.IsCityNull())
            {
                this.strCity = MandateRow.City;
            }
            else
            {
                this.strCity = string.Empty;
            }
            if (!MandateRow.IsCountryNull())
            {
                this.strCountry = MandateRow.Country;
            }
            else
            {
                this.strCountry = string.Empty;
            }
            this.strLanguage = MandateRow.Language;
            this.strCurrency = MandateRow.Currency;
            if (!MandateRow.IsBURNull())
            {
                this.strBUR = MandateRow.BUR;
            }
            else
            {
                this.strBUR = string.Empty;
            }
            if (!MandateRow.IsContractTypeNull())
            {
                this.strContractType = MandateRow.ContractType;
            }
            else
            {
                // A missing contract type becomes "0", not an empty string.
                this.strContractType = "0";
            }
            if (!MandateRow.IsHoursPerWeekNull())
            {
                this.dHoursPerWeek = MandateRow.HoursPerWeek;
            }
            else
            {
                this.dHoursPerWeek = 0;
            }
            if (!MandateRow.IsLessonsPerWeekNull())
            {
                this.dLessonsPerWeek = MandateRow.LessonsPerWeek;
            }
            else
            {
                this.dLessonsPerWeek = 0;
            }
            // A null UID keeps the value from a previously loaded mandate, because this field is
            // not reset.
            if (!MandateRow.IsUIDNull())
            {
                this.strUID = MandateRow.UID;
            }
            this.strDBName = MandateRow.DBName;
            if (!MandateRow.IsSynchronizeExternalDBNull())
            {
                this.lSynchronizeExternalDB = MandateRow.SynchronizeExternalDB;
            }
            else
            {
                this.lSynchronizeExternalDB = false;
            }
            #endregion
            //Manage Periodes
            string strCurrWorkingPeriod = new CALLAREL.Data.Salary.SalaryDataReader(this.SalaryConnectionString, "", "").GetCurrentWorkingPeriod();
            // The period is parsed as year, month and day from yyMMdd, so the year is two digits
            // (for example "24" gives year 24). An empty period, or one later than the current
            // working period, is replaced by the current working period.
            if (pPeriod == string.Empty
                || new DateTime(int.Parse(pPeriod.Substring(0, 2)), int.Parse(pPeriod.Substring(2, 2)), int.Parse(pPeriod.Substring(4, 2)))
                > new DateTime(int.Parse(strCurrWorkingPeriod.Substring(0, 2)), int.Parse(strCurrWorkingPeriod.Substring(2, 2)), int.Parse(strCurrWorkingPeriod.Substring(4, 2))))
            {
                pPeriod = strCurrWorkingPeriod;
            }
            this.strPeriod = pPeriod;
            // ActualPeriod is true only when the string is the same as the working period, so an
            // earlier period opens as a past period.
            if (this.strPeriod == strCurrWorkingPeriod)
            {
                this.lActualPeriod = true;
            }
            else
            {
                this.lActualPeriod = false;
            }
            if (this.boUser != null)
            {
                // The User is rebuilt so that its settings use the new salary connection and
                // period; this only works after strDBName and strPeriod are set above.
                this.boUser = new User(this.boUser.UserID);
            }
            this.ActiveMandateRow = MandateRow;

            this.dirSCSVO_FIDataPath = null;
            // Outside the SCSVO interface, a blank external DB name resets the application type to
            // CALLAREL. In the SCSVO interface the trimmed name is kept even when blank.
            if (!MandateRow.IsExternalDBNameNull() && MandateRow.ExternalDBName.Trim() != string.Empty && Globals.ApplicationType != ApplicationType.SCSVOInterface)
            {
                this.strExternalDBName = MandateRow.ExternalDBName.Trim();
            }
            else
            {
                this.strExternalDBName = MandateRow.IsExternalDBNameNull() ? string.Empty : MandateRow.ExternalDBName.Trim();
                if (Globals.ApplicationType != ApplicationType.SCSVOInterface)
                {
                    this.strExternalDBName = string.Empty;
                    Globals.ApplicationType = ApplicationType.CALLAREL;
                }
            }

            //Check if version is present for the supplied mandate and if it has to be updated.
            UpdateDatabaseCheck updateDatabaseCheck = new UpdateDatabaseCheck(this.SalaryConnectionString);
            // The schema is updated first, then the data, and LastProgramVersion is written only
            // after the data update succeeds, so a failed run is tried again at the next load.
            try
            {
                // Check if the datatabase has to be updated
                updateDatabaseCheck.CheckAndUpdateDatabaseVersion(Globals.RootPath + "/Scripts/Salary/Update");

                // Check if the database has to be updated with new data
                if (MandateRow.LastProgramVersion.Trim() == string.Empty || new Version(MandateRow.LastProgramVersion)
                    < Globals.Version)
                {
                    updateDatabaseCheck.UpdateDataInDatabase(Globals.VersionExecutable, MandateRow, Globals.RootPath);

                    MandateRow.LastProgramVersion = Globals.VersionExecutable.ToString();
                    DataSet.taMandate.Update(MandateRow);
                }
            }
            catch (Exception err)
            {
                // The update code reports its errors through the message text; these three texts
                // are compared word for word.
                if (err.Message == "NotCompatibleVersion")
                {
                    Messages.CALLARELMessageBox.TranslateAndShow("General", "NotCompatibleVersion", this.strLanguage, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // A version mismatch is rethrown as SystemException("WrongVersion"), so
                    // callers can tell it apart from the "ExitApplicatin" exception.
                    throw new SystemException("WrongVersion");
                }
                else if (err.Message == "NotCompatibleCollation")
                {
                    string strError = string.Empty;

                    strError = strError + Globals.Translator.TranslateMessage("General", "NotCompatibleCollation", this.strLanguage)
                        + MandateRow.Name.Trim() + "\n" + err.InnerException.Message;

                    // The collation and "update with 10.11.152 first" cases only show a warning
                    // and let loading go on; both need a non-null InnerException.
                    Messages.CALLARELMessageBox.Show(strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (err.Message == "UpdateWithVersion10.11.152First")
                {
                    string strError = string.Empty;

                    strError = strError + Globals.Translator.TranslateMessage("General", "UpdateWithVersion10.11.152First", this.strLanguage)
                        + MandateRow.Name.Trim() + "\n" + err.InnerException.Message;

                    Messages.CALLARELMessageBox.Show(strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Messages.CALLARELMessageBox.TranslateAndShow("General", "UpdateFailed", this.strLanguage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw err;
                }
            }
            
        }
        public void SetWriteRight(bool lCanWrite)
        {
            // In the SCSVO interface a request to drop write rights is ignored, and write stays
            // on.
            if (Globals.ApplicationType == ApplicationType.SCSVOInterface && lCanWrite == false)
            {
                Messages.CALLARELMessageBox.ShowDebug("20130319b - SetWriteRight is false in B1: ");
                //do not allow setting write rights to B1 read only because of batchjob
                this.lCanWrite = true;
            }
            else
            {
                this.lCanWrite = lCanWrite;
            }
        }
        #endregion
    }

    #region User Class
    /// <summary>
    /// This class provides properties about the logged in user.
    /// </summary>
    public class User
    {
        #region Fields
        /// <summary>
        /// Local variable for the property FirstName
        /// </summary>
        private string strFirstName = string.Empty;
        /// <summary>
        /// Local variable for the property Language
        /// </summary>
        private string strLanguage = string.Empty;
        /// <summary>
        /// Local variable for the property Lastname
        /// </summary>
        private string strLastName = string.Empty;
        /// <summary>
        /// Local variable for the property Password
        /// </summary>
        private string strPassword = string.Empty;
        /// <summary>
        /// Local variable for the property UserID
        /// </summary>
        private string strUserID = string.Empty;
        /// <summary>
        /// Local variable for the Tabel MandatesDataSet
        /// <summary>
        private MandatesDataSet dsMandate;
        private CALLAREL.Data.UserSettings oUserSettings;


        #endregion
        #region Methods

        /// <summary>
        /// Initializes a new instance of the User class.
        /// </summary>
        /// <param name="pFirstName">The FirstName of the new user.</param>
        /// <param name="pLastName">The LastName of the new user.</param>
        /// <param name="pLanguage">The Language of the new user.</param>
        /// <param name="pPassword">The Password of the new user.</param>
        public User(string pFirstName, string pLastName, string pLanguage, string pPassword)
        {
            // This constructor needs Globals.Mandate and its User to exist already, because it
            // reads their connection string and user ID.
            dsMandate = new MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);
            dsMandate.FillUsers();

            //For the new user there must be set an ID:
            string strNewID = "001";//1st possibility: ID 001
            // The ID is the lowest free three-digit number from 001 upward, with gaps filled
            // first. For example, if 001 and 002 are taken the result is "003". Past 999 the ID
            // grows to four digits.
            while (dsMandate.Users.FindByUserID(strNewID) != null)
            {
                strNewID = (int.Parse(strNewID) + 1).ToString().PadLeft(3, '0');
                //2nd possibility: ID+1 - iterate this until the next free ID is found 
            }
            this.strUserID = strNewID;

            this.strFirstName = pFirstName;
            this.strLastName = pLastName;
            this.strLanguage = pLanguage;
            this.strPassword = pPassword;

            dsMandate.Dispose();
        }
        /// <summary>
        /// Initializes a new instance of the User class.
        /// </summary>
        /// <param name="pUserID">The ID of the current user.</param>
        public User(string pUserID)
        {
            dsMandate = new MandatesDataSet(Globals.Mandate.MandateConnectionString, string.Empty);
            dsMandate.FillUsers();
            MandatesDataSet.UsersRow drUser = dsMandate.Users.FindByUserID(pUserID);
            // An unknown ID leaves every field empty and oUserSettings null, so the preference
            // methods will then throw.
            if (drUser != null)
            {
                this.strUserID = drUser.UserID;
                this.strFirstName = drUser.FirstName;
                this.strLastName = drUser.LastName;
                this.strLanguage = drUser.Language;
                this.strPassword = drUser.Password;
                // Settings are bound to the salary connection and period that Globals.Mandate
                // holds when the user is built.
                oUserSettings = new CALLAREL.Data.UserSettings(pUserID, Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "");


            }
            dsMandate.Dispose();

        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the FirstName of the current user.
        /// </summary>
        public string FirstName
        {
            get
            {
                return strFirstName;
            }
        }
        /// <summary>
        /// Returns the FullName of the current user.
        /// </summary>
        public string FullName
        {
            get
            {
                return strFirstName + " " + strLastName;
            }
        }
        /// <summary>
        /// Returns the Language of the current user.
        /// </summary>
        public string Language
        {
            get
            {
                return strLanguage;
            }
        }
        /// <summary>
        /// Returns the LastName of the current user.
        /// </summary>
        public string Lastname
        {
            get
            {
                return strLastName;
            }
        }
        /// <summary>
        /// Returns the Password of the current user.
        /// </summary>
        public string Password
        {
            get
            {
                return strPassword;
            }
        }
        /// <summary>
        /// Returns the UserID of the current user.
        /// </summary>
        public string UserID
        {
            get
            {
                return strUserID;
            }
        }

        #endregion

        #region returns Usersettings
        /// <summary>
        /// Reads the settings for the specified namespace.
        /// </summary>
        /// <param name="pNamespace">namespace for which you wanna read the settings</param>
        /// <returns>List of preferences that may be cast to the appropriate preferences type.</returns>
        public List<CALLAREL.Data.UserPreference> GetPreferences(string pNamespace)
        {
            return oUserSettings.GetPreferences(pNamespace);

        }
        /// <summary>
        /// Sets the specified userpreference
        /// </summary>
        /// <param name="preference">preference to set - must have namespace corresponding to settingsnamespace</param>
        /// <param name="pNameSpace">namespace for which you wanna set the settings</param>
        public void SetPreference(CALLAREL.Data.UserPreference pPreference, string pNameSpace)
        {
            List<CALLAREL.Data.UserPreference> list1 = new List<CALLAREL.Data.UserPreference>(1);
            list1.Add(pPreference);
            oUserSettings.SetPreferences(list1, pNameSpace);


        }
        /// <summary>
        /// Sets the user preferences
        /// </summary>
        /// <param name="settingsNamespace">namespace for which you wanna set the settings</param>
        /// <param name="preferences">list of preferences to set</param>
        public void SetPreferences(List<CALLAREL.Data.UserPreference> pPreferences, string pNameSpace)
        {
            oUserSettings.SetPreferences(pPreferences, pNameSpace);
        }
        #endregion
    }
    #endregion
}
