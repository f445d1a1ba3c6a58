// Stand-in for the SAP Business One DI API business objects the add-on uses (SAPbobsCOM.ChartOfAccounts, Users,
// EmployeesInfo, JournalEntries): each reads and writes its rows of the company database (OACT, OUSR, OHEM,
// OJDT/JDT1). Add, Update and Remove answer 0 when done, else an error code whose text Company.GetLastError gives.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MySqlConnector;

namespace SAPbobsCOM
{
    public class ChartOfAccounts
    {
        private readonly Company company;

        internal ChartOfAccounts(Company pCompany)
        {
            this.company = pCompany;
        }

        /// <summary>Active: the account takes postings (OACT.Postable).</summary>
        public BoYesNoEnum ActiveAccount { get; private set; }

        public bool GetByKey(string pAccountCode)
        {
            // Only the posting flag is read here, so ActiveAccount is the only property this stub
            // gives, while the DI API's GetByKey fills every property of the account it loads.
            object oPostable = this.company.Database.Scalar("SELECT Postable FROM OACT WHERE AcctCode = @code", "@code", pAccountCode);
            this.ActiveAccount = "Y".Equals(oPostable) ? BoYesNoEnum.tYES : BoYesNoEnum.tNO;
            return oPostable != null;
        }
    }

    public class Users
    {
        private readonly Company company;

        internal Users(Company pCompany)
        {
            this.company = pCompany;
        }

        public string UserName { get; private set; }

        public bool GetByKey(int pUserId)
        {
            // Only the user's name is read here, so UserName is the only property this stub gives,
            // while the DI API's GetByKey fills every property of the user it loads.
            object oName = this.company.Database.Scalar("SELECT U_NAME FROM OUSR WHERE USERID = @id", "@id", pUserId);
            this.UserName = oName as string ?? String.Empty;
            return oName != null;
        }
    }

    public class EmployeesInfo
    {
        private const string Columns = "firstName, lastName, homeStreet, homeBlock, homeZip, homeCity, homeTel, mobile, email, birthDate, sex, startDate, termDate";
        private static readonly DateTime Empty = DateTime.FromOADate(0);

        private readonly Company company;

        internal EmployeesInfo(Company pCompany)
        {
            this.company = pCompany;
            this.Clear();
        }

