using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.Processing;
using CALLAREL.Tests.Host;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The monthly processing screens of the salary add-on opened from its menu on the demo mandate (Anna 100: 6500.-,
    /// Beat 101: 5800.-, Carla 102: 80 % of 5200.-).
    /// </summary>
    [Collection("Database")]
    public class ProcessingTests : IDisposable
    {
        private readonly ProcessingShell shell = new ProcessingShell("TestGuiProcessingMandates");

        public void Dispose()
        {
            this.shell.Dispose();
        }

        internal static SalaryDataset Salary()
        {
            return new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
        }

        [Fact]
        public void VariableDataOfAnEmployeeIsSavedAndPrinted()
        {
            this.shell.Binding.VariableData();
            this.shell.Wage("100", "1000", "7000");

            SalaryDataset ds = Salary();
            ds.FillVariableDataByEmployee(1);
            Assert.Equal(7000m, ds.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(1, 1, Globals.Mandate.Period).Base);

            // The print asks whether to print all values or only the modified ones.
            bool asked = false;
            this.shell.Answer = form =>
            {
                if (!(form is VariableDataPrintOption))
                {
                    return false;
                }
                asked = true;
                ((RadioButton)form.Controls.Find("rbtnAll", true)[0]).Checked = true;
                ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                return true;
            };
            string text = this.shell.PrintPdf();
            Assert.True(asked);
            Assert.Equal(new[] { "VariableDataByEmployee" }, this.shell.Printed);
            Assert.Contains("100 Muster Anna", text);
            Assert.Matches(@"1000 +Monatslohn +1\.00 +7,000\.00", text);
            Assert.Empty(this.shell.Messages);
        }

        /// <summary>
        /// The employee clicked in the variable data's list, then, where a column is given, its cell of his row of the monthly
        /// wage 1000, as the window system hands the clicks on; the grid of his wage types.
        /// </summary>
        internal static UltraGrid ClickVariableData(string pEmployee, string pColumn)
        {
            UltraGrid employees = (UltraGrid)Globals.ShellWindow.PanelManager.LeftPanel.Controls.Find("dgridEmployees", true)[0];
            ProcessingShell.Click(employees, ProcessingShell.Row(employees, "EmployeeNumber", pEmployee), "EmployeeNumber");
            UltraGrid data = (UltraGrid)Globals.ShellWindow.PanelManager.RighPanel.Controls.Find("dgridData", true)[0];
            if (pColumn != null)
            {
                ProcessingShell.Click(data, ProcessingShell.Row(data, "WageTypeNumber", "1000"), pColumn);
            }
            return data;
        }

        /// <summary>The employee's wage type of the month as the database holds it.</summary>
        internal static SalaryDataset.EmployeesWageTypesRow Stored(int pEmployeeId, int pWageTypeId)
        {
            SalaryDataset ds = Salary();
            ds.FillVariableDataByEmployee(pEmployeeId);
            return ds.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(pEmployeeId, pWageTypeId, Globals.Mandate.Period);
        }

        [Fact]
        public void VariableDataTypedIntoTheGridIsSavedOnTab()
        {
            // Carla's one wage type, 1000: Tab from the quantity saves it and goes on to the base.
            this.shell.Binding.VariableData();
            UltraGrid data = ClickVariableData("102", "Quantity");
            HostTests.Press("2\t");
            Assert.Equal("Base", data.ActiveCell.Column.Key);
            // Tab from the base, the grid's last tab stop, saves it too.
            HostTests.Press("7100\t");
            Assert.Equal(2m, Stored(3, 1).Quantity);
            Assert.Equal(7100m, Stored(3, 1).Base);

            // With a second wage type, Tab from the first row's base keeps its value and goes on to the next row.
            this.shell.Wage("102", "1100", "10");
            ClickVariableData("102", "Base");
            HostTests.Press("7200\t");
            Assert.Equal(7200m, Stored(3, 1).Base);
            Assert.Equal("1100", data.ActiveRow.Cells["WageTypeNumber"].Value);
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void WageTypeDoubleClickedInTheAddBrowserIsAddedAndItsBaseSaved()
        {
            // Beat's hourly wage added by a double click in the add browser (Wage), whose first click opens the cell's editor.
            this.shell.Binding.VariableData();
            this.shell.Wage("101", "1100", "42");
            Assert.Equal(42m, Stored(2, 2).Base);
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void VariableDataTypedIntoTheGridIsSavedOnKeypadPlus()
        {
            this.shell.Binding.VariableData();
            ClickVariableData("102", "Base");
            HostTests.Press("5960+");
            Assert.Equal(5960m, Stored(3, 1).Base);
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void VariableDataTypedIntoTheGridIsSavedOnReturn()
        {
            this.shell.Binding.VariableData();
            ClickVariableData("102", "Base");
            HostTests.Press("7300\r");
            Assert.Equal(7300m, Stored(3, 1).Base);
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void PaySlipsOfTheMonthArePrintedAndMailed()
        {
            this.shell.Binding.PrintPaySlips();
            PrintPaySlipControl screen = this.shell.Screen<PrintPaySlipControl>();

            // All employees are selected when the screen opens: the month's pay slips are created and exported.
            string text = this.shell.PrintPdf();
            Assert.Equal(new[] { "PaySlip" }, this.shell.Printed);
            Assert.Matches(@"100 +Anna Muster", text);
            Assert.Matches(@"6510 +Auszahlung +1\.00 +6,006\.00 +1\.00 +6,006\.00", text);
            Assert.Matches(@"102 +Carla Rossi", text);
            Assert.Matches(@"6510 +Auszahlung +1\.00 +3,843\.85 +1\.00 +3,843\.85", text);

            // The mail asks for subject and text; each employee's pay slip goes out as a PDF through the mail program.
            string oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", this.shell.Folder);
            try
            {
                this.shell.Answer = form =>
                {
                    if (!(form is PrintPaySlipEmailDetail))
                    {
                        return false;
                    }
                    form.Controls.Find("tbxSubject", true)[0].Text = "Lohn Januar";
                    form.Controls.Find("tbxMessage", true)[0].Text = "Ihre Lohnabrechnung";
                    ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                    return true;
                };
                ((Button)screen.Controls.Find("btnMail", true)[0]).PerformClick();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
            }
            // One mail per employee (none has an address: the program's placeholder), each with the employee's pay slip,
            // named in the mandate's language.
            string[] folders = Directory.GetDirectories(Path.Combine(this.shell.Folder, "Outlook", "Outbox"));
            Assert.Equal(new[] { "Pers.100@xx.yy", "Pers.101@xx.yy", "Pers.102@xx.yy" },
                folders.Select(f => File.ReadAllLines(Path.Combine(f, "mail.txt"))[0].Substring(4)).OrderBy(a => a));
            foreach (string folder in folders)
            {
                string[] mail = File.ReadAllLines(Path.Combine(folder, "mail.txt"));
                Assert.Equal(new[] { "Subject: Lohn Januar", "Sent: yes" }, mail.Skip(1).Take(2));
                Assert.Equal("Ihre Lohnabrechnung", mail.Last());
                Assert.Equal(new[] { "Lohnabrechnung.pdf", "mail.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
                string slip = ProcessingShell.Text(Path.Combine(folder, "Lohnabrechnung.pdf"));
                Assert.Matches(mail[0].Substring(9, 3) + " +[A-Z][a-z]+ [A-Z][a-z]+", slip);
                Assert.DoesNotContain("Seite 2", slip);
            }
            Assert.Empty(this.shell.Messages);
        }

        /// <summary>The month's pay slips created and printed from the pay slip screen, as the later screens need.</summary>
        private void PrintPaySlips()
        {
            this.shell.Binding.PrintPaySlips();
            Assert.NotNull(this.shell.PrintPdf());
            this.shell.Printed.Clear();
        }

        [Fact]
        public void PaymentOrderWritesThePaymentFileAndPrintsTheOrderAndTheCashList()
        {
            this.PrintPaySlips();
            this.shell.Binding.PaymentOrder();
            PaymentOrderControl screen = this.shell.Screen<PaymentOrderControl>();
            SalaryShell.PumpUntil(() => false, 0.5);
            screen.Controls.Find("tbxPaymentReason", true)[0].Text = "Lohn Januar";

            // The demo company's bank pays by ISO file: the file is asked for, then the bank order and the cash list print.
            string strTransfer = this.shell.File("Transfer.xml");
            string strOrder = this.shell.File("BancOrder.pdf");
            string strCash = this.shell.File("CashList.pdf");
            Globals.ShellWindow.PanelManager.Print(false, false, true, false);
            Assert.Equal(new[] { "Transfer.xml", "BancOrder", "BancOrderCashList_01502" }, this.shell.Printed.Select(Path.GetFileName));

            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.Load(strTransfer);
            System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("p", xml.DocumentElement.NamespaceURI);
            Assert.Equal("2", xml.SelectSingleNode("//p:GrpHdr/p:NbOfTxs", ns).InnerText);
            Assert.Equal("11365.20", xml.SelectSingleNode("//p:GrpHdr/p:CtrlSum", ns).InnerText);
            // Anna and Beat by bank, Carla (no bank account) in cash.
            string order = ProcessingShell.Text(strOrder);
            Assert.Matches(@"100 +Muster Anna +PostFinance +CH4431999123000889012 +6,006\.00", order);
            Assert.Matches(@"Total +11,365\.20", order);
            Assert.Matches(@"102 +Rossi Carla +3,843\.85", ProcessingShell.Text(strCash));
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void PostingJournalIsExportedAndWrongAccountsAreReported()
        {
            this.PrintPaySlips();
            this.shell.Binding.PostPaySlip();
            SalaryShell.PumpUntil(() => false, 0.5);

            // The posting screen's reports of the month not yet posted: the salary summary and the journal.
            string strSummary = this.shell.File("Summary.pdf");
            string strJournal = this.shell.File("Journal.pdf");
            Globals.ShellWindow.PanelManager.Print(false, false, true, false);
            Assert.Equal(new[] { "PostingSalarySummary_1011100", "PostingAccounting" }, this.shell.Printed);
            Assert.Matches(@"6510 +Auszahlung +15,209\.05", ProcessingShell.Text(strSummary));
            string journal = ProcessingShell.Text(strJournal);
            Assert.Matches(@"1020 +6510 +15,209\.05", journal);
            Assert.Matches(@"5300 +NBUV +1090 +2271 +78\.00", journal);

            // Accounts or cost centres the finance package refuses are reported with the wage types and employees using them.
            this.shell.Printed.Clear();
            string strWrong = this.shell.File("Wrong.pdf");
            new WrongAccountsReport(new List<string> { "2271" }, new List<int>())
                .PreparePrinting(false, false, true, false);
            Assert.Equal(new[] { "WrongAccounts" }, this.shell.Printed);
            Assert.Matches(@"Lohnarten mit unbekannten Konten\s+Lohnart Bezeichnung +Konto\s+5300 +NBUV +2271", ProcessingShell.Text(strWrong));
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void AnEmptyBookingTextIsRefused()
        {
            this.PrintPaySlips();
            this.shell.Binding.PostPaySlip();
            PostPaySlipControl screen = this.shell.Screen<PostPaySlipControl>();
            Control text = screen.Controls.Find("tbxBookingtext", true)[0];
            text.Text = "";
            ((Button)screen.Controls.Find("btnBook", true)[0]).PerformClick();

            // The field is marked, nothing is printed or posted, and the screen stays open.
            Assert.Equal(CALLAREL.Constants.General.TextBoxErrorColor, text.BackColor);
            Assert.False(screen.IsDisposed);
            Assert.Empty(this.shell.Messages);
            SalaryDataset ds = Salary();
            Assert.Empty(ds.TAEntries.GetData(Globals.Mandate.Period));
        }
    }

    /// <summary>
    /// The processing screens on the company's mandate of the add-on's first start (two employees, January's pay slips
    /// created), posting into the SAP stand-in's company.
    /// </summary>
    [Collection("Database")]
    public class CompanyProcessingTests
    {
        [Fact]
        public void TheMonthIsPostedToTheCompany()
        {
            using (ProcessingShell shell = new ProcessingShell())
            {
                // The salary summary and the journal print before the posting.
                Assert.True(ProcessingShell.Printer(shell.Post, 2).Length >= 2);
                Assert.Equal(new[] { "DialogForm: Print" }, shell.Messages);

                // The salary database holds each employee's entries and their accounting, which carries the B1 entry's key.
                SalaryDataset ds = ProcessingTests.Salary();
                SalaryDataset.EntriesFinancialAccountingRow[] accounting = ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period)
                    .Cast<SalaryDataset.EntriesFinancialAccountingRow>().ToArray();
                Assert.Equal(new[] { "1 5544", "2 4620" }, accounting.Where(a => a.WageTypeNumber == "6510").Select(a => a.EmployeeNumber + " " + a.Amount.ToString("0")));
                string strKey = accounting[0].VoucherNumber;
                Assert.All(accounting, a => Assert.Equal(strKey, a.VoucherNumber));
                Assert.NotEmpty(ds.TAEntries.GetData(Globals.Mandate.Period));

                // The company's journal entry: the wages (11000.-) against the payments (10164.-) and the deductions credited to
                // 2270 and 2271, balanced; the clearing account 1090 nets to zero.
                Assert.Equal("Lohn Januar: 1020 0/10164; 1090 11000/0; 2270 0/704; 2271 0/132; 1090 0/11000; 5000 11000/0;",
                    ProcessingShell.JournalEntry(int.Parse(strKey)));
            }
        }

        [Fact]
        public void HostsPaymentOrderEntryOpensThePaymentOrderOnceThePaySlipsAreMade()
        {
            using (ProcessingShell shell = new ProcessingShell())
            {
                // A click on the host's Modules menu, the pointer on its Processing, and a click on Payment order, which the pay
                // slips made enabled.
                HostTests.ClickEntry(Application.OpenForms.OfType<B1Host.HostWindow>().Single(), "CALLAREL_Processing", "CALLAREL_Processing_PaymentOrder");
                Assert.NotNull(shell.Screen<PaymentOrderControl>());
            }
        }
    }

    /// <summary>
    /// The Personal Edition's screens on the demo mandate linked to a firm of the finance package (firm 1), posting through
    /// the finance link: part 003's stand-in writes each entry as a file under the firm folder.
    /// </summary>
    [Collection("Database")]
    public class FinanceFirmTests
    {
        [Fact]
        public void PostingWritesTheEntryToTheFinanceFirmAndTheChargeOffReversesIt()
        {
            using (ProcessingShell shell = new ProcessingShell("TestGuiFinanceMandates", "1"))
            {
                // The month the window opens on lies in a year of the firm: the window works with the finance link.
                ShellWindowSalary window = (ShellWindowSalary)Globals.ShellWindow;
                Assert.Equal(CALLAREL.Constants.General.ApplicationType.PersonalEdition2, Globals.ApplicationType);

                // January's pay slips created and printed, then posted from the posting screen.
                window.tspmiProcessingPrintPay.PerformClick();
                Assert.NotNull(shell.PrintPdf());
                window.tspmiProcessingPostPaySlip.PerformClick();
                ((Button)shell.Screen<PostPaySlipControl>().Controls.Find("btnBook", true)[0]).PerformClick();
                string strEntries = Path.Combine(shell.Folder, "WriteToFinance");
                Assert.Equal(new[] { "1-1.txt" }, Directory.GetFiles(strEntries).Select(Path.GetFileName));
                Assert.All(ProcessingTests.Salary().TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period).Cast<SalaryDataset.EntriesFinancialAccountingRow>(),
                    a => Assert.Equal("1", a.VoucherNumber));

                // The charge-off of the posted month from its entry.
                window.tspmiToolsChargeoff.PerformClick();
                ((TabControl)Globals.ShellWindow.PanelManager.LeftPanel.Controls.Find("tabctrlDataBrowser", true)[0]).SelectedIndex = 1;
                Application.DoEvents();
                ((Button)shell.Screen<CALLAREL.SalaryGUI.Tools.ChargeOffControl>().Controls.Find("btnChargeOff", true)[0]).PerformClick();
                Assert.Empty(ProcessingTests.Salary().TAEntries.GetData(Globals.Mandate.Period));
                Assert.Equal(new[] { "DialogForm: Print", "DialogForm: Print" }, shell.Messages);

                // The firm's vouchers: the month's entry (debit/credit account, amount; 1090 nets to zero, the deductions are
                // credited to 2270 and 2271), then the same reversed.
                Func<string, IEnumerable<string>> lines = f => File.ReadAllLines(Path.Combine(strEntries, f)).Skip(1).Select(l => l.Split('\t')).Select(l => l[0] + "/" + l[1] + " " + l[4]);
                Assert.Equal(new[] { "/1020 15209.05", "1090/ 16460.00", "/2270 1053.45", "/2271 197.50", "/1090 16460.00", "5000/ 16460.00" }, lines("1-1.txt"));
                Assert.Equal(lines("1-1.txt").Select(l => l.Replace(" ", " -")), lines("1-2.txt"));
            }
        }

        [Fact]
        public void VariableDataTypedIntoTheGridIsSavedWhenAnotherEmployeeIsClicked()
        {
            using (ProcessingShell shell = new ProcessingShell("TestGuiFinanceMandates", "1"))
            {
                ((ShellWindowSalary)Globals.ShellWindow).tspmiProcessingVariableData.PerformClick();
                ProcessingTests.ClickVariableData("102", "Base");
                HostTests.Press("4260");
                // Anna clicked in the list: Carla's base is saved, and Anna's wage shown.
                UltraGrid data = ProcessingTests.ClickVariableData("100", null);
                Assert.Equal(4260m, ProcessingTests.Stored(3, 1).Base);
                Assert.Equal(6500m, data.Rows.Cast<UltraGridRow>().Single(r => r.IsDataRow).Cells["Base"].Value);
                Assert.Empty(shell.Messages);
            }
        }
    }
}
