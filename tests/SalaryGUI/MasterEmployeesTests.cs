using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.Tests.SalaryLogic;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>The employees screen as the menu opens it on the demo mandate, with the forms it opens.</summary>
    [Collection("Database")]
    public class MasterEmployeesTests : IClassFixture<SalaryShell>
    {
        private readonly SalaryShell shell;

        public MasterEmployeesTests(SalaryShell pShell)
        {
            shell = pShell;
        }

        private EmployeesControl Open(string pNumber)
        {
            EmployeesControl screen = shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            UltraGridRow row = shell.Browser().Rows.Cast<UltraGridRow>().Single(r => !r.IsAddRow && (string)r.Cells["EmployeeNumber"].Value == pNumber);
            row.Activate();
            row.Selected = true;
            SalaryShell.PumpUntil(() => screen.Controls.Find("tbxPersonalNumber", true)[0].Text == pNumber);
            return screen;
        }

        [Fact]
        public void EmployeesAreListedAndAnEditIsSaved()
        {
            EmployeesControl screen = shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            Assert.Equal(new object[] { "Anna", "Beat", "Carla", "Modell" }, shell.Browser().Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow && !r.IsFilteredOut).Select(r => r.Cells["FirstName"].Value));

            shell.Type(screen, "tbxFirstName", "Annette");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            Assert.Equal("Annette", EmployeesLogicTests.Employee(EmployeesLogicTests.Salary(), "100").FirstName);
        }

        [Fact]
        public void TheEmployeesChosenArePrintedWithTheirDetails()
        {
            shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            ProcessingShell.SelectAll(shell.Browser());
            // The print asks for the details to print (all information by default), then for the PDF file.
            string strPdf = Path.Combine(Path.GetTempPath(), "TestGuiEmployees" + Guid.NewGuid().ToString("N") + ".pdf");
            shell.Files.Enqueue(strPdf);
            using (shell.Answer<EmployeesPrintOption>(form => shell.Click(form, "btnOk")))
                shell.Window.PanelManager.Print(false, false, true, false);
            string strText = ProcessingShell.Text(strPdf);
            File.Delete(strPdf);
            Assert.Empty(shell.Messages);
            Assert.NotNull(strText);
            Assert.All(new[] { "Beispiel Beat", "Rossi Carla" }, n => Assert.Contains(n, strText));
            // With details: Anna's bank account among them.
            Assert.Contains("CH4431999123000889012", strText);
            // The window takes input again once the options are chosen.
            Assert.True(shell.Window.Enabled);
        }

        [Fact]
        public void AnEventOfTheEmployeeIsSaved()
        {
            EmployeesControl screen = Open("100");
            shell.Tab(screen, "tabctrlEmployees", "tabpageEmployer");
            // The events form opens on Insert in the events list.
            using (shell.Answer<EmployeesEventsForm>(form =>
            {
                ((CALLAREL.Library.Controls.CALLARELDatePicker)form.Controls.Find("dpickFrom", true)[0]).Value = new DateTime(2025, 6, 2);
                shell.Type(form, "tbxNote", "Militärdienst");
                shell.Click(form, "btnOK");
            }))
                SalaryShell.Press(screen.Controls.Find("dgridEvents", true)[0], Keys.Insert);
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);

            SalaryDataset ds = EmployeesLogicTests.Salary();
            ds.TAEvents.Fill(ds.EmployeesEvents, Globals.Mandate.Period);
            int iAnna = EmployeesLogicTests.Employee(ds, "100").EmployeeID;
            Assert.Equal(new[] { "Militärdienst 02.06.2025" }, ds.EmployeesEvents.Cast<SalaryDataset.EmployeesEventsRow>()
                .Where(e => e.EmployeeID == iAnna).Select(e => e.Notes + " " + e.FromDate.ToString("dd.MM.yyyy")));
        }

        [Fact]
        public void ANewEmployeeIsSavedWithHisBankAccount()
        {
            EmployeesControl screen = shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            shell.Window.ToolStripBindingAddNew.PerformClick();
            Application.DoEvents();
            shell.Type(screen, "tbxPersonalNumber", "200");
            shell.Type(screen, "tbxFirstName", "Dora");
            shell.Type(screen, "tbxLastName", "Neu");
            shell.Type(screen, "tbxBirthday", "10.05.1990");
            shell.Type(screen, "cmbSex", "Weiblich");
            shell.Type(screen, "tbxSVNumber", "7569217076985");
            shell.Type(screen, "tbxZip", "8400");

            // The bank details form opens on Insert in the payments list.
            using (shell.Answer<EmployeesBancDetail>(form =>
            {
                shell.Type(form, "tbxBancName", "Raiffeisen");
                shell.Type(form, "tbxIBAN", "CH9300762011623852957");
                shell.Type(form, "tbxBeneficiaryName", "Dora Neu");
                shell.Type(form, "tbxBeneficiaryStreet", "Bahnweg");
                shell.Type(form, "tbxBeneficiaryBuildingNumber", "7");
                shell.Type(form, "tbxBeneficiaryZip", "8400");
                Assert.Equal("Winterthur", form.Controls.Find("tbxBeneficiaryCity", true)[0].Text);
                shell.Click(form, "btnOk");
            }))
                SalaryShell.Press(screen.Controls.Find("dgridBancs", true)[0], Keys.Insert);

            shell.Tab(screen, "tabctrlEmployees", "tabpageEmployer");
            shell.Type(screen, "tbxEntryDate", "01.03.2025");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);

            SalaryDataset ds = EmployeesLogicTests.Salary();
            SalaryDataset.EmployeesRow dora = EmployeesLogicTests.Employee(ds, "200");
            Assert.Equal(new object[] { "Dora", "Neu", new DateTime(1990, 5, 10), "F", "7569217076985", new DateTime(2025, 3, 1), "Winterthur" },
                new object[] { dora.FirstName, dora.LastName, dora.Birthday, dora.Sex, dora.SVNumber, dora.EntryDate, dora.City });
            Assert.Equal("7561234567897", EmployeesLogicTests.Employee(ds, "100").SVNumber);
            ds.FillEmployeeAllBancs();
            Assert.Equal(new[] { "Raiffeisen CH9300762011623852957" }, ds.EmployeesBancs.Cast<SalaryDataset.EmployeesBancsRow>().Where(b => b.EmployeeID == dora.EmployeeID).Select(b => b.BancName + " " + b.IBAN));
        }
    }
}
