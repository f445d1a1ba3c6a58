/*
 * Tests the mandate screen, the work browser and the mandates report in a live shell window. A
 * shared fixture builds a mandates database from the scripts with demo mandate 0999, and adds a
 * mandate 0001 whose salary database is never created. It then sets the Globals context and opens
 * the shell on 0999; its Dispose clears that context and drops the databases. Each test opens the
 * screen in the shell's right panel and pumps window messages until the data shows. A watchdog
 * notes and closes any message box, so a test fails instead of blocking.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Mandate.GUI;
using CALLAREL.Library.Mandate.Logic;
using CALLAREL.Library.Translation;
using CALLAREL.Tests.Data;
using Xunit;

namespace CALLAREL.Tests.Library
{
    /// <summary>
    /// The program's main window with the demo mandate 0999 of a mandates database made from the
    /// scripts (and a second mandate whose salary database does not exist), as the program starts.
    /// </summary>
    public sealed class DemoMandateShell : IDisposable
    {
        /// <summary>
        /// A mandate's salary database is named after this one plus "." and its ID, as the entry
        /// for 0001 and the drops in Dispose show.
        /// </summary>
        public const string MandatesDatabase = "TestLibraryMandates";
        public readonly CALLARELShellForm Shell;

        /// <summary>The program's shell sets the tool strip's add button.</summary>
        private class ShellWindow : CALLARELShellForm
        {
            public ShellWindow()
            {
                tsbtnAddNewButton = new ToolStripButton();
            }
        }

        public DemoMandateShell()
        {
            TestServer.Ensure();
            // Drops databases left by an earlier run; Shell is still null here, so only the two
            // drops run.
            Dispose();
            new MandateDatabase(TestServer.Writer).Create(Path.Combine(TestServer.RootPath, "Scripts", "Mandate"), MandatesDatabase, "DE", "");
            var salary = new SalaryDatabase(TestServer.Writer);
            // Fills the demo mandate 0999, whose name the tests expect to read "Muster AG".
            salary.UpdateDemoData_zi1(Path.Combine(TestServer.RootPath, "Scripts", "Salary"), MandatesDatabase, "DE");
            salary.SetDemoDataLastProgramVersion(MandatesDatabase, "10.11.160.0");
            var mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, MandatesDatabase), "000");
            // This entry's database is never created, so the screen must leave it out of its list
            // while the report still prints it.
            MandatesDataSetTests.AddMandate(mandates, "0001", "Beispiel GmbH", MandatesDatabase + ".0001").City = "Bern";
            mandates.UpdateAll();

            // Globals is set before the shell is built, as the screens read this static context.
            Globals.RootPath = TestServer.RootPath;
            Globals.Config = new CALLARELConfig { SQLServer = "127.0.0.1", MandateDatabase = MandatesDatabase };
            Globals.Translator = Translator.Instance;
            Globals.Translator.Initialize("Salary");
            Shell = new ShellWindow();
            Shell.HideSplashScreen();
            Shell.SetIinitialMandate("0999", "000", "PE");
            Shell.Show();
        }

        public void Dispose()
        {
            // Shell is null when the constructor calls Dispose, and then only the databases are
            // dropped.
            if (Shell != null)
            {
                Shell.PanelManager.ForceClearPanels();
                Shell.Dispose();
                Globals.Mandate = null;
                Globals.ShellWindow = null;
                Globals.Config = null;
                // Resets to Standalone, not to the value found before the fixture ran.
                Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.Standalone;
            }
            TestServer.Drop(MandatesDatabase + ".0999");
            TestServer.Drop(MandatesDatabase);
        }
    }

    // The screens use the static context (Globals), the report runtime's language and the database.
    [Collection("LibraryScreens")]
    public class MandateScreenTests : IClassFixture<DemoMandateShell>, IDisposable
    {
        private readonly DemoMandateShell fixture;
        /// <summary>
        /// A Windows Forms timer ticks only while messages run: in PumpUntil, in DoEvents or in a
        /// modal dialog's own loop.
        /// </summary>
        private readonly Timer watchdog = new Timer { Interval = 500 };
        private readonly List<string> messages = new List<string>();

        /// <summary>The mandate screen as the program's screens derived from it open it.</summary>
        public class MandateScreen : MandateControl
        {
            public MandateScreen()
            {
                // The logic object comes first because both binding sources take their data from
                // it.
                boMandateLogic = new MandateControlLogic();
                oBindingSource = new BindingSource { DataSource = boMandateLogic.GetAllRecords() };
                oMandatesBindingSource = new BindingSource { DataSource = boMandateLogic.GetMandates() };
                InitControls();
            }
        }

        public MandateScreenTests(DemoMandateShell pFixture)
        {
            fixture = pFixture;
            // A message the screen shows is noted and closed, so that the test fails instead of waiting.
            watchdog.Tick += delegate
            {
                // ToList copies the list, because closing a form changes OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox") || form.GetType().Namespace == "CALLAREL.Library.Messages")
                    {
                        messages.Add(form.Text);
                        form.Close();
                    }
            };
            watchdog.Start();
        }

        public void Dispose()
        {
            watchdog.Dispose();
            // Clears the panels so the next test's OpenScreen finds exactly one screen, as its
            // Single call requires.
            fixture.Shell.PanelManager.ForceClearPanels();
        }

        /// <summary>Runs the window messages until the condition holds, at most the given seconds.</summary>
        private static void PumpUntil(Func<bool> pDone, double pSeconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Returns on timeout without failing, so the caller's assert reports it; 20 seconds at
            // 20 ms sleeps is about 1000 rounds.
            while (!pDone() && watch.Elapsed.TotalSeconds < pSeconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private MandateScreen OpenScreen()
        {
            fixture.Shell.PanelManager.SetRightPanel(typeof(MandateScreen));
            return fixture.Shell.PanelManager.RighPanel.Controls.OfType<MandateScreen>().Single();
        }

        [Fact]
        public void MandateScreenListsTheMandatesWhoseDatabaseExists()
        {
            MandateScreen screen = OpenScreen();
            Control name = screen.Controls.Find("tbxName", true)[0];
            // The record's fields fill in only as window messages run.
            PumpUntil(() => name.Text == "Muster AG");
            Assert.Equal("Muster AG", name.Text);

            var browser = fixture.Shell.PanelManager.LeftPanel.Controls.OfType<CALLARELDataBrowserControl>().Single();
            var listed = browser.dgridDataGridView.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                .Where(r => !r.IsAddRow).Select(r => r.Cells["Name"].Value).ToList();
            // Only the demo mandate is listed; 0001 is left out because its database is missing.
            Assert.Equal(new object[] { "Muster AG" }, listed);
            // A new mandate does not take the ID of the one left out of the list.
            screen.MandateLogic.AddNew();
            // With 0001 and 0999 in the table, the next ID is 0002, so 0001 is not taken again
            // even though it is not listed.
            Assert.Equal("0002", screen.MandateLogic.LastAddedMandate);
            screen.MandateLogic.DiscardChanges();

            // Passing through the fields changes nothing, so the screen can be left without asking.
            fixture.Shell.Activate();
            screen.Controls.Find("tbxAddressLine1", true)[0].Focus();
            screen.Controls.Find("tbxCity", true)[0].Focus();
            Assert.True(screen.CheckCurrentForLeave(false));
            Assert.Empty(messages);

            // The mandate whose database is missing is not activated: the demo mandate is, with its own details.
            Globals.Mandate.ActivateMandate("0001", string.Empty);
            Assert.Equal(new[] { "0999", "Muster AG" }, new[] { Globals.Mandate.MandateID, Globals.Mandate.Name });
        }

        [Fact]
        public void WorkBrowserShowsAMenusLabelInTheMandatesLanguageAndNotAsEntries()
        {
            CALLARELWorkBrowser browser = new CALLARELWorkBrowser();
            // The mandate's language is DE, so the menu's label comes from its DE element; the DE
            // and FR elements do not become child nodes, only Backup does.
            browser.SetWorkBrowser(string.Empty, "<Menus><Tools submenu='Tools'><FR>Outils</FR><DE>Werkzeuge</DE><Backup submenu='Backup'/></Tools></Menus>");
            Assert.Equal("Werkzeuge", browser.trvMenus.Nodes[0].Text);
            Assert.Equal(new[] { "Backup" }, browser.trvMenus.Nodes[0].Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Select(n => n.Key));
        }

        [Fact]
        public void MandatesReportIsExportedToPdfFromTheScreen()
        {
            OpenScreen();
            string file = Path.Combine(TestServer.DialogFolder, Guid.NewGuid().ToString("N") + ".pdf");
            string asked = null;
            // The export asks for the file in a save dialog, which offers the report's name.
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.AcceptButton != null).ToList())
                    foreach (ComboBox box in form.Controls.OfType<ComboBox>().Where(c => c.Text == "Mandates"))
                    {
                        timer.Stop();
                        asked = box.Text;
                        box.Text = file;
                        form.AcceptButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
            try
            {
                // Print blocks while the save dialog is open; the timer ticks in the dialog's
                // message loop and answers it.
                fixture.Shell.PanelManager.Print(false, false, true, false);
                timer.Stop();
                Assert.Equal("Mandates", asked);

                // With "-" as the output file, pdftotext writes the text to standard output.
                var pdftotext = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
                string text;
                using (Process process = Process.Start(pdftotext))
                {
                    // The output is read before WaitForExit, so a full pipe cannot make both sides
                    // wait.
                    text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
                // Every mandate of the table, also one whose database is missing.
                foreach (string expected in new[] { "Mandates", "0999", "Muster AG", "Zürich", "0001", "Beispiel GmbH", "Bern" })
                    Assert.Contains(expected, text);
            }
            finally
            {
                timer.Dispose();
                File.Delete(file);
            }
            // Any message box the watchdog closed during the export fails the test here.
            Assert.Empty(messages);
        }
    }
}