        /// <summary>The key (OHEM.empID) of the employee loaded or added; 0 for a new one.</summary>
        public int EmployeeID { get; private set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string HomeStreet { get; set; }

        public string HomeBlock { get; set; }

        public string HomeZipCode { get; set; }

        public string HomeCity { get; set; }

        public string HomePhone { get; set; }

        public string MobilePhone { get; set; }

        public string eMail { get; set; }

        public DateTime DateOfBirth { get; set; }

        public BoGenderTypes Gender { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime TerminationDate { get; set; }

        private void Clear()
        {
            this.EmployeeID = 0;
            this.FirstName = this.LastName = this.HomeStreet = this.HomeBlock = this.HomeZipCode = this.HomeCity = String.Empty;
            this.HomePhone = this.MobilePhone = this.eMail = String.Empty;
            this.DateOfBirth = this.StartDate = this.TerminationDate = Empty;
            this.Gender = BoGenderTypes.gt_Undefined;
        }

        /// <summary>Loads the employee; an employee that is not there leaves a new, empty one.</summary>
        public bool GetByKey(int pEmployeeID)
        {
            DataTable table = this.company.Database.Query("SELECT " + Columns + " FROM OHEM WHERE empID = @id", "@id", pEmployeeID);
            this.Clear();
            if (table.Rows.Count == 0)
            {
                return false;
            }
            DataRow row = table.Rows[0];
            this.EmployeeID = pEmployeeID;
            this.FirstName = Text(row["firstName"]);
            this.LastName = Text(row["lastName"]);
            this.HomeStreet = Text(row["homeStreet"]);
            this.HomeBlock = Text(row["homeBlock"]);
            this.HomeZipCode = Text(row["homeZip"]);
            this.HomeCity = Text(row["homeCity"]);
            this.HomePhone = Text(row["homeTel"]);
            this.MobilePhone = Text(row["mobile"]);
            this.eMail = Text(row["email"]);
            this.DateOfBirth = Date(row["birthDate"]);
            this.Gender = Text(row["sex"]) == "F" ? BoGenderTypes.gt_Female : Text(row["sex"]) == "M" ? BoGenderTypes.gt_Male : BoGenderTypes.gt_Undefined;
            this.StartDate = Date(row["startDate"]);
            this.TerminationDate = Date(row["termDate"]);
            return true;
        }

        /// <summary>Adds the employee under the next free key.</summary>
        public int Add()
        {
            using (MySqlConnection connection = this.company.Database.Open())
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                int iKey = Convert.ToInt32(CompanyDatabase.Scalar(connection, "SELECT COALESCE(MAX(empID), 0) + 1 FROM OHEM FOR UPDATE"));
                CompanyDatabase.Execute(connection, "INSERT INTO OHEM (empID, " + Columns + ") VALUES (@id, @firstName, @lastName, @homeStreet, "
                    + "@homeBlock, @homeZip, @homeCity, @homeTel, @mobile, @email, @birthDate, @sex, @startDate, @termDate)", this.Values(iKey));
                transaction.Commit();
                this.EmployeeID = iKey;
                return this.company.Added(iKey);
            }
        }

        public int Update()
        {
            if (this.EmployeeID == 0)
            {
                return this.company.Fail(-1, "No employee is loaded");
            }
            using (MySqlConnection connection = this.company.Database.Open())
            {
                CompanyDatabase.Execute(connection, "UPDATE OHEM SET firstName = @firstName, lastName = @lastName, homeStreet = @homeStreet, "
                    + "homeBlock = @homeBlock, homeZip = @homeZip, homeCity = @homeCity, homeTel = @homeTel, mobile = @mobile, email = @email, "
                    + "birthDate = @birthDate, sex = @sex, startDate = @startDate, termDate = @termDate WHERE empID = @id", this.Values(this.EmployeeID));
            }
            return 0;
        }

        public int Remove()
        {
            using (MySqlConnection connection = this.company.Database.Open())
            {
                if (this.EmployeeID == 0 || CompanyDatabase.Execute(connection, "DELETE FROM OHEM WHERE empID = @id", "@id", this.EmployeeID) == 0)
                {
                    return this.company.Fail(-1, "No employee is loaded");
                }
            }
            this.Clear();
            return 0;
        }

        private object[] Values(int pKey)
        {
            return new object[]
            {
                "@id", pKey, "@firstName", this.FirstName, "@lastName", this.LastName, "@homeStreet", this.HomeStreet,
                "@homeBlock", this.HomeBlock, "@homeZip", this.HomeZipCode, "@homeCity", this.HomeCity, "@homeTel", this.HomePhone,
                "@mobile", this.MobilePhone, "@email", this.eMail, "@birthDate", DateValue(this.DateOfBirth),
                "@sex", this.Gender == BoGenderTypes.gt_Female ? "F" : this.Gender == BoGenderTypes.gt_Male ? "M" : null,
                "@startDate", DateValue(this.StartDate), "@termDate", DateValue(this.TerminationDate)
            };
        }

        private static string Text(object pValue)
        {
            return pValue == DBNull.Value ? String.Empty : (string)pValue;
        }

        private static DateTime Date(object pValue)
        {
            return pValue == DBNull.Value ? Empty : (DateTime)pValue;
        }

        /// <summary>A date before 1900 is no date.</summary>
        private static object DateValue(DateTime pDate)
        {
            return pDate.Year < 1900 ? (object)null : pDate;
        }
    }

    public class JournalEntries
    {
        private readonly Company company;
        private int iKey;

        internal JournalEntries(Company pCompany)
        {
            this.company = pCompany;
            this.Lines = new JournalEntries_Lines();
        }

        public DateTime DueDate { get; set; }

        public DateTime ReferenceDate { get; set; }

        public DateTime TaxDate { get; set; }

        public string Memo { get; set; }

        public JournalEntries_Lines Lines { get; private set; }

