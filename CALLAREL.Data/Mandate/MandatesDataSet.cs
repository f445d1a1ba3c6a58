/*
 * Keeps mandate, user, right and setting rows in memory as typed tables and moves them to and from
 * the database through four table adapters. The constructor builds all five tables and all four
 * adapters once, and the adapters share one connection string. The Fill methods load chosen rows
 * into the tables, callers edit the typed rows, and UpdateAll or UpdateUsers writes the changes
 * back. The nested table classes set the columns and keys, and the nested row classes wrap each
 * column in a typed property.
 */
using System;
using System.Data;
using CALLAREL.Data.Mandate.MandatesDataSetTableAdapters;

namespace CALLAREL.Data.Mandate
{
    /// <summary>
    /// The mandates database in memory: the mandates with their salary databases, the users, their rights on the
    /// mandates and their settings, read and written through the adapters taMandate, taUsers, taUserRights and
    /// taUserSettings. ReportTranslations holds the report texts of the mandate screen (never stored).
    /// </summary>
    public class MandatesDataSet : DataSet
    {
        /// <param name="pConnectionString">SQL Server style connection string on the mandates database.</param>
        /// <param name="pUserID">User working with the data (the data set reads and writes the same for everyone).</param>
        public MandatesDataSet(string pConnectionString, string pUserID)
        {
            // The getters below find each table by the name its constructor passes to the base
            // class, so those names and the strings in the getters must stay the same.
            this.DataSetName = "MandatesDataSet";
            this.Tables.Add(new MandatesDataTable());
            this.Tables.Add(new UsersDataTable());
            this.Tables.Add(new UserRightsDataTable());
            this.Tables.Add(new UserSettingsDataTable());
            this.Tables.Add(new ReportTranslationsDataTable());
            // Each adapter gets only the connection string and holds no table; every Fill and
            // Update call passes the table or rows it works on.
            this.taMandate = new MandatesTableAdapter(pConnectionString);
            this.taUsers = new UsersTableAdapter(pConnectionString);
            this.taUserRights = new UserRightsTableAdapter(pConnectionString);
            this.taUserSettings = new UserSettingsTableAdapter(pConnectionString);
        }

        /// <summary>
        /// The setters are private, so only the constructor assigns the adapters, and callers can
        /// reach them to run adapter calls this class doesn't wrap.
        /// </summary>
        public MandatesTableAdapter taMandate { get; private set; }
        public UsersTableAdapter taUsers { get; private set; }
        public UserRightsTableAdapter taUserRights { get; private set; }
        public UserSettingsTableAdapter taUserSettings { get; private set; }

        public MandatesDataTable Mandates
        {
            // The indexer gives null if no table has this name, and the cast then returns null
            // instead of throwing.
            get { return (MandatesDataTable)this.Tables["Mandates"]; }
        }

        public UsersDataTable Users
        {
            get { return (UsersDataTable)this.Tables["Users"]; }
        }

        public UserRightsDataTable UserRights
        {
            get { return (UserRightsDataTable)this.Tables["UserRights"]; }
        }

        public UserSettingsDataTable UserSettings
        {
            get { return (UserSettingsDataTable)this.Tables["UserSettings"]; }
        }

        public ReportTranslationsDataTable ReportTranslations
        {
            get { return (ReportTranslationsDataTable)this.Tables["ReportTranslations"]; }
        }

        /// <summary>The columns the mandate lists show: ID and name.</summary>
        public string[] MandateColumnsToShow
        {
            // Builds a new array on each call and takes the names from the column objects, so the
            // list changes with the column definitions.
            get { return new string[] { this.Mandates.MandateIDColumn.ColumnName, this.Mandates.NameColumn.ColumnName }; }
        }

        /// <summary>All mandates.</summary>
        public void FillMandates()
        {
            // Only the Mandates table is passed; users, rights and settings stay as they are.
            this.taMandate.Fill(this.Mandates);
        }

        /// <summary>All users, with all their rights and settings.</summary>
        public void FillUsers()
        {
            // The three tables are filled one after another, and this data set defines no relation
            // between them, so each call stands alone.
            this.taUsers.Fill(this.Users);
            this.taUserRights.Fill(this.UserRights);
            this.taUserSettings.Fill(this.UserSettings);
        }

