/*
 * Runs the completeness checks for a salary mandate against one SalaryDataset, which it shares
 * with the caller through the Dataset property. The constructor links a CheckDifferences instance
 * to the current mandate's database and to the database of a second mandate found by a fixed ID.
 * It then fills the employee, contribution and wage-type data and builds filtered DataViews over
 * them. The boolean properties read the counts of those views or the global mandate fields.
 * Construction ends by reconciling employee retire and entry dates with mutation rows and writing
 * both tables back to the database. Reload refills everything for a new Period, and two getters
 * change RowFilter on shared views while they run.
 */
using System;
using System.Data;
using System.Linq;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.SalaryLogic
{
    public class CheckIntegrity
    {
        #region private members

        /// <summary>
        /// Every fill and check reads this dataset. The Dataset setter only swaps the reference, so
        /// views built in the constructor keep pointing at the tables of the dataset given then.
        /// </summary>
        private SalaryDataset dsSalary;

        /// <summary>
        /// Holds one row per contribution problem found by FillContributions. The same instance is
        /// kept for its whole life and only its Table is replaced on each fill, so references
        /// handed out by CheckContributions stay current.
        /// </summary>
        private DataView dvCheckContributions;
        /// <summary>
        /// Built over the private copy dtEmployees, so reloading dsSalary.Employees does not change
        /// its rows until FillEmployees merges again.
        /// </summary>
        private DataView dvCheckEmployeesAHV;
        /// <summary>
        /// Built over dsSalary.Employees itself. Whatever filter CheckEmployeesStatisticsCompleted
        /// set last stays in place after that getter returns.
        /// </summary>
        private DataView dvCheckEmployeesStatistics;
        private DataView dvCheckWageTypesStatistics;

        /// <summary>
        /// Supplies the insurance tables of the current mandate and of the reference mandate. Its
        /// PeriodMandate has to match dsSalary.Period before FillContributions runs.
        /// </summary>
        private CheckDifferences drDifferences;

        /// <summary>
        /// Filled by Merge in FillEmployees, so it keeps the AHVNumber values FillEmployees rewrote
        /// even after dsSalary.Employees is loaded again elsewhere.
        /// </summary>
        private SalaryDataset.EmployeesDataTable dtEmployees;

        #endregion

        #region public properties

        /// <summary>
        /// Setting the period refills nothing; call Reload afterwards so drDifferences and the
        /// tables use the new value.
        /// </summary>
        public string Period
        {
            get { return this.dsSalary.Period; }
            set { this.dsSalary.Period = value; }
        }

        public DataView CheckContributions
        {
            get { return this.dvCheckContributions; }
        }

        public DataView CheckEmployees
        {
            get { return this.dvCheckEmployeesAHV; }
        }

        internal SalaryDataset Dataset
        {
            set { this.dsSalary = value; }
            get { return this.dsSalary; }
        }

        /// <summary>
        /// True only when Insurances holds a row keyed by type "AHV" and the current period whose
        /// InsuranceID is not blank after trimming; a missing row gives false.
        /// </summary>
        public bool CanSendBrirelio
        {
            get
            {
                SalaryDataset.InsurancesRow row = this.dsSalary.Insurances.FindByInsuranceTypePeriod("AHV", this.dsSalary.Period);
                return (row != null) && (row.InsuranceID.Trim() != String.Empty);
            }
        }

        /// <summary>
        /// Zero employees left by the AHV/SV filter set in the constructor means complete.
        /// </summary>
        public bool CheckEmployeesAHVCompleted
        {
            get { return dvCheckEmployeesAHV.Count == 0; }
        }

        /// <summary>
        /// Each step sets a new RowFilter: the model filter combined with one statistics column
        /// being null; the first match gives false.
        /// </summary>
        public bool CheckEmployeesStatisticsCompleted
        {
            // With only the model filter applied, having no non-model employees at all gives true
            // without testing any column.
            get
            {
                //Prüft nur ob die Statistiken ausgefüllt sind, bei allen angemeldeten Mitarbeiter
                string filterModel = this.dsSalary.Employees.ModelColumn.ColumnName + " = " + false.ToString();
                dvCheckEmployeesStatistics.RowFilter = filterModel;
                if (dvCheckEmployeesStatistics.Count == 0)
                {
                    return true;
                }
                else
                {
                    // Returns false as soon as any one statistics column is null on at least one
                    // non-model employee; true only when all five columns are filled on every one.
                    string filterEducationLevel = filterModel + " AND " + this.dsSalary.Employees.EducationLevelColumn.ColumnName + " IS NULL";
                    dvCheckEmployeesStatistics.RowFilter = filterEducationLevel;
                    if (dvCheckEmployeesStatistics.Count > 0)
                    {
                        return false;
                    }

                    string filterRequiredCapabilities = filterModel + " AND " + this.dsSalary.Employees.RequiredCapabilitiesColumn.ColumnName + " IS NULL";
                    dvCheckEmployeesStatistics.RowFilter = filterRequiredCapabilities;
                    if (dvCheckEmployeesStatistics.Count > 0)
                    {
                        return false;
                    }

                    string filterProfessionalPosition = filterModel + " AND " + this.dsSalary.Employees.ProfessionalPositionColumn.ColumnName + " IS NULL";
                    dvCheckEmployeesStatistics.RowFilter = filterProfessionalPosition;
                    if (dvCheckEmployeesStatistics.Count > 0)
                    {
                        return false;
                    }

                    string filterActivity = filterModel + " AND " + this.dsSalary.Employees.ActivityColumn.ColumnName + " IS NULL";
                    dvCheckEmployeesStatistics.RowFilter = filterActivity;
                    if (dvCheckEmployeesStatistics.Count > 0)
                    {
                        return false;
                    }

                    string filterWageForm = filterModel + " AND " + this.dsSalary.Employees.WageFormColumn.ColumnName + " IS NULL";
                    dvCheckEmployeesStatistics.RowFilter = filterWageForm;
                    if (dvCheckEmployeesStatistics.Count > 0)
                    {
                        return false;
                    }

                    return true;
                }
            }
        }

        /// <summary>
        /// Counts every row FillContributions produced, including Order 12 rows and rows marked
        /// LikeDemoMandate, so it is stricter than CanPrintCertificate.
        /// </summary>
        public bool CheckContributionCompleted
        {
            get { return this.dvCheckContributions.Count == 0; }
        }

        /// <summary>
        /// True when at least one wage type has a non-null StatisticCategory; an empty WageTypes
        /// table gives false.
        /// </summary>
        public bool CheckWageTypeStatisticCompleted
        {
            get { return dvCheckWageTypesStatistics.Count > 0; }
        }

        /// <summary>
        /// All four fields must be non-blank after trimming, so a value of only spaces counts as
        /// missing.
        /// </summary>
        public bool CheckMandateInfoCompleted
        {
            get 
            {
                return (Globals.Mandate.UID.Trim() != String.Empty && 
                        Globals.Mandate.City.Trim() != String.Empty &&
                        Globals.Mandate.Country.Trim() != String.Empty &&
                        Globals.Mandate.Zip.Trim() != String.Empty);
            }
        }

        /// <summary>
        /// Values are compared without Trim, so a City of only spaces passes here but fails
        /// CheckMandateInfoCompleted.
        /// </summary>
        public bool CheckMandateInfoCompletedToWork
        {
            get
            {
                //UID = Steuernummer ist im SalaryCertificate noch nicht betroffen
                return (Globals.Mandate.City != String.Empty && 
                        Globals.Mandate.Country != String.Empty &&
                        Globals.Mandate.Zip != String.Empty);
            }
        }

        /// <summary>
        /// Ignores the Order 12 message (blank AHV insurance ID) and rows marked LikeDemoMandate.
        /// Example: rows with Order 12 and Order 21/like=true give true as long as the AHV check
        /// passes, while a single row with Order 41 gives false.
        /// </summary>
        public bool CanPrintCertificate
        {
            get
            {
                bool isFirstCompleted = this.CheckEmployeesAHVCompleted;
                this.CheckContributions.RowFilter = "order <> 12 AND LikeDemoMandate = false";
                bool result = isFirstCompleted && (this.CheckContributions.Count == 0);
                // The filter is cleared after the count is read because this is the same view that
                // CheckContributions hands out, and the next reader must see every row again.
                this.CheckContributions.RowFilter = String.Empty;
                return result;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Builds the dataset from the connection string, period, language and user ID held in
        /// Globals.Mandate.
        /// </summary>
        public CheckIntegrity()
            :this(new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID))
        {

        }

        /// <summary>
        /// The order of steps matters: drDifferences must exist before FillContributions, and
        /// FillEmployees must fill dtEmployees before the AHV view is built on it. When the mandate
        /// list has no row for the looked-up ID, a NullReferenceException is thrown before any
        /// table is filled.
        /// </summary>
        public CheckIntegrity(SalaryDataset pDsSalary)
        {
            this.dsSalary = pDsSalary;

            CALLAREL.Data.Mandate.MandatesDataSet dsMandate = new CALLAREL.Data.Mandate.MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);
            dsMandate.FillMandates();

            CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow mandateRow = dsMandate.Mandates.FindByMandateID("0999");
            if (mandateRow == null)
            {
                throw new NullReferenceException();
            }
            else
            {
                // CheckDifferences receives the current mandate's database name and the found
                // mandate's database name, both trimmed, plus the current period.
                string connectionString = "Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD";
                this.drDifferences = new CheckDifferences(connectionString, 
                    Globals.Mandate.DBName.Trim(), mandateRow.DBName.Trim(), Globals.Mandate.Period);
            }

            this.dtEmployees = new SalaryDataset.EmployeesDataTable();
            this.FillEmployees();

            this.dvCheckEmployeesAHV = new DataView(this.dtEmployees);
            this.dvCheckEmployeesAHV.Sort = this.dsSalary.Employees.EmployeeNumberColumn.ColumnName;
            // Flags non-model employees whose AHV and SV numbers are both blank after trimming.
            // FillEmployees sets AHVNumber to "1" when both are blank, so the filter also matches
            // that placeholder.
            string filter = "(TRIM(" + this.dsSalary.Employees.AHVNumberColumn.ColumnName + ") = '' OR TRIM(" + this.dsSalary.Employees.AHVNumberColumn.ColumnName + ") = '1') AND TRIM(" + this.dsSalary.Employees.SVNumberColumn.ColumnName + ") = '' AND " + 
                                            this.dsSalary.Employees.ModelColumn.ColumnName + " <> " + true.ToString();
            this.dvCheckEmployeesAHV.RowFilter = filter;

            // No filter is set here; CheckEmployeesStatisticsCompleted sets one on each read.
            this.dvCheckEmployeesStatistics = new DataView(this.dsSalary.Employees);
            this.dvCheckEmployeesStatistics.Sort = this.dsSalary.Employees.EmployeeNumberColumn.ColumnName;

            // The view is created empty so that FillContributions only has to assign its Table,
            // both now and on every Reload.
            this.dvCheckContributions = new DataView();
            this.FillContributions();
            this.FillWageTypes();

            this.dvCheckWageTypesStatistics = new DataView(this.dsSalary.WageTypes);
            // A row passes when StatisticCategory is not null, and CheckWageTypeStatisticCompleted
            // reads this count.
            this.dvCheckWageTypesStatistics.RowFilter = this.dsSalary.WageTypes.StatisticCategoryColumn.ColumnName + " IS NOT NULL OR " + this.dsSalary.WageTypes.StatisticCategoryColumn.ColumnName + " <> ''"; 
            
            // Runs last and writes employee and mutation changes through the table adapters, so
            // constructing the object alters stored data.
            this.CheckMutationsWithRetierDate();

        }

        #endregion

        #region public methodes
        /// <summary>
        /// Period goes to drDifferences first so that FillContributions queries the new period. The
        /// views keep their filters and see the refilled rows, but the mutation reconciliation does
        /// not run again.
        /// </summary>
        public void Reload()
        {
            this.drDifferences.PeriodMandate = this.dsSalary.Period;
            this.FillWageTypes();
            this.FillEmployees();
            this.FillContributions();
        }
        #endregion
        
        #region private methodes
        private void FillWageTypes()
        {
            this.dsSalary.FillWageTypes();
        }
        /// <summary>
        /// Matches each insurance row of the current mandate with the reference row of the same
        /// InsuranceType and collects messages with an Order sort key and a LikeDemoMandate flag.
        /// The Order values are 12 for AHV, 21 for UVG, 22 for UVGZ, 31 for KTG and 41 for BVG.
        /// </summary>
        private void FillContributions()
        {
            string colMessage = "Message";
            string colOrder = "Order";
            string colLike = "LikeDemoMandate";
            // Both flags are declared outside the loop, so a branch that does not assign them
            // leaves the values from the previous mandate row.
            bool areEqual = false;
            bool isQuestionMarked = false; 
                        
            DataTable dtMandatesWithDifferentFormat = drDifferences.GetInsurance(true);
            // DefaultView.Find searches the Sort key, so both tables must be sorted on
            // InsuranceType before any Find is called.
            dtMandatesWithDifferentFormat.DefaultView.Sort = this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName;

            DataTable dtDemomandate = drDifferences.GetInsurance(false);
            //Only in the mandate database exist Formatings so the Sort is not in the stored procedure
            dtDemomandate.DefaultView.Sort = this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName;
            
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add(colMessage, typeof(string));
            dtResult.Columns.Add(colOrder, typeof(int));
            dtResult.Columns.Add(colLike, typeof(bool));
            DataRow newRow;

            DataRow rowDemoSuva = null;
            DataRow rowDemoUvg = null;

            // The SUVA and UVG reference rows are looked up once; they stay null when the
            // reference mandate lacks them, and the branches below recognise them by reference
            // equality.
            int findRow = dtDemomandate.DefaultView.Find("SUVA");
            if (findRow >= 0)
            {
                rowDemoSuva = dtDemomandate.DefaultView[findRow].Row; 
            }
            findRow = dtDemomandate.DefaultView.Find("UVG");
            if (findRow >= 0)
            {
                rowDemoUvg = dtDemomandate.DefaultView[findRow].Row; 
            }


            foreach(DataRow rowMandate in dtMandatesWithDifferentFormat.Rows)
            {
                    
                // Find returns -1 when no reference row has the trimmed type; that case resets
                // both flags so that nothing is added.
                findRow = dtDemomandate.DefaultView.Find(rowMandate[this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName].ToString().Trim());
                
                if (findRow >= 0)
                {
                    DataRow rowDemo = dtDemomandate.DefaultView[findRow].Row;
                
                    // For AHV, a blank InsuranceID on the reference row adds an Order 12 message
                    // and moves on to the next row.
                    if (rowDemo[this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName].ToString().Trim() == "AHV")
                    {
                        //Nur Personen AHV Versicherung ist Pflichtfeld 
                        if (rowDemo[this.dsSalary.Insurances.InsuranceIDColumn.ColumnName].ToString().Trim() == String.Empty)
                        {
                            newRow = dtResult.NewRow();
                            newRow[colOrder] = 12;
                            newRow[colLike] = false;
                            newRow[colMessage] = Globals.Translator.searchTranslation(
                                "Master.ContributionsControl", "tabPageSocial", Globals.Mandate.Language)
                                + " " + Globals.Translator.searchTranslation(
                                "Master.ContributionsControl.tabPageSocial", "lblAHVInsuranceID", Globals.Mandate.Language);
                                dtResult.Rows.Add(newRow);
                            continue;
                        }
                    }
                    else if (rowDemoSuva != null && rowDemo == rowDemoSuva)
                    {
                        if (rowDemoSuva[this.dsSalary.Insurances.CustomerIDColumn.ColumnName].Equals(
                            rowMandate[this.dsSalary.Insurances.CustomerIDColumn.ColumnName]))
                        {
                            //Nur Unfallversicherung AG ist Pflichtfeld - AUVA, UvG, UAS, Suva, ...
                            // KundenNr wird jetzt verglichen
                            continue;
                        }
                    }

                    else if (rowDemoUvg != null && rowDemoUvg == rowDemo)
                    {
                        // UVG is skipped entirely when the reference SUVA row carries a
                        // CustomerID.
                        if (rowDemoSuva != null && rowDemoSuva[this.dsSalary.Insurances.CustomerIDColumn.ColumnName].ToString() != String.Empty)
                        {
                            //Is already covered in the first IF statement
                            continue;
                        }
                        //Unfallversicherung UvG und UvG ZNF ist Pflichtfeld

                        foreach(DataColumn col in dtDemomandate.Columns)
                        {
                            if (col.ColumnName != this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName &&
                                col.ColumnName != this.dsSalary.Insurances.CompanyNameColumn.ColumnName)
                            {
                                areEqual = rowDemo[col.ColumnName].Equals(rowMandate[col.ColumnName]); 
                                isQuestionMarked = areEqual || rowDemo[col.ColumnName].ToString().Trim().
                                    StartsWith(".") || rowDemo[col.ColumnName].ToString().Trim().
                                    StartsWith("?");

                                if (isQuestionMarked)
                                {   
                                    
                                    newRow = dtResult.NewRow();
                                    newRow[colOrder] = 21;
                                    newRow[colLike] = areEqual;
                                    newRow[colMessage] = Globals.Translator.searchTranslation(
                                        "Master.ContributionsControl", "tabPageAccident", Globals.Mandate.Language)
                                        + " -> " + Globals.Translator.searchTranslation(
                                        "Master.ContributionsControl.tabPageAccident", "lblAccidentInsuranceTitle", Globals.Mandate.Language);
                                    
                                    dtResult.Rows.Add(newRow);
                                    break;
                                }
                            }
                        }
                        continue;
                    }
                    else
                    {
                        // isQuestionMarked ends true when a compared reference value starts with
                        // "?", because the scan stops at that column. Otherwise it ends false.
                        foreach (DataColumn col in dtDemomandate.Columns)
                        {
                            if (col.ColumnName != this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName &&
                                col.ColumnName != this.dsSalary.Insurances.CompanyNameColumn.ColumnName)
                            {
                                areEqual = false;
                                isQuestionMarked = rowDemo[col.ColumnName].ToString().Trim().
                                        StartsWith("?");

                                if(isQuestionMarked) break;
                            }
                        }

                    }

                }
                else
                {
                    isQuestionMarked = false;
                    areEqual = false;
                }

                //If row is not uvg not found will be added otherwise Not added
                if (!areEqual)
                {
                    if (isQuestionMarked)
                    {
                        newRow = dtResult.NewRow();
                        switch (rowMandate[this.dsSalary.Insurances.InsuranceTypeColumn.ColumnName].ToString().Trim())
                        {
                            case "UVGZ":
                                // UVGZ and KTG are reported only when IsInsuranceFullFilled
                                // returns true for that type.
                                if (!this.dsSalary.IsInsuranceFullFilled("UVGZ"))
                                    continue;
                                newRow[colOrder] = 22;
                                newRow[colLike] = areEqual;
                                newRow[colMessage] = Globals.Translator.searchTranslation(
                                    "Master.ContributionsControl", "tabPageAccident", Globals.Mandate.Language)
                                    + " -> " + Globals.Translator.searchTranslation(
                                    "Master.ContributionsControl.tabPageAccident", "lblAddAccidentInsuranceTitle", Globals.Mandate.Language);
                                
                                dtResult.Rows.Add(newRow);
                                break;
                            case "KTG":
                                if (!this.dsSalary.IsInsuranceFullFilled("KTG"))
                                    continue;
                                newRow[colOrder] = 31;
                                newRow[colLike] = areEqual;
                                newRow[colMessage] = Globals.Translator.searchTranslation(
                                    "Master.ContributionsControl", "tabPageHealth", Globals.Mandate.Language);
                                dtResult.Rows.Add(newRow);
                                break;
                            case "BVG":
                                newRow[colOrder] = 41;
                                newRow[colLike] = areEqual;
                                newRow[colMessage] = Globals.Translator.searchTranslation(
                                    "Master.ContributionsControl", "tabPagePrevidence", Globals.Mandate.Language);
                                dtResult.Rows.Add(newRow);
                                break;
                        }
                    }
                }
            }

            // AcceptChanges leaves every result row Unchanged, so the table carries no pending
            // edits.
            dtResult.AcceptChanges();
            dtResult.TableName = "CheckContributions";
            this.dvCheckContributions.Table = dtResult;
            // Sorting by Order lists the messages as 12, 21, 22, 31, 41, whatever the order in
            // which they were found.
            this.dvCheckContributions.Sort = colOrder;
        }

        /// <summary>
        /// Clears AHV numbers that don't match the expected pattern and marks employees with
        /// neither an AHV nor an SV number, then refreshes the private copy dtEmployees that the
        /// AHV view reads.
        /// </summary>
        private void FillEmployees()
        {
            this.dsSalary.FillEmployeeTable();

            ///Wenn im Feld AHV nicht '1234.56.789.012' steht,
            ///Sonderbehandlung, MIttarbeiter die kein AHV aber eine SV haben, oder Frontalier
            foreach(SalaryDataset.EmployeesRow row in this.dsSalary.Employees)
            {
                if (row.AHVNumber.Trim() != String.Empty &&
                    !System.Text.RegularExpressions.Regex.Match(
                    FormatingHelper.FormatAHVNumber(row.AHVNumber.Trim()), "[1-9][0-9]{2}\\.[0-9]{2}\\.[1-8][0-9]{2}\\.[0-9]{3}").Success)
                {
                    row.AHVNumber = String.Empty;
                }
                //Ausländer mit Effektiver Lohnansprache und fehlende AHV Nr im CheckIntegrity anzeigen
                if (row.AHVNumber.Trim() == String.Empty && row.SVNumber.Trim() == String.Empty)
                {
                        // The placeholder "1" is what the AHV view filter matches alongside blank
                        // values.
                        row.AHVNumber = "1";
                }
            }
            // AcceptChanges keeps these in-memory rewrites from counting as pending changes for a
            // later Update.
            this.dsSalary.Employees.AcceptChanges();

            // Clear comes before Merge so the copy holds only the current load and no rows from an
            // earlier period.
            this.dtEmployees.Clear();
            this.dtEmployees.Merge(this.dsSalary.Employees);

        }

        /// <summary>
        /// Reloads employees and each employee's last mutation, aligns the two sets of dates, and
        /// saves both tables. It then reloads all mutations, gives open mutation rows an end date,
        /// and saves again.
        /// </summary>
        private void CheckMutationsWithRetierDate()
        {

            //Lies die Employees nach den Retiredaten und einter die MutationenTabelle
            this.dsSalary.FillEmployeeTable();
            DataView dvEmployee = new DataView(this.dsSalary.Employees);

            //Only the last mutation is relevant
            dsSalary.FillEmployeeMutationsTableByLastSuffix();

            DataView dvEmployeeMutations = new DataView(this.dsSalary.EmployeesMutations);

            // Employees and mutations are paired by position i in their views, not by EmployeeID.
            for (int i = 0; i < this.dsSalary.Employees.Count; i++)
            {
                SalaryDataset.EmployeesRow employeeRow = (SalaryDataset.EmployeesRow)dvEmployee[i].Row;
                SalaryDataset.EmployeesMutationsRow employeeMutationRow = (SalaryDataset.EmployeesMutationsRow)dvEmployeeMutations[i].Row;
                //Mutation ebenfalls aktuallisieren
                if (!employeeMutationRow.IsToDateNull() && !employeeRow.IsRetireDateNull())
                {
                    if (employeeRow.RetireDate > employeeMutationRow.ToDate)
                    {
                        CALLARELMessageBox.ShowDebug("090919a Employees RetireDate ist bigger then Muations ToDate, Mutation toDate updated; " + employeeRow.EmployeeID.ToString() +
                            ", " + employeeRow.EmployeeNumber + ", " + employeeRow.LastName);
                        employeeMutationRow.ToDate = employeeRow.RetireDate;
                    }
                    else if (employeeRow.RetireDate < employeeMutationRow.ToDate)
                    {
                        CALLARELMessageBox.ShowDebug("090919b Mutations ToDate is bigger then Employees RetireDate, RetireDate Updated; " + employeeRow.EmployeeID.ToString() +
                            ", " + employeeRow.EmployeeNumber + ", " + employeeRow.LastName);
                        employeeRow.RetireDate = employeeMutationRow.ToDate;
                    }
                    
                }                  
                // In some cases only one of both dates exists
                else if (!(employeeMutationRow.IsToDateNull() && employeeRow.IsRetireDateNull()))
                {   
                    //Set Employee RetireDate to Mutations ToDate
                    if (!employeeMutationRow.IsToDateNull() || employeeRow.IsRetireDateNull())
                    {
                        CALLARELMessageBox.ShowDebug("090919d Only EmployeeMutations ToDate exist, Added this date as RetireDate; " + employeeRow.EmployeeID.ToString() +
                            ", " + employeeRow.EmployeeNumber + ", " + employeeRow.LastName);
                        employeeRow.RetireDate = employeeMutationRow.ToDate;
                    }
                }
                

                // EntryDate follows the mutation's FromDate unless the mutation type is
                // "CodeChanges".
                if (employeeMutationRow.FromDate != employeeRow.EntryDate && employeeMutationRow.MutationType != "CodeChanges")
                {
                    CALLARELMessageBox.ShowDebug("090919e EmployeeMutations has different EntryDate then Employee and MutationType is not CodeChanges, Entry date updated; " + employeeRow.EmployeeID.ToString() +
                        ", " + employeeRow.EmployeeNumber + ", " + employeeRow.LastName);
                    employeeRow.EntryDate = employeeMutationRow.FromDate;
                }
            }

            // Employees are written before mutations, and AcceptChanges after each Update clears
            // the row states that were just saved.
            this.dsSalary.TAEmployees.Update(this.dsSalary.Employees);
            this.dsSalary.Employees.AcceptChanges();

            this.dsSalary.TAEmployeesMutations.Update(this.dsSalary.EmployeesMutations);
            this.dsSalary.EmployeesMutations.AcceptChanges();

            // The table is refilled with every mutation, not only the last ones, so the next pass
            // can compare neighbouring rows.
            this.dsSalary.FillEmployeeMutationsTable();
            dvEmployeeMutations = new DataView(this.dsSalary.EmployeesMutations);

            // Assumes the mutations are ordered by employee and then FromDate. An open row gets an
            // end only when the next row belongs to the same employee. Example: a row from
            // 2023-03-01 followed by one from 2024-02-01 gets ToDate 2023-12-31. If the next row
            // is from 2023-09-01, ToDate becomes 2023-08-31, the day before.
            for (int i = 0; i < this.dsSalary.EmployeesMutations.Count; i++)
            {   
                SalaryDataset.EmployeesMutationsRow employeeMutationsRow = (SalaryDataset.EmployeesMutationsRow)dvEmployeeMutations[i].Row;
                
                //Setze letztes ToDate des Mitarbeiters im ausgewählten Jahr (Mutations)
                if (employeeMutationsRow.IsToDateNull() && (i + 1) < this.dsSalary.EmployeesMutations.Count)
                {
                    SalaryDataset.EmployeesMutationsRow nextEmployeeMutationsRow = (SalaryDataset.EmployeesMutationsRow)dvEmployeeMutations[i+1].Row;
                    if (employeeMutationsRow.EmployeeID == nextEmployeeMutationsRow.EmployeeID)
                    {
                        //Muations collides with next year do set to 12.31.yyyy, or back a day, because
                        //In a specified Year the Employee will be declared twise and that is not wanted
                        if (employeeMutationsRow.FromDate.Year != nextEmployeeMutationsRow.FromDate.Year)
                        {
                            employeeMutationsRow.ToDate = new DateTime(employeeMutationsRow.FromDate.Year, 12, 31);
                        }
                        else
                        {
                            employeeMutationsRow.ToDate = nextEmployeeMutationsRow.FromDate.AddDays(-1);
                        }

                        CALLARELMessageBox.ShowDebug("090919f Employee has CodeCange with no ToDate on Mutations, Mutation toDate updated; " +
                            "Tis is only the EmployeeID (Mutations): " + employeeMutationsRow.EmployeeID.ToString());
                    }

                }

            }

            // The ToDate values set in the pass above are saved here.
            this.dsSalary.TAEmployeesMutations.Update(this.dsSalary.EmployeesMutations);
            this.dsSalary.EmployeesMutations.AcceptChanges();

        }

        /// <summary>
        /// Loads the translations for pNamespace into ReportTranslations and returns a new view on
        /// each call, so callers don't share a filter or sort.
        /// </summary>
        public DataView SetReportTranslations(string pNamespace)
        {
            Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, pNamespace);
            dsSalary.ReportTranslations.AcceptChanges();

            return new DataView(dsSalary.ReportTranslations);
        }

        #endregion
    }
}
