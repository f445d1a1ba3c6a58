/*
 * Integration tests of B1Helper against an SAP Business One company that is opened at the start of
 * each test, with the payroll mandate's data read back through fresh SalaryDataset instances.
 * Small helpers build that dataset for the current mandate, look up a cost centre's code id by its
 * code type, and append posting rows, so each test can set up entries in a few lines. The tests
 * cover how accounts and cost centres are validated, how one journal entry is posted and its
 * number written back, how cost centres and employees are synchronised in each direction, and how
 * the company's accounts and posting period are read. Every expectation depends on the fixed data
 * of the test company and mandate: its accounts, its cost centres and the employees with keys 100
 * and 200.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogicB1;
using SAPbobsCOM;
using SwissAddonFramework;
using Xunit;

namespace CALLAREL.Tests.B1
{
    public partial class B1Tests
    {
        /// <summary>
        /// Each call creates a new dataset, so nothing filled by an earlier call carries over. This
        /// lets a test see the payroll's state after a B1Helper call has written it.
        /// </summary>
        private static SalaryDataset MandateData()
        {
            return new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
        }

        private static string CostCentreId(string pCodeType)
        {
            SalaryDataset ds = MandateData();
            ds.FillCodeListByType("CC%");
            // Takes the first code of the "CC%" list whose CodeType equals the argument. When no
            // such code exists, the [0] index throws before any assertion runs.
            return ((SalaryDataset.CodeListRow)ds.CodeList.Select("CodeType = '" + pCodeType + "'")[0]).CodeId.ToString();
        }

        /// <summary>
        /// The credit cost centre is always empty. Pass "" as debit or credit to make a one-sided
        /// line.
        /// </summary>
        private static void AddEntry(SalaryDataset.EntriesToSendDataTable pEntries, string pDebit, string pCredit, string pCostCentreDebit, decimal pAmount)
        {
            SalaryDataset.EntriesToSendRow row = pEntries.NewEntriesToSendRow();
            row.Debit = pDebit;
            row.Credit = pCredit;
            row.CostCenterDebit = pCostCentreDebit;
            row.CostCenterCredit = "";
            row.Amount = pAmount;
            pEntries.AddEntriesToSendRow(row);
        }

        [Fact]
        public void CheckEntriesRefusesAccountsAndCostCentresTheCompanyLacks()
        {
            this.company.Open();
            string strAdministration = CostCentreId("CC100");
            SalaryDataset.EntriesToSendDataTable entries = new SalaryDataset.EntriesToSendDataTable();
            AddEntry(entries, "5000", "1020", strAdministration, 100m);
            // These entries are all valid, so this call must not throw; the test has no other
            // check at this point.
            B1Helper.CheckEntries(entries);

            // An unknown account, an inactive one, a cost centre B1 lacks (the payroll's own CCPERS) and one the
            // payroll lacks: each listed once.
            AddEntry(entries, "5000", "9999", CostCentreId("CCPERS"), 50m);
            AddEntry(entries, "5800", "9999", "99999", 20m);
            CALLARELWrongFinancialAccounts wrong = Assert.Throws<CALLARELWrongFinancialAccounts>(() => B1Helper.CheckEntries(entries));
            // The order follows the rows: 9999 from the second row comes before 5800 from the
            // third. The third row's repeat of 9999 adds nothing to the list.
            Assert.Equal(new[] { "9999", "5800" }, wrong.WrongAccounts);
            // Cost centres are compared as ints. The payroll's own CCPERS id is parsed, and 99999
            // is the id that only the entry carries.
            Assert.Equal(new[] { int.Parse(CostCentreId("CCPERS")), 99999 }, wrong.WrongCostCentres);
        }

        [Fact]
        public void UpdateB1PostsOneJournalEntryAndWritesItsNumberBack()
        {
            this.company.Open();
            SalaryDataset.EntriesToSendDataTable entries = new SalaryDataset.EntriesToSendDataTable();
            // The three real lines balance: debit 6500 equals the credits 5610.25 + 889.75.
            AddEntry(entries, "5000", "", CostCentreId("CC100"), 6500m);
            AddEntry(entries, "", "1020", "", 5610.25m);
            AddEntry(entries, "", "2270", "", 889.75m);
            AddEntry(entries, "5700", "2270", "", 400m);
            // The fourth row is marked as virtually added, and it is absent from the expected
            // lines at the end. A marked line is therefore not posted.
            entries[3].LineVirtualyAdded = true;
            SalaryDataset.EntriesFinancialAccountingDataTable accounting = new SalaryDataset.EntriesFinancialAccountingDataTable();
            accounting.Rows.Add(accounting.NewRow());
            // Two accounting rows, and both must receive the same voucher number.
            accounting.Rows.Add(accounting.NewRow());

            B1Helper.UpdateB1(new DateTime(2025, 1, 31), "Löhne Januar", entries, accounting);

            string strKey = accounting[0].VoucherNumber;
            Assert.Equal(strKey, accounting[1].VoucherNumber);
            JournalEntries entry = (JournalEntries)B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oJournalEntries);
            Assert.True(entry.GetByKey(int.Parse(strKey)));
            Assert.Equal("Löhne Januar", entry.Memo);
            Assert.Equal(new DateTime(2025, 1, 31), entry.ReferenceDate);
            string strLines = "";
            for (int i = 0; i < entry.Lines.Count; i++)
            {
                entry.Lines.SetCurrentLine(i);
                // Each line is written as "account debit/credit costing;". The invariant culture
                // keeps the decimal point independent of the machine's locale.
                strLines += entry.Lines.AccountCode + " " + entry.Lines.Debit.ToString(CultureInfo.InvariantCulture) + "/"
                    + entry.Lines.Credit.ToString(CultureInfo.InvariantCulture) + " " + entry.Lines.CostingCode + ";";
            }
            // Only the debit line carries a costing code: 100, the code for cost centre CC100.
            Assert.Equal("5000 6500/0 100;1020 0/5610.25 ;2270 0/889.75 ;", strLines);
        }

        [Fact]
        public void SyncCostCentresTakesTheCompanysCostCentres()
        {
            this.company.Open();
            try
            {
                // Before version 9 every cost centre of B1; the payroll's CC200, which B1 lacks, goes; CCPERS stays.
                B1Helper.SyncCostCentres();
                Assert.Equal("CC100 100 Verwaltung;CC300 300 Verkauf;CC400 400 Projekte;CCPERS Personal;", CostCentres());

                // From version 9 only those of dimension 1.
                General.IsB1Version9 = true;
                B1Helper.SyncCostCentres();
                Assert.Equal("CC100 100 Verwaltung;CC300 300 Verkauf;CCPERS Personal;", CostCentres());
            }
            finally
            {
                General.IsB1Version9 = false;
            }
        }

        /// <summary>
        /// Lists every "CC%" code sorted by CodeType, as "CodeType Description;", so each sync
        /// result is compared as one string.
        /// </summary>
        private static string CostCentres()
        {
            SalaryDataset ds = MandateData();
            ds.FillCodeListByType("CC%");
            string strCodes = "";
            foreach (DataRow row in ds.CodeList.Select("", "CodeType"))
            {
                strCodes += row["CodeType"] + " " + row["Description"] + ";";
            }
            return strCodes;
        }

        [Fact]
        public void SyncCallarelEmployeeWritesPayrollChangesToB1AndReturnsEmployeesOnlyB1Has()
        {
            this.company.Open();
            SalaryDataset ds = MandateData();
            ds.FillEmployeeActive();
            SalaryDataset.EmployeesRow anna = ds.Employees.FindByEmployeeIDPeriod(1, Globals.Mandate.Period);
            // It starts as "x", so the check further down that it is "" proves the sync overwrote
            // it.
            string strModified = "x";

            DataTable onlyB1 = B1Helper.SyncCallarelEmployee(ds.Employees, "", ref strModified);

            // Anna Muster (payroll 100, B1 100) moved: her payroll address goes to B1, her number takes B1's form.
            EmployeesInfo employee = (EmployeesInfo)B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo);
            Assert.True(employee.GetByKey(100));
            Assert.Equal("8002 Zürich", employee.HomeZipCode + " " + employee.HomeCity);
            // The payroll number is padded to five digits: B1 key 100 becomes "00100".
            Assert.Equal("00100", anna.EmployeeNumber);
            Assert.Equal("", strModified);
            // Hans Meier is only in B1.
            Assert.Equal(1, onlyB1.Rows.Count);
            Assert.Equal("00200 Hans Meier", onlyB1.Rows[0]["empID"] + " " + onlyB1.Rows[0]["firstName"] + " " + onlyB1.Rows[0]["lastname"]);
        }

        [Fact]
        public void NewPayrollEmployeeGetsANewB1EmployeeWhichIsDeletedWithIt()
        {
            this.company.Open();
            SalaryDataset ds = MandateData();
            ds.FillEmployeeActive();
            // Employee 3 of the current period has no B1 counterpart yet.
            SalaryDataset.EmployeesRow payroll = ds.Employees.FindByEmployeeIDPeriod(3, Globals.Mandate.Period);

            Assert.True(B1Helper.SyncCallarelEmployeeChangeToNewB1ID(payroll));

            int iB1 = int.Parse(payroll.EmployeeNumber);
            EmployeesInfo employee = (EmployeesInfo)B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oEmployeesInfo);
            Assert.True(employee.GetByKey(iB1));
            Assert.Equal("Carla Rossi", employee.FirstName + " " + employee.LastName);
            SortedList synced = new SortedList();
            synced.Add(100, 100);
            synced.Add(200, 200);
            // The payroll number is the new key padded to five digits; for example, key 7 gives
            // "00007".
            Assert.Equal(iB1.ToString("00000"), payroll.EmployeeNumber);
            // Keys 100 and 200 are passed as already matched, so the new employee is the only B1
            // employee left, in row 0.
            Assert.Equal(iB1.ToString(), B1Helper.GetB1EmployeesToWriteToCallarel(synced).Rows[0]["empID"]);

            Assert.True(B1Helper.DeleteB1Employee(iB1));
            // After the delete, the same key can no longer be loaded.
            Assert.False(employee.GetByKey(iB1));
        }

        [Fact]
        public void AccountsAndPostingPeriodOfTheCompany()
        {
            this.company.Open();
            DataTable accounts = B1Helper.GetB1FianancialAccounts();
            // The empty choice, then the postable accounts.
            Assert.Equal(9, accounts.Rows.Count);
            Assert.Equal(" ", accounts.Rows[0][B1Helper.DisplayValueColumnName]);
            Assert.Equal("1020 Bank", accounts.Rows[2][B1Helper.DisplayValueColumnName]);

            FinancePeriod period = B1Helper.GetActualPeriod();
            // The period found must start on the first day of the current month.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), period.PostingDateFrom);
        }
    }
}