        /// <summary>
        /// One mandate (Mandates[0]; none for an unknown ID), its rights of the rule, and every user with the columns
        /// ReadRight and WriteRight holding his rights of the rule on this mandate (false where he has none).
        /// </summary>
        public void FillMandateDetails(string pMandateID, string pRightRule)
        {
            // Each of the three calls loads one table for the same mandate ID; the rights and the
            // users are also limited by the right rule, so calling again with another rule loads
            // that rule's rights.
            this.taMandate.FillByMandateID(this.Mandates, pMandateID);
            this.taUserRights.FillByMandateIDRightRule(this.UserRights, pMandateID, pRightRule);
            this.taUsers.FillUserWithRightsByMandateID(this.Users, pMandateID, pRightRule);
        }

        /// <summary>The mandates of a B1 company (ExternalDBName) and the users bound to a B1 user.</summary>
        public void FillForCurrentB1Company(string pCompanyDB, int pB1UserID)
        {
            // The two filters are independent: mandates are chosen by the company database name
            // held in ExternalDBName, and users by the B1UserID column.
            this.taMandate.FillByExternalDBName(this.Mandates, pCompanyDB);
            this.taUsers.FillByB1UserID(this.Users, pB1UserID);
        }

        /// <summary>The mandates that can serve as template of a new mandate: every mandate.</summary>
        public MandatesDataTable GetTemplates()
        {
            // Mandates isn't passed to the adapter, so the mandates already loaded in this data
            // set stay as they are, and UpdateAll doesn't write rows of the returned table.
            return this.taMandate.GetData();
        }

        /// <summary>Writes every change of the data set: new and changed rows first, deleted rows last.</summary>
        public void UpdateAll()
        {
            // Unchanged and deleted rows are left out, so the first two Update calls only insert
            // and change users and mandates, and deleted rows keep their state for the last two
            // calls.
            DataViewRowState newOrChanged = DataViewRowState.Added | DataViewRowState.ModifiedCurrent;
            // Select with no filter and no sort returns every row in the given states, and the
            // adapter writes only the rows in that array.
            this.taMandate.Update(this.Mandates.Select(null, null, newOrChanged));
            this.taUsers.Update(this.Users.Select(null, null, newOrChanged));
            this.taUserRights.Update(this.UserRights);
            this.taUserSettings.Update(this.UserSettings);
            this.taUsers.Update(this.Users.Select(null, null, DataViewRowState.Deleted));
            // Mandates are deleted last, after the user rights that name them have been written.
            this.taMandate.Update(this.Mandates.Select(null, null, DataViewRowState.Deleted));
        }

        /// <summary>Writes the changes of the users.</summary>
        public void UpdateUsers()
        {
            // Passes the whole table, so added, changed and deleted users are all written, but
            // rights and settings are not.
            this.taUsers.Update(this.Users);
        }

        /// <summary>Deletes a user with his rights and settings from the database.</summary>
        public void DeleteUser(string pUserID)
        {
            // Works on the database by ID alone; the user's rows loaded in this data set keep
            // their current state.
            this.taUsers.DeleteUser(pUserID);
        }

        #region Tables

        /// <summary>
        /// Columns and key of a mandate row; the third argument of AddColumn matches the columns
        /// whose rows have an Is…Null check.
        /// </summary>
        public class MandatesDataTable : CALLARELDataTable<MandatesRow>
        {
            public MandatesDataTable() : base("Mandates")
            {
                this.AddColumn("MandateID", typeof(string), false);
                this.AddColumn("Name", typeof(string), false);
                this.AddColumn("AddressLine1", typeof(string), true);
                this.AddColumn("AddressLine2", typeof(string), true);
                this.AddColumn("Zip", typeof(string), true);
                this.AddColumn("City", typeof(string), true);
                this.AddColumn("Country", typeof(string), true);
                this.AddColumn("Language", typeof(string), false);
                this.AddColumn("Currency", typeof(string), false);
                this.AddColumn("BUR", typeof(string), true);
                this.AddColumn("UID", typeof(string), true);
                this.AddColumn("ContractType", typeof(string), true);
                this.AddColumn("HoursPerWeek", typeof(decimal), true);
                this.AddColumn("LessonsPerWeek", typeof(decimal), true);
                this.AddColumn("DBName", typeof(string), false);
                this.AddColumn("ExternalDBName", typeof(string), true);
                this.AddColumn("SynchronizeExternalDB", typeof(bool), true);
                this.AddColumn("LastProgramVersion", typeof(string), true);
                this.AddColumn("Picture", typeof(byte[]), true);
                this.AddColumn("MutationDate", typeof(DateTime), false);
                this.AddColumn("UserID", typeof(string), false);
                // Expression columns are computed by the table and are read-only; for MandateID
                // "M01" and Name "Demo" this gives "M01 Demo".
                this.AddColumn("DisplayValue", typeof(string), true).Expression = "MandateID + ' ' + Name";
                // Rows.Find in FindByMandateID depends on this key, and adding a second row with
                // the same MandateID throws a ConstraintException.
                this.SetPrimaryKey("MandateID");
            }

