using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.File;
using CALLAREL.Tests.Data;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>The add-on window itself: its caption, the period activation and the about box.</summary>
    [Collection("Database")]
    public class MasterShellTests : IClassFixture<SalaryShell>
    {
        private readonly SalaryShell shell;

        public MasterShellTests(SalaryShell pShell)
        {
            shell = pShell;
        }

        [Fact]
        public void WindowShowsTheDemoMandateAndItsPeriod()
        {
            shell.Binding.Show();
            Assert.True(shell.Window.Visible);
            Assert.Equal("Muster AG             01.01.2025 - 31.12.2025", shell.Window.Text);
            Assert.Empty(shell.Messages);
        }

        [Fact]
        public void ActivatePeriodListsTheMandatesPeriodsAndOpensTheChosenOne()
        {
            shell.Binding.ActivatePeriod();
            ActivateMandateControl screen = shell.Screen<ActivateMandateControl>();
            // Each mandate with each of its periods.
            Assert.Equal(new[] { "Muster AG 250101251231" }, shell.Browser().Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow).Select(r => r.Cells["Name"].Value + " " + r.Cells["PeriodString"].Value));

            // The mandate opens anew in its working period, on the window's start screen.
            shell.Click(screen, "btnActivateMandate");
            Assert.Empty(shell.Messages);
            Assert.Equal(new[] { "0999", "250101251231" }, new[] { Globals.Mandate.MandateID.Trim(), Globals.Mandate.Period });
            Assert.True(screen.IsDisposed);
            Assert.Equal("VariableDataControl", shell.Window.PanelManager.RighPanel.Controls.Cast<Control>().Last().GetType().Name);
            Assert.Empty(shell.Messages);
        }

        [Fact]
        public void AboutBoxShowsTheProgramVersionBesideTheWindow()
        {
            shell.Binding.HelpAbout();
            // Modeless in the add-on, so that it does not block the host.
            Form about = Application.OpenForms.OfType<CALLARELAboutForm>().Single();
            Assert.False(about.Modal);
            Assert.Equal(shell.Window.tspmiHelpAbout.Text, about.Text);
            Assert.Equal(Globals.Version.ToString(), about.Controls.Find("lblPgmVersion", true)[0].Text);
            ((Button)about.Controls.Find("btnOK", true)[0]).PerformClick();
            Assert.True(about.IsDisposed);
        }
    }

    /// <summary>
    /// The add-on window on the demo mandate of a mandates database of its own: the manual its Help menu opens, and the copy
    /// of a mandate in Activate period.
    /// </summary>
    [Collection("Database")]
    public class ManualAndCopyTests : IDisposable
    {
        private const string Mandates = "TestGuiCopyMandates";
        private readonly ProcessingShell shell = new ProcessingShell(Mandates);

        public void Dispose()
        {
            this.shell.Dispose();
        }

        [Fact]
        public void HelpManualOpensTheManualInTheMandatesLanguage()
        {
            // The manual the menu opens, <root>\Documents\SalaryManual<language>.pdf, names the program and its menus in the
            // mandate's language; the build lays it out beside the module too.
            string strManual = Path.Combine("Documents", "SalaryManual" + Globals.Mandate.Language + ".pdf");
            string strText = ProcessingShell.Text(Path.Combine(Globals.RootPath, strManual));
            Assert.Contains("CALLAREL Salary - Handbuch", strText);
            Assert.Contains("Verarbeitung:", strText);
            Assert.Contains("Stammdaten:", strText);
            Assert.True(File.Exists(Path.Combine(TestServer.RepoRoot, "stubs", "B1Host", "bin",
                new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", "AddOn", "CALLAREL_so.simple", strManual)));

            // The menu hands the file to the desktop's viewer; where none starts (Mono's shell execute runs no opener for a
            // document), the window says so in the mandate's language.
            this.shell.Binding.HelpManual();
            SalaryShell.PumpUntil(() => false, 0.5);
            Assert.All(this.shell.Messages, m => Assert.Equal("Das Handbuch konnte nicht geöffnet werden. Bitte installieren Sie ein Programm, das PDF-Dateien anzeigt.", m));
        }

        [Fact]
        public void TheCopyOfAMandateIsNamedInTheMandatesLanguage()
        {
            this.shell.Binding.ActivatePeriod();
            ActivateMandateControl screen = this.shell.Screen<ActivateMandateControl>();
            try
            {
                // The copy the list's Copy asks the screen for (the list offers none for the demo mandate itself), named
                // with the copied mandate's number and the day.
                screen.CopyElement(0);
                MandatesDataSet stored = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                stored.FillMandates();
                Assert.Equal("Kopie von 0999, " + DateTime.Today.ToString("dd/MM/yy"), stored.Mandates.Single(m => m.MandateID.Trim() == "0001").Name.Trim());
                Assert.Empty(this.shell.Messages);
            }
            finally
            {
                TestServer.Drop(Mandates + ".0001");
            }
        }
    }
}
