// The finance package's dBASE tables are read through the OLE DB stand-in (stubs/OleDb).
extern alias OleDbStandIn;
using System;
using System.Collections.Generic;
using System.Data;
using OleDbStandIn::System.Data.OleDb;
using System.IO;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Library.Messages;
using CALLAREL.Constants;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// Holds only static helpers that read the finance package's dBASE tables through OLE DB. It
    /// also posts salary entries through the automation object kept in Globals.SCSVOAutomation.
    /// SetFinancePath must run before SyncCostCentre, CheckEntries and GetCostCentres, because they
    /// read Globals.Mandate.SCSVO_FIDataPath, which it sets.
    /// </summary>
    public class SCSVOHelper
    {
		#region Constants
        /// <summary>
        /// App Paths registry key under HKLM whose "Path" value FindAppPath returns.
        /// </summary>
        private const string _REGKEYNAMESCS = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\CALLAREL-Applications.exe";
        private const string _PATH = "Path";

        /// <summary>
        /// Column names as they appear in the account (A-CONT) and cost-centre (A-COST) dBASE
        /// tables; _AcctName and _DESC are the same column.
        /// </summary>
        private const string _AccNumber = "CTO";
        private const string _AcctName = "DESC";
        /// <summary>
        /// Computed column added to the tables built by GetFinancialAccounts and GetFIMandates,
        /// joining number and name with one space.
        /// </summary>
        private const string _DisplayValue = "DisplayValue";
        private const string _CTOCOST = "CTOCOST";
        private const string _DESC = "DESC";
        private const string _DESC2 = "DESC2";
        /// <summary>
        /// Filter columns of A-CONT: only rows with PSEUDO = 'N' and BLOCKED false are returned as
        /// usable accounts.
        /// </summary>
        private const string _PSEUDO = "PSEUDO";
        private const string _BLOCKED = "BLOCKED";
        /// <summary>
        /// Firm number column of the 00A-FIRM table; its value is compared with
        /// Globals.Mandate.ExternalDBName and prefixes the per-firm table names.
        /// </summary>
        private const string _NO = "NO";
		private const string _FIRMA = "FIRMA";
		#endregion

        #region Public Properties
        /// <summary>
        /// These expose the column names so callers can address columns of the returned tables
        /// without repeating the literals.
        /// </summary>
        static public string AccNumberColumname
        {
            get { return _AccNumber; }
        }
        static public string AcctNameColumname
        {
            get { return _AcctName; }
        }
        static public string DisplayValueColumname
        {
            get { return _DisplayValue; }
        }
        static public string FirmNOColumnName
        {
            get { return _NO; }
        }
		#endregion

		#region Public Static Functions
		/// <summary>
		/// Returns the registry "Path" value of the application's App Paths key, or an empty string
		/// if either registry lookup fails, including a missing key, which gives a null reference.
		/// Before that it reads the first processor's identifier and only writes it to the console.
		/// </summary>
		public static string FindAppPath()
		{
			try
			{
				Microsoft.Win32.RegistryKey key;
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
				object obje = key.GetValue("Identifier");
				Console.WriteLine("Processor Identifier :{0}", obje);

				return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_REGKEYNAMESCS).GetValue(_PATH).ToString();

			}
			catch (Exception)
			{
				return "";
			}
			
		}

        /// <summary>
        /// Reads a value from General.ini in pWin32Folder without an INI parser, using two
        /// sequential scans of the same reader. The result is returned only if it names an existing
        /// directory; otherwise, or on any I/O error, it returns an empty string.
        /// </summary>
        public static string ReadGeneralIni(string pWin32Folder, string pSection, string pKey)
        {
            string returnValue = string.Empty;

            try
            {
                StreamReader sr = new StreamReader(pWin32Folder + "\\General.ini");

                string line = string.Empty;
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();

                    // Section match is a substring test, so "[Paths]" also matches a line such as
                    // "; [Paths] old".
                    if (line.Contains("[" + pSection + "]"))
                    {
                        break;
                    }
                }

                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();

                    // Key match is also a substring test that starts after the section header. The
                    // first later line containing pKey anywhere is taken, even one in a following
                    // section.
                    if (line.Contains(pKey))
                    {
                        break;
                    }
                }

                // Takes everything after the first '='. For "DataDir=C:\\Data" this gives
                // "C:\\Data"; a line without '=' gives IndexOf -1, so the whole line is returned.
                returnValue = line.Substring(line.IndexOf('=') + 1);

                if (!Directory.Exists(returnValue))
                {
                    returnValue = string.Empty;
                }
            }
            catch (Exception)
            {
                returnValue = string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Points Globals.Mandate.SCSVO_FIDataPath at the fiscal-year folder of the current
        /// mandate's firm that contains pDate. It reads DBF_FI from the 00A-FIRM row whose NO
        /// equals ExternalDBName, then scans the subfolders of DBF_FI + ExternalDBName. Throws
        /// SCSVOException when no year covers the date, and a plain exception for any other
        /// failure.
        /// </summary>
        public static void SetFinancePath(DateTime pDate)
        {
            DataTable infoTable = new DataTable();

            OleDbConnection conVO = new OleDbConnection();
            conVO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + Globals.Config.SCSVOFirmPath +
                ";Extended Properties=dBASE IV";

            try
            {
                conVO.Open();
                OleDbCommand comVO = conVO.CreateCommand();
                // OLE DB uses positional '?' parameters, so only the order of AddWithValue
                // matters; the "@NO" name is not used for binding.
                comVO.CommandText = "SELECT * FROM [00A-FIRM] WHERE [" + _NO + "] = ?";
                comVO.Parameters.AddWithValue("@" + _NO, Globals.Mandate.ExternalDBName);
                infoTable.Load(comVO.ExecuteReader());
                conVO.Close();

                // Exactly one firm row is required; zero or several rows fall to the generic catch
                // and are reported as "Unable to set SCSVO Finanz path".
                if (infoTable.Rows.Count == 1)
                {
                    // Plain string concatenation, so DBF_FI must end with a path separator. This
                    // firm folder stays in SCSVO_FIDataPath if no year folder matches below.
                    Globals.Mandate.SCSVO_FIDataPath = new DirectoryInfo(infoTable.Rows[0]["DBF_FI"].ToString() + Globals.Mandate.ExternalDBName);

                    //Finding correct DBF location
                    DirectoryInfo[] years = Globals.Mandate.SCSVO_FIDataPath.GetDirectories();

                    DateTime startDate;
                    DateTime endDate;
                    bool found = false;
                    foreach (DirectoryInfo year in years)
                    {
                        try
                        {
                            // Year folder names are read by position: characters 0-3, 4-5 and 6-7
                            // give the start year, month and day, and 9-12, 13-14 and 15-16 the
                            // end. Character 8 is skipped. The parts are joined day first and
                            // parsed with the de-CH culture; any folder that is too short or does
                            // not parse is skipped by the catch.
                            startDate = DateTime.Parse(year.Name.Substring(6, 2) + "/" + year.Name.Substring(4, 2) + "/" + year.Name.Substring(0, 4),
                                new CultureInfo("de-CH", true));
                            endDate = DateTime.Parse(year.Name.Substring(15, 2) + "/" + year.Name.Substring(13, 2) + "/" + year.Name.Substring(9, 4),
                                new CultureInfo("de-CH", true));
                        }
                        catch
                        {
                            continue;
                        }

                        // Both bounds are inclusive. The first matching folder in GetDirectories
                        // order wins, and scanning stops there.
                        if (startDate <= pDate && pDate <= endDate)
                        {
                            Globals.Mandate.SCSVO_FIDataPath = new DirectoryInfo(year.FullName);
                            found = true;
                            break;
                        }
                    }

                    // The message carries only month and year of pDate, e.g. "03/2024"-style text
                    // formatted from pDate.
                    if (!found)
                    {
                        throw new SCSVOException(pDate.ToString("MM/yyyy"));
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (SCSVOException ex)
            {
                throw ex;
            }
            catch
            {
                // Any other error, including file-system errors while listing folders, is replaced
                // by this message without the inner exception.
                throw new Exception("Unable to set SCSVO Finanz path");
            }
        }

        /// <summary>
        /// Returns the active accounts of mandate pMandate from the A-CONT table in pDataPath as a
        /// string table (CTO, DESC, computed DisplayValue). It always starts with one blank row,
        /// whose DisplayValue is a single space.
        /// </summary>
        public static DataTable GetFinancialAccounts(DirectoryInfo pDataPath, string pMandate)
        {
            DataRow dr;

            DataTable returnTable = new DataTable();

            DataColumn dc = new DataColumn(_AccNumber, typeof(string));
            returnTable.Columns.Add(dc);

            dc = new DataColumn(_AcctName, typeof(string));
            returnTable.Columns.Add(dc);

            dc = new DataColumn(_DisplayValue, typeof(string));
            // DataColumn expression: for CTO "1000" and DESC "Cash" the display value is "1000
            // Cash". The doubled semicolon is an empty statement.
            dc.Expression = _AccNumber + " + ' ' + " + _AcctName;;
            returnTable.Columns.Add(dc);

            OleDbConnection conVO = new OleDbConnection();
            conVO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + pDataPath.FullName +
                ";Extended Properties=dBASE IV";

            try
            {
                conVO.Open();
                OleDbCommand comVO = conVO.CreateCommand();

                // The blank first row is added before the query, so it is present in every
                // successful result even when no account qualifies.
                dr = returnTable.NewRow();
                dr[_AccNumber] = string.Empty;
                dr[_AcctName] = string.Empty;
                returnTable.Rows.Add(dr);

                // Table name is the mandate prefix plus "A-CONT", e.g. "12A-CONT" for pMandate
                // "12". Values are trimmed because dBASE pads character fields.
                comVO.CommandText = "SELECT * FROM [" + pMandate + "A-CONT] WHERE " + _PSEUDO + " = 'N' AND NOT " + _BLOCKED;
                OleDbDataReader rdrVO = comVO.ExecuteReader();

                while (rdrVO.Read())
                {
                    try
                    {
                        dr = returnTable.NewRow();
                        dr[_AccNumber] = rdrVO[_AccNumber].ToString().Trim();
                        dr[_AcctName] = rdrVO[_AcctName].ToString().Trim();
                        returnTable.Rows.Add(dr);
                    }
                    catch
                    {
                        //Accounts which have been imported wrongly (not correctly decoded) break things.  So read them and just don't import them
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Could not read SCSVO accounts", ex);
            }
            finally
            {
                conVO.Close();
            }

            return returnTable;
        }

        /// <summary>
        /// Check whether cost centres exist in SCSVO database
        /// </summary>
        public static void SyncCostCentre()
        {
            int index;
            string id;
            string desc;

            // Loads every salary code whose type starts with "CC" (cost centres), then mirrors the
            // A-COST table into that list. Codes missing in finance are deleted, and any that
            // cannot be deleted are marked.
            CALLAREL.Data.Salary.SalaryDataset SalaryDS = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
            SalaryDS.FillCodeListByType("CC%");

            // Marks which codes were seen in A-COST during this run; the column exists only in
            // this in-memory dataset.
            DataColumn dr = new DataColumn("Synced", typeof(bool));
            dr.DefaultValue = false;
            SalaryDS.CodeList.Columns.Add(dr);

            DataView dv = new DataView(SalaryDS.CodeList);
            // Sorting by CodeType lets dv.Find look up "CC" + cost-centre number. Rows added
            // during the loop join the view, so a later A-COST row with the same number updates
            // that new row instead of adding a second one.
            dv.Sort = SalaryDS.CodeList.CodeTypeColumn.ColumnName;

            OleDbConnection conVO = new OleDbConnection();
            conVO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + Globals.Mandate.SCSVO_FIDataPath.FullName +
                ";Extended Properties=dBASE IV";

            List<int> wrongAccount = new List<int>();

            try
            {
                conVO.Open();
                OleDbCommand comVO = conVO.CreateCommand();
                comVO.CommandText = "SELECT * FROM [" + Globals.Mandate.ExternalDBName.Trim() + "A-COST]";
                OleDbDataReader rdrVO = comVO.ExecuteReader();

                while (rdrVO.Read())
                {
                    if (rdrVO[_CTOCOST].ToString() != string.Empty ||
                        rdrVO[_CTOCOST].ToString() == @"PERS->")
                    {

                        // For CTOCOST "100 ", DESC "Admin" and DESC2 "North", id becomes "100" and
                        // the code gets type "CC100" with description "100 Admin North".
                        id = rdrVO[_CTOCOST].ToString().Trim();
                        desc = rdrVO[_DESC].ToString() + " " + rdrVO[_DESC2].ToString();
                        index = dv.Find("CC" + id);
                        if (index == -1)
                        {
                            CALLAREL.Data.Salary.SalaryDataset.CodeListRow drCodeList = SalaryDS.CodeList.NewCodeListRow();
                            drCodeList.Period = SalaryDS.Period;
                            drCodeList.CodeType = "CC" + id;
                            drCodeList.Description = id + " " + desc;
                            drCodeList["Synced"] = true;
                            SalaryDS.CodeList.AddCodeListRow(drCodeList);
                        }
                        else
                        {
                            dv[index][SalaryDS.CodeList.DescriptionColumn.ColumnName] = id + " " + desc;
                            dv[index]["Synced"] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Could not read/sync cost centres SCSVO", ex);
            }
            finally
            {
                conVO.Close();
            }

            // Leaves only codes not found in A-COST. CCPERS and CCNone are kept whatever A-COST
            // contains.
            dv.RowFilter = "Synced = false AND " + SalaryDS.CodeList.CodeTypeColumn.ColumnName + "<> 'CCPERS' AND " + SalaryDS.CodeList.CodeTypeColumn.ColumnName + "<> 'CCNone'";

            wrongAccount = new List<int>();
            foreach (DataRowView drv in dv)
            {
                CALLAREL.Data.Salary.SalaryDataset.CodeListRow salaryDSCodeList = (CALLAREL.Data.Salary.SalaryDataset.CodeListRow)drv.Row;
                try
                {
                    // Deletes directly in the database through the table adapter; the row itself
                    // stays in CodeList.
                    SalaryDS.TACodeList.Delete(salaryDSCodeList.CodeId, salaryDSCodeList.Period, salaryDSCodeList.CodeType, salaryDSCodeList.Description);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // A SQL error on delete, such as the code still being referenced, records the
                    // CodeId. It prefixes the description with "(X)" only once, so repeated runs
                    // do not stack prefixes.
                    wrongAccount.Add(salaryDSCodeList.CodeId);
                    if (!salaryDSCodeList.Description.StartsWith("(X)", StringComparison.Ordinal))
                    {
                        salaryDSCodeList.Description = "(X)" + salaryDSCodeList.Description;
                    }
                }
            }

            // Writes the added rows, updated descriptions and "(X)" marks back in one adapter
            // call.
            SalaryDS.TACodeList.Update(SalaryDS.CodeList);

            // A new List<int> has capacity 0 and grows on the first Add, so this throws exactly
            // when some code could not be deleted. The account list passed is empty.
            if (wrongAccount.Capacity > 0)
            {
                throw new CALLARELWrongFinancialAccounts(new List<string>(), wrongAccount);
            }
        }

        /// <summary>
        /// Check whether accounts exists in finanz
        /// </summary>
        /// <param name="pEntriesToSendDataTable"></param>
        public static void CheckEntries(CALLAREL.Data.Salary.SalaryDataset.EntriesToSendDataTable pEntriesToSendDataTable)
        {            
            int index;
            string codeType = string.Empty;

            // Validates entries before posting: Debit and Credit must be active finance accounts,
            // and each cost-centre CodeId must map to a "CC" code whose number exists in A-COST.
            // Problems are collected without duplicates and reported together in one
            // CALLARELWrongFinancialAccounts.
            CALLAREL.Data.Salary.SalaryDataset SalaryDS = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
            SalaryDS.FillCodeListByType("CC%");
            DataView dvCodelist = new DataView(SalaryDS.CodeList);
            // The code list is sorted by CodeId here because entries store cost centres by CodeId,
            // not by CodeType.
            dvCodelist.Sort = SalaryDS.CodeList.CodeIdColumn.ColumnName;

            DataView dvCostCentre = new DataView(GetCostCentres());
            dvCostCentre.Sort = _CTOCOST;
            
            List<string> wrongAccounts = new List<string>();
            List<int> wrongCostCentres = new List<int>();
            
            // Uses the same active-account list as the UI, so blocked or pseudo accounts count as
            // wrong. Its blank first row is never looked up because empty fields are skipped.
            DataView dvAccounts = new DataView(GetFinancialAccounts(Globals.Mandate.SCSVO_FIDataPath, Globals.Mandate.ExternalDBName));
            dvAccounts.Sort = _AccNumber;
            
            foreach (CALLAREL.Data.Salary.SalaryDataset.EntriesToSendRow entriesToSendRow in pEntriesToSendDataTable)
            {
                // Empty account or cost-centre fields mean "not used" and are not checked.
                if (entriesToSendRow.Debit != string.Empty)
                {
                    index = dvAccounts.Find(entriesToSendRow.Debit);
                    if (index == -1)
                    {
                        if (!wrongAccounts.Contains(entriesToSendRow.Debit))
                        {
                            wrongAccounts.Add(entriesToSendRow.Debit);
                        }
                    }
                }
                if (entriesToSendRow.Credit != string.Empty)
                {
                    index = dvAccounts.Find(entriesToSendRow.Credit);
                    if (index == -1)
                    {
                        if (!wrongAccounts.Contains(entriesToSendRow.Credit))
                        {
                            wrongAccounts.Add(entriesToSendRow.Credit);
                        }
                    }
                }
                if (entriesToSendRow.CostCenterDebit != string.Empty)
                {
                    // Example: CostCenterDebit "7" finds the code whose CodeType is "CC100";
                    // Substring(2) removes "CC", and "100" must then exist in CTOCOST.
                    index = dvCodelist.Find(entriesToSendRow.CostCenterDebit);
                    if (index != -1)
                    {
                        // CostCenterDebit must be numeric text, otherwise int.Parse below throws
                        // FormatException out of this method.
                        codeType = dvCodelist[index][SalaryDS.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2).Trim();
                        index = dvCostCentre.Find(codeType);
                        if (index == -1)
                        {
                            // Both an unknown CodeId and a CodeId whose cost centre is absent in
                            // finance are reported as the same integer id.
                            if (!wrongCostCentres.Contains(int.Parse(entriesToSendRow.CostCenterDebit)))
                            {
                                wrongCostCentres.Add(int.Parse(entriesToSendRow.CostCenterDebit));
                            }
                        }
                    }
                    else
                    {
                        if (!wrongCostCentres.Contains(int.Parse(entriesToSendRow.CostCenterDebit)))
                        {
                            wrongCostCentres.Add(int.Parse(entriesToSendRow.CostCenterDebit));
                        }
                    }
                }
                if (entriesToSendRow.CostCenterCredit!= string.Empty)
                {
                    index = dvCodelist.Find(entriesToSendRow.CostCenterCredit);
                    if (index != -1)
                    {
                        codeType = dvCodelist[index][SalaryDS.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2);
                        index = dvCostCentre.Find(codeType);
                        if (index == -1)
                        {
                            if (!wrongCostCentres.Contains(int.Parse(entriesToSendRow.CostCenterCredit)))
                            {
                                wrongCostCentres.Add(int.Parse(entriesToSendRow.CostCenterCredit));
                            }
                        }
                    }
                    else
                    {
                        if (!wrongCostCentres.Contains(int.Parse(entriesToSendRow.CostCenterCredit)))
                        {
                            wrongCostCentres.Add(int.Parse(entriesToSendRow.CostCenterCredit));
                        }
                    }
                }
            }
            // Throws only after every row has been checked, so the exception lists all problems at
            // once.
            if (wrongAccounts.Count > 0 || wrongCostCentres.Count > 0)
            {
                throw new CALLARELWrongFinancialAccounts(wrongAccounts, wrongCostCentres);
            }
        }

        /// <summary>
        /// Returns the whole A-COST table of the current mandate from SCSVO_FIDataPath, unchanged,
        /// with the dBASE column names (CTOCOST, DESC, DESC2, ...).
        /// </summary>
        public static DataTable GetCostCentres()
        {
            DataTable returnTable = new DataTable();

            OleDbConnection conVO = new OleDbConnection();
            // If SCSVO_FIDataPath is null the data source is empty, Open fails, and the caller
            // sees "Could not read Cost centre SCSVO".
            conVO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + Globals.Mandate.SCSVO_FIDataPath?.ToString() +
                ";Extended Properties=dBASE IV";

            try
            {
                conVO.Open();
                OleDbCommand comVO = conVO.CreateCommand();
                comVO.CommandText = "SELECT * FROM [" + Globals.Mandate.ExternalDBName.Trim() + "A-COST]";
                returnTable.Load(comVO.ExecuteReader());
            }
            catch (Exception ex)
            {
                throw new Exception("Could not read Cost centre SCSVO", ex);
            }
            finally
            {
                conVO.Close();
            }
            return returnTable;
        }

        /// <summary>
        /// Write entries to SCSVO database
        /// </summary>
        /// <param name="pDescription">Description for transaction</param>
        /// <param name="pBookingDate">Date for transaction</param>
        /// <param name="pEntriesToSendDataTable"></param>
        /// <param name="pEntriesFinancialAccounting"></param>
        public static void Update(DateTime pBookingDate, string pDescription
            , CALLAREL.Data.Salary.SalaryDataset.EntriesToSendDataTable pEntriesToSendDataTable
            , CALLAREL.Data.Salary.SalaryDataset.EntriesFinancialAccountingDataTable pEntriesFinancialAccounting)
        {
            // Posts one voucher through the automation object: SetNewEntry opens it, AddEntryLine
            // adds each line, WriteEntry commits. On success every row of
            // pEntriesFinancialAccounting gets the voucher number. The automation object is
            // created once and kept in Globals for later calls. Every failure is rethrown as
            // SCSVOException "Error in Update SCSVO" with the cause inside.
            string voucherNumber;
            try
            {
                
                //load SCSVO
                if (Globals.SCSVOAutomation == null)
                {
                    // Lazily created and reused; after a successful Setup it stays alive beyond
                    // this call.
                    Globals.SCSVOAutomation = new WriteToFinanceLib.WriteToFinanceClass();

                    try
                    {
                        // Setup gets the firm path, the binVO folder next to the executable and
                        // the user's initials. For first name "Anna" and last name "Meier" that is
                        // "AM"; "xx" is used when either name is empty. A return value of 0 means
                        // the connection failed.
                        if (Globals.Mandate.User.FirstName.Length == 0 ||
                            Globals.Mandate.User.Lastname.Length == 0)
                        {
                            if (Globals.SCSVOAutomation.Setup(Globals.Config.SCSVOFirmPath, Application.StartupPath + @"\binVO", "xx") == 0)
                            {
                                throw new SCSVOException("Could not connect to SCSVO. FirmPath: " + Globals.Config.SCSVOFirmPath);
                               
                            }
                        }
                        else
                        {
                            if (Globals.SCSVOAutomation.Setup(Globals.Config.SCSVOFirmPath, Application.StartupPath + @"\binVO", Globals.Mandate.User.FirstName[0].ToString() + Globals.Mandate.User.Lastname[0].ToString()) == 0)
                            {
                                throw new SCSVOException("Could not connect to SCSVO. FirmPath: " + Globals.Config.SCSVOFirmPath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any setup failure the object is finalized and released until its COM
                        // reference count reaches zero. The global is then cleared so the next
                        // Update starts a fresh Setup.
                        Globals.SCSVOAutomation.Finally();
                        while (Marshal.ReleaseComObject(Globals.SCSVOAutomation) > 0)
                        {
                            CALLAREL.Library.Messages.CALLARELMessageBox.ShowDebug("JIS more then one ReleaseComObject");
                        };

                        Globals.SCSVOAutomation = null;
                        throw ex;
                    }
                }

                // An empty voucher number means the entry could not be opened; it is reported by
                // the else branch below.
                voucherNumber = Globals.SCSVOAutomation.SetNewEntry(Globals.Mandate.ExternalDBName, pBookingDate);

                

                if (voucherNumber != string.Empty)
                {
                    string strCostCentre = string.Empty;
                    int index;

                    CALLAREL.Data.Salary.SalaryDataset SalaryDS = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
                    SalaryDS.FillCodeListByType("CC%");
                    DataView dvCodelist = new DataView(SalaryDS.CodeList);
                    dvCodelist.Sort = SalaryDS.CodeList.CodeIdColumn.ColumnName;


                    string description1;
                    string description2;

                    // The description is split for two text fields of 28 characters and the rest.
                    // A 40-character text gives 28 characters in description1 and 12 in
                    // description2; 28 or fewer leaves description2 empty.
                    if (pDescription.Length > 28)
                    {
                        description1 = pDescription.Substring(0, 28);
                        description2 = pDescription.Substring(28);
                    }
                    else
                    {
                        description1 = pDescription;
                        description2 = string.Empty;
                    }

                    foreach (CALLAREL.Data.Salary.SalaryDataset.EntriesToSendRow entriesToSendRow in pEntriesToSendDataTable)
                    {
                        // Virtually added lines and lines without an amount are not posted.
                        if (!entriesToSendRow.LineVirtualyAdded && !entriesToSendRow.IsAmountNull())
                        {
                            int typeTransaction = 0;

                            strCostCentre = string.Empty;
                            string crossAccount = string.Empty;
                            
                            // typeTransaction is 0 without a cost centre, 1 for a debit cost
                            // centre and 2 for a credit cost centre; debit wins when both are set.
                            // The cost centre passed is the CodeType without "CC". If the CodeId
                            // is unknown, only a debug message is shown and the line is posted
                            // with an empty cost centre but the same type.
                            if (entriesToSendRow.CostCenterDebit != string.Empty)
                            {
                                typeTransaction = 1;
                                index = dvCodelist.Find(entriesToSendRow.CostCenterDebit);
                                if (index != -1)
                                {
                                    strCostCentre = dvCodelist[index][SalaryDS.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2);
                                }
                                else
                                {
                                    CALLARELMessageBox.ShowDebug("080805a CostCenter debit not Found: " + entriesToSendRow.CostCenterDebit);
                                }
                            }
                            else if (entriesToSendRow.CostCenterCredit != string.Empty)
                            {
                                typeTransaction = 2;
                                index = dvCodelist.Find(entriesToSendRow.CostCenterCredit);
                                if (index != -1)
                                {
                                    strCostCentre = dvCodelist[index][SalaryDS.CodeList.CodeTypeColumn.ColumnName].ToString().Substring(2);
                                }
                                else
                                {
                                    CALLARELMessageBox.ShowDebug("080805b CostCenter credit not Found: " + entriesToSendRow.CostCenterCredit);
                                }
                            }

                            // The cross account is the account on the same side as the cost
                            // centre: Debit for type 1, Credit for type 2, otherwise empty.
                            if (entriesToSendRow.Debit != string.Empty && typeTransaction == 1)
                            {
                                crossAccount = entriesToSendRow.Debit;
                            }
                            if(entriesToSendRow.Credit != string.Empty && typeTransaction == 2)
                            {
                                crossAccount = entriesToSendRow.Credit;
                            }

                            // The amount is converted to double with de-CH as format provider. The
                            // two 0.0 arguments are passed as fixed values, and any return other
                            // than 1 aborts the whole Update before WriteEntry.
                            if (Globals.SCSVOAutomation.AddEntryLine(entriesToSendRow.Debit, entriesToSendRow.Credit, description1, description2, Convert.ToDouble(entriesToSendRow.Amount, new CultureInfo("de-CH")), 0.0, 0.0, strCostCentre, crossAccount, typeTransaction) != 1)
                            {
                                throw new SCSVOException("Failed to write entry line: D:" + entriesToSendRow.Debit + "/C:" + entriesToSendRow.Credit + " A:" + entriesToSendRow.Amount.ToString());
                            }
                        }
                    }

                    // Lines are only committed here. If an earlier line failed, WriteEntry is not
                    // reached and no voucher numbers are assigned.
                    if (!Globals.SCSVOAutomation.WriteEntry())
                    {
                        throw new SCSVOException("Failed to write entry in SCSVO");
                    }

                    // Only the in-memory rows get the voucher number; saving them is left to the
                    // caller.
                    foreach (CALLAREL.Data.Salary.SalaryDataset.EntriesFinancialAccountingRow entriesFinancialAccountingRow in pEntriesFinancialAccounting)
                    {
                        entriesFinancialAccountingRow.VoucherNumber = voucherNumber;
                    }
                }
                else
                {
                    throw new Exception("Failed to set new entry SCSVO");
                }
            }
            catch (Exception ex)
            {
                // Wraps everything, including setup SCSVOExceptions, so callers always receive
                // this outer SCSVOException.
                throw new SCSVOException("Error in Update SCSVO", ex);
            }
        }

        /// <summary>
        /// Lists the firms usable for finance from 00A-FIRM, as selection data with a computed
        /// DisplayValue "NO FIRMA". It keeps firms whose number starts with a digit, is not "99",
        /// and whose DBF_FI + NO folder exists with at least one subfolder. A row with an empty
        /// number becomes the localized "none" choice; all other rows are removed.
        /// </summary>
        public static DataTable GetFIMandates()
        {
            DataTable returnTable = new DataTable();

            OleDbConnection conVO = new OleDbConnection();
            conVO.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + Globals.Config.SCSVOFirmPath +
                ";Extended Properties=dBASE IV";

            DataColumn dc;
                
            try
            {
                conVO.Open();
                OleDbCommand comVO = conVO.CreateCommand();
                comVO.CommandText = "SELECT * FROM [00A-FIRM]";
                returnTable.Load(comVO.ExecuteReader());

                foreach (DataRow dr in returnTable.Rows)
                {
                    string numbers = dr[_NO].ToString();
                    if(numbers != string.Empty)
                    {
                        // These are the same folder rules SetFinancePath needs: the firm folder
                        // built by concatenation and at least one year subfolder to search.
                        if (Char.IsDigit(numbers[0]) 
                            && numbers != "99" 
                            && Directory.Exists(dr["DBF_FI"].ToString() + dr[_NO].ToString()) 
                            && new DirectoryInfo(dr["DBF_FI"].ToString() + dr[_NO].ToString()).GetDirectories().Length > 0)
                            continue;
                    }
                    else
                    {
                        // Turns the blank firm row into the "none" entry in the mandate's language
                        // instead of removing it.
                        dr[_NO] = string.Empty;
                        dr[_FIRMA] = CALLAREL.Constants.General.ComboFirstChoiceNone[Globals.Mandate.Language];
                        continue;
                    }
                    
                    // Rows loaded by DataTable.Load are unchanged, so Delete only marks them; this
                    // keeps the foreach over Rows valid, and AcceptChanges removes them
                    // afterwards.
                    dr.Delete();
                }

                dc = new DataColumn(_DisplayValue, typeof(string));
                dc.Expression = _NO + " + ' ' + " + _FIRMA;;
                returnTable.Columns.Add(dc);
                // Physically drops the deleted rows and leaves the rest unchanged, so the caller
                // sees no pending changes.
                returnTable.AcceptChanges();
            }
            catch (Exception ex)
            {
				// The message is translated, followed by the current FI data path if one is set
				// and by the original error text, each on its own line.
				string message = Globals.Translator.TranslateMessage("General", "CouldNotReadFirm", Globals.Mandate.Language);
				if (Globals.Mandate.SCSVO_FIDataPath != null)
                {
					message = message + "\n" + Globals.Mandate.SCSVO_FIDataPath.FullName;
                }
				message = message + "\n" + ex.Message;
                throw new CALLARELErrorException(message, ex);
            }
            finally
            {
                conVO.Close();
            }
            return returnTable;
        }

        /// <summary>
        /// Rewrites every non-null string cell of pDt: it takes the bytes the value has in code
        /// page 850 and reads them back with the system default encoding. Non-string columns and
        /// DBNull cells are left alone.
        /// </summary>
        public static void DecodeTable(DataTable pDt)
        {
            string value;
            DataColumnCollection columns= pDt.Columns;
            foreach (DataRow row in pDt.Rows)
            {
                foreach (DataColumn column in columns)
                {
                    if (column.DataType == typeof(string) && row[column.ColumnName] != DBNull.Value)
                    {
                        value = row[column.ColumnName].ToString();
                        // Characters not in code page 850 become '?' during GetBytes, so the round
                        // trip can lose them.
                        byte[] bytes = Encoding.GetEncoding(850).GetBytes(value);//ANSI!!!!
                        value =Encoding.Default.GetString(bytes);
                        row[column.ColumnName] = value;
                    }
                }
            }
            // Accepts the rewritten values so they are not reported as row modifications to a
            // later adapter update.
            pDt.AcceptChanges();
        }
		#endregion
	}
}
