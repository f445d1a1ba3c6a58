/*
 * Connects the salary database with the B1 company reached through the B1Connector singleton. It
 * publishes the column names that both sides share, validates and posts payroll journal entries,
 * mirrors B1 cost centres into the salary code list, and synchronises employee master data in both
 * directions. No state lives in this class. Every method reads Globals (Mandate, ApplicationType,
 * Translator), and SetMandate is the method here that replaces Globals.Mandate, so it has to run
 * before the others. A posting run calls CheckEntries first, which throws on unknown accounts or
 * cost centres, and then UpdateB1, which builds a single journal entry and writes its key back
 * into the accounting rows. Several public methods return at once for mandate ID "0999".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SAPbobsCOM;
using CALLAREL.Constants;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Mandate;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using SwissAddonFramework;

namespace CALLAREL.SalaryLogicB1
{

    /// <summary>
    /// Holds only constants and static methods. Anything that has to survive between calls is
    /// stored in Globals or in the B1 company, never in this class.
    /// </summary>
    public static class B1Helper
    {
        #region Fields

        /// <summary>
        /// These two names match the columns selected from OACT in GetB1FianancialAccounts, and
        /// they appear again literally in the DisplayValue expression "AcctCode + ' ' + AcctName",
        /// so renaming one here also means editing that expression.
        /// </summary>
        private const String _AccCode = "AcctCode";
        private const String _AcctName = "AcctName";

        /// <summary>
        /// Each employee constant is used three ways: as a field name read from the OHEM recordset,
        /// as a column name in the tables that GetB1EmployeesToWriteToCallarel and
        /// SyncCallarelEmployee return, and as the key for writing those columns. A change here
        /// changes both the B1 lookup and the caller-visible schema.
        /// </summary>
        private const String _AddressLine1 = "homeStreet";
        private const String _AddressLine2 = "homeBlock";
        private const String _CellPhone = "mobile";
        private const String _City = "homeCity";

        private const String _Birthday = "birthDate";

        /// <summary>
        /// Name of the computed column in both the account table and the cost centre table. The
        /// values come from a DataColumn.Expression, not from B1.
        /// </summary>
        private const String _DisplayValue = "DisplayValue";

        private const String _Email = "email";

        /// <summary>
        /// empID is the numeric B1 employee key. Whenever it is copied into salary data, it is
        /// formatted as five digits (for example 42 becomes "00042").
        /// </summary>
        private const String _EmployeeNumber = "empID";
        /// <summary>
        /// startDate and termDate are the B1 fields that hold the salary entry date and the salary
        /// retire date.
        /// </summary>
        private const String _EntryDate = "startDate";

        private const String _FirstName = "firstName";

        private const String _LastName = "lastname";

        private const String _Phone = "homeTel";
        private const String _PostalCode = "homeZip";

        /// <summary>
        /// These names equal the aliases in the OOCR queries ("OcrCode AS PrcCode" and so on), so
        /// each alias and its constant have to change together. PrcCode is also the sort key of the
        /// B1 cost centre view.
        /// </summary>
        private const String _PrcCode = "PrcCode";
        private const String _PrcName = "PrcName";

        /// <summary>
        /// A dimension code is selected only on the version 9 query path. Otherwise the code fills
        /// it with "1".
        /// </summary>
        private const String _PrcDimCode = "PrcDimCode";

        private const String _RetireDate = "termDate";

        private const String _Sex = "sex";

        #endregion Fields 

        #region Properties

        /// <summary>
        /// The read-only properties expose the private constants. Callers can then address the
        /// columns of the tables this class returns without repeating the string literals.
        /// </summary>
        public static String AccountCodeColumnName
        {
            get { return _AccCode; }
        }


        public static String AccountNameColumnName
        {
            get { return _AcctName; }
        }

        /// <summary>
        /// Gets the AddressLine1 Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String AddressLine1ColumnName
        {
            get { return _AddressLine1; }
        }

        /// <summary>
        /// Gets the AddressLine2 Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String AddressLine2ColumnName
        {
            get { return _AddressLine2; }
        }

        public static String CellPhoneColumnName
        {
            get { return _CellPhone; }
        }

        public static String CityColumnName
        {
            get { return _City; }
        }

        /// <summary>
        /// Gets the Birthday Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String BirthdayColumnName
        {
            get { return _Birthday; }
        }

        /// <summary>
        /// Gets the DisplayValue Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String DisplayValueColumnName
        {
            get { return _DisplayValue; }
        }


        /// <summary>
        /// Gets the Email Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String EmailColumnName
        {
            get { return _Email; }
        }


        /// <summary>
        /// Gets the EmployeeNumber Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String EmployeeNumberColumnName
        {
            get { return _EmployeeNumber; }
        }

        /// <summary>
        /// Gets the EntryDate Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String EntryDateColumnName
        {
            get { return _EntryDate; }
        }

        /// <summary>
        /// Gets the FirstName Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String FirstNameColumnName
        {
            get { return _FirstName; }
        }


        /// <summary>
        /// Gets the LastName Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String LastNameColumnName
        {
            get { return _LastName; }
        }

        /// <summary>
        /// Gets the Phone Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String PhoneColumnName
        {
            get { return _Phone; }
        }

        /// <summary>
        /// Gets the PostalCode Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String PostalCodeColumnName
        {
            get { return _PostalCode; }
        }

        /// <summary>
        /// Profit centre properties name the columns of the table built by GetB1CostCentres, which
        /// holds the aliased OOCR values.
        /// </summary>
        public static String ProfitCentreCodeColumnName
        {
            get { return _PrcCode; }
        }

        public static String ProfitCentreNameColumnName
        {
            get { return _PrcName; }
        }

        /// <summary>
        /// Within tables built here, this column holds "1" for every row when General.IsB1Version9
        /// is false.
        /// </summary>
        public static String ProfitCentreDimCodeColumnName
        {
            get { return _PrcDimCode; }
        }

        /// <summary>
        /// Gets the RetireDate Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String RetireDateColumnName
        {
            get { return _RetireDate; }
        }

        /// <summary>
        /// Gets the Sex Column Name for B1 and Swiss Salary.
        /// </summary>
        /// <value></value>
        public static String SexColumnName
        {
            get { return _Sex; }
        }
#endregion Properties 

        #region Methods

        /// <summary>
        /// Checks the entries.
        /// </summary>
        /// <param name="pEntriesToSendDataTable">The entries to send data table.</param>
        public static void CheckEntries(SalaryDataset.EntriesToSendDataTable pEntriesToSendDataTable)
        {
            // For mandate "0999" nothing is validated and no exception can be thrown.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return;
            }

            // codeFound holds the row index returned by DataView.Find, where -1 means not found.
            // It is reused for both the salary lookup and the B1 lookup.
            int codeFound;
            String costCentreStripped = String.Empty;
            // Builds a fresh dataset for the current mandate's connection, period, language and
            // user, then loads only the codes whose type matches the pattern "CC%", which are the
            // cost centre codes.
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period,
                                                 Globals.Mandate.Language, Globals.Mandate.User.UserID);
            ds.FillCodeListByType("CC%");

            // Sorting by CodeId lets Find take entry.CostCenterDebit and entry.CostCenterCredit
            // directly, so those fields must hold salary code IDs and not B1 profit centre codes.
            DataView dataViewCostCentre = new DataView(ds.CodeList);
            dataViewCostCentre.Sort = ds.CodeList.CodeIdColumn.ColumnName;

            // The B1 side is sorted by PrcCode so that the code type, with its "CC" prefix
            // stripped, can be found in it with a single Find.
            DataView dataViewCostCentreB1 = new DataView(GetB1CostCentres());
            dataViewCostCentreB1.Sort = _PrcCode;


            // Each list records a faulty value only once. Accounts are kept as the raw string, and
            // cost centres are kept as the code ID parsed to int.
            List<String> faultyAccounts = new List<String>();
            List<int> faultyCostCentres = new List<int>();

            // A single ChartOfAccounts object serves every lookup. GetByKey loads the requested
            // account into it, so ActiveAccount read straight afterwards belongs to the account
            // just fetched.
            ChartOfAccounts oChartOfAccounts =
                (ChartOfAccounts)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oChartOfAccounts));

            foreach (SalaryDataset.EntriesToSendRow entry in pEntriesToSendDataTable)
            {
                // An empty Debit means the entry has no debit side, and that side is skipped.
                if (entry.Debit != string.Empty)
                {
                    // An account is faulty when B1 cannot find it or it is inactive. Because of
                    // the short circuit, ActiveAccount is only read after a successful GetByKey.
                    if (!oChartOfAccounts.GetByKey(entry.Debit) || oChartOfAccounts.ActiveAccount == BoYesNoEnum.tNO)
                    {
                        if (!faultyAccounts.Contains(entry.Debit))
                        {
                            faultyAccounts.Add(entry.Debit);
                        }
                    }
                }
                // The credit account goes through the same existence and activity test and feeds
                // the same faulty list, so an account used on both sides is reported once.
                if (entry.Credit != string.Empty)
                {
                    if (!oChartOfAccounts.GetByKey(entry.Credit) || oChartOfAccounts.ActiveAccount == BoYesNoEnum.tNO)
                    {
                        if (!faultyAccounts.Contains(entry.Credit))
                        {
                            faultyAccounts.Add(entry.Credit);
                        }
                    }
                }

                // Worked example: CostCenterDebit "12" is found with CodeType "CC4711".
                // Substring(2) gives "4711", which is then searched among B1 PrcCode values, and
                // if it is absent 12 is recorded as faulty.
                if (entry.CostCenterDebit != string.Empty)
                {
                    codeFound = dataViewCostCentre.Find(entry.CostCenterDebit);

                    if (codeFound != -1)
                    {
                        // Substring(2) relies on every loaded code type being at least two
                        // characters long, which the "CC%" filter guarantees for rows it returns.
                        costCentreStripped = dataViewCostCentre[codeFound][ds.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2);
                        codeFound = dataViewCostCentreB1.Find(costCentreStripped);

                        // int.Parse requires a numeric cost centre ID. A non-numeric value raises
                        // FormatException here, not the financial exception.
                        if (codeFound == -1 && !faultyCostCentres.Contains(int.Parse(entry.CostCenterDebit)))
                        {
                            faultyCostCentres.Add(int.Parse(entry.CostCenterDebit));
                        }
                    }
                    else if (!faultyCostCentres.Contains(int.Parse(entry.CostCenterDebit)))
                    {
                        // A code ID that is missing from the salary code list is just as faulty as
                        // one whose stripped code is missing in B1.
                        faultyCostCentres.Add(int.Parse(entry.CostCenterDebit));
                    }
                }


                // The credit cost centre follows the same two-step lookup as the debit one and
                // shares the same list, so an ID used on both sides is listed once.
                if (entry.CostCenterCredit != string.Empty)
                {
                    codeFound = dataViewCostCentre.Find(entry.CostCenterCredit);

                    if (codeFound != -1)
                    {
                        costCentreStripped = dataViewCostCentre[codeFound][ds.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2);
                        codeFound = dataViewCostCentreB1.Find(costCentreStripped);

                        if (codeFound == -1 && !faultyCostCentres.Contains(int.Parse(entry.CostCenterCredit)))
                        {
                            faultyCostCentres.Add(int.Parse(entry.CostCenterCredit));
                        }
                    }
                    else if (!faultyCostCentres.Contains(int.Parse(entry.CostCenterCredit)))
                    {
                        faultyCostCentres.Add(int.Parse(entry.CostCenterCredit));
                    }
                }
            }
            // Every problem is gathered first and thrown together in one exception, so the caller
            // sees all bad accounts and cost centres at once. When both lists are empty the method
            // just returns.
            if (faultyAccounts.Count > 0 || faultyCostCentres.Count > 0)
            {
                throw new CALLARELWrongFinancialAccounts(faultyAccounts, faultyCostCentres);
            }
        }

        /// <summary>
        /// Deletes a B1 employee.
        /// </summary>
        /// <param name="empID">The emp ID.</param>
        /// <returns></returns>
        public static bool DeleteB1Employee(int empID)
        {
            // For mandate "0999" the method reports success without touching B1.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return true;
            }

            // With external synchronisation off, the method shows a debug message and returns
            // false, meaning nothing was deleted.
            if (!(Globals.Mandate.SychronizeExternalDB))
            {
                CALLARELMessageBox.ShowDebug("080521_b Check Program");
                return false;
            }


            EmployeesInfo oEmployees =
                (EmployeesInfo)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo));
            // An employee ID that B1 does not know counts as already deleted, and the method
            // returns true.
            if (oEmployees.GetByKey(empID))
            {
                // Remove returns 0 on success. Any other code yields false, and the B1 error text
                // is not fetched.
                if (oEmployees.Remove() == 0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public static FinancePeriod GetActualPeriod()
        {
            // Takes the current period number from the UI application's company, so this needs a
            // UI connection as well as the DI company.
            int actualPeriod = B1Connector.GetB1Connector().Application.Company.CurrentPeriod;

            // The company service loads the FinancePeriod whose AbsoluteEntry equals that number.
            // SetMandate compares salary period start dates against its PostingDateFrom and
            // PostingDateTo.
            CompanyService oCompanyService = B1Connector.GetB1Connector().Company.GetCompanyService();
            FinancePeriodParams oFinancePeriodParams =
                (FinancePeriodParams)(oCompanyService.GetDataInterface(
                                          CompanyServiceDataInterfaces.fiFinancePeriodParams));
            oFinancePeriodParams.AbsoluteEntry = actualPeriod;
            return oCompanyService.GetFinancePeriod(oFinancePeriodParams);
        }

        public static DataTable GetB1EmployeesToWriteToCallarel(SortedList SynchedB1Employees)
        {
            // For mandate "0999" the returned table has no columns at all, not just no rows.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return new DataTable();
            }

            DataRow dataRow;
            DataColumn dataColumn;

            DataTable dt = new DataTable();

            // Reads every row of OHEM, and the recordset count is then compared with the number of
            // employees the caller has already synchronised.
            Recordset queryRec = (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));
            queryRec.DoQuery("SELECT * from OHEM");
            // Equal counts are taken to mean there is nothing new, and the table is returned
            // without columns. For example, 5 OHEM rows and 5 synchronised keys give an empty
            // table.
            if (queryRec.RecordCount != SynchedB1Employees.Count)
            {
                // Create New Data Objects
                dataColumn = new DataColumn(_EmployeeNumber,
                                            typeof(System.String));
                // All fourteen columns are typed String, including the dates, so callers receive
                // dates as text.
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_FirstName,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_LastName,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_AddressLine1,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_AddressLine2,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_PostalCode,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_City,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_Phone,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_CellPhone,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_Email,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_Birthday,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_Sex,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_EntryDate,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                dataColumn = new DataColumn(_RetireDate,
                                            typeof(System.String));
                dt.Columns.Add(dataColumn);

                // MoveNext at the end of each pass is what advances to EoF. Every path through the
                // body has to reach it, which is why the try block sits inside the loop.
                while (queryRec.EoF == false)
                {
                    // The SortedList has to be keyed by int, because Contains is called with
                    // int.Parse of empID. A list keyed by padded strings would not compare with
                    // these values.
                    if (SynchedB1Employees.Contains(int.Parse(queryRec.Fields.Item(_EmployeeNumber).Value.ToString())) ==
                        false)
                    {
                        // If any field conversion fails, that employee is left out and the loop
                        // moves on to the next record.
                        try
                        {
                            dataRow = dt.NewRow();

                            dataRow[_EmployeeNumber] = queryRec.Fields.Item(_EmployeeNumber).Value.ToString().Trim();
                            dataRow[_FirstName] = queryRec.Fields.Item(_FirstName).Value.ToString().Trim();
                            dataRow[_LastName] = queryRec.Fields.Item(_LastName).Value.ToString().Trim();
                            dataRow[_AddressLine1] = queryRec.Fields.Item(_AddressLine1).Value.ToString().Trim();
                            dataRow[_AddressLine2] = queryRec.Fields.Item(_AddressLine2).Value.ToString().Trim();
                            dataRow[_PostalCode] = queryRec.Fields.Item(_PostalCode).Value.ToString().Trim();
                            dataRow[_City] = queryRec.Fields.Item(_City).Value.ToString().Trim();
                            dataRow[_Phone] = queryRec.Fields.Item(_Phone).Value.ToString().Trim();
                            dataRow[_CellPhone] = queryRec.Fields.Item(_CellPhone).Value.ToString().Trim();
                            dataRow[_Email] = queryRec.Fields.Item(_Email).Value.ToString().Trim();

                            //0280, 20-Jun 2011
                            dataRow[_Birthday] = Convert.ToDateTime(queryRec.Fields.Item(_Birthday).Value);

                            dataRow[_Sex] = queryRec.Fields.Item(_Sex).Value.ToString().Trim();
                            dataRow[_EntryDate] = queryRec.Fields.Item(_EntryDate).Value.ToString().Trim();
                            dataRow[_RetireDate] = queryRec.Fields.Item(_RetireDate).Value.ToString().Trim();
                            dt.Rows.Add(dataRow);

                        }
                        catch
                        {
                        }
                    }
                    // Advancing here lies outside the Contains test, so skipped and added records
                    // both move the cursor.
                    queryRec.MoveNext();
                }
            }
            return dt;
        }

        public static DataTable GetB1FianancialAccounts()
        {
            DataRow dataRow;
            DataTable dt = new DataTable();

            // The table always has the same three columns, whether or not B1 is queried.
            DataColumn dataColumn = new DataColumn(_AccCode,
                                                   typeof(System.String));
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_AcctName,
                                        typeof(System.String));
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_DisplayValue,
                                        typeof(System.String));
            // DisplayValue is computed, not stored. For the empty row it yields a single space,
            // and for code "1000" with name "Cash" it yields "1000 Cash".
            dataColumn.Expression = "AcctCode + ' ' + AcctName";
            dt.Columns.Add(dataColumn);

            // Add an Empty Account
            dataRow = dt.NewRow();
            // This blank account row comes before any B1 account, and it is the only row when the
            // application is not the B1 add-on.
            dataRow[_AccCode] = String.Empty;
            dataRow[_AcctName] = String.Empty;
            dt.Rows.Add(dataRow);

            // Outside the B1 add-on only the empty row is returned.
            if (Globals.ApplicationType == General.ApplicationType.B1AddOn)
            {
                // Only postable accounts (Postable = 'Y') are listed, so title accounts never show
                // up among the choices.
                Recordset queryRec = (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));
                queryRec.DoQuery("SELECT AcctCode, AcctName from OACT WHERE Postable = 'Y'");
                while (queryRec.EoF == false)
                {
                    // A row that fails to convert is skipped, and the loop still advances through
                    // MoveNext below.
                    try
                    {
                        dataRow = dt.NewRow();

                        dataRow[_AccCode] = queryRec.Fields.Item(_AccCode).Value.ToString().Trim();
                        dataRow[_AcctName] = queryRec.Fields.Item(_AcctName).Value.ToString().Trim();
                        dt.Rows.Add(dataRow);
                    }
                    catch
                    {
                    }
                    queryRec.MoveNext();
                }
            }
            return dt;
        }

        public static void SetMandate(MandatesDataSet.MandatesRow pMandateRow, String pUserID, String pConnString)
        {
            // A missing mandate row stops the method before anything reaches B1 or the salary
            // database.
            if (pMandateRow == null)
            {
                throw new Exception("No Mandate defined!");
            }
            // The reader uses the connection passed in, with empty period and language, because it
            // only needs period data from that database.
            SalaryDataReader sdr = new SalaryDataReader(pConnString, String.Empty, String.Empty);

            String period = string.Empty;
            // When the B1 company version is below 8000, the salary period is chosen from the B1
            // posting period. Otherwise it is the salary side's current working period.
            if (B1Connector.GetB1Connector().Company.GetCompanyService().GetCompanyInfo().Version < 8000)
            {
                // The B1 period comes from the UI's current period, see GetActualPeriod.
                FinancePeriod oActualAbsPeriod = GetActualPeriod();

                DataTable dataTable = sdr.GetPeriods();
                bool actualAbrPeriodIsValid = false;

                // The first salary period whose StartDate lies within the B1 posting window,
                // limits included, wins because of the break. For example, with a window from day
                // D1 to D2, a period starting on D1 matches, while one starting the day after D2
                // does not.
                foreach (DataRow row in dataTable.Rows)
                {
                    if ((DateTime)row["StartDate"] >= oActualAbsPeriod.PostingDateFrom &&
                        (DateTime)row["StartDate"] <= oActualAbsPeriod.PostingDateTo)
                    {
                        period = (String)row["Period"];
                        actualAbrPeriodIsValid = true;
                        break;
                    }
                }
                // When no salary period starts inside the B1 window, the current working period is
                // used as the fallback.
                if (!actualAbrPeriodIsValid)
                {
                    period = sdr.GetCurrentWorkingPeriod();
                }
            }
            else
            {
                period = sdr.GetCurrentWorkingPeriod();
            }

            // Update Mandates.cs
            Globals.Mandate = new Mandate(pMandateRow.MandateID,
                                          period,
                                          pUserID,
                                          "PE");
            // Runs after Globals.Mandate has been replaced, so the stored ID is that of the new
            // mandate, trimmed.
            Globals.CurrentB1Mandate = Globals.Mandate.MandateID.Trim();
        }

        public static void SyncCostCentres()
        {
            // Mandate "0999" is never synchronised.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return;
            }

            // Cost centres are mirrored only while the mandate is on its actual period.
            if (!Globals.Mandate.ActualPeriod)
            {
                return;
            }

            int codeFound;

            // The dataset is built from the mandate's salary connection and period, and every new
            // code row takes that period.
            SalaryDataset sdsCostCentres = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period,
                                                             Globals.Mandate.Language, Globals.Mandate.User.UserID);

            // Get All CostCentres
            sdsCostCentres.FillCodeListByType("CC%");

            // Add "Synced" column
            DataColumn dataColumn = new DataColumn("Synced", typeof(System.Boolean));
            // Every existing code starts as not synced. Rows that stay false after the B1 loop
            // become candidates for deletion in the filter below.
            dataColumn.DefaultValue = false;
            sdsCostCentres.CodeList.Columns.Add(dataColumn);

            DataView dataViewCostCenters = new DataView(sdsCostCentres.CodeList);
            // The view is sorted by CodeType because matching searches for "CC" followed by the B1
            // code, not by CodeId.
            dataViewCostCenters.Sort = sdsCostCentres.CodeList.CodeTypeColumn.ColumnName;

            Recordset oRecordSet = (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));
            // The version 9 query also selects the dimension and keeps only dimensions up to 1.
            // Older versions list every profit centre with no dimension.
            if (General.IsB1Version9)
            {
                oRecordSet.DoQuery("SELECT DISTINCT OcrCode AS PrcCode, OcrName AS PrcName, DimCode as PrcDimCode FROM OOCR WHERE DimCode <= 1");
            }
            else
            {
                oRecordSet.DoQuery("SELECT DISTINCT OcrCode AS PrcCode, OcrName AS PrcName FROM OOCR");
            }
            // Each B1 cost centre either updates the matching salary code or adds a new one, and
            // in both cases the code is marked as synced.
            while (oRecordSet.EoF == false)
            {
                String b1PRCCode = oRecordSet.Fields.Item(_PrcCode).Value.ToString().Trim();
                String b1PRCName = oRecordSet.Fields.Item(_PrcName).Value.ToString().Trim();

                String b1PRCDim;
                if (General.IsB1Version9)
                {
                    b1PRCDim = oRecordSet.Fields.Item(_PrcDimCode).Value.ToString().Trim();
                }
                else
                {
                    // Without a dimension column, every cost centre is treated as dimension 1, so
                    // no "[Dim" suffix is ever written.
                    b1PRCDim = "1";
                }

                // Search if it exists
                codeFound = dataViewCostCenters.Find("CC" + b1PRCCode);
                // Worked example: B1 code "4711" named "Sales" with no "CC4711" in salary adds a
                // code row of type "CC4711" described as "4711 Sales", already marked as synced.
                if (codeFound == -1)
                {
                    // Add CostCentre
                    SalaryDataset.CodeListRow codeListRow = sdsCostCentres.CodeList.NewCodeListRow();
                    codeListRow.Period = sdsCostCentres.Period;
                    codeListRow.CodeType = "CC" + b1PRCCode;
                    codeListRow.Description = b1PRCCode + " " + b1PRCName;
                    codeListRow["Synced"] = true;
                    sdsCostCentres.CodeList.AddCodeListRow(codeListRow);
                }
                else
                {
                    // A dimension other than 1 adds a suffix such as " [Dim2]". UpdateB1 reads
                    // this suffix to choose CostingCode2 to CostingCode4, so the format must stay
                    // exactly "[DimN]".
                    if (b1PRCDim != "1")
                    {
                        dataViewCostCenters[codeFound][sdsCostCentres.CodeList.DescriptionColumn.ColumnName] =
                            b1PRCCode + " " + b1PRCName + " [Dim" + b1PRCDim + "]";
                    }
                    else
                    {
                        // For dimension 1 the description is rebuilt without a suffix, which also
                        // removes any suffix left over from earlier.
                        dataViewCostCenters[codeFound][sdsCostCentres.CodeList.DescriptionColumn.ColumnName] =
                                            b1PRCCode + " " + b1PRCName;
                    }

                    // Marking the row keeps it out of the deletion filter below.
                    dataViewCostCenters[codeFound]["Synced"] = true;
                }
                oRecordSet.MoveNext();
            }

            // What remains is every salary cost centre with no B1 counterpart, except the CCPERS
            // and CCNone codes, which are kept even though B1 has no such code.
            dataViewCostCenters.RowFilter = "Synced = false AND " + sdsCostCentres.CodeList.CodeTypeColumn.ColumnName +
                                           "<> 'CCPERS' AND " + sdsCostCentres.CodeList.CodeTypeColumn.ColumnName +
                                           "<> 'CCNone'";
            List<int> culpritIDs = new List<int>();
            // The view reflects the filter live, so each row left over is tried for deletion one
            // at a time.
            foreach (DataRowView item in dataViewCostCenters)
            {
                SalaryDataset.CodeListRow codeListRowToDelete = (SalaryDataset.CodeListRow)item.Row;
                try
                {
                    // The row is deleted directly in the database through the adapter, using its
                    // original values.
                    sdsCostCentres.TACodeList.Delete(codeListRowToDelete.CodeId, codeListRowToDelete.Period,
                                                     codeListRowToDelete.CodeType, codeListRowToDelete.Description);
                }
                catch (SqlException)
                {
                    // When the database refuses the delete, the code ID is kept for the exception
                    // and its description is marked instead of the row being removed.
                    culpritIDs.Add(codeListRowToDelete.CodeId);
                    // The check stops the prefix from piling up across runs: "Sales" becomes
                    // "(X)Sales", and a later run leaves it as it is.
                    if (codeListRowToDelete.Description.Substring(0, 3) != "(X)")
                    {
                        codeListRowToDelete.Description = "(X)" + codeListRowToDelete.Description;
                    }
                }
            }

            // Update
            sdsCostCentres.TACodeList.Update(sdsCostCentres.CodeList);

            if (culpritIDs.Capacity > 0)
            {
                // The refused deletions are reported through the same exception type CheckEntries
                // uses, with an empty account list.
                throw new CALLARELWrongFinancialAccounts(new List<String>(), culpritIDs);
            }
        }

        public static void SyncEmployeeForm(String pB1EmployeeID, SwissAddonFramework.UI.Components.Form pForm)
        {
            EmployeesInfo oEmployees =
                (EmployeesInfo)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo));
            // The ID is parsed as int, so a non-numeric ID throws FormatException.
            oEmployees.GetByKey(int.Parse(pB1EmployeeID));
        }

        /// <summary>
        /// Syncs the CALLAREL employee.
        /// </summary>
        /// <returns></returns>
        public static DataTable SyncCallarelEmployee(SalaryDataset.EmployeesDataTable pdtEmployees, String pEmployeeNumber, ref String pIdModified)
        {
            bool selfUpdate;

            DataRow dataRow;
            // The result table has the same fourteen string columns as
            // GetB1EmployeesToWriteToCallarel, so both can be consumed the same way.
            DataTable dataTableCheckB1 = new DataTable();

            DataColumn dataColumn;
            dataColumn = new DataColumn(_EmployeeNumber,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_FirstName,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_LastName,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_AddressLine1,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_AddressLine2,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_PostalCode,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_City,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_Phone,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_CellPhone,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_Email,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_Birthday,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_Sex,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_EntryDate,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_RetireDate,
                                        typeof(System.String));
            dataTableCheckB1.Columns.Add(dataColumn);

            // Outside the actual period, the caller gets the column schema with no rows.
            if (!Globals.Mandate.ActualPeriod)
            {
                return dataTableCheckB1;
            }

            // If the server check fails, a translated error is shown and the schema-only table is
            // returned.
            if (SyncEmployeesOnSameServer() == false)
            {
                CALLARELMessageBox.TranslateAndShow("CALLAREL.SalaryLogicB1.B1Helper",
                                               "SyncroNotSameServer",
                                               Globals.Mandate.Language,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                return dataTableCheckB1;
            }

            // With external synchronisation off, only a debug message is shown. Execution then
            // falls through to the final check, which returns a column-less table because no rows
            // were added.
            if (!(Globals.Mandate.SychronizeExternalDB))
            {
                CALLARELMessageBox.ShowDebug("080521_a Check Program");
            }
            else
            {
                // For mandate "0999" a column-less table is returned before any B1 object is
                // created.
                if (Globals.Mandate.MandateID.Trim() == "0999")
                {
                    return new DataTable();
                }

                // and get only the ones for this Mandate
                EmployeesInfo oEmployees =
                    (EmployeesInfo)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo));

                // .. and get The employees to compare with
                Recordset oEmployeeRecords =
                    (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));

                // The comparison uses the salary connection, database name and period, and
                // receives the B1 database name below.
                SynchronizeB1 synchB1 = new SynchronizeB1(Globals.Mandate.SalaryConnectionString, Globals.Mandate.DBName, Globals.Mandate.Period);

                // The database name comes from the B1 SQL connection. An empty name only shows a
                // debug message, which skips the whole comparison.
                String dbName = B1Connector.GetB1Connector().SQLConnectionString.Database;
                if (dbName == string.Empty)
                {
                    CALLARELMessageBox.ShowDebug("090220a, ExternalDbName is empty");
                }
                else
                {
                    // Get Employee Contribution
                    new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period,
                                         Globals.Mandate.Language).GetContributionCodes("NBUV").Rows[0].ToString();

                    // TableNumber = 0 only in B1 (Action = insert)
                    // TableNumber > 0 only in CALLAREL or B1 and CALLAREL (Action = update insert)
                    DataTable dataTableModifs = synchB1.CheckForDifferencesB1(dbName);
                    bool doInsert = false;
                    bool doSelfUpdate = false;
                    bool doUpdate = false;
                    int tableNumberEntry = 0;

                    // pIdModified is reset and then collects lines of the form "\n<employee
                    // number>, <translated note>" for fields in B1 overwritten from salary while
                    // selfUpdate is false.
                    pIdModified = "";
                    // dataTableModifs is read as an ordered list in which two consecutive rows
                    // with the same InternalEmployeeNumber form one update pair.
                    for (int i = 0; i < dataTableModifs.Rows.Count; i++)
                    {
                        doInsert = false;
                        doSelfUpdate = false;
                        doUpdate = false;
                        tableNumberEntry = 0;

                        // Next entry present and same entry, then update
                        if (i + 1 < dataTableModifs.Rows.Count &&
                            dataTableModifs.Rows[i]["InternalEmployeeNumber"].ToString() ==
                            dataTableModifs.Rows[i + 1]["InternalEmployeeNumber"].ToString())
                        {
                            // Worked example: rows (employee 7, TableNumber 0) and (employee 7,
                            // TableNumber 3) give tableNumberEntry 3. If the second row held 0,
                            // the first row's TableNumber would be used instead.
                            doUpdate = true;
                            tableNumberEntry = (int)dataTableModifs.Rows[i + 1]["TableNumber"];
                            if (tableNumberEntry == 0)
                            {
                                tableNumberEntry = (int)dataTableModifs.Rows[i]["TableNumber"];
                            }
                        }
                        else
                        {
                            // not update, then verify if insert else inconsistant
                            if (dataTableModifs.Rows[i]["TableNumber"].ToString() != "0")
                            {
                                // A single row with a nonzero TableNumber has no B1 partner and no
                                // insert case, so it is skipped.
                                continue;
                            }
                            // put the last entry
                            doSelfUpdate = true;
                        }

                        // tableNumberEntry serves as the salary EmployeeID. It stays 0 for a
                        // single B1-only row, and the lookup result is then not used on that path.
                        SalaryDataset.EmployeesRow oEmployeesRow = pdtEmployees.FindByEmployeeIDPeriod(tableNumberEntry,
                                                                                Globals.Mandate.Period);

                        // selfUpdate picks the direction. True means salary values overwrite B1,
                        // and false means most B1 values overwrite the salary row.
                        selfUpdate = false;
                        if (tableNumberEntry != 0)
                        {
                            // Worked example: InternalEmployeeNumber 42 formats as "00042". If the
                            // row holds "00042" and pEmployeeNumber is "00042", selfUpdate becomes
                            // true. If the row holds "00042" for a different pEmployeeNumber, it
                            // stays false. If the row holds any other number, it is true.
                            if (oEmployeesRow.EmployeeNumber ==
                                ((int)dataTableModifs.Rows[i]["InternalEmployeeNumber"]).ToString("00000"))
                            {
                                if (oEmployeesRow.EmployeeNumber == pEmployeeNumber)
                                {
                                    selfUpdate = true;
                                }
                            }
                            else
                            {
                                selfUpdate = true;
                            }
                        }

                        // This is normal when creating an employee. The new employee is in
                        // Salary but not in B1. So create employee on B1
                        if (doInsert)
                        {
                            if (!oEmployees.GetByKey(int.Parse(oEmployeesRow.EmployeeNumber)))
                            {
                                // Create User in B1 then correct NO
                                oEmployees.FirstName = oEmployeesRow.FirstName.Replace("'", " ").Substring(0,
                                                               Math.Min(20, oEmployeesRow.FirstName.Length));
                                oEmployees.LastName = oEmployeesRow.LastName.Replace("'", " ").Substring(0,
                                                              Math.Min(20, oEmployeesRow.LastName.Length));

                                if (oEmployees.Add() != 0)
                                {
                                    int errCode;
                                    String errMsg;
                                    B1Connector.GetB1Connector().Company.GetLastError(out errCode, out errMsg);
                                    errMsg = Globals.Translator.TranslateMessage("UpperGeneral",
                                                                                 "B1ReturnError",
                                                                                 Globals.Mandate.Language) + errMsg;
                                    errMsg = errMsg + "\n" + errCode;
                                    CALLARELMessageBox.Show(errMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return new DataTable();
                                }

                                oEmployees.Update();


                                // Actualize ID for further process.
                                oEmployeeRecords.DoQuery("SELECT empID from OHEM WHERE firstName = '" +
                                                         oEmployeesRow.FirstName.Replace("'", " ").Substring(0, Math.Min(20, oEmployeesRow.FirstName.Length)) +
                                                         "' and lastName = '" +
                                                         oEmployeesRow.LastName.Replace("'",
                                                                                        " ").Substring(0, Math.Min(20, oEmployeesRow.LastName.Length)) +
                                                         "'");
                                if (oEmployeeRecords.RecordCount >= 1)
                                {
                                    oEmployeeRecords.MoveLast();
                                    oEmployeesRow.EmployeeNumber =
                                        ((int)oEmployeeRecords.Fields.Item(_EmployeeNumber).Value).ToString("00000");
                                    oEmployeesRow.AcceptChanges();
                                }

                                if (oEmployees.GetByKey(int.Parse(oEmployeesRow.EmployeeNumber)))
                                {
                                    oEmployees.FirstName = oEmployeesRow.FirstName.Substring(0,
                                                                                      Math.Min(
                                                                                          20,
                                                                                          oEmployeesRow.FirstName.
                                                                                              Length));
                                    oEmployees.LastName = oEmployeesRow.LastName.Substring(0,
                                                                                    Math.Min(
                                                                                        20,
                                                                                        oEmployeesRow.LastName.
                                                                                            Length));
                                    oEmployees.HomeStreet = oEmployeesRow.AdressLine1;
                                    oEmployees.HomeBlock = oEmployeesRow.AdressLine2;
                                    oEmployees.HomeZipCode = oEmployeesRow.PostalCode;
                                    oEmployees.HomeCity = oEmployeesRow.City;
                                    oEmployees.HomePhone =
                                        oEmployeesRow.Phone.Substring(0, Math.Min(20, oEmployeesRow.Phone.Length));
                                    oEmployees.MobilePhone = oEmployeesRow.CellPhone.Substring(0,
                                                                                        Math.Min(20,
                                                                                                 oEmployeesRow.
                                                                                                     CellPhone.Length));
                                    oEmployees.eMail = oEmployeesRow.Email;
                                    oEmployees.DateOfBirth = oEmployeesRow.Birthday;
                                    if (oEmployeesRow.Sex == "F")
                                    {
                                        oEmployees.Gender = BoGenderTypes.gt_Female;
                                    }
                                    else
                                    {
                                        oEmployees.Gender = BoGenderTypes.gt_Male;
                                    }

                                    if (!oEmployeesRow.IsRetireDateNull() && oEmployeesRow.EntryDate == DateTime.MinValue)
                                    {
                                        oEmployees.TerminationDate = oEmployeesRow.RetireDate;
                                    }
                                    oEmployees.StartDate = oEmployeesRow.EntryDate;

                                    oEmployees.Update();
                                }
                            }
                            else
                            {
                                CALLARELMessageBox.ShowDebug("090220b / Record should not exist on B1");
                            }

                        }

                        // So update what's in B1 here
                        if (doSelfUpdate && oEmployees.GetByKey(int.Parse(dataTableModifs.Rows[i]["InternalEmployeeNumber"].ToString())))
                        {
                            try
                            {
                                dataRow = dataTableCheckB1.NewRow();

                                // The B1 key is padded to five digits so it matches the salary
                                // employee number format, for example 7 becomes "00007".
                                dataRow[_EmployeeNumber] = oEmployees.EmployeeID.ToString("00000").Trim();
                                dataRow[_FirstName] = oEmployees.FirstName;
                                dataRow[_LastName] = oEmployees.LastName;
                                dataRow[_AddressLine1] = oEmployees.HomeStreet;
                                dataRow[_AddressLine2] = oEmployees.HomeBlock;
                                dataRow[_PostalCode] = oEmployees.HomeZipCode;
                                dataRow[_City] = oEmployees.HomeCity;
                                dataRow[_Phone] = oEmployees.HomePhone;
                                dataRow[_CellPhone] = oEmployees.MobilePhone;
                                dataRow[_Email] = oEmployees.eMail;

                                // A birth year before 1900 is treated as unset, and the fixed date
                                // of January 1, 2000 is written instead.
                                if (oEmployees.DateOfBirth.Year < 1900)
                                {
                                    dataRow[_Birthday] = DateTime.Parse("Jan 1, 2000");
                                }
                                else if (oEmployees.DateOfBirth.Year >= 1900)
                                {
                                    dataRow[_Birthday] = oEmployees.DateOfBirth;
                                }

                                String sex = string.Empty;
                                // B1 gender is mapped to "F" or "M". An undefined gender becomes
                                // "M".
                                switch (oEmployees.Gender)
                                {
                                    case BoGenderTypes.gt_Female:
                                        sex = "F";
                                        break;
                                    case BoGenderTypes.gt_Male:
                                        sex = "M";
                                        break;
                                    case BoGenderTypes.gt_Undefined:
                                        sex = "M";
                                        break;
                                }
                                dataRow[_Sex] = sex;
                                // Only if after 1900
                                if (oEmployees.TerminationDate.Year >= 1900)
                                {
                                    // A termination year before 1900 leaves RetireDate as DBNull
                                    // in the result row.
                                    dataRow[_RetireDate] = oEmployees.TerminationDate;
                                }

                                // The start date follows the same rule as the birthday: a year
                                // before 1900 is replaced by January 1, 2000.
                                if (oEmployees.StartDate.Year < 1900)
                                {
                                    dataRow[_EntryDate] = DateTime.Parse("Jan 1, 2000");
                                }
                                // Only if after 1900
                                else if (oEmployees.StartDate.Year >= 1900)
                                {
                                    dataRow[_EntryDate] = oEmployees.StartDate;
                                }

                                // A row is added only if every assignment above succeeded. Any
                                // failure drops this employee from the result.
                                dataTableCheckB1.Rows.Add(dataRow);
                            }
                            catch
                            {
                            }
                        }

                        // In the paired case the salary row found by tableNumberEntry is
                        // reconciled field by field with the B1 employee whose key is its
                        // EmployeeNumber.
                        if (doUpdate)
                        {
                            // Get the new values into own B1 Employees
                            if (oEmployees.GetByKey(int.Parse(oEmployeesRow.EmployeeNumber)))
                            {
                                // In the selfUpdate branch, salary is the source for names,
                                // address lines, postal code, city, phones, email and birthday.
                                if (selfUpdate)
                                {
                                    // An employee number shorter than five characters is replaced
                                    // by the padded B1 key, for example "42" becomes "00042".
                                    if (oEmployeesRow.EmployeeNumber.Length < 5)
                                    {
                                        oEmployeesRow.EmployeeNumber = oEmployees.EmployeeID.ToString("00000").Trim();
                                    }

                                    // The salary name is compared through its first 20 characters
                                    // only, so a B1 name stored cut at 20 characters does not
                                    // count as changed.
                                    if (oEmployees.FirstName !=
                                        oEmployeesRow.FirstName.Substring(0,
                                                                   Math.Min(20, oEmployeesRow.FirstName.Length)))
                                    {
                                        oEmployees.FirstName = oEmployeesRow.FirstName;
                                    }

                                    if (oEmployees.LastName !=
                                        oEmployeesRow.LastName.Substring(0,
                                                                  Math.Min(20, oEmployeesRow.LastName.Length)))
                                    {
                                        oEmployees.LastName = oEmployeesRow.LastName;
                                    }

                                    if (oEmployees.HomeStreet != oEmployeesRow.AdressLine1)
                                    {
                                        oEmployees.HomeStreet = oEmployeesRow.AdressLine1;
                                    }

                                    if (oEmployees.HomeBlock != oEmployeesRow.AdressLine2)
                                    {
                                        oEmployees.HomeBlock = oEmployeesRow.AdressLine2;
                                    }

                                    if (oEmployees.HomeZipCode != oEmployeesRow.PostalCode)
                                    {
                                        oEmployees.HomeZipCode = oEmployeesRow.PostalCode;
                                    }

                                    if (oEmployees.HomeCity != oEmployeesRow.City)
                                    {
                                        oEmployees.HomeCity = oEmployeesRow.City;
                                    }

                                    if (oEmployees.HomePhone != oEmployeesRow.Phone)
                                    {
                                        oEmployees.HomePhone = oEmployeesRow.Phone;
                                    }

                                    if (oEmployees.MobilePhone != oEmployeesRow.CellPhone)
                                    {
                                        oEmployees.MobilePhone = oEmployeesRow.CellPhone;
                                    }

                                    if (oEmployees.eMail != oEmployeesRow.Email)
                                    {
                                        oEmployees.eMail = oEmployeesRow.Email;
                                    }

                                    if (oEmployees.DateOfBirth != oEmployeesRow.Birthday)
                                    {
                                        oEmployees.DateOfBirth = oEmployeesRow.Birthday;
                                    }
                                }
                                else
                                {
                                    // In this branch the direction is mixed. Postal code, city and
                                    // an unset birthday go from salary to B1 and are reported.
                                    // Names, street, block, phones, email and set birthdays go
                                    // from B1 into the salary row.
                                    if (oEmployeesRow.EmployeeNumber.Length < 5)
                                    {
                                        oEmployeesRow.EmployeeNumber = oEmployees.EmployeeID.ToString("00000").Trim();
                                    }

                                    if (oEmployees.FirstName !=
                                        oEmployeesRow.FirstName.Substring(0,
                                                                          Math.Min(20, oEmployeesRow.FirstName.Length)))
                                    {
                                        oEmployeesRow.FirstName = oEmployees.FirstName;
                                    }

                                    if (oEmployees.LastName !=
                                        oEmployeesRow.LastName.Substring(0,
                                                                         Math.Min(20, oEmployeesRow.LastName.Length)))
                                    {
                                        oEmployeesRow.LastName = oEmployees.LastName;
                                    }

                                    if (oEmployees.HomeStreet != oEmployeesRow.AdressLine1)
                                    {
                                        oEmployeesRow.AdressLine1 = oEmployees.HomeStreet;
                                    }

                                    if (oEmployees.HomeBlock != oEmployeesRow.AdressLine2)
                                    {
                                        oEmployeesRow.AdressLine2 = oEmployees.HomeBlock;
                                    }

                                    // Example: salary postal code "1234" against B1 "5678" sets B1
                                    // to "1234" and appends "\n00042, " followed by the translated
                                    // B1PostalCodeModified note.
                                    if (oEmployees.HomeZipCode != oEmployeesRow.PostalCode)
                                    {
                                        oEmployees.HomeZipCode = oEmployeesRow.PostalCode;
                                        pIdModified = pIdModified + "\n" + oEmployeesRow.EmployeeNumber.Trim() + ", ";
                                        pIdModified = pIdModified + Globals.Translator.TranslateMessage("CALLAREL.SalaryLogicB1.B1Helper", "B1PostalCodeModified",
                                                                                 Globals.Mandate.Language);
                                    }

                                    if (oEmployees.HomeCity != oEmployeesRow.City)
                                    {
                                        oEmployees.HomeCity = oEmployeesRow.City;
                                        pIdModified = pIdModified + "\n" + oEmployeesRow.EmployeeNumber.Trim() + ", ";
                                        pIdModified = pIdModified + Globals.Translator.TranslateMessage("CALLAREL.SalaryLogicB1.B1Helper", "B1CityModified",
                                                                                 Globals.Mandate.Language);
                                    }

                                    if (oEmployees.HomePhone != oEmployeesRow.Phone)
                                    {
                                        oEmployeesRow.Phone = oEmployees.HomePhone;
                                    }

                                    if (oEmployees.MobilePhone != oEmployeesRow.CellPhone)
                                    {
                                        oEmployeesRow.CellPhone = oEmployees.MobilePhone;
                                    }

                                    if (oEmployees.eMail != oEmployeesRow.Email)
                                    {
                                        oEmployeesRow.Email = oEmployees.eMail;
                                    }

                                    // A B1 birth year before 1900 is filled from salary and
                                    // reported. The comparison that follows then finds the two
                                    // dates equal and leaves the salary birthday untouched.
                                    if (oEmployees.DateOfBirth.Year < 1900)
                                    {
                                        oEmployees.DateOfBirth = oEmployeesRow.Birthday;
                                        pIdModified = pIdModified + "\n" + oEmployeesRow.EmployeeNumber.Trim() + ", ";
                                        pIdModified = pIdModified + Globals.Translator.TranslateMessage("CALLAREL.SalaryLogicB1.B1Helper", "B1BirthdayModified",
                                                                                 Globals.Mandate.Language);
                                    }

                                    if (oEmployees.DateOfBirth != oEmployeesRow.Birthday)
                                    {
                                        oEmployeesRow.Birthday = oEmployees.DateOfBirth;
                                    }
                                }

                                // Both branches share the gender step. An undefined B1 gender is
                                // first set from the salary row, where "F" gives female and
                                // anything else gives male.
                                String sex = string.Empty;
                                switch (oEmployees.Gender)
                                {
                                    case BoGenderTypes.gt_Female:
                                        sex = "F";
                                        break;
                                    case BoGenderTypes.gt_Male:
                                        sex = "M";
                                        break;
                                    case BoGenderTypes.gt_Undefined:
                                        if (oEmployeesRow.Sex == "F")
                                        {
                                            oEmployees.Gender = BoGenderTypes.gt_Female;
                                            sex = "F";
                                        }
                                        else
                                        {
                                            oEmployees.Gender = BoGenderTypes.gt_Male;
                                            sex = "M";

                                        }
                                        break;
                                }

                                // When the mapped B1 gender differs from salary, selfUpdate writes
                                // the salary gender to B1, and otherwise the B1 gender is copied
                                // into the salary row.
                                if (selfUpdate)
                                {
                                    // Write actual value to B1 (exclude unknown)
                                    if (sex != oEmployeesRow.Sex)
                                    {
                                        if (oEmployeesRow.Sex == "F")
                                        {
                                            oEmployees.Gender = BoGenderTypes.gt_Female;
                                        }
                                        else
                                        {
                                            oEmployees.Gender = BoGenderTypes.gt_Male;
                                        }
                                    }
                                }
                                else
                                {
                                    // Write actual value to Salary
                                    if (sex != oEmployeesRow.Sex)
                                    {
                                        oEmployeesRow.Sex = sex;
                                    }
                                }

                                // Dates
                                if (oEmployees.TerminationDate.Year >= 1900 || !oEmployeesRow.IsRetireDateNull())
                                {
                                    // A B1 termination date with no salary retire date clears B1
                                    // to DateTime.MinValue. In the remaining case the salary
                                    // retire date is certain to be set, so RetireDate can be read
                                    // without a null check.
                                    if (oEmployees.TerminationDate.Year >= 1900 && oEmployeesRow.IsRetireDateNull())
                                    {
                                        oEmployees.TerminationDate = DateTime.MinValue;
                                    }
                                    else
                                    {
                                        // B1 takes the salary retire date whenever its own is
                                        // unset or different. In the non-selfUpdate direction a
                                        // note is appended each time this branch runs, even when
                                        // the dates were already equal.
                                        if (oEmployees.TerminationDate.Year < 1900 || oEmployees.TerminationDate != oEmployeesRow.RetireDate)
                                        {
                                            // Overwrite value from CALLAREL
                                            oEmployees.TerminationDate = oEmployeesRow.RetireDate;
                                        }

                                        if (!selfUpdate)
                                        {
                                            pIdModified = pIdModified + "\n" + oEmployeesRow.EmployeeNumber.Trim() + ", ";
                                            pIdModified = pIdModified + Globals.Translator.TranslateMessage("CALLAREL.SalaryLogicB1.B1Helper", "B1RetireDateModified",
                                                                                     Globals.Mandate.Language);
                                        }
                                    }
                                }


                                // An unset B1 start date (year before 1900) is first filled from
                                // the salary entry date.
                                if (oEmployees.StartDate.Year < 1900)
                                {
                                    oEmployees.StartDate = oEmployeesRow.EntryDate; 
                                }

                                // This is the "normal" behavior if B1 gets changed but not in Salary
                                if (oEmployees.StartDate != oEmployeesRow.EntryDate && oEmployeesRow.EntryDate >= oEmployeesRow.Birthday)
                                {
                                    // B1 takes the salary entry date only when the two differ and
                                    // the entry date is not before the salary birthday. An entry
                                    // date earlier than the birthday leaves B1 as it is.
                                    oEmployees.StartDate = oEmployeesRow.EntryDate;
                                    if (!selfUpdate)
                                    {
                                        pIdModified = pIdModified + "\n" + oEmployeesRow.EmployeeNumber.Trim() + ", ";
                                        pIdModified = pIdModified + Globals.Translator.TranslateMessage("CALLAREL.SalaryLogicB1.B1Helper", "B1EntryDateModified",
                                                                                 Globals.Mandate.Language);
                                    }
                                }

                                // One Update commits every B1 field set above. Changes to the
                                // salary row remain in pdtEmployees, and this method does not save
                                // them.
                                oEmployees.Update();
                            }
                            // Skips the second row of the pair, since both rows were handled in
                            // this pass.
                            i++;
                        }
                    }
                }
            }

            // Without any B1-only rows the caller receives a column-less table, not the schema
            // table that was built above.
            if (dataTableCheckB1.Rows.Count == 0)
            {
                return new DataTable();
            }
            return dataTableCheckB1;
        }

        public static bool SyncCallarelEmployeeChangeToNewB1ID(SalaryDataset.EmployeesRow callarelEmployeeRow)
        {
            // For mandate "0999", outside the actual period, and for model employees, the method
            // reports success without creating anything.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return true;
            }

            if (!Globals.Mandate.ActualPeriod)
            {
                return true;
            }

            // Don't Create anything on the Model Mandate
            if (callarelEmployeeRow.Model)
            {
                return true;
            }

            // "99999" is the fallback key when the salary number is non-numeric or not positive.
            // Whether B1 already knows that key then decides whether to create an employee.
            bool employeeCreated = true;
            String employeeID = "99999";

            // With external synchronisation off, only a debug message is shown and false is
            // returned.
            if (!(Globals.Mandate.SychronizeExternalDB))
            {
                CALLARELMessageBox.ShowDebug("080521_a Check Program");
                employeeCreated = false;
            }
            else
            {
                EmployeesInfo oEmployees =
                    (EmployeesInfo)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo));

                Recordset oEmployeeRecords =
                    (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));

                try
                {
                    // Worked example: "00042" parses to 42, which is above 0, so the key is
                    // "00042". "abc" fails to parse and leaves "99999". "00000" parses to 0 and
                    // also leaves "99999".
                    if (int.Parse(callarelEmployeeRow.EmployeeNumber) > 0)
                    {
                        employeeID = callarelEmployeeRow.EmployeeNumber;
                    }
                }
                catch
                {
                    employeeID = "99999";
                }

                // An employee is created only when B1 has no employee under that key. An existing
                // one leaves the row unchanged and the result true.
                if (!oEmployees.GetByKey(int.Parse(employeeID)))
                {
                    // Create User in B1
                    oEmployees.FirstName = callarelEmployeeRow.FirstName.Replace("'", " ").Substring(0,
                                                                                   Math.Min(
                                                                                       20,
                                                                                       callarelEmployeeRow.FirstName.Length));

                    // Names have apostrophes replaced by spaces and are cut to 20 characters, and
                    // the lookup query below applies the same transformation so that its WHERE
                    // clause matches what was stored.
                    oEmployees.LastName = callarelEmployeeRow.LastName.Replace("'", " ").Substring(0,
                                                                                  Math.Min(
                                                                                      20,
                                                                                      callarelEmployeeRow.LastName.Length));

                    // A failed Add shows the translated prefix, the B1 error text and the error
                    // code, and leads to a false result.
                    if (oEmployees.Add() != 0)
                    {
                        int errCode;
                        String errMsg;
                        B1Connector.GetB1Connector().Company.GetLastError(out errCode, out errMsg);
                        errMsg = Globals.Translator.TranslateMessage("UpperGeneral",
                                                                     "B1ReturnError",
                                                                     Globals.Mandate.Language) + errMsg;
                        errMsg = errMsg + "\n" + errCode;
                        CALLARELMessageBox.Show(errMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        employeeCreated = false;
                    }
                    else
                    {
                        // Actualize ID for further process.
                        oEmployees.Update();
                        // The new key is found by first and last name. If several employees share
                        // the name, the last row of the result wins, and its empID padded to five
                        // digits becomes the salary row's EmployeeNumber.
                        oEmployeeRecords.DoQuery("SELECT empID from OHEM WHERE firstName = '" +
                                                 callarelEmployeeRow.FirstName.Replace("'", " ").Substring(0, Math.Min(20, callarelEmployeeRow.FirstName.Length)) +
                                                 "' and lastName = '" + callarelEmployeeRow.LastName.Replace("'", " ").Substring(0, Math.Min(20, callarelEmployeeRow.LastName.Length)) + "'");
                        if (oEmployeeRecords.RecordCount >= 1)
                        {
                            oEmployeeRecords.MoveLast();
                            callarelEmployeeRow.EmployeeNumber =
                                ((int)oEmployeeRecords.Fields.Item(_EmployeeNumber).Value).ToString("00000");
                            // The salary row is changed in memory only, and the caller decides
                            // whether to save it.
                            oEmployees.Update();
                        }
                    }
                }
            }
            return employeeCreated;
        }

        public static bool SyncEmployeesOnSameServer()
        {
            // Builds server managers for the B1 SQL connection and the salary connection. The
            // method returns true once both constructors complete, and an exception from either
            // one reaches the caller.
            SqlServerManagement callarelServer = new SqlServerManagement(B1Connector.GetB1Connector().SQLConnectionString.ConnectionString);
            SqlServerManagement b1Server = new SqlServerManagement(Globals.Mandate.SalaryConnectionString);
            return true;
        }

        /// <summary>
        /// Updates the B1.
        /// </summary>
        /// <param name="pBookingDate">The booking date.</param>
        /// <param name="pDescription">The description.</param>
        /// <param name="pEntriesToSendDataTable">The entries to send data table.</param>
        /// <param name="pEntriesFinancialAccounting">The entries financial accounting.</param>
        public static void UpdateB1(DateTime pBookingDate, string pDescription, SalaryDataset.EntriesToSendDataTable pEntriesToSendDataTable,
                                    SalaryDataset.EntriesFinancialAccountingDataTable pEntriesFinancialAccounting)
        {
            // For mandate "0999" or a period other than the actual one, nothing is posted and the
            // accounting rows keep their voucher numbers.
            if (Globals.Mandate.MandateID.Trim() == "0999")
            {
                return;
            }

            if (!Globals.Mandate.ActualPeriod)
            {
                return;
            }

            int codeFound;
            String costCentreStripped = String.Empty;

            // Create the SDS manually (0.6.1.0)
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period,
                                                 Globals.Mandate.Language, Globals.Mandate.User.UserID);
            // The salary cost centre codes are loaded again so that each entry's code ID can be
            // turned into a B1 code.
            ds.FillCodeListByType("CC%");

            DataView dataViewCostCentre = new DataView(ds.CodeList);
            // Sorted by CodeId, matching CheckEntries, because entries carry salary code IDs.
            dataViewCostCentre.Sort = ds.CodeList.CodeIdColumn.ColumnName;

            // Get All CostCentres
            DataView dataViewCostCentreB1 = new DataView(GetB1CostCentres());
            dataViewCostCentreB1.Sort = _PrcCode;

            B1Connector.GetB1Connector().Company.GetCompanyService().GetAdminInfo();

            JournalEntries oJournalEntries =
                (JournalEntries)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oJournalEntries));

            // The due, reference and tax dates all take the booking date, and the memo takes the
            // description, which is also copied onto every line.
            oJournalEntries.DueDate = pBookingDate;
            oJournalEntries.ReferenceDate = pBookingDate;
            oJournalEntries.TaxDate = pBookingDate;
            oJournalEntries.Memo = pDescription;


            bool haveEntries = false;
            for (int i = 0; i < pEntriesToSendDataTable.Count; i++)
            {
                SalaryDataset.EntriesToSendRow entry = pEntriesToSendDataTable[i];
                // Rows without an amount, and rows flagged LineVirtualyAdded, are never posted.
                if (!entry.IsAmountNull() && !pEntriesToSendDataTable[i].LineVirtualyAdded)
                {
                    if (entry.Debit != string.Empty)
                    {
                        if (haveEntries)
                        {
                            oJournalEntries.Lines.Add();
                        }
                        oJournalEntries.Lines.AccountCode = entry.Debit.Trim();
                        // The same Amount is used for the debit line and the credit line of an
                        // entry.
                        oJournalEntries.Lines.Debit = Convert.ToDouble(entry.Amount);
                        oJournalEntries.Lines.LineMemo = pDescription;

                        if (entry.CostCenterDebit != string.Empty)
                        {
                            // The code type of the salary code, with "CC" stripped, becomes the B1
                            // costing code, the same way CheckEntries checks it.
                            codeFound = dataViewCostCentre.Find(entry.CostCenterDebit);

                            if (codeFound != -1)
                            {
                                costCentreStripped =
                                    dataViewCostCentre[codeFound][ds.CodeList.CodeTypeColumn.ColumnName].ToString().
                                        Substring(2);

                                // The description suffix written by SyncCostCentres chooses the
                                // dimension. For example, "4711 Sales [Dim2]" sets CostingCode2 to
                                // "4711", while a description without a suffix sets CostingCode.
                                string b1Dimension = dataViewCostCentre[codeFound][ds.CodeList.DescriptionColumn.ColumnName].ToString();

                                if (General.IsB1Version9)
                                {
                                    if (b1Dimension.Contains("[Dim1]"))
                                    {
                                        oJournalEntries.Lines.CostingCode = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim2]"))
                                    {
                                        oJournalEntries.Lines.CostingCode2 = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim3]"))
                                    {
                                        oJournalEntries.Lines.CostingCode3 = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim4]"))
                                    {
                                        oJournalEntries.Lines.CostingCode4 = costCentreStripped;
                                    }
                                    else
                                    {
                                        oJournalEntries.Lines.CostingCode = costCentreStripped;
                                    }
                                }
                                else
                                {
                                    oJournalEntries.Lines.CostingCode = costCentreStripped;
                                }
                            }
                            else
                            {
                                // An unknown cost centre only shows a debug message, and the line
                                // is still posted without a costing code.
                                CALLARELMessageBox.ShowDebug("080520a CostCenter not Found: " + entry.CostCenterDebit);
                            }
                        }
                        haveEntries = true;
                    }
                    // The credit side builds its line in the same way as the debit side, including
                    // the cost centre and dimension choice.
                    if (entry.Credit != string.Empty)
                    {
                        if (haveEntries)
                        {
                            oJournalEntries.Lines.Add();
                        }
                        oJournalEntries.Lines.AccountCode = entry.Credit.Trim();
                        oJournalEntries.Lines.Credit = Convert.ToDouble(entry.Amount);
                        oJournalEntries.Lines.LineMemo = pDescription;

                        if (entry.CostCenterCredit != string.Empty)
                        {
                            codeFound = dataViewCostCentre.Find(entry.CostCenterCredit);

                            if (codeFound != -1)
                            {
                                costCentreStripped =
                                    dataViewCostCentre[codeFound][ds.CodeList.CodeTypeColumn.ColumnName].ToString().
                                        Substring(2);

                                string b1Dimension = dataViewCostCentre[codeFound][ds.CodeList.DescriptionColumn.ColumnName].ToString();

                                if (General.IsB1Version9)
                                {
                                    if (b1Dimension.Contains("[Dim1]"))
                                    {
                                        oJournalEntries.Lines.CostingCode = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim2]"))
                                    {
                                        oJournalEntries.Lines.CostingCode2 = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim3]"))
                                    {
                                        oJournalEntries.Lines.CostingCode3 = costCentreStripped;
                                    }
                                    else if (b1Dimension.Contains("[Dim4]"))
                                    {
                                        oJournalEntries.Lines.CostingCode4 = costCentreStripped;
                                    }
                                    else
                                    {
                                        oJournalEntries.Lines.CostingCode = costCentreStripped;
                                    }
                                }
                                else
                                {
                                    oJournalEntries.Lines.CostingCode = costCentreStripped;
                                }
                            }
                            else
                            {
                                CALLARELMessageBox.ShowDebug("080520b CostCenter not Found: " + entry.CostCenterCredit);
                            }
                        }
                        haveEntries = true;
                    }
                }
            }

            // With no qualifying lines, no journal entry is added and the accounting rows are left
            // untouched.
            if (haveEntries)
            {
                // A failed Add throws with the B1 error text, the error code and a translated
                // abort message, before any voucher number is written back.
                if (oJournalEntries.Add() != 0)
                {
                    int errCode;
                    String errMsg;
                    B1Connector.GetB1Connector().Company.GetLastError(out errCode, out errMsg);
                    string errCALLARELMsg = Globals.Translator.TranslateMessage("UpperGeneral",
                                                 "B1EntriesAborted",
                                                 Globals.Mandate.Language);

                    throw new CALLARELWriteFinancialEntriesException(errMsg + " /" + errCode + "\n\n" + errCALLARELMsg);
                }

                // Get Real Key
                String newKey;
                // GetNewObjectCode returns the key of the entry just added, as a string that must
                // parse as int.
                B1Connector.GetB1Connector().Company.GetNewObjectCode(out newKey);
                if (oJournalEntries.GetByKey(int.Parse(newKey)) == true)
                {
                    // 30-10-2009
                    // This is substantial because DataInterfaces.oJournalEntries does not ad the Contra Account (Tax Code)
                    // It is due to: Attempted to read or write protected memory. This is often an indication that
                    // other memory is corrupt.
                    for (int i = 0; i < oJournalEntries.Lines.Count; i++)
                    {
                        // The contra account is cleared line by line on the reloaded entry, and a
                        // single Update then saves all the lines.
                        oJournalEntries.Lines.SetCurrentLine(i);
                        oJournalEntries.Lines.ContraAccount = "";
                    }
                    // A failed Update shows a translated message, and the voucher numbers are
                    // still written back below.
                    if (oJournalEntries.Update() != 0)
                    {
                        int errorCode;
                        String errorDescription;
                        B1Connector.GetB1Connector().Company.GetLastError(out errorCode, out errorDescription);

                        CALLARELMessageBox.Show(Globals.Translator.TranslateMessage("UpperGeneral",
                                                                               "B1ReturnUpdateError",
                                                                               Globals.Mandate.Language),
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Exclamation);

                    }
                }
                else
                {
                    // If the new entry cannot be reloaded, the same translated message is shown
                    // and processing continues.
                    CALLARELMessageBox.Show(Globals.Translator.TranslateMessage("UpperGeneral",
                                                                           "B1ReturnUpdateError",
                                                                           Globals.Mandate.Language),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                }

                // Write Back Accounting Records
                foreach (SalaryDataset.EntriesFinancialAccountingRow entry in pEntriesFinancialAccounting)
                {
                    // Every accounting row receives the new journal key as its voucher number.
                    // This changes the rows in memory only.
                    entry.VoucherNumber = newKey;
                }
            }
        }

        private static DataTable GetB1CostCentres()
        {
            DataRow dataRow;
            DataTable dt = new DataTable();

            // The cost centre table has the same four columns whether or not B1 is queried.
            DataColumn dataColumn = new DataColumn(_PrcCode,
                                                   typeof(System.String));
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_PrcName,
                                        typeof(System.String));
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn(_PrcDimCode,
                                        typeof(System.String));
            dt.Columns.Add(dataColumn);


            dataColumn = new DataColumn(_DisplayValue,
                                        typeof(System.String));
            // DisplayValue is computed from code and name, for example "4711 Sales".
            dataColumn.Expression = "PrcCode+ ' ' +PrcName";
            dt.Columns.Add(dataColumn);

            // Outside the B1 add-on the table stays empty, so CheckEntries then reports every used
            // cost centre as faulty.
            if (Globals.ApplicationType == General.ApplicationType.B1AddOn)
            {
                Recordset queryRec = (Recordset)(B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.BoRecordset));
                // This uses the same version 9 split as SyncCostCentres, so both see the same set
                // of cost centres.
                if (General.IsB1Version9)
                {
                    queryRec.DoQuery("SELECT DISTINCT OcrCode AS PrcCode, OcrName AS PrcName, DimCode as PrcDimCode FROM OOCR WHERE DimCode <= 1");
                }
                else
                {
                    queryRec.DoQuery("SELECT DISTINCT OcrCode AS PrcCode, OcrName AS PrcName FROM OOCR");
                }
                while (queryRec.EoF == false)
                {
                    try
                    {
                        dataRow = dt.NewRow();

                        dataRow[_PrcCode] = queryRec.Fields.Item(_PrcCode).Value.ToString().Trim();
                        dataRow[_PrcName] = queryRec.Fields.Item(_PrcName).Value.ToString().Trim();
                        if (General.IsB1Version9)
                        {

                            dataRow[_PrcDimCode] = queryRec.Fields.Item(_PrcDimCode).Value.ToString().Trim();

                        }
                        else
                        {
                            // When the query has no dimension column, every row is stored as
                            // dimension "1".
                            dataRow[_PrcDimCode] = "1";
                        }
                        // A row that fails to convert is skipped, and MoveNext below still
                        // advances the cursor.
                        dt.Rows.Add(dataRow);
                    }
                    catch
                    {
                    }
                    queryRec.MoveNext();
                }
            }

            return dt;
        }

        #endregion Methods 
    }
}
