using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Tools;
using CALLAREL.SalaryLogic.Tools;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>The tools screens of the salary add-on opened from its menu on the demo mandate.</summary>
    [Collection("Database")]
    public class ToolsTests : IDisposable
    {
        private readonly ProcessingShell shell = new ProcessingShell("TestGuiToolsMandates");

        public void Dispose()
        {
            this.shell.Dispose();
        }

        private static SalaryDataset.EmployeesRow Anna(SalaryDataset pDs)
        {
            pDs.FillEmployeeTable();
            return pDs.Employees.FindByEmployeeIDPeriod(1, Globals.Mandate.Period);
        }

        [Fact]
        public void DataAreBackedUpAndRestored()
        {
            string strBackup = this.shell.File("Muster.zi1");
            this.shell.Binding.ToolsBackupData();
            BackupAndRestoreDataControl screen = this.shell.Screen<BackupAndRestoreDataControl>();
            ((Button)screen.Controls.Find("btnSave", true)[0]).PerformClick();
            Assert.True(File.Exists(strBackup));
            Assert.Equal(new[] { "Die Sicherung wurde gespeichert." }, this.shell.Messages);

            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            Anna(ds).LastName = "Geändert";
            ds.TAEmployees.Update(ds.Employees);

            // The restore asks for the file, warns twice that the mandate is overwritten, and gives back the saved data.
            this.shell.Messages.Clear();
            this.shell.Files.Enqueue(strBackup);
            this.shell.Binding.ToolsRestoreData();
            screen = this.shell.Screen<BackupAndRestoreDataControl>();
            ((Button)screen.Controls.Find("btnRestore", true)[0]).PerformClick();
            // The backup dialog offers the default name on the user's desktop.
            Assert.Equal(new[] { "Backup0999.zi1", "Muster.zi1" }, this.shell.Printed.Select(Path.GetFileName));
            Assert.StartsWith("Die Sicherung enthält einen bereits vorhandenen Mandanten. Seine Daten werden überschrieben:\n\n0999 Muster AG", this.shell.Messages[0]);
            Assert.Equal(new[] { "Wollen Sie die Sicherung wirklich wiederherstellen? Die aktuellen Daten des Mandanten gehen verloren.",
                "Die Daten wurden aus der Sicherung wiederhergestellt." }, this.shell.Messages.Skip(1));
            Assert.Equal("Muster", Anna(new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000")).LastName);
        }

        [Fact]
        public void YearlyClosingCreatesAndOpensTheNextYear()
        {
            this.shell.Binding.ToolsYearlyClosing();
            YearlyClosingControl screen = this.shell.Screen<YearlyClosingControl>();
            ((Button)screen.Controls.Find("btnCreate", true)[0]).PerformClick();
            // Asked and confirmed, the year 2026 is made and the mandate works in it.
            Assert.Equal(new[] { "Wollen Sie das Jahr wirklich abschliessen und die neue Periode eröffnen?", "Die neue Periode wurde eröffnet." }, this.shell.Messages);
            Assert.Equal("260101261231", Globals.Mandate.Period);
            Assert.Equal(new DateTime(2026, 1, 1), Globals.Mandate.StartDate);
            Assert.True(Globals.Mandate.ActualPeriod);
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            ds.FillEmployeeTable();
            Assert.Contains(ds.Employees.Cast<SalaryDataset.EmployeesRow>(), e => e.LastName == "Muster" && e.Period == "260101261231");
        }

        [Fact]
        public void DemoDataAreRestored()
        {
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            Anna(ds).LastName = "Geändert";
            ds.TAEmployees.Update(ds.Employees);
            // Asked and confirmed, the demo company is made anew.
            this.shell.Binding.ToolsRestoreDemoData();
            Assert.Equal(new[] { "Wollen Sie die Demodaten wiederherstellen? Die aktuellen Daten des Demo-Mandanten werden ersetzt.", "Die Demodaten wurden wiederhergestellt." },
                this.shell.Messages);
            Assert.Equal("Muster", Anna(new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000")).LastName);
        }
    }

    /// <summary>The tools screens on the company's mandate of the add-on's first start, with January posted into its B1 company.</summary>
    [Collection("Database")]
    public class CompanyToolsTests
    {
        [Fact]
        public void ChargeOffReversesThePostedMonth()
        {
            using (ProcessingShell shell = new ProcessingShell())
            {
                shell.Post();
                SalaryDataset ds = ProcessingTests.Salary();
                int iPosted = int.Parse(ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period)[0].VoucherNumber);
                shell.Messages.Clear();

                // The month's posting chosen among the entries; its journal prints before the charge-off.
                shell.Menu("CALLAREL_Tools_ChargeOff");
                ChargeOffBrowser browser = Globals.ShellWindow.PanelManager.LeftPanel.Controls.OfType<ChargeOffBrowser>().Single();
                ((TabControl)browser.Controls.Find("tabctrlDataBrowser", true)[0]).SelectedIndex = 1;
                Application.DoEvents();
                Button chargeOff = (Button)shell.Screen<ChargeOffControl>().Controls.Find("btnChargeOff", true)[0];
                Assert.NotEmpty(ProcessingShell.Printer(chargeOff.PerformClick, 1));
                Assert.Equal(new[] { "DialogForm: Print" }, shell.Messages);

                // The posting is gone from the salary database; the company's next journal entry reverses it.
                Assert.Empty(ds.TAEntries.GetData(Globals.Mandate.Period));
                Assert.Empty(ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period));
                Assert.Equal(Globals.Translator.TranslateMessage(typeof(ChargeOffLogic).FullName, "ChargeOff", Globals.Mandate.Language)
                    + ": 1020 0/-10164; 1090 -11000/0; 2270 0/-704; 2271 0/-132; 1090 0/-11000; 5000 -11000/0;", ProcessingShell.JournalEntry(iPosted + 1));
            }
        }
    }

    /// <summary>The ELM screen of the add-on with the demo mandate's January posted and the distributor stand-in running.</summary>
    [Collection("Database")]
    public class ToolsElmTests
    {
        [Fact]
        public void DeclarationIsSentToTheDistributor()
        {
            using (ProcessingShell shell = new ProcessingShell("TestElmMandates", () => new CALLAREL.Tests.Brirelio.ElmDemoMandate(true)))
            {
                shell.Binding.ToolsBrirelio();
                BrirelioControl screen = shell.Screen<BrirelioControl>();
                SalaryShell.PumpUntil(() => false, 0.5);
                screen.Controls.Find("tbxEmail", true)[0].Text = "anna.muster@muster.ch";
                screen.Controls.Find("tbxRespPerson", true)[0].Text = "Anna Muster";
                screen.Controls.Find("tbxPhone", true)[0].Text = "044 123 45 67";
                // The declaration without the jobs 2 and 6, as the ELM tests send it.
                UltraGrid jobs = (UltraGrid)screen.Controls.Find("dgridJob", true)[0];
                foreach (UltraGridRow job in jobs.Rows.Cast<UltraGridRow>().Where(r => r.IsDataRow && ((int)r.Cells["Order"].Value == 2 || (int)r.Cells["Order"].Value == 6)))
                {
                    job.Cells["Elaborate"].Value = false;
                }
                // A click on Send (its tab page is not laid out under the test's window, so the click is raised on it).
                Button send = (Button)screen.Controls.Find("btnSend", true)[0];
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(send, new object[] { EventArgs.Empty });

                // The declaration reached the distributor, which answered for each domain; it is archived.
                UltraGridRow[] results = ((UltraGrid)screen.Controls.Find("dgridResults", true)[0]).Rows.Cast<UltraGridRow>().Where(r => r.IsDataRow).ToArray();
                Assert.Equal(4, results.Length);
                Assert.Equal(3, results.Count(r => ((string)r.Cells[3].Value).EndsWith("/Test") && ((string)r.Cells[5].Value).Contains("Received by the distributor")));
                Assert.Equal(2, ((UltraGrid)screen.Controls.Find("dgridArchive", true)[0]).Rows.Cast<UltraGridRow>().Count(r => r.IsDataRow));
                Assert.Empty(shell.Messages);
            }
        }
    }
}