        /// <summary>
        /// Posts the entry: every line on an active account (and a known cost centre), debit and credit balanced.
        /// </summary>
        public int Add()
        {
            decimal dBalance = 0;
            foreach (JournalEntries_Lines.Line line in this.Lines.All)
            {
                ChartOfAccounts account = new ChartOfAccounts(this.company);
                if (!account.GetByKey(line.AccountCode) || account.ActiveAccount == BoYesNoEnum.tNO)
                {
                    return this.company.Fail(-5002, "Account '" + line.AccountCode + "' is not an active account");
                }
                foreach (string strCostCentre in new[] { line.CostingCode, line.CostingCode2, line.CostingCode3, line.CostingCode4 })
                {
                    if (strCostCentre != String.Empty
                        && this.company.Database.Scalar("SELECT OcrCode FROM OOCR WHERE OcrCode = @code", "@code", strCostCentre) == null)
                    {
                        return this.company.Fail(-5002, "Cost centre '" + strCostCentre + "' does not exist");
                    }
                }
                dBalance += Math.Round((decimal)line.Debit, 2) - Math.Round((decimal)line.Credit, 2);
            }
            if (dBalance != 0)
            {
                return this.company.Fail(-5002, "Debit and credit differ by " + dBalance.ToString(CultureInfo.InvariantCulture));
            }
            using (MySqlConnection connection = this.company.Database.Open())
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                CompanyDatabase.Execute(connection, "INSERT INTO OJDT (RefDate, DueDate, TaxDate, Memo) VALUES (@ref, @due, @tax, @memo)",
                    "@ref", this.ReferenceDate, "@due", this.DueDate, "@tax", this.TaxDate, "@memo", this.Memo);
                int iNewKey = Convert.ToInt32(CompanyDatabase.Scalar(connection, "SELECT LAST_INSERT_ID()"));
                for (int i = 0; i < this.Lines.Count; i++)
                {
                    this.WriteLine(connection, "INSERT INTO JDT1 (TransId, Line_ID, Account, Debit, Credit, LineMemo, ProfitCode, OcrCode2, OcrCode3, "
                        + "OcrCode4, ContraAct) VALUES (@key, @line, @account, @debit, @credit, @memo, @cc1, @cc2, @cc3, @cc4, @contra)", iNewKey, i);
                }
                transaction.Commit();
                this.iKey = iNewKey;
                return this.company.Added(iNewKey);
            }
        }

        public bool GetByKey(int pTransId)
        {
            DataTable header = this.company.Database.Query("SELECT RefDate, DueDate, TaxDate, Memo FROM OJDT WHERE TransId = @key", "@key", pTransId);
            if (header.Rows.Count == 0)
            {
                return false;
            }
            this.iKey = pTransId;
            this.ReferenceDate = (DateTime)header.Rows[0]["RefDate"];
            this.DueDate = (DateTime)header.Rows[0]["DueDate"];
            this.TaxDate = (DateTime)header.Rows[0]["TaxDate"];
            this.Memo = header.Rows[0]["Memo"] as string ?? String.Empty;
            this.Lines = new JournalEntries_Lines(this.company.Database.Query(
                "SELECT Account, Debit, Credit, LineMemo, ProfitCode, OcrCode2, OcrCode3, OcrCode4, ContraAct FROM JDT1 WHERE TransId = @key ORDER BY Line_ID",
                "@key", pTransId));
            return true;
        }

        /// <summary>Writes the memo and the lines' memos, cost centres and contra accounts of a posted entry.</summary>
        public int Update()
        {
            if (this.iKey == 0)
            {
                return this.company.Fail(-1, "No journal entry is loaded");
            }
            using (MySqlConnection connection = this.company.Database.Open())
            {
                CompanyDatabase.Execute(connection, "UPDATE OJDT SET Memo = @memo WHERE TransId = @key", "@memo", this.Memo, "@key", this.iKey);
                for (int i = 0; i < this.Lines.Count; i++)
                {
                    this.WriteLine(connection, "UPDATE JDT1 SET LineMemo = @memo, ProfitCode = @cc1, OcrCode2 = @cc2, OcrCode3 = @cc3, OcrCode4 = @cc4, "
                        + "ContraAct = @contra WHERE TransId = @key AND Line_ID = @line", this.iKey, i);
                }
            }
            return 0;
        }