            /// <summary>
            /// Each column property looks the column up by name on every call.
            /// </summary>
            public DataColumn MandateIDColumn { get { return this.Columns["MandateID"]; } }
            public DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public DataColumn AddressLine1Column { get { return this.Columns["AddressLine1"]; } }
            public DataColumn AddressLine2Column { get { return this.Columns["AddressLine2"]; } }
            public DataColumn ZipColumn { get { return this.Columns["Zip"]; } }
            public DataColumn CityColumn { get { return this.Columns["City"]; } }
            public DataColumn CountryColumn { get { return this.Columns["Country"]; } }
            public DataColumn LanguageColumn { get { return this.Columns["Language"]; } }
            public DataColumn CurrencyColumn { get { return this.Columns["Currency"]; } }
            public DataColumn BURColumn { get { return this.Columns["BUR"]; } }
            public DataColumn UIDColumn { get { return this.Columns["UID"]; } }
            public DataColumn ContractTypeColumn { get { return this.Columns["ContractType"]; } }
            public DataColumn HoursPerWeekColumn { get { return this.Columns["HoursPerWeek"]; } }
            public DataColumn LessonsPerWeekColumn { get { return this.Columns["LessonsPerWeek"]; } }
            public DataColumn DBNameColumn { get { return this.Columns["DBName"]; } }
            public DataColumn ExternalDBNameColumn { get { return this.Columns["ExternalDBName"]; } }
            public DataColumn SynchronizeExternalDBColumn { get { return this.Columns["SynchronizeExternalDB"]; } }
            public DataColumn PictureColumn { get { return this.Columns["Picture"]; } }
            public DataColumn DisplayValueColumn { get { return this.Columns["DisplayValue"]; } }

            public MandatesRow NewMandatesRow()
            {
                // NewRow gives a detached row, which AddMandatesRow must add to the table before
                // the row counts as added.
                MandatesRow row = (MandatesRow)this.NewRow();
                // A new mandate starts with an empty version rather than null.
                row["LastProgramVersion"] = String.Empty;
                return row;
            }

            public void AddMandatesRow(MandatesRow pRow)
            {
                // Throws if a row with the same MandateID is already in the table.
                this.Rows.Add(pRow);
            }

            public MandatesRow FindByMandateID(string pMandateID)
            {
                // Returns null when no row has this ID.
                return (MandatesRow)this.Rows.Find(pMandateID);
            }

            /// <summary>
            /// Clone and Copy call this, so a copied table is again a MandatesDataTable with all
            /// its columns instead of a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MandatesDataTable();
            }

            /// <summary>
            /// NewRow and the adapters' Fill build rows here, which is why the casts to MandatesRow
            /// in NewMandatesRow and FindByMandateID hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder pBuilder)
            {
                return new MandatesRow(pBuilder);
            }
        }

        public class UsersDataTable : CALLARELDataTable<UsersRow>
        {
            public UsersDataTable() : base("Users")
            {
                // UserID is the key, and it is the value that rights and settings rows carry in
                // their UserID column.
                this.AddColumn("UserID", typeof(string), false);
                // The names and the password with their lengths in the database, which the users screen's boxes take.
                this.AddColumn("FirstName", typeof(string), false).MaxLength = 50;
                this.AddColumn("LastName", typeof(string), false).MaxLength = 50;
                this.AddColumn("Language", typeof(string), false);
                this.AddColumn("Password", typeof(string), true).MaxLength = 100;
                // B1UserID may be null for users bound to no B1 user; FillByB1UserID selects users
                // by this column.
                this.AddColumn("B1UserID", typeof(int), true);
                this.AddColumn("MutationDate", typeof(DateTime), false);
                this.AddColumn("MutationUserID", typeof(string), false);
                // For FirstName "Anna" and LastName "Muster" this gives "Anna Muster".
                this.AddColumn("DisplayValue", typeof(string), true).Expression = "FirstName + ' ' + LastName";
                this.SetPrimaryKey("UserID");
            }

