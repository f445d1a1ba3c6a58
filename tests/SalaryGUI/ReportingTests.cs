/*
 * Runs the reporting screens of the salary add-on and checks the printed PDFs by their text. xUnit
 * creates ReportingTests anew for every test, so its constructor creates and posts January's pay
 * slips for employees 1 to 3 before each test, and Dispose closes the shell after it. Each test
 * opens a screen through the menu binding and lets the window process messages for half a second.
 * It then selects every employee in the left browser, sets the screen's options and prints.
 * CompanyReportingTests does the same on the company's mandate, posting through its own shell.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Reporting;
using CALLAREL.SalaryLogic.Processing;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The reporting screens of the salary add-on opened from its menu on the demo mandate, with January's pay slips
    /// of Anna 100, Beat 101 and Carla 102 posted (as the posting screen books them).
    /// </summary>
    [Collection("Database")]
    public class ReportingTests : IDisposable
    {
        /// <summary>
        /// Employee ids of the three employees posted, passed to both the pay slip logic and the
        /// posting logic.
        /// </summary>
        private static readonly int[] Staff = { 1, 2, 3 };

        private readonly ProcessingShell shell = new ProcessingShell("TestGuiReportingMandates");

        public ReportingTests()
        {
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            print.ShellWindowSetMonth(General.Months[1]);
            print.SelectedEmployees.AddRange(Staff);
            // Wages are created for January before the posting logic books the same month and
            // employees.
            print.CreateWages();
            print.SetCheckCreatedEmployees();
            PostPaySlipLogic post = new PostPaySlipLogic();
            post.ShellWindowSetMonth(General.Months[1]);
            post.SelectedEmployees.AddRange(Staff);
            post.BookingDate = new DateTime(2025, 1, 25);
            post.BookingText = "Lohn Januar";
            // The bookings are dated 25.01.2025, the date the reprinted pay slip shows as
            // 25/01/2025.
            post.DoAccountingCreationJob(true);
            post.Update(false);
        }

        public void Dispose()
        {
            this.shell.Dispose();
        }

        /// <summary>The employees of the screen's data browser (the window's left panel).</summary>
        private static UltraGrid Employees()
        {
            // Found by name under the left panel, so it is the browser of whichever screen is
            // open.
            return (UltraGrid)Globals.ShellWindow.PanelManager.LeftPanel.Controls.Find("dgridDataGridView", true)[0];
        }

        [Fact]
        public void PostedPaySlipsArePrintedAgain()
        {
            this.shell.Binding.ReportingPostedPaySlips();
            // The condition never holds, so this just processes messages for half a second while
            // the screen finishes opening.
            SalaryShell.PumpUntil(() => false, 0.5);
            // The employees chosen in the browser; the posted month is the only one.
            ProcessingShell.SelectAll(Employees());
            string text = this.shell.PrintPdf();
            Assert.Equal(new[] { "PaySlip" }, this.shell.Printed);
            Assert.Matches(@"100 +Anna Muster", text);
            // The amounts are matched with one or more spaces between the columns, so changes in
            // column widths do not break the match.
            Assert.Matches(@"6510 +Auszahlung +1\.00 +5,359\.20 +1\.00 +5,359\.20", text);
            Assert.Contains(", 25/01/2025", text);
            // Seite 3 shows the print reached a third page.
            Assert.Contains("Seite 3", text);
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void YearlyOldAgeAccountsArePrinted()
        {
            this.shell.Binding.ReportingYearlyReports();
            SalaryShell.PumpUntil(() => false, 0.5);
            ProcessingShell.SelectAll(Employees());
            YearlyReportControl screen = this.shell.Screen<YearlyReportControl>();
            ((CheckBox)screen.Controls.Find("cbxOldAge", true)[0]).Checked = true;
            // The paths are requested before printing, one for each report expected, in the order
            // the Printed list shows them.
            string[] files = { this.shell.File("AHVAccount.pdf"), this.shell.File("AHVFree.pdf"), this.shell.File("AHVFak.pdf") };
            Globals.ShellWindow.PanelManager.Print(false, false, true, false);
            Assert.Equal(new[] { "AHVAccount", "AHVFree", "AHVFak" }, this.shell.Printed);
            string account = ProcessingShell.Text(files[0]);
            Assert.Matches(@"100 +Muster Anna +7561234567897 +01\.01\.25 +31\.12\.25 +1 +6,500\.00", account);
            // The total over all selected employees, shown twice.
            Assert.Matches(@"Total +16,460\.00 +16,460\.00", account);
            Assert.Matches(@"Kanton ZH\s+100 +Muster Anna", ProcessingShell.Text(files[2]));
            Assert.Empty(this.shell.Messages);
        }

        [Fact]
        public void WageStatisticsArePrinted()
        {
            this.shell.Binding.ReportingStatistics();
            SalaryShell.PumpUntil(() => false, 0.5);
            ProcessingShell.SelectAll(Employees());
            // The monthly wage (wage type 1000) in the first column, as its amount.
            StatisticReportControl screen = this.shell.Screen<StatisticReportControl>();
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)screen.Controls.Find("cmbWageType1", true)[0]).Value = 1;
            ((ComboBox)screen.Controls.Find("cmbPrintOptions1", true)[0]).SelectedIndex = 0;
            string text = this.shell.PrintPdf();
            Assert.Equal(new[] { "StatisticReport" }, this.shell.Printed);
            Assert.Matches(@"100 +Muster Anna .* 12\.0 +6,500\.00", text);
            Assert.Matches(@"102 +Rossi Carla .* 12\.0 +5,200\.00", text);
            Assert.Empty(this.shell.Messages);
        }
    }

    /// <summary>The reporting screens on the company's mandate of the add-on's first start, with January posted.</summary>
    [Collection("Database")]
    public class CompanyReportingTests
    {
        [Fact]
        public void PostedPaySlipsArePrintedAgain()
        {
            using (ProcessingShell shell = new ProcessingShell())
            {
                // Post books January on the company's mandate; its messages are cleared so the
                // final assertion sees only those of the report.
                shell.Post();
                shell.Messages.Clear();
                // Printed as the screen opens: all employees and the posted month chosen.
                shell.Menu("CALLAREL_Reporting_PostedPaySlips");
                string text = shell.PrintPdf();
                Assert.Matches(@"1 +Eva Keller", text);
                Assert.Matches(@"1000 +Monatslohn +1\.00 +6,000\.00 +1\.00 +6,000\.00", text);
                // For employee 1, the monthly wage of 6,000.00 leads to a payout line of 5,544.00.
                Assert.Matches(@"6510 +Auszahlung +1\.00 +5,544\.00 +1\.00 +5,544\.00", text);
                Assert.Matches(@"2 +Marco Brunner", text);
                Assert.Matches(@"6510 +Auszahlung +1\.00 +4,620\.00 +1\.00 +4,620\.00", text);
                Assert.Empty(shell.Messages);
            }
        }
    }
}
