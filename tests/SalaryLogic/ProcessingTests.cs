/*
 * Drives the salary processing logic against the demo mandate's database through the same logic
 * classes the screens use: pay slip creation, posting, charge-off, payment order files, variable
 * data import and the checks run before creating. Stored results are read back through
 * SalaryDataset table adapters and compared with amounts traced from the wages and rates in the
 * class summary. xUnit builds a new instance for each test, so each test constructs its own
 * DemoMandate and disposes it afterwards, and the Database collection keeps these tests from
 * running in parallel. CreateAndPostJanuary is the shared setup: create the pay slips, mark them
 * as created, then post them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.SalaryLogic.Tools;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    /// <summary>
    /// The monthly processing of the demo company (Anna 100: 6500.-, Beat 101: 5800.-, Carla 102: 80 % of 5200.-, paid
    /// in cash; AHV 5.3 %, ALV 1.1 %, NBUV 1.2 %) as the processing screens drive it.
    /// </summary>
    [Collection("Database")]
    public class ProcessingTests : IDisposable
    {
        /// <summary>
        /// Employee ids 1, 2 and 3 of the demo data; the check messages further down show them as
        /// employee numbers 100, 101 and 102.
        /// </summary>
        private static readonly int[] Staff = { 1, 2, 3 };

        /// <summary>
        /// Created anew for each test, because xUnit constructs the class once per test, and
        /// released in Dispose when that test ends.
        /// </summary>
        private readonly DemoMandate demo = new DemoMandate();

        public void Dispose()
        {
            this.demo.Dispose();
        }

        private static SalaryDataset Salary()
        {
            // Opens a dataset on the current mandate's salary connection and period, with German
            // as the language; each read-back below builds a new one.
            return new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
        }

        private static Dictionary<string, decimal> Results(DataView pCalculation, int pEmployee)
        {
            // Maps one employee's calculation rows from wage type number, trimmed of spaces so
            // keys such as "5000" match, to result; ToDictionary throws if the employee has two
            // rows with one wage type number, and the casts throw on a DBNull value.
            return pCalculation.Cast<DataRowView>().Where(r => (int)r["EmployeeId"] == pEmployee)
                .ToDictionary(r => ((string)r["WageTypeNumber"]).Trim(), r => (decimal)r["Result"]);
        }

        // The pay slip screen creates the month's pay slips; the posting screen then posts them.
        private static void CreateAndPostJanuary()
        {
            // The month is set first, then the selection, before CreateWages; the assert expects
            // the selected employees to count as created once SetCheckCreatedEmployees has run.
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            print.ShellWindowSetMonth(General.Months[1]);
            print.SelectedEmployees.AddRange(Staff);
            print.CreateWages();
            print.SetCheckCreatedEmployees();
            Assert.True(print.HasCreatedEmployees);

            // Posting uses its own logic instance with the same month and employees; the 25
            // January booking date ends up on every entry, as PostsTheCreatedPaySlips checks.
            PostPaySlipLogic post = new PostPaySlipLogic();
            post.ShellWindowSetMonth(General.Months[1]);
            post.SelectedEmployees.AddRange(Staff);
            post.BookingDate = new DateTime(2025, 1, 25);
            post.BookingText = SalaryConstants.SalaryTranslated["DE"] + " Januar";
            // The job runs before Update; the tests then read both the entries and the financial
            // accounting lines back from the database.
            post.DoAccountingCreationJob(true);
            post.Update(false);
        }

        [Fact]
        public void APaySlipTextThatTheDatabaseRefusesIsNotTakenAsSaved()
        {
            // Two users open the pay slip screen of a period without texts: each gets a new text dated at the
            // period's end, and the second one's save finds the first one's text stored under that key.
            PrintPaySlipLogic first = new PrintPaySlipLogic();
            PrintPaySlipLogic second = new PrintPaySlipLogic();
            first.GetTextDataSource()[0]["Field1"] = "Lohnabrechnung";
            first.SaveTextDataSource();
            second.GetTextDataSource()[0]["Field1"] = "Salär";
            // ThrowsAny passes for any exception type, including derived ones, so the specific
            // database error is not pinned.
            Assert.ThrowsAny<Exception>(() => second.SaveTextDataSource());
            // The screen then shows the stored text, and its next edit is saved over it.
            Assert.Equal("Lohnabrechnung", second.GetTextDataSource()[0]["Field1"]);
            second.GetTextDataSource()[0]["Field1"] = "Salär";
            second.SaveTextDataSource();
            // A fresh logic instance reads the texts again, which shows the second save reached
            // the database.
            Assert.Equal("Salär", new PrintPaySlipLogic().GetTextDataSource()[0]["Field1"]);
        }

        [Fact]
        public void CalculatesThePaySlipOfAnEmployee()
        {
            SalaryDataset ds = Salary();
            ds.FillEmployeeActive();
            ds.SetAndFillWageTypeTable(true);
            PaySlipCreation creation = new PaySlipCreation(ds);
            creation.CalculateForEmployee(3, new DateTime(2025, 1, 31));

            Dictionary<string, decimal> carla = Results(creation.GetCalculation(), 3);
            // 80 % of 5200 is 4160, the base of the three deductions below.
            Assert.Equal(4160m, carla["5000"]);
            // 5.3 % of 4160 is 220.48, 1.1 % 45.76, 1.2 % 49.92: each rounded to 5 cents.
            Assert.Equal(-220.50m, carla["5100"]);
            Assert.Equal(-45.75m, carla["5200"]);
            Assert.Equal(-49.90m, carla["5300"]);
            // 4160 − 220.50 − 45.75 − 49.90 = 3843.85; wage types 6100 and 6510 both carry this
            // net amount.
            Assert.Equal(3843.85m, carla["6100"]);
            Assert.Equal(3843.85m, carla["6510"]);
        }

        [Fact]
        public void PostsTheCreatedPaySlips()
        {
            CreateAndPostJanuary();

            SalaryDataset ds = Salary();
            SalaryDataset.EntriesRow[] entries = ds.TAEntries.GetData(Globals.Mandate.Period).Cast<SalaryDataset.EntriesRow>().ToArray();
            // Seven entries for each of the three employees.
            Assert.Equal(21, entries.Length);
            // Wage type id 8 holds the payout: 6500 less 344.50 AHV, 71.50 ALV and 78.00 NBUV is
            // 6006 for employee 1.
            Assert.Equal(6006m, entries.Single(e => e.EmployeeID == 1 && e.WageTypeID == 8).Result);
            Assert.Equal(3843.85m, entries.Single(e => e.EmployeeID == 3 && e.WageTypeID == 8).Result);
            Assert.All(entries, e => Assert.Equal(new DateTime(2025, 1, 25), e.BookingDate));

            // The ledger lines of the wage types with accounts: wage, AHV, ALV, NBUV and payout of each employee.
            SalaryDataset.EntriesFinancialAccountingRow[] lines = ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period)
                .Cast<SalaryDataset.EntriesFinancialAccountingRow>().ToArray();
            // Five ledger lines per employee, one for each wage type with accounts.
            Assert.Equal(15, lines.Length);
            SalaryDataset.EntriesFinancialAccountingRow wage = lines.Single(l => l.EmployeeId == 1 && l.WageTypeId == 1);
            // The wage of employee 1 is debited to account 5000 and credited to 1090 with the
            // gross 6500.
            Assert.Equal(("5000", "1090", 6500m), (wage.Debit, wage.Credit, wage.Amount));
            // Payouts of the three employees: 6006, then 5359.20 (5800 less 307.40, 63.80 and
            // 69.60), then 3843.85.
            Assert.Equal(6006m + 5359.20m + 3843.85m, lines.Where(l => l.WageTypeId == 8).Sum(l => l.Amount));

            // The posted employees are no longer pending.
            Assert.False(new ProcessingHelper().HasCreatedWages());
        }

        [Fact]
        public void ChargesOffTheLastPostingOfAnEmployee()
        {
            CreateAndPostJanuary();

            ChargeOffLogic chargeOff = new ChargeOffLogic();
            // After the January run, employee id 3 has exactly one posting that can be charged
            // off.
            chargeOff.LoadByEmployee(3);
            Assert.Equal(1, chargeOff.AllEntriesSelectedEmployee.Rows.Count);
            // The reads below expect this to remove that employee's entries and ledger lines.
            chargeOff.PerformChargeOffByEmployee();

            SalaryDataset ds = Salary();
            SalaryDataset.EntriesRow[] entries = ds.TAEntries.GetData(Globals.Mandate.Period).Cast<SalaryDataset.EntriesRow>().ToArray();
            Assert.DoesNotContain(entries, e => e.EmployeeID == 3);
            // 21 entries less the 7 of employee 3.
            Assert.Equal(14, entries.Length);
            Assert.DoesNotContain(ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period).Cast<SalaryDataset.EntriesFinancialAccountingRow>(),
                l => l.EmployeeId == 3);
            // Nothing of hers is left to reverse.
            Assert.ThrowsAny<Exception>(() => new ChargeOffLogic().LoadByEmployee(3));
        }

        [Fact]
        public void WritesThePaymentOrderFiles()
        {
            // A unique folder under the temp path keeps runs apart; the finally block deletes it
            // with its files even when an assert fails.
            string strFolder = Path.Combine(Path.GetTempPath(), "TestLogicPayment" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            try
            {
                PrintPaySlipLogic print = new PrintPaySlipLogic();
                print.ShellWindowSetMonth(General.Months[1]);
                print.SelectedEmployees.AddRange(Staff);
                // Pay slips are created and marked here but not posted; the payment order below
                // works from them.
                print.CreateWages();
                print.SetCheckCreatedEmployees();

                PaymentOrderLogic payment = new PaymentOrderLogic();
                payment.ShellWindowSetMonth(General.Months[1]);
                payment.SelectedEmployees.AddRange(Staff);
                // Wage type id 8 is the payout, whose results make up the totals checked below.
                payment.PaymentWageType = 8;
                payment.CreateWages();
                // Bank account index 0 is expected to use the ISO format; the same index goes to
                // CreateXmlFile and CreateDTAFile below.
                Assert.Equal(PaymentOrderLogic.ePaymentType.ISO, payment.GetBancType(0));
                // Distributes the payouts over bank and cash, which fills BancsTotalAmount and
                // CashListTotalAmount.
                payment.ProcessBancsDistribution(false);
                // Anna and Beat by bank, Carla (no bank account) in cash.
                Assert.Equal(6006m + 5359.20m, payment.BancsTotalAmount);
                Assert.Equal(3843.85m, payment.CashListTotalAmount);

                string strXml = Path.Combine(strFolder, "Transfer.xml");
                // An empty returned string means the file was written without a message.
                Assert.Equal(string.Empty, payment.CreateXmlFile(strXml, 0, "Lohn Januar", new DateTime(2025, 1, 25)));
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(strXml);
                // The payment document uses a default namespace, so XPath needs a prefix bound to
                // it; an unprefixed name would match no element.
                System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("p", xml.DocumentElement.NamespaceURI);
                // Two transfers whose control sum is 6006 + 5359.20 = 11365.20, written with a
                // decimal point.
                Assert.Equal("2", xml.SelectSingleNode("//p:GrpHdr/p:NbOfTxs", ns).InnerText);
                Assert.Equal("11365.20", xml.SelectSingleNode("//p:GrpHdr/p:CtrlSum", ns).InnerText);
                Assert.Equal("CH9300762011623852957", xml.SelectSingleNode("//p:DbtrAcct//p:IBAN", ns).InnerText);
                // The creditor IBANs in document order, one for each transfer.
                Assert.Equal(new[] { "CH4431999123000889012", "CH8500235235123456789" }, xml.SelectNodes("//p:CdtTrfTxInf/p:CdtrAcct//p:IBAN", ns).Cast<System.Xml.XmlNode>().Select(n => n.InnerText));

                // The older DTA file: one 128-character record per line of a transfer, ending with a total record.
                string strDta = Path.Combine(strFolder, "Transfer.id");
                // Written to a separate file, with the same account index, text and date as the
                // XML.
                payment.CreateDTAFile(strDta, 0, "Lohn Januar", new DateTime(2025, 1, 25));
                string dta = File.ReadAllText(strDta);
                Assert.Contains("CH4431999123000889012", dta);
                // The DTA file writes amounts with a decimal comma, unlike the XML.
                Assert.Contains("CHF6006,00", dta);
                Assert.Contains("11365,20", dta);
            }
            finally
            {
                Directory.Delete(strFolder, true);
            }
        }

        [Fact]
        public void ImportsVariableDataFromACsvFile()
        {
            // GetTempFileName creates an empty file; the finally block deletes it whatever the
            // asserts do.
            string strFile = Path.GetTempFileName();
            try
            {
                // Three lines: a plain one, one with quoted fields, and one for the unknown
                // employee number 999 that also lacks its last field.
                File.WriteAllLines(strFile, new[] { "100,1000,1,7000", "\"101\",\"1100\",10,35", "999,1000,1" });
                VariableDataLogic variableData = new VariableDataLogic();
                variableData.ImportFromTextFile(strFile);
                // Preview rows are sorted by employee number, so the errors line up as 100, 101,
                // 999; an empty Error marks the one row that is accepted.
                DataRowView[] preview = variableData.ImportGetModifications().Cast<DataRowView>().OrderBy(r => (string)r["EmployeeNumber"]).ToArray();
                Assert.Equal(new[] { "", "Die Lohnart ist dem Mitarbeiter nicht zugeordnet.", "Der Mitarbeiter wurde nicht gefunden." }, preview.Select(r => (string)r["Error"]));
                // The reads below show that only the accepted row was stored.
                variableData.ImportApplyChanges();

                SalaryDataset ds = Salary();
                ds.FillVariableDataByEmployee(1);
                // Employee number 100 and wage type number 1000 from the file are found here under
                // ids 1 and 1.
                SalaryDataset.EmployeesWageTypesRow anna = ds.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(1, 1, Globals.Mandate.Period);
                Assert.Equal((1m, 7000m), (anna.Quantity, anna.Base));
                ds.FillVariableDataByEmployee(2);
                // The refused line of employee number 101 left no variable row.
                Assert.Null(ds.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(2, 2, Globals.Mandate.Period));
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        private static void Entry(SalaryDataset pDs, int pEmployee, DateTime pValuta)
        {
            // Builds one posted wage line in memory: wage type id 1, quantity 1 times base 5000
            // gives result 5000, with pValuta as both valuta and booking date; nothing is stored
            // until the caller runs TAEntries.Update.
            SalaryDataset.EntriesRow row = pDs.Entries.NewEntriesRow();
            row.EmployeeID = pEmployee;
            row.WageTypeID = 1;
            row.Period = Globals.Mandate.Period;
            row.Suffix = 0;
            row.Valuta = pValuta;
            row.BookingDate = pValuta;
            row.Quantity = 1;
            row.Base = 5000m;
            row.Operator = 1;
            row.Result = 5000m;
            row.MinMax = 0;
            pDs.Entries.AddEntriesRow(row);
        }

        [Fact]
        public void ChecksTheMonthAndTheEmployeesBeforeCreating()
        {
            // Anna was last paid on 1 January, Carla on 1 April; Beat enters in May.
            SalaryDataset ds = Salary();
            Entry(ds, 1, new DateTime(2025, 1, 1));
            Entry(ds, 3, new DateTime(2025, 4, 1));
            // Stores both entries before the processing logic is created.
            ds.TAEntries.Update(ds.Entries);
            ds.FillEmployeeTable();
            // Moves the entry date of employee id 2 to 1 May, after every date checked below.
            ds.Employees.FindByEmployeeIDPeriod(2, Globals.Mandate.Period).EntryDate = new DateTime(2025, 5, 1);
            ds.TAEmployees.Update(ds.Employees);

            ProcessingLogic processing = new ProcessingLogic(true);
            processing.ShellWindowSetMonth(General.Months[4]);
            DateTime april = new DateTime(2025, 4, 30);

            // Beat has not started yet: creation is refused.
            processing.SelectedEmployees.AddRange(Staff);
            // With employee id 2 selected, the hard stop comes back alone: the two warnings found
            // once that employee is removed do not appear alongside it.
            CheckBeforeCreateResultType[] checks = processing.CheckBeforeToCreate(april);
            Assert.Equal(new[] { (int)ProcessingLogic.CreateButtonState.NotPossible }, checks.Select(c => c.Result));
            Assert.StartsWith("Diese Mitarbeiter treten erst nach dem gewählten Datum ein", checks[0].Message);
            Assert.Contains("101, Beispiel Beat", checks[0].Message);

            // Anna's last pay is 45 days or more back, Carla was already paid this month: two warnings.
            processing.SelectedEmployees.Remove(2);
            // Without employee 2: 1 January to 30 April is 119 days, past the 45-day limit, and
            // employee 3 already has an entry dated 1 April, so two warnings with Result 1 come
            // back in this order.
            checks = processing.CheckBeforeToCreate(april);
            Assert.Equal(new[] { 1, 1 }, checks.Select(c => c.Result));
            Assert.Equal(new[] { "Die letzte Lohnabrechnung dieser Mitarbeiter liegt mehr als 45 Tage vor dem gewählten Datum. Bitte prüfen Sie, ob kein Monat fehlt:\n100, Muster Anna\n",
                "Diese Mitarbeiter haben in diesem Monat bereits eine Lohnabrechnung; diese wird eine zweite:\n102, Rossi Carla\n" }, checks.Select(c => c.Message));

            // Carla paid after the date: refused; Anna alone in early February: possible.
            processing.SelectedEmployees.Remove(1);
            // On 31 March, employee 3's posting of 1 April lies after the date, so creation is
            // refused.
            Assert.Equal("Diese Mitarbeiter haben bereits verbuchte Lohnabrechnungen an oder nach dem gewählten Datum:\n102, Rossi Carla\n", processing.CheckBeforeToCreate(new DateTime(2025, 3, 31)).Single().Message);
            processing.SelectedEmployees.Clear();
            processing.SelectedEmployees.Add(1);
            // 10 February is 40 days after 1 January, under the limit, so employee 1 alone may be
            // created.
            processing.dateCreationDate = new DateTime(2025, 2, 10);
            Assert.Equal((int)ProcessingLogic.CreateButtonState.Possible, processing.CheckBeforeToCreate(processing.dateCreationDate).Single().Result);

            // The month: the same one is fine; before Carla's first free day (2 April) it is refused; later it is fine.
            processing.SelectedEmployees.Add(3);
            // 0 accepts the month and -1 refuses it; March's last day, 31 March, falls before
            // employee 3's posting of 1 April.
            Assert.Equal(0, processing.ShellWindowValidatingMonth(General.Months[2]));
            Assert.Equal(-1, processing.ShellWindowValidatingMonth(General.Months[3]));
            Assert.Equal(0, processing.ShellWindowValidatingMonth(General.Months[5]));

            // Pay slips created and not posted: the month may not change.
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            print.ShellWindowSetMonth(General.Months[5]);
            print.SelectedEmployees.Add(1);
            print.CreateWages();
            print.SetCheckCreatedEmployees();
            // Result 1: employee 1 has created but unposted pay slips in May, which blocks the
            // change to June.
            Assert.Equal(1, print.ShellWindowValidatingMonth(General.Months[6]));
        }
    }
}