            public DataColumn UserIDColumn { get { return this.Columns["UserID"]; } }
            public DataColumn FirstNameColumn { get { return this.Columns["FirstName"]; } }
            public DataColumn LastNameColumn { get { return this.Columns["LastName"]; } }
            public DataColumn LanguageColumn { get { return this.Columns["Language"]; } }
            public DataColumn PasswordColumn { get { return this.Columns["Password"]; } }
            public DataColumn MutationDateColumn { get { return this.Columns["MutationDate"]; } }
            public DataColumn MutationUserIDColumn { get { return this.Columns["MutationUserID"]; } }
            public DataColumn DisplayValueColumn { get { return this.Columns["DisplayValue"]; } }

            public UsersRow NewUsersRow()
            {
                return (UsersRow)this.NewRow();
            }

            public void AddUsersRow(UsersRow pRow)
            {
                this.Rows.Add(pRow);
            }

            /// <summary>
            /// Returns null when no user has this ID.
            /// </summary>
            public UsersRow FindByUserID(string pUserID)
            {
                return (UsersRow)this.Rows.Find(pUserID);
            }

            protected override DataTable CreateInstance()
            {
                return new UsersDataTable();
            }

            /// <summary>
            /// Makes every row of this table a UsersRow, so the casts in NewUsersRow and
            /// FindByUserID hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder pBuilder)
            {
                return new UsersRow(pBuilder);
            }
        }

        public class UserRightsDataTable : CALLARELDataTable<UserRightsRow>
        {
            /// <summary>
            /// One row gives one user read and write rights under one right rule on one mandate.
            /// </summary>
            public UserRightsDataTable() : base("UserRights")
            {
                this.AddColumn("UserID", typeof(string), false);
                this.AddColumn("MandateID", typeof(string), false);
                this.AddColumn("RightRule", typeof(string), false);
                this.AddColumn("ReadRight", typeof(bool), false);
                this.AddColumn("WriteRight", typeof(bool), false);
                this.AddColumn("MutationDate", typeof(DateTime), false);
                this.AddColumn("MutationUserID", typeof(string), false);
                // The three-part key allows one row per user, mandate and rule; adding the same
                // combination twice throws.
                this.SetPrimaryKey("UserID", "MandateID", "RightRule");
            }

            public DataColumn UserIDColumn { get { return this.Columns["UserID"]; } }
            public DataColumn ReadRightColumn { get { return this.Columns["ReadRight"]; } }
            public DataColumn WriteRightColumn { get { return this.Columns["WriteRight"]; } }

            public UserRightsRow NewUserRightsRow()
            {
                return (UserRightsRow)this.NewRow();
            }

            public void AddUserRightsRow(UserRightsRow pRow)
            {
                this.Rows.Add(pRow);
            }

            public UserRightsRow FindByUserIDMandateIDRightRule(string pUserID, string pMandateID, string pRightRule)
            {
                return (UserRightsRow)this.Rows.Find(new object[] { pUserID, pMandateID, pRightRule });
            }

            protected override DataTable CreateInstance()
            {
                return new UserRightsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder pBuilder)
            {
                return new UserRightsRow(pBuilder);
            }
        }

        public class UserSettingsDataTable : CALLARELDataTable<UserSettingsRow>
        {
            /// <summary>
            /// One row stores one named value for one user, grouped by NameSpace.
            /// </summary>
            public UserSettingsDataTable() : base("UserSettings")
            {
                this.AddColumn("UserID", typeof(string), false);
                this.AddColumn("NameSpace", typeof(string), false);
                this.AddColumn("Setting", typeof(string), false);
                this.AddColumn("Value", typeof(string), false);
                // A user has at most one value for each pair of NameSpace and Setting.
                this.SetPrimaryKey("UserID", "NameSpace", "Setting");
            }

            public UserSettingsRow NewUserSettingsRow()
            {
                return (UserSettingsRow)this.NewRow();
            }

            public void AddUserSettingsRow(UserSettingsRow pRow)
            {
                this.Rows.Add(pRow);
            }

            public UserSettingsRow FindByUserIDNameSpaceSetting(string pUserID, string pNameSpace, string pSetting)
            {
                // The values must come in the key's order: user, name space, setting.
                return (UserSettingsRow)this.Rows.Find(new object[] { pUserID, pNameSpace, pSetting });
            }

            protected override DataTable CreateInstance()
            {
                return new UserSettingsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder pBuilder)
            {
                return new UserSettingsRow(pBuilder);
            }
        }

