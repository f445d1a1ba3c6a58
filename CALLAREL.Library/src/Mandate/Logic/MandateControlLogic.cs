/*
 * Builds and manages the list of mandates and their periods, and edits the single mandate selected
 * from it. The constructor fills a mandates data set and creates a period table with one row per
 * mandate and period year. LoadAllRecords fills that table and leaves out mandates whose database
 * is missing, restoring or unreadable; in SalaryB1 mode it also grants user rights. The UI reads
 * the table through a view sorted by mandate ID and then by year descending, and binding positions
 * index into that view. LoadRecord or AddNew leaves one row in Mandates. Editing methods then work
 * on Mandates[0], and most of them reload the list when they finish.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Restore;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Update;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using System.Windows.Forms;

namespace CALLAREL.Library.Mandate.Logic
{
    /// <summary>
    /// Summary description for MandateControlLogic.
    /// </summary>
    public class MandateControlLogic : ISCSBusinessObject
    {
        #region Variables

        /// <summary>
        /// Holds mandate rows, users and user rights. Many methods use Mandates[0], so they assume
        /// that a detail fill or AddNew has left exactly one row in Mandates.
        /// </summary>
        protected MandatesDataSet dsMandates;
        protected SalaryDataset dsNewMandate;
        protected SalaryDataset dsTemplate;
        /// <summary>
        /// ID of the mandate being edited. CheckConstraints lets this ID keep itself, and
        /// UpdateRecord compares the row's ID with it to detect that the ID was changed.
        /// </summary>
        protected string strCurrentMandate = string.Empty;
        /// <summary>
        /// Key that GetTemplateRow looks up in dtTemplates. Callers set it through
        /// TemplateMandateID.
        /// </summary>
        protected string strTemplateMandateID = string.Empty;
        /// <summary>
        /// Sorted view over dtMandatesPeriod. Binding positions passed in by the UI are indexes
        /// into this view, so a reload can make an old position point at a different row.
        /// </summary>
        private DataView dvAllRecords;
        /// <summary>
        /// Rights of the current user on the mandate last loaded by LoadRecord, or granted by
        /// AddNew. They are not tied to any mandate ID passed to ActivateMandate.
        /// </summary>
        protected bool lCanReadSelectedMandate;
        protected bool lCanWriteSelectedMandate;
        /// <summary>
        /// Assigned only by GetTemplates, so GetTemplateRow returns null until GetTemplates has
        /// run.
        /// </summary>
        protected MandatesDataSet.MandatesDataTable dtTemplates;
        /// <summary>
        /// Holds one row per mandate and period year. It has the Mandates columns plus Period (the
        /// year of the period end date), PeriodString (the stored period value) and
        /// MandateIDToShow.
        /// </summary>
        protected DataTable dtMandatesPeriod;
        /// <summary>
        /// Period passed to the global activation by ActivateNewMandate. Callers set it through
        /// PeriodForNewMandate.
        /// </summary>
        protected string strPeriodNew = string.Empty;
        /// <summary>
        /// Set by AddNew, CopyRecord and the creation path of UpdateRecord. It is cleared at the
        /// start of CopyRecord and by DeleteMandate, so it stays empty after a failed copy.
        /// </summary>
        protected string strLastAddedMandate = string.Empty;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MandateControlLogic()
        {
            // The connection string and user ID come from the active global mandate, so a mandate
            // must already be active before this class is constructed.
            dsMandates = new MandatesDataSet(Globals.Mandate.MandateConnectionString,Globals.Mandate.User.UserID);
            // In SalaryB1 mode only the active mandate's details are filled; otherwise all
            // mandates are filled. LoadAllRecords below fills Mandates again in both cases.
            if (Globals.ApplicationType == General.ApplicationType.SalaryB1)
            {
                dsMandates.FillMandateDetails(Globals.Mandate.MandateID, "Salary");
            }
            else
            {
                dsMandates.FillMandates();
            }
            
            // Clone copies the schema of Mandates without its rows. Because the column names
            // match, LoadAllRecords can copy values column by column into new rows.
            dtMandatesPeriod = dsMandates.Mandates.Clone();

            DataColumn dataColumn = new DataColumn("Period", typeof(string));
            dtMandatesPeriod.Columns.Add(dataColumn);
            dtMandatesPeriod.Columns.Add(new DataColumn("PeriodString", typeof(string)));
            dtMandatesPeriod.Columns.Add("MandateIDToShow", typeof(string));

            // The key is MandateID plus Period, so each mandate can appear only once per year.
            // Adding a second row with the same mandate and year throws a ConstraintException.
            DataColumn[] primaryKey = new DataColumn[2];
            primaryKey[0] = dtMandatesPeriod.Columns[dsMandates.Mandates.MandateIDColumn.ColumnName];
            primaryKey[1] = dataColumn;
            dtMandatesPeriod.PrimaryKey = primaryKey;

            CALLARELDataReader dataReader = new CALLARELDataReader(Globals.Mandate.DatabaseConnectionString);

            // Runs only after the extra columns and the key exist, because LoadAllRecords adds
            // rows that use them.
            LoadAllRecords();

            dtMandatesPeriod.AcceptChanges();
            dvAllRecords = new DataView(dtMandatesPeriod);
            // Sorts by ID ascending and then by year descending. This is the column order that
            // ActualMandatsBindingPosition passes to Find. Period is text, so four-digit years
            // compare the same way as numbers.
            dvAllRecords.Sort = dsMandates.Mandates.MandateIDColumn + ", Period DESC";
            // Closes idle pooled connections for every connection string. Loading opens
            // connections to many different mandate databases.
            SqlConnection.ClearAllPools();
            // No mandate has been loaded yet, so the read flag starts false.
            lCanReadSelectedMandate = false;
        }

        /// <summary>
        /// Return the MandateID of the last added record
        /// </summary>
        public string LastAddedMandate
        {
            get { return strLastAddedMandate; }
        }

        #endregion

        #region ISCSBusinessObject Members

        /// <summary>
        /// Get the ColumnName of the AddressLine1Column
        /// </summary>
        public string AddressLine1Column
        {
            get { return dsMandates.Mandates.AddressLine1Column.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the AddressLine2Column
        /// </summary>
        public string AddressLine2Column
        {
            get { return dsMandates.Mandates.AddressLine2Column.ColumnName; }
        }

        /// <summary>
        /// Gets the columns to show for authorized uses
        /// </summary>
        public string[] AuthorizedUserColumnToShow
        {
            get
            {
                return new string[]{dsMandates.Users.FirstNameColumn.ColumnName
                                       , dsMandates.Users.LastNameColumn.ColumnName
                                       ,dsMandates.UserRights.ReadRightColumn.ColumnName
                                       ,dsMandates.UserRights.WriteRightColumn.ColumnName};
            }
        }

        /// <summary>
        /// Get the ColumnName of the BURColumn
        /// </summary>
        public string BURColumn
        {
            get { return dsMandates.Mandates.BURColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the CityColumn
        /// </summary>
        public string CityColumn
        {
            get { return dsMandates.Mandates.CityColumn.ColumnName; }
        }

        /// <summary>
        /// Gets the columns to show
        /// </summary>
        public string[] ColumnsToShow
        {
            get
            {
                // The middle column is the second entry of MandateColumnsToShow. It sits between
                // the period table's display-ID column and its year column.
                return new string[]{"MandateIDToShow"
                                       ,dsMandates.MandateColumnsToShow[1]
                                       ,"Period"};
            }
        }

        /// <summary>
        /// Get the ColumnName of the CountryColumn
        /// </summary>
        public string CountryColumn
        {
            get { return dsMandates.Mandates.CountryColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the CurrencyColumn
        /// </summary>
        public string CurrencyColumn
        {
            get { return dsMandates.Mandates.CurrencyColumn.ColumnName; }
        }

        /// <summary>
        /// Gets the current selected mandate
        /// </summary>
        public string CurrentMandate
        {
            get { return strCurrentMandate; }
        }

        /// <summary>
        /// Get the ColumnName of the DBNameColumn
        /// </summary>
        public string DBNameColumn
        {
            get { return dsMandates.Mandates.DBNameColumn.ColumnName; }
        }

        /// <summary>
        /// Gets the display value column name
        /// </summary>
        public string DisplayValueColumn
        {
            get { return dsMandates.Mandates.DisplayValueColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the LanguageColumn
        /// </summary>
        public string LanguageColumn
        {
            get { return dsMandates.Mandates.LanguageColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the MandateIDColumn
        /// </summary>
        public string MandateIDColumn
        {
            get { return dsMandates.Mandates.MandateIDColumn.ColumnName; }
        }
        /// <summary>
        /// Get the ColumnName of the HoursPerWeek
        /// </summary>
        public string HoursPerWeekColumn
        {
            get { return dsMandates.Mandates.HoursPerWeekColumn.ColumnName; }
        }

        public string LessonsPerWeekColumn
        {
            get { return dsMandates.Mandates.LessonsPerWeekColumn.ColumnName; }
        }
        public string ContractTypeColumn
        {
            get { return dsMandates.Mandates.ContractTypeColumn.ColumnName; }
        }
        
        /// <summary>
        /// Gets the mandates data table
        /// </summary>
        public DataTable Mandates
        {
            // Asks the table adapter for a new table on each read instead of returning the
            // in-memory one. The ID checks in AddNew, CopyRecord and CheckConstraints therefore
            // see every stored mandate, including those that LoadAllRecords leaves out.
            get { return dsMandates.taMandate.GetData(); }
        }

        /// <summary>
        /// Get the ColumnName of the NameColumn
        /// </summary>
        public string NameColumn
        {
            get { return dsMandates.Mandates.NameColumn.ColumnName; }
        }

        /// <summary>
        /// Gets the contents of the newMandate
        /// </summary>
        public SalaryDataset newMandate
        {
            get { return dsNewMandate; }
        }

        /// <summary>
        /// Gets or sets the Period to start the new mandate
        /// </summary>
        public string PeriodForNewMandate
        {
            get { return strPeriodNew; }
            set { strPeriodNew = value; }
        }

        /// <summary>
        /// Get the ColumnName of the PictureColumn
        /// </summary>
        public string PictureColumn
        {
            get { return dsMandates.Mandates.PictureColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the PostalColumn
        /// </summary>
        public string PostalColumn
        {
            // The postal code is stored in the Zip column.
            get { return dsMandates.Mandates.ZipColumn.ColumnName; }
        }
        /// <summary>
        /// Get the ColumnName of the ReadRightColumn
        /// </summary>
        public string ReadRightColumn
        {
            get { return dsMandates.UserRights.ReadRightColumn.ColumnName; }
        }
                
        /// <summary>
        /// Gets the contents of the newMandate
        /// </summary>
        public SalaryDataset templateMandate
        {
            get { return dsTemplate; }
        }
        /// <summary>
        /// Sets or gets the Template mandateID
        /// </summary>
        public string TemplateMandateID
        {
            get { return strTemplateMandateID; }
            set { strTemplateMandateID = value; }
        }

        /// <summary>
        /// Get the ColumnName of the UIDColumn
        /// </summary>
        public string UIDColumn
        {
            get { return dsMandates.Mandates.UIDColumn.ColumnName; }
        }

        /// <summary>
        /// Get the ColumnName of the UserIDColumn
        /// </summary>
        public string UserIDColumn
        {
            get { return dsMandates.Users.UserIDColumn.ColumnName; }
        }
        /// <summary>
        /// Get the ColumnName of the WriteRightColumn
        /// </summary>
        public string WriteRightColumn
        {
            get { return dsMandates.UserRights.WriteRightColumn.ColumnName; }
        }

        public String SynchronizeExternalDBColumn
        {
            get { return this.dsMandates.Mandates.SynchronizeExternalDBColumn.ColumnName; }
        }

        public String ExternalDBColumn
        {
            get { return this.dsMandates.Mandates.ExternalDBNameColumn.ColumnName; }
        }

        /// <summary>
        /// Indicates whether the currently selected mandate can be read
        /// </summary>
        public bool CanReadSelectedMandate
        {
            get { return lCanReadSelectedMandate; }
        }

        /// <summary>
        /// Indicates whether the currently selected mandate can be written
        /// </summary>
        public bool CanWriteSelectedMandate
        {
            get { return lCanWriteSelectedMandate; }
        }

        /// <summary>
        /// Load all mandates
        /// </summary>
        public void LoadAllRecords()
        {
            CALLARELDataReader callaRelDataReader;
            string mandateId;
            if (Globals.ApplicationType == General.ApplicationType.SalaryB1)
            {
                dsMandates.FillMandates();
                dsMandates.FillUsers();
                bool lProcessMandate = false; 
				// In SalaryB1 mode only two mandates are kept: the one whose trimmed ID equals
				// Globals.CurrentB1Mandate, and 0999. The others are marked deleted, and the
				// AcceptChanges after the loop removes them from memory only, because no adapter
				// update runs for them.
				foreach (CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow row in dsMandates.Mandates)
                {
					lProcessMandate = false;
                    if (row.MandateID.Trim() == Globals.CurrentB1Mandate.Trim())
                    {
                        lProcessMandate = true;	
                    }
                    // Mandate 0999 takes the active mandate's language, and the change is written
                    // to the database at once.
                    if (row.MandateID.Trim() == "0999")
                    {
                        row.Language = Globals.Mandate.Language;
                        dsMandates.taMandate.Update(row);
                        lProcessMandate = true;	
                    }
                    if (!lProcessMandate)
                    {
                        row.Delete();
                    }
                    else
                    {
                        bool lHasRight = false;
                        bool lHasRightCALLAREL = false;
                        // Scans every rights row. It notes whether user "000" has a row for this
                        // mandate, and makes sure the current user's row has both rights, saving
                        // the row immediately if either right was false.
                        foreach (CALLAREL.Data.Mandate.MandatesDataSet.UserRightsRow lRightRow in dsMandates.UserRights)
                        {
                            if (lRightRow.UserID == "000" && lRightRow.MandateID == row.MandateID)
                            {
                                lHasRightCALLAREL = true;
                            }

                            if (lRightRow.UserID == Globals.Mandate.User.UserID && lRightRow.MandateID == row.MandateID)
                            {
                                if (lRightRow.WriteRight.Equals(false) || lRightRow.ReadRight.Equals(false))
                                {
                                    if (lRightRow.WriteRight.Equals(false))
                                    {
                                        lRightRow.WriteRight = true;
                                    }
                                    if (lRightRow.ReadRight.Equals(false))
                                    {
                                        lRightRow.ReadRight = true;
                                    }
                                    dsMandates.taUserRights.Update(lRightRow);
                                }
                                lHasRight = true;
                            }
                        }
                        // If user "000" has no rights row for this mandate, a row with full rights
                        // under rule "Salary" is inserted and saved. The block for the current
                        // user below does the same.
                        if (!lHasRightCALLAREL)
                        {
                            dsMandates.FillUsers();
                            MandatesDataSet.UserRightsRow newRow = dsMandates.UserRights.NewUserRightsRow();
                            newRow.MandateID = row.MandateID;
                            newRow.MutationDate = DateTime.Today;
                            newRow.MutationUserID = "000";
                            newRow.ReadRight = true;
                            newRow.RightRule = "Salary";
                            newRow.UserID = "000";
                            newRow.WriteRight = true;
                            dsMandates.UserRights.AddUserRightsRow(newRow);
                            dsMandates.taUserRights.Update(newRow);
                        }
                        if (!lHasRight)
                        {
                            dsMandates.FillUsers();
                            MandatesDataSet.UserRightsRow newRow = dsMandates.UserRights.NewUserRightsRow();
                            newRow.MandateID = row.MandateID;
                            newRow.MutationDate = DateTime.Today;
                            newRow.MutationUserID = "000";
                            newRow.ReadRight = true;
                            newRow.RightRule = "Salary";
                            newRow.UserID = Globals.Mandate.User.UserID;
                            newRow.WriteRight = true;
                            dsMandates.UserRights.AddUserRightsRow(newRow);
                            dsMandates.taUserRights.Update(newRow);
                        }
                    }
                }
                // Removes the rows marked deleted above from the in-memory Mandates table.
                dsMandates.Mandates.AcceptChanges();
            }
            else
            {
                dsMandates.FillMandates();
            }
            

            callaRelDataReader = new CALLARELDataReader(Globals.Mandate.DatabaseConnectionString);

            // Clear the datatable
            dtMandatesPeriod.Clear();

            // Remembers the previous mandate's ID so that only the first period row of each
            // mandate shows the ID.
            mandateId = string.Empty;

            foreach (MandatesDataSet.MandatesRow mandateRow in dsMandates.Mandates)
            {
                //Database may not be restored
                if (!callaRelDataReader.CheckDatabaseExists(mandateRow.DBName))
                {
                    continue;
                }

                //database may be in restore
                string lMandateConnectionString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + Convert.ToString(false) + ";uid=<db-user>" + ";pwd=<db-password>" + ";database=" + mandateRow.DBName;
                RestoreFromZi1 lRestore = new RestoreFromZi1(lMandateConnectionString + ";database=" + Globals.Config.MandateDatabase, "000");
                // Databases that are being restored are skipped, because their periods cannot be
                // read yet.
                if (lRestore.CheckDatabaseIsRestoring(mandateRow.DBName))
                {
                    continue;
                }
                try
                {
                    // A non-empty MissingReadSQL means the login lacks read access. That case and
                    // an SqlException both skip the mandate, so it is left out without the load
                    // failing.
                    CheckRightSQL lCheckRightSQL = new CheckRightSQL(lMandateConnectionString, true);
                    if (lCheckRightSQL.MissingReadSQL != string.Empty)
                    {
                        continue;
                    }
                }
                catch (SqlException)
                {
                    continue;
                }


                SalaryDataReader lSalaryDataReader = new SalaryDataReader(lMandateConnectionString, "", "");
                // Adds one list row for each period the mandate's database returns.
                DataTable lPeriods = lSalaryDataReader.GetPeriods();
                foreach (DataRow periodRow in lPeriods.Rows)
                {
                    DataRow newRow = dtMandatesPeriod.NewRow();

                    // Copies every Mandates column by name. This works because dtMandatesPeriod is
                    // a clone of Mandates with extra columns added.
                    foreach (DataColumn column in dsMandates.Mandates.Columns)
                    {
                        newRow[column.ColumnName] = mandateRow[column.ColumnName];
                    }
                    // Period keeps only the four-digit year of EndDate. PeriodString keeps the
                    // full period value that activation and DeletePeriod need.
                    newRow["Period"] = ((DateTime)periodRow["EndDate"]).Year.ToString();
                    newRow["PeriodString"] = periodRow["Period"];

                    // Mandate 0001 with three periods gives MandateIDToShow values "0001", "", "".
                    // The next mandate's ID differs, so its first row shows its ID again.
                    if (mandateRow.MandateID.Trim() != mandateId.Trim())
                    {
                        newRow["MandateIDToShow"] = mandateRow.MandateID.Trim();
                        mandateId = mandateRow.MandateID.Trim();
                    }
                    else
                    {
                        newRow["MandateIDToShow"] = string.Empty;
                    }

                    // A duplicate mandate and year throws a ConstraintException here, which ends
                    // LoadAllRecords before the remaining mandates are added.
                    dtMandatesPeriod.Rows.Add(newRow);
                }
            }

            dtMandatesPeriod.AcceptChanges();
        }

        /// <summary>
        /// Activates the mandate established for the Mandate object
        /// </summary>
        public void ActivateNewMandate()
        {
            // Uses LastAddedMandate and PeriodForNewMandate, so both must be set before this is
            // called.
            Globals.Mandate.ActivateMandate(this.LastAddedMandate, strPeriodNew);
        }

        /// <summary>
        /// Activates the selected mandate
        /// </summary>
        /// <param name="pMandateID">MandateID of the mandate to activate</param>
        /// <param name="pPeriod">Period of the mandate to activate</param>
        public void ActivateMandate(string pMandateID, string pPeriod)
        {
            // Activates only if the current user had read or write rights on the mandate last
            // loaded, or if the ID is 0999. Otherwise the call does nothing and gives no error.
            if (lCanReadSelectedMandate || lCanWriteSelectedMandate || pMandateID == "0999")
            {
                Globals.Mandate.ActivateMandate(pMandateID, pPeriod);
            }
        }
        /// <summary>
        /// Activates the selected mandate
        /// </summary>
        /// <param name="pBindingPosition">Index of the selected mandate</param>
        public void ActivateRecord(int pBindingPosition)
        {            
            // Takes the ID and full PeriodString from the sorted view at that position. A position
            // outside the view throws.
            ActivateMandate((string)dvAllRecords[pBindingPosition][dsMandates.Mandates.MandateIDColumn.ColumnName],(string)dvAllRecords[pBindingPosition]["PeriodString"]);
        }
        /// <summary>
        /// Adds a new record for editing
        /// </summary>
        public void AddNew()
        {
            // Grants write and read at once, so the new blank record can be edited before any
            // rights exist in the database.
            Globals.Mandate.SetWriteRight(true);
            this.lCanWriteSelectedMandate = true;
            this.lCanReadSelectedMandate = true;

            // Takes the smallest free four-digit ID, starting at "0001". Every mandate stored in
            // the database counts, including ones that were skipped during loading.
            int i = 1;
            string newMandateID = i.ToString("0000");

            DataView existDataView = new DataView(Mandates);
            existDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + newMandateID + "'";

            // If 0001 and 0002 are stored and 0003 is free, the loop tests 0001 and 0002 and stops
            // at 0003. Each test only changes the filter on the table fetched once above.
            while (existDataView.Count != 0) //existingrecord found!
            {
                i++;
                newMandateID = i.ToString("0000");
                existDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + newMandateID + "'";
            }

            // Setting both fields lets CheckConstraints accept this ID as the one being edited and
            // lets ActivateNewMandate use it.
            strCurrentMandate = newMandateID;
            strLastAddedMandate = newMandateID;

            // After this clear and the import below, the new row is the only row in Mandates, so
            // Mandates[0] refers to it.
            dsMandates.Mandates.Clear();
            
            // dtMandatesPeriod is a clone of the typed table, so its NewRow returns a MandatesRow
            // that also has the extra period columns.
            MandatesDataSet.MandatesRow newRow = (MandatesDataSet.MandatesRow)dvAllRecords.Table.NewRow();

            newRow.MandateID = newMandateID;
            newRow.Name = "";
            newRow.Language = Globals.Mandate.Language;
            newRow.Currency = "chf";
            newRow.Country = "CH";
            newRow.ContractType = "0";
            newRow.LessonsPerWeek = 0;
            newRow.HoursPerWeek = 0;
            newRow.SynchronizeExternalDB = false;
            newRow.MutationDate = DateTime.Today;
            newRow.UserID = Globals.Mandate.User.UserID;
            newRow.DBName = "NewDatabase";
            
            // "??" is not a year, so the composite key never collides with a real period row of
            // another mandate.
            newRow["Period"] = "??";
                        
            // The blank mandate appears in the list right away, before anything is saved.
            this.dtMandatesPeriod.Rows.Add( newRow);
            dsMandates.FillMandateDetails("", "Salary");

            // ImportRow copies only the columns Mandates has and keeps the Added state.
            // UpdateRecord checks that state to choose the creation path.
            dsMandates.Mandates.ImportRow(newRow); //Use this insetad to prevent index violation.

            // Every user loaded by the fill gets read and write set to true on the Users row.
            // Outside SalaryB1, UpdateRecord turns these changed rows into UserRights rows.
            foreach (MandatesDataSet.UsersRow userRow in this.dsMandates.Users)
            {
                DataRow lRow = userRow;
                lRow[dsMandates.UserRights.ReadRightColumn.ColumnName] = true;
                lRow[dsMandates.UserRights.WriteRightColumn.ColumnName] = true;
                lRow.EndEdit();
            }
        }

        /// <summary>
        /// Checks uid if valid
        /// </summary>
        /// <param name="pUID"></param>
        /// <returns></returns>
        public bool CheckUID(string pUID)
        {
            // An empty UID counts as valid. A UID under 13 characters is rejected, and a longer
            // one passes only if it starts with "CH". For example, an 11-character "CH" value
            // fails, while a 13-character "CH" value passes. A null UID throws.
            if (pUID.Length == 0)
            {
                return true;
            }
            if (pUID.Length < 13)
            {
                return false;
            }
            if (pUID.StartsWith("CH"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if there are any problems with the values of the fields
        /// </summary>
        /// <param name="pMandateID">MandateID entered</param>
        /// <returns>If there is any problem, returns true.</returns>
        public bool CheckConstraints(string pMandateID)
        {
            bool lReturnValue = false;

            // The mandate being edited may keep its own ID. Any other ID already stored counts as a
            // conflict, and the method returns true.
            if (pMandateID != this.strCurrentMandate) //if you are modifiying one that you are editing, just let it go.
            {
                // Mandates queries the database, so the ID is checked against every stored
                // mandate. Find matches the exact text, so "1" does not count as a conflict with
                // "0001".
                DataView lDataView = new DataView(Mandates);
                lDataView.Sort = dsMandates.Mandates.MandateIDColumn.ColumnName;
                if (lDataView.Find(pMandateID) != -1)
                {
                    lReturnValue = true;
                }
            }
            return lReturnValue;
        }
        
        /// <summary>
        /// Copies the values of the record in the bindingsource and renames it with today's date
        /// After that update the dataadapter.
        /// </summary>
        /// <param name="pBindingPosition">Binding source position</param>
        public void CopyRecord(int pBindingPosition)
        {
            // Cleared first so that LastAddedMandate is empty if the copy fails.
            strLastAddedMandate = string.Empty;
            try
            {
                Globals.Mandate.SetWriteRight(true);
                MandatesDataSet.MandatesRow newRow = dsMandates.Mandates.NewMandatesRow();

                // Copies every value of the loaded mandate, including its ID, which is placed into
                // the new name before the ID is replaced. The name becomes the translated "CopyOf"
                // text, the source ID and today's date as dd/MM/yy.
                newRow.ItemArray = dsMandates.Mandates[0].ItemArray;
                newRow.Name = Globals.Translator.TranslateMessage(this.GetType().ToString(),"CopyOf",Globals.Mandate.Language) + " " + newRow.MandateID.Trim() + ", " + DateTime.Today.ToString("dd/MM/yy");
                // Searches for the smallest free four-digit ID across all stored mandates, in the
                // same way as AddNew.
                int i = 1;

                string newMandateID = i.ToString("0000");
                DataView existDataView = new DataView(Mandates);
                newRow.MandateID = newMandateID;
                existDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + newRow.MandateID + "'";

                while (existDataView.Count != 0) //existingrecord found!
                {
                    i++;
                    newRow.MandateID = i.ToString("0000");
                    existDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + newRow.MandateID + "'";
                }

                // Cuts DBName at its first dot and appends the new ID, so "Base.0003" copied to ID
                // 0005 becomes "Base.0005". A name with no dot makes IndexOf return -1, and
                // Substring then throws.
                newRow.DBName = newRow.DBName.Substring(0, newRow.DBName.IndexOf('.'));
                newRow.DBName = newRow.DBName + "." + newRow.MandateID;

                SqlServerManagement SqlManager = new SqlServerManagement(Globals.Mandate.MandateConnectionString);
                // CopyDatabase returns the name it actually used, and that name replaces the
                // planned one.
                newRow.DBName = SqlManager.CopyDatabase(dsMandates.Mandates[0].DBName, newRow.DBName);

                dsMandates.Mandates.AddMandatesRow(newRow);
                // The new mandate row is saved right away rather than waiting for UpdateRecord.
                dsMandates.taMandate.Update(newRow);

                // Each loaded rights row is marked Added and repointed to the new ID. The adapter
                // then inserts it, so the copy gets the same user rights as the source. The
                // in-memory rows then belong to the copy.
                foreach (MandatesDataSet.UserRightsRow row in dsMandates.UserRights)
                {
                    row.SetAdded();
                    row.MandateID = newRow.MandateID;
                    dsMandates.taUserRights.Update(row);
                }
                strLastAddedMandate = newRow.MandateID;
                // Reloads so the copy and its periods appear in the list.
                LoadAllRecords();
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "NoBackupOnUserTempCreated" gets a
                // translated message box and a cursor reset. It is then rethrown wrapped in the
                // translated message. All other exceptions are rethrown unchanged.
                if (ex.Message == "NoBackupOnUserTempCreated")
                {
                    string lMessage = string.Empty ;
                    lMessage =Globals.Translator.TranslateMessage("General", "NoBackupOnUserTempCreated", Globals.Mandate.Language);
                    CALLARELMessageBox.Show(lMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Globals.ShellWindow.Cursor = Cursors.Default;
                    throw new Exception(lMessage , ex);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Deletes the entire record pointed by pMandateId, if there's only one dependent
        /// time period
        /// </summary>
        /// <param name="pMandateId">Id of the mandate to be deleted</param>
        public void DeleteMandate(string pMandateId)
        {
            Globals.Mandate.SetWriteRight(true);
            // Searches only the in-memory Mandates table. An ID that is not there returns with
            // nothing deleted.
            MandatesDataSet.MandatesRow mandateRow = dsMandates.Mandates.FindByMandateID(pMandateId);

            if (mandateRow == null)
            {
                return;
            }
            SalaryDatabase sDatabase = new SalaryDatabase(Globals.Mandate.MandateConnectionString, mandateRow.DBName);
            // The database is dropped before the row is removed. If dropping throws, the mandate
            // row stays.
            sDatabase.DeleteDatabase();
            
            mandateRow.Delete();
            dsMandates.UpdateAll();

            // Deleting a row removes it from a view that shows current rows. Index 0 therefore
            // always holds the next match until the count reaches zero.
            DataView existDataView = new DataView(dtMandatesPeriod);
            existDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + pMandateId + "'";

            //As this can have more than one register we use the following approach 
            while (existDataView.Count > 0) //existing record found!
            {
                existDataView[0].Delete();
            }

            existDataView.RowFilter = "";
            // Accepting removes the deleted period rows from the list without reloading it.
            dtMandatesPeriod.AcceptChanges();
            strLastAddedMandate = string.Empty;

        }
        /// <summary>
        /// Deletes the record pointed by the pMandateId, if there's more than one dependent
        /// time period, else it calls DeleteMandate
        /// </summary>
        /// <param name="pBindingPosition">Position of the record to delete</param>
        public void DeleteRecord(int pBindingPosition)
        {
            //Is the grid on the period level?
            if (dsMandates.Mandates.Count != 1)
            {
                // Continues only when exactly one mandate's details are loaded; otherwise the call
                // does nothing.
                return;
            }
            
            DataView lDataView;
            // The ID and period are read before any reload, because later steps rebuild the view
            // that the position refers to.
            string mandateId = (string)dvAllRecords[pBindingPosition][dsMandates.Mandates.MandateIDColumn.ColumnName];
            string period = (string)dvAllRecords[pBindingPosition]["PeriodString"];

            //The subsequent Refresh, would lose the index assignment for the next delete operation. Thus, we need to store this.

            //Get the maximun period of the database
            lDataView = new DataView(dvAllRecords.Table);
            lDataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + " = " + mandateId;
            // With years sorted descending, row 0 holds the latest period and the last row holds
            // the earliest one.
            lDataView.Sort = "Period DESC";
            string lActual = lDataView[0]["PeriodString"].ToString();
            string lMinPeriod = lDataView[lDataView.Count - 1]["PeriodString"].ToString();
            string mydatabase = lDataView[0][dsMandates.Mandates.DBNameColumn.ColumnName].ToString();
            lDataView.Dispose();

            // Goes on only if the selected row belongs to the mandate loaded in detail; otherwise
            // the call returns.
            if (dsMandates.Mandates[0].MandateID != mandateId)
            {
                return;
            }
            try
            {
                // Only when the selected period is both the latest and the earliest, meaning the
                // mandate has a single listed year, are its database and row deleted. With two
                // listed years, only the selected period is removed from the database.
                if (period == lActual && period == lMinPeriod) //Delete whole database
                {
                    DeleteMandate(mandateId);
                    // If the deleted mandate was the active one, the global mandate is reset to an
                    // empty ID and period.
                    if (Globals.Mandate.MandateID == mandateId)
                    {
                        Globals.Mandate.ActivateMandate("", "");
                    }
                }
                else
                {
                    // Opens the mandate's own database for the selected period with language "EN"
                    // and deletes that period there.
                    SalaryDataset sd = new SalaryDataset("Server=" + Globals.Config.SQLServer + ";Integrated Security=" + Convert.ToString(false)
                                                    + ";uid=<db-user>" + ";pwd=<db-password>"
                                                    + ";Database=" + mydatabase, period, "EN",Globals.Mandate.User.UserID);
                    sd.DeletePeriod(period);
                    // If the deleted period was the active one, the global mandate is reset
                    // instead of reloading the list. Otherwise the list is reloaded to drop the
                    // period.
                    if (Globals.Mandate.MandateID == mandateId && Globals.Mandate.Period == period)
                    {
                        Globals.Mandate.ActivateMandate("", "");
                    }
                    else
                    {
                        LoadAllRecords();
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps the error with the same message, so callers see an outer exception whose
                // inner exception is the original.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Discards the changes pending on the DataSet and clears the filters
        /// </summary>
        public void DiscardChanges()
        {
            // dvAllRecords.Table is dtMandatesPeriod itself, so the second call works on the same
            // table again. RejectChanges on the data set returns Mandates, Users and UserRights to
            // their last accepted state, which also drops a row imported by AddNew.
            this.dtMandatesPeriod.BeginLoadData();
            this.dvAllRecords.Table.BeginLoadData();

            this.dtMandatesPeriod.RejectChanges();
            this.dsMandates.RejectChanges();
            this.dvAllRecords.Table.RejectChanges();

            this.dtMandatesPeriod.EndLoadData();
            this.dvAllRecords.Table.EndLoadData();
        }

        public DataView GetAllRecords()
        {
            // Returns the same view every time. LoadAllRecords refills its table in place, so a
            // caller that keeps the view sees each reload.
            return dvAllRecords;
        }

        /// <summary>
        /// Gets the DataView of the Users in the Mandate DataSet
        /// </summary>
        /// <returns></returns>
        public DataView GetAuthirzedUses()
        {
            // These are the Users rows whose read and write columns the UI edits. UpdateRecord
            // turns changes to them into UserRights rows.
            return dsMandates.Users.DefaultView;
        }

        /// <summary>
        /// Gets the DataTable of the current mandates
        /// </summary>
        /// <returns>DataTable with the current mandates</returns>
        public DataTable GetMandates()
        {
            return dsMandates.Mandates;
        }

        public MandatesDataSet.MandatesRow GetTemplateRow()
        {
            // Returns null if GetTemplates has not run or the template ID is not found.
            if (dtTemplates != null)
            {
                return dtTemplates.FindByMandateID(strTemplateMandateID);
            }
            return null;
        }

        /// <summary>
        /// Gets the DataTable with the possible templates
        /// </summary>
        /// <returns></returns>
        public DataTable GetTemplates()
        {
            // A template is kept only if its database exists and its LastProgramVersion is not
            // empty and not lower than the running executable's version. A malformed version
            // string makes the Version constructor throw.
            dtTemplates = dsMandates.GetTemplates();
            
            CALLARELDataReader dataReader = new CALLARELDataReader(Globals.Mandate.DatabaseConnectionString);
            foreach (MandatesDataSet.MandatesRow row in dtTemplates)
            {
                if (!dataReader.CheckDatabaseExists(row.DBName))
                {
                    row.Delete();
                }
                else
                {
                    if (row.LastProgramVersion.Trim() == string.Empty)
                    {
                        row.Delete();
                    }
                    else
                        if (new Version(row.LastProgramVersion) < Globals.VersionExecutable)
                        {
                            row.Delete();
                        }
                }
            }
            // AcceptChanges drops the rows marked deleted, so the returned table holds only usable
            // templates.
            dtTemplates.AcceptChanges();
            // The display text becomes the ID, a space and the name, for example "0002 Template".
            dtTemplates.DisplayValueColumn.Expression = dtTemplates.MandateIDColumn.ColumnName
                                                                            + "+ ' ' + "
                                                                            + dtTemplates.NameColumn.ColumnName;
            return dtTemplates;
        }

        /// <summary>
        /// Indicates whether the mandates DataSet has pending changes
        /// </summary>
        /// <returns></returns>
        public bool HasChanges()
        {
            return dsMandates.HasChanges();
        }
               
        /// <summary>
        /// Changes the image of the record
        /// </summary>
        /// <param name="pPicture">Array of bytes containing the image</param>
        public void ImageChange(Byte[] pPicture)
        {
            // The picture is set only when one mandate is loaded; otherwise it is ignored. It is
            // saved on the next UpdateRecord.
            if (dsMandates.Mandates.Rows.Count == 1)
            {
                dsMandates.Mandates[0].Picture = pPicture;
            }
        }

        /// <summary>
        /// Gets the contents of the desired record to populate the bindingsource and to provide its contents to the controls
        /// </summary>
        /// <param name="pBindingPosition">Binding source position</param>
        public void LoadRecord(int pBindingPosition)
        {

            // Turns the binding position into a mandate ID through the sorted view. The detail
            // fill must then leave exactly one mandate row, or an exception is thrown.
            string mandateID = (string)dvAllRecords[pBindingPosition][dsMandates.Mandates.MandateIDColumn.ColumnName];

            dsMandates.FillMandateDetails(mandateID, "Salary");

            if (dsMandates.Mandates.Rows.Count != 1)
            {
                throw new Exception("Failed load mandate");
            }
            else
            {
                strCurrentMandate = dsMandates.Mandates[0].MandateID;
                bool lsave = false;

                // For mandate 0999, every user is given both rights. UpdateRecord saves this at
                // once only if a flag changed, and its reload rebuilds the list.
                if (strCurrentMandate.Trim() == "0999")
                {
                    foreach (MandatesDataSet.UsersRow userRow in this.dsMandates.Users)
                    {
                        if (userRow[this.ReadRightColumn].Equals(false))
                        {
                            userRow[this.ReadRightColumn] = true;
                            lsave = true;
                        }

                        if (userRow[this.WriteRightColumn].Equals(false))
                        {
                            userRow[this.WriteRightColumn] = true;
                            lsave = true;
                        }
                    }

                    if (lsave)
                    {
                        this.UpdateRecord(pBindingPosition);
                    }
                }

                // The flags come from the current user's row. If the user has no row, the flags
                // keep their earlier values.
                MandatesDataSet.UsersRow lUser = dsMandates.Users.FindByUserID(Globals.Mandate.User.UserID);
                if (lUser != null)
                {
                    lCanReadSelectedMandate = (bool)lUser[ReadRightColumn];
                    lCanWriteSelectedMandate = (bool)lUser[WriteRightColumn];
                }

                DataView lDataView = new DataView(dsMandates.Users);
                // bool.ToString gives "True", which the filter accepts. If no user holds any
                // right, the mandate is open to everyone and both flags become true.
                lDataView.RowFilter = ReadRightColumn + " = " + true.ToString() + " OR " + WriteRightColumn + " = " + true.ToString();
                if (lDataView.Count == 0)
                {
                    lCanReadSelectedMandate = true;
                    lCanWriteSelectedMandate = true;
                }
            }
        }

        /// <summary>
        /// Removes the authorization to access to the current mandate
        /// </summary>
        /// <param name="pUserID"></param>
        public void RemoveAuthorizedUser(String pUserID, String pMandateID)
        {
            // This looks up the "Salary" right rule, under which rights are granted elsewhere.
            // When no matching row exists the lookup returns null and Delete throws.
            dsMandates.UserRights.FindByUserIDMandateIDRightRule(pUserID, pMandateID, "Salary").Delete();
        }

        /// <summary>
        /// Loads the report translations and returns them as a DataView
        /// </summary>
        public DataView SetReportTranslations()
        {
            // Accepting the loaded translations keeps them from counting as pending changes in
            // HasChanges.
            Globals.Translator.GetReportTranslations(dsMandates.ReportTranslations, "CALLAREL.Reports.Mandates");
            dsMandates.ReportTranslations.AcceptChanges();
            return new DataView(dsMandates.ReportTranslations);
        }

        /// <summary>
        /// Updates (Inserts or modifies) the value of the record in DataTable to the dependent DataBase
        /// after checking that the normal range values are filled.
        /// </summary>
        public void UpdateRecord(int pBindingPosition)     
        {
            // Works on the row that LoadRecord or AddNew left as the only one in Mandates.
            MandatesDataSet.MandatesRow lMandateRow = dsMandates.Mandates[0];

            try
            {
                // An Added row comes from AddNew. CreateNewMandate, which is empty here, builds
                // its database, and UpdateDatabaseCheck then brings the database up to the running
                // program version, which is recorded on the row.
                if (lMandateRow.RowState == DataRowState.Added)
                {
                    try
                    {
                        CreateNewMandate(lMandateRow);

                        SqlConnectionStringBuilder lSqlBuilder = new SqlConnectionStringBuilder();
                        lSqlBuilder.Add("Data Source", Globals.Config.SQLServer);
                        lSqlBuilder.Add("Integrated Security", false);
                        lSqlBuilder.Add("uid", "<db-user>");
                        lSqlBuilder.Add("pwd", "<db-password>");
                        lSqlBuilder.Add("database", lMandateRow.DBName);

                        UpdateDatabaseCheck dataBaseUpdate = new UpdateDatabaseCheck(lSqlBuilder.ConnectionString);
                        dataBaseUpdate.UpdateDataInDatabase(Globals.VersionExecutable, lMandateRow, Globals.RootPath);
                        lMandateRow.LastProgramVersion = Globals.VersionExecutable.ToString();
                        strLastAddedMandate = lMandateRow.MandateID;

                    }
                    catch (Exception ex)
                    {
                        // Any creation failure is wrapped as "Creation error" and handled by the
                        // outer catch, which skips all later steps.
                        throw new Exception("Creation error", ex);
                    }
                    strCurrentMandate = lMandateRow.MandateID;
                }
                else
                {
                    if (lMandateRow.RowState == DataRowState.Modified)
                    {
                        // A modified row whose ID differs from the one loaded means the ID was
                        // edited. Its database is renamed to the configured mandate database name,
                        // a dot and the new ID, for example ".0007" for ID 0007. The name
                        // RenameDatabase returns is stored.
                        if (lMandateRow.MandateID != strCurrentMandate)
                        {
                            //Augment mandateID suffix
                            SqlServerManagement SqlManager = new SqlServerManagement(Globals.Mandate.MandateConnectionString);
                            lMandateRow.DBName = SqlManager.RenameDatabase(lMandateRow.DBName, Globals.Config.MandateDatabase + "." + lMandateRow.MandateID);
                        }

                        // Refreshes the ID and name on the period rows whose ID matches.
                        // LoadAllRecords at the end rebuilds them anyway.
                        DataView DataView = new DataView(dtMandatesPeriod);
                        DataView.RowFilter = dsMandates.Mandates.MandateIDColumn.ColumnName + "='" + lMandateRow.MandateID + "'";
                        foreach (DataRowView row in DataView)
                        {
                            row.Row[dsMandates.Mandates.MandateIDColumn.ColumnName] = lMandateRow.MandateID;
                            row.Row[dsMandates.Mandates.NameColumn.ColumnName] = lMandateRow.Name;
                        }
                        dtMandatesPeriod.AcceptChanges();
                    }
                }
                // Outside SalaryB1, each changed Users row becomes a "Salary" rights row for this
                // mandate. An existing row is updated and a missing one is created. For example, a
                // user with read checked and write unchecked gets read true and write false.
                if (Globals.ApplicationType != General.ApplicationType.SalaryB1)
                {
                    DataTable dtUsersChanges = dsMandates.Users.GetChanges();
                    if (dtUsersChanges != null)
                    {
                        foreach (MandatesDataSet.UsersRow user in dtUsersChanges.Rows)
                        {
                            MandatesDataSet.UserRightsRow lRightRow = dsMandates.UserRights.FindByUserIDMandateIDRightRule(user.UserID, lMandateRow.MandateID, "Salary");
                            if (lRightRow == null)
                            {
                                lRightRow = dsMandates.UserRights.NewUserRightsRow();
                                lRightRow.MutationUserID = user.UserID;
                                lRightRow.RightRule = "Salary";
                                lRightRow.MandateID = lMandateRow.MandateID;
                                lRightRow.ReadRight = false;
                                lRightRow.WriteRight = false;
                                // Left blank until the assignment below fills in the user's ID.
                                lRightRow.UserID = "";
                                lRightRow.MutationDate = DateTime.Today;
                                dsMandates.UserRights.AddUserRightsRow(lRightRow);
                            }

                            lRightRow.UserID = (string)user[dsMandates.UserRights.UserIDColumn.ColumnName];
                            lRightRow.ReadRight = (bool)user[dsMandates.UserRights.ReadRightColumn.ColumnName];
                            lRightRow.WriteRight = (bool)user[dsMandates.UserRights.WriteRightColumn.ColumnName];
                        }
                    }
                }
                // Ends any edit still pending from bound controls, so the save includes it.
                lMandateRow.EndEdit();
                // Accepting Users first leaves UpdateAll no pending Users rows, so rights are
                // saved only through the UserRights rows built above.
                dsMandates.Users.AcceptChanges();
                dsMandates.UpdateAll();
                dsMandates.AcceptChanges();
                // The save, the accept and the reload run in this order, so the list shows the
                // stored state.
                LoadAllRecords();

            }
            catch (Exception ex)
            {
                string lMessage;
                // Errors are not rethrown. A dialog shows a translated message in the mandate's
                // language, or in the last used language when no mandate is active, so the caller
                // gets no sign that the save failed.
                if (Globals.Mandate == null)
                {
                    lMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "DatabaseError", Globals.Config.LastUsedLanguage);
                }
                else
                {
                    lMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "DatabaseError", Globals.Mandate.Language);
                }
                new ErrorMessageBox(ex, lMessage).ShowDialog();
            }
        }

        /// <summary>
        /// Check if all the NUll=false values are entered and the length of the fields
        /// Sets values to empty string to add to bring the number of characters
        /// until the maximum lenght of the field.
        /// </summary>
        /// <returns>Returns true if all the values have at least one character</returns>
        public ArrayList ValidateRecord(int pBindingPosition)
        {
            // Returns the names of columns that fail, and an empty list means valid. Non-nullable
            // columns fail when empty or blank, and Zip and City fail whenever empty. A
            // non-nullable empty Zip is therefore listed twice. If Mandates does not hold exactly
            // one row, the list is empty.
            ArrayList lErrors = new ArrayList();
            if (dsMandates.Mandates.Rows.Count == 1)
            {
                DataRow curRow = dsMandates.Mandates[0];
               
                foreach (DataColumn column in dsMandates.Mandates.Columns)
                {
                    if (column.AllowDBNull == false && curRow[column.ColumnName].ToString().Trim() == String.Empty)
                    {
                        lErrors.Add(column.ColumnName);
                    }
                    if (column.ColumnName == dsMandates.Mandates.ZipColumn.ColumnName && curRow[column.ColumnName].ToString().Trim() == String.Empty)
                    {
                        lErrors.Add(column.ColumnName);
                    }
                    if (column.ColumnName == dsMandates.Mandates.CityColumn.ColumnName && curRow[column.ColumnName].ToString().Trim() == String.Empty)
                    {
                        lErrors.Add(column.ColumnName);
                    }
                }
            }
            return lErrors;
        }
        #endregion ISCSBusinessObject Members

        /// <summary>
        /// Creates the database of a new mandate; overridden by derived classes
        /// </summary>
        /// <param name="MandateRow">Row of the new mandate</param>
        protected virtual void CreateNewMandate(MandatesDataSet.MandatesRow MandateRow)
        {
        }

        /// <summary>
        /// Compiles actual mandate, period and its bindingposition
        /// </summary>
        /// <returns></returns>
        internal int ActualMandatsBindingPosition()
        {
            // The values follow the view's sort order, mandate ID and then year text. Find returns
            // -1 when no listed row matches.
            return dvAllRecords.Find(new object[] { Globals.Mandate.MandateID, Globals.Mandate.StartDate.Year.ToString() });
        }

        /// <summary>
        /// Reloads the users in the mandates.fillusersbymandate deletes old values from the dataset
        /// </summary>
        internal void ReloadUsers()
        {
            // Refills Users for the mandate being edited. Every row is then given both rights,
            // which marks it changed, so the next UpdateRecord outside SalaryB1 saves full rights
            // for all users.
            dsMandates.taUsers.FillUserWithRightsByMandateID(dsMandates.Users, this.strCurrentMandate, "Salary");
            foreach (MandatesDataSet.UsersRow row in dsMandates.Users)
            {
                DataRow lRow = row;
                lRow[dsMandates.UserRights.ReadRightColumn.ColumnName] = true;
                lRow[dsMandates.UserRights.WriteRightColumn.ColumnName] = true;
            }
        }

        /// <summary>
        /// Sets the city related with the zip entered, unless the zip is unchanged
        /// </summary>
        /// <param name="pZip">Zip code</param>
        public void ZipEntered(string pZip)
        {
            // If the row has an original version and the entered zip matches the original after
            // trimming, nothing is looked up and the current city stays. A row added by AddNew has
            // no original version, so the lookup always runs for it.
            if (dsMandates.Mandates[0].HasVersion(DataRowVersion.Original)
                && dsMandates.Mandates[0][this.PostalColumn, DataRowVersion.Original].ToString().Trim() == pZip.Trim())
            {
                return;
            }
            SwissZip zip = new SwissZip(Globals.RootPath);
            string city = zip.GetCityByZip(pZip);
            // An empty lookup result leaves the city unchanged.
            if (city != string.Empty)
            {
                dsMandates.Mandates[0].City = city;
            }
        }

        public bool CheckWriteRightOnCurrentMandate()
        {
            // Refills the details for the active global mandate, which replaces what LoadRecord
            // had loaded into Mandates and Users.
            dsMandates.FillMandateDetails(Globals.Mandate.MandateID, "Salary");

            MandatesDataSet.UsersRow lUser;
            DataView lDataView = new DataView(dsMandates.Users);
            lDataView.RowFilter = ReadRightColumn + " = " + true.ToString() + " OR " + WriteRightColumn + " = " + true.ToString();
            // When no user holds any right, everyone may write. Otherwise the current user's write
            // right decides, defaulting to true if the user has no row, and SalaryB1 always
            // returns true.
            if (lDataView.Count == 0)
            {
                return true;
            }
            else
            {
                bool lRight = true;
                lUser = dsMandates.Users.FindByUserID(Globals.Mandate.User.UserID);
                if (lUser != null)
                {
                    lRight = (bool)lUser[WriteRightColumn];
                }

                if (Globals.ApplicationType == General.ApplicationType.SalaryB1)
                {
                    if (lRight == false)
                    {
                        lRight = true;
                    }
                }
                return lRight;
            }
        }
    }


}
