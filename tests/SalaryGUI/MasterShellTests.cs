using System;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.File;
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
}