        /// <summary>
        /// There is no NewRowFromBuilder here, so the rows are plain DataRow objects read by column
        /// name, and no adapter of this data set reads or writes this table.
        /// </summary>
        public class ReportTranslationsDataTable : CALLARELDataTable<DataRow>
        {
            public ReportTranslationsDataTable() : base("ReportTranslations")
            {
                // FieldText is the key, and each of the other columns holds the text in one
                // language; a missing translation is null.
                this.AddColumn("FieldText", typeof(string), false);
                this.AddColumn("EN", typeof(string), true);
                this.AddColumn("DE", typeof(string), true);
                this.AddColumn("IT", typeof(string), true);
                this.AddColumn("FR", typeof(string), true);
                this.SetPrimaryKey("FieldText");
            }

            protected override DataTable CreateInstance()
            {
                return new ReportTranslationsDataTable();
            }
        }

        #endregion

        #region Rows

        /// <summary>
        /// The constructor is internal, so rows are made only through the table's NewRow or its
        /// Fill.
        /// </summary>
        public class MandatesRow : DataRow
        {
            internal MandatesRow(DataRowBuilder pBuilder) : base(pBuilder)
            {
            }

            /// <summary>
            /// Getters read through RowValue; setters write through the row indexer, so the table
            /// checks the value's type and key constraints on each set.
            /// </summary>
            public string MandateID { get { return RowValue.Get<string>(this, "MandateID"); } set { this["MandateID"] = value; } }
            public string Name { get { return RowValue.Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public string AddressLine1 { get { return RowValue.Get<string>(this, "AddressLine1"); } set { this["AddressLine1"] = value; } }
            public string AddressLine2 { get { return RowValue.Get<string>(this, "AddressLine2"); } set { this["AddressLine2"] = value; } }
            public string Zip { get { return RowValue.Get<string>(this, "Zip"); } set { this["Zip"] = value; } }
            public string City { get { return RowValue.Get<string>(this, "City"); } set { this["City"] = value; } }
            public string Country { get { return RowValue.Get<string>(this, "Country"); } set { this["Country"] = value; } }
            public string Language { get { return RowValue.Get<string>(this, "Language"); } set { this["Language"] = value; } }
            public string Currency { get { return RowValue.Get<string>(this, "Currency"); } set { this["Currency"] = value; } }
            public string BUR { get { return RowValue.Get<string>(this, "BUR"); } set { this["BUR"] = value; } }
            public string UID { get { return RowValue.Get<string>(this, "UID"); } set { this["UID"] = value; } }
            public string ContractType { get { return RowValue.Get<string>(this, "ContractType"); } set { this["ContractType"] = value; } }
            /// <summary>
            /// HoursPerWeek and LessonsPerWeek may hold null, which a decimal can't express;
            /// callers tell that case apart with IsHoursPerWeekNull and IsLessonsPerWeekNull.
            /// </summary>
            public decimal HoursPerWeek { get { return RowValue.Get<decimal>(this, "HoursPerWeek"); } set { this["HoursPerWeek"] = value; } }
            public decimal LessonsPerWeek { get { return RowValue.Get<decimal>(this, "LessonsPerWeek"); } set { this["LessonsPerWeek"] = value; } }
            public string DBName { get { return RowValue.Get<string>(this, "DBName"); } set { this["DBName"] = value; } }
            public string ExternalDBName { get { return RowValue.Get<string>(this, "ExternalDBName"); } set { this["ExternalDBName"] = value; } }
            public bool SynchronizeExternalDB { get { return RowValue.Get<bool>(this, "SynchronizeExternalDB"); } set { this["SynchronizeExternalDB"] = value; } }
            /// <summary>Version of the program that last updated the mandate's data; empty when none did.</summary>
            public string LastProgramVersion { get { return RowValue.GetOrEmpty(this, "LastProgramVersion"); } set { this["LastProgramVersion"] = value; } }
            /// <summary>
            /// The picture is stored as raw bytes in the row.
            /// </summary>
            public byte[] Picture { get { return RowValue.Get<byte[]>(this, "Picture"); } set { this["Picture"] = value; } }
            public DateTime MutationDate { get { return RowValue.Get<DateTime>(this, "MutationDate"); } set { this["MutationDate"] = value; } }
            public string UserID { get { return RowValue.Get<string>(this, "UserID"); } set { this["UserID"] = value; } }

            /// <summary>
            /// IsNull is true when the column holds DBNull, which is how the database's nulls and
            /// unset columns show up in the row.
            /// </summary>
            public bool IsAddressLine1Null() { return this.IsNull("AddressLine1"); }
            public bool IsAddressLine2Null() { return this.IsNull("AddressLine2"); }
            public bool IsZipNull() { return this.IsNull("Zip"); }
            public bool IsCityNull() { return this.IsNull("City"); }
            public bool IsCountryNull() { return this.IsNull("Country"); }
            public bool IsBURNull() { return this.IsNull("BUR"); }
            public bool IsUIDNull() { return this.IsNull("UID"); }
            public bool IsContractTypeNull() { return this.IsNull("ContractType"); }
            public bool IsHoursPerWeekNull() { return this.IsNull("HoursPerWeek"); }
            public bool IsLessonsPerWeekNull() { return this.IsNull("LessonsPerWeek"); }
            public bool IsExternalDBNameNull() { return this.IsNull("ExternalDBName"); }
            /// <summary>
            /// A null here is a third state besides true and false, and the bool getter can't
            /// express it.
            /// </summary>
            public bool IsSynchronizeExternalDBNull() { return this.IsNull("SynchronizeExternalDB"); }
        }

        /// <summary>
        /// The typed view of a Users row; B1UserID may hold null, which its int getter can't
        /// express.
        /// </summary>
        public class UsersRow : DataRow
        {
            internal UsersRow(DataRowBuilder pBuilder) : base(pBuilder)
            {
            }

            public string UserID { get { return RowValue.Get<string>(this, "UserID"); } set { this["UserID"] = value; } }
            public string FirstName { get { return RowValue.Get<string>(this, "FirstName"); } set { this["FirstName"] = value; } }
            public string LastName { get { return RowValue.Get<string>(this, "LastName"); } set { this["LastName"] = value; } }
            public string Language { get { return RowValue.Get<string>(this, "Language"); } set { this["Language"] = value; } }
            /// <summary>The password; empty when none is set.</summary>
            public string Password { get { return RowValue.GetOrEmpty(this, "Password"); } set { this["Password"] = value; } }
            public int B1UserID { get { return RowValue.Get<int>(this, "B1UserID"); } set { this["B1UserID"] = value; } }
            public DateTime MutationDate { get { return RowValue.Get<DateTime>(this, "MutationDate"); } set { this["MutationDate"] = value; } }
            public string MutationUserID { get { return RowValue.Get<string>(this, "MutationUserID"); } set { this["MutationUserID"] = value; } }
        }

        /// <summary>
        /// The typed view of a UserRights row, whose three key properties together identify it.
        /// </summary>
        public class UserRightsRow : DataRow
        {
            internal UserRightsRow(DataRowBuilder pBuilder) : base(pBuilder)
            {
            }

            public string UserID { get { return RowValue.Get<string>(this, "UserID"); } set { this["UserID"] = value; } }
            public string MandateID { get { return RowValue.Get<string>(this, "MandateID"); } set { this["MandateID"] = value; } }
            public string RightRule { get { return RowValue.Get<string>(this, "RightRule"); } set { this["RightRule"] = value; } }
            public bool ReadRight { get { return RowValue.Get<bool>(this, "ReadRight"); } set { this["ReadRight"] = value; } }
            public bool WriteRight { get { return RowValue.Get<bool>(this, "WriteRight"); } set { this["WriteRight"] = value; } }
            public DateTime MutationDate { get { return RowValue.Get<DateTime>(this, "MutationDate"); } set { this["MutationDate"] = value; } }
            public string MutationUserID { get { return RowValue.Get<string>(this, "MutationUserID"); } set { this["MutationUserID"] = value; } }
        }

        /// <summary>
        /// The typed view of a UserSettings row; Value is kept as a string whatever the setting
        /// holds.
        /// </summary>
        public class UserSettingsRow : DataRow
        {
            internal UserSettingsRow(DataRowBuilder pBuilder) : base(pBuilder)
            {
            }

            public string UserID { get { return RowValue.Get<string>(this, "UserID"); } set { this["UserID"] = value; } }
            public string NameSpace { get { return RowValue.Get<string>(this, "NameSpace"); } set { this["NameSpace"] = value; } }
            public string Setting { get { return RowValue.Get<string>(this, "Setting"); } set { this["Setting"] = value; } }
            public string Value { get { return RowValue.Get<string>(this, "Value"); } set { this["Value"] = value; } }
        }

        #endregion
    }
}