        private void WriteLine(MySqlConnection pConnection, string pSql, int pKey, int pLine)
        {
            JournalEntries_Lines.Line line = this.Lines.All[pLine];
            CompanyDatabase.Execute(pConnection, pSql, "@key", pKey, "@line", pLine, "@account", line.AccountCode, "@debit", line.Debit,
                "@credit", line.Credit, "@memo", line.LineMemo, "@cc1", line.CostingCode, "@cc2", line.CostingCode2,
                "@cc3", line.CostingCode3, "@cc4", line.CostingCode4, "@contra", line.ContraAccount);
        }
    }

    /// <summary>The lines of a journal entry; a new entry holds one empty line, the current one.</summary>
    public class JournalEntries_Lines
    {
        internal class Line
        {
            internal string AccountCode = String.Empty;
            internal double Debit;
            internal double Credit;
            internal string LineMemo = String.Empty;
            internal string CostingCode = String.Empty;
            internal string CostingCode2 = String.Empty;
            internal string CostingCode3 = String.Empty;
            internal string CostingCode4 = String.Empty;
            internal string ContraAccount = String.Empty;
        }

        internal readonly List<Line> All = new List<Line>();
        private int iCurrent;

        internal JournalEntries_Lines()
        {
            this.All.Add(new Line());
        }

        internal JournalEntries_Lines(DataTable pLines)
        {
            foreach (DataRow row in pLines.Rows)
            {
                Line line = new Line();
                line.AccountCode = (string)row["Account"];
                line.Debit = Convert.ToDouble(row["Debit"]);
                line.Credit = Convert.ToDouble(row["Credit"]);
                line.LineMemo = row["LineMemo"] as string ?? String.Empty;
                line.CostingCode = row["ProfitCode"] as string ?? String.Empty;
                line.CostingCode2 = row["OcrCode2"] as string ?? String.Empty;
                line.CostingCode3 = row["OcrCode3"] as string ?? String.Empty;
                line.CostingCode4 = row["OcrCode4"] as string ?? String.Empty;
                line.ContraAccount = row["ContraAct"] as string ?? String.Empty;
                this.All.Add(line);
            }
        }

        public int Count
        {
            get { return this.All.Count; }
        }

        /// <summary>Adds an empty line and makes it the current one.</summary>
        public void Add()
        {
            this.All.Add(new Line());
            this.iCurrent = this.All.Count - 1;
        }

        public void SetCurrentLine(int pLine)
        {
            if (pLine < 0 || pLine >= this.All.Count)
            {
                throw new ArgumentOutOfRangeException("pLine");
            }
            this.iCurrent = pLine;
        }

        private Line Current
        {
            get { return this.All[this.iCurrent]; }
        }

        public string AccountCode
        {
            get { return this.Current.AccountCode; }
            set { this.Current.AccountCode = value; }
        }

        public double Debit
        {
            get { return this.Current.Debit; }
            set { this.Current.Debit = value; }
        }

        public double Credit
        {
            get { return this.Current.Credit; }
            set { this.Current.Credit = value; }
        }

        public string LineMemo
        {
            get { return this.Current.LineMemo; }
            set { this.Current.LineMemo = value; }
        }

        public string CostingCode
        {
            get { return this.Current.CostingCode; }
            set { this.Current.CostingCode = value; }
        }

        public string CostingCode2
        {
            get { return this.Current.CostingCode2; }
            set { this.Current.CostingCode2 = value; }
        }

        public string CostingCode3
        {
            get { return this.Current.CostingCode3; }
            set { this.Current.CostingCode3 = value; }
        }

        public string CostingCode4
        {
            get { return this.Current.CostingCode4; }
            set { this.Current.CostingCode4 = value; }
        }

        public string ContraAccount
        {
            get { return this.Current.ContraAccount; }
            set { this.Current.ContraAccount = value; }
        }
    }
}
