using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.Tests.B1;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.Host;
using CALLAREL.Tests.SalaryLogic;
using B1Host;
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
            return Choose(shell.Open<EmployeesControl>(shell.Binding.MasterEmployees), pNumber);
        }

        /// <summary>Chooses the employee with the number in the browser.</summary>
        private EmployeesControl Choose(EmployeesControl pScreen, string pNumber)
        {
            UltraGridRow row = shell.Browser().Rows.Cast<UltraGridRow>().Single(r => !r.IsAddRow && (string)r.Cells["EmployeeNumber"].Value == pNumber);
            row.Activate();
            row.Selected = true;
            SalaryShell.PumpUntil(() => pScreen.Controls.Find("tbxPersonalNumber", true)[0].Text == pNumber);
            return pScreen;
        }

        /// <summary>
        /// A new employee entered as a user does: number, name, birthday, sex, insurance number, residence, entry date and
        /// the workplace where it is not the mandate's.
        /// </summary>
        private void New(EmployeesControl pScreen, string pNumber, string pFirstName, string pLastName, string pSVNumber, string pZip, string pEntryDate,
            string pWorkplaceZip = null)
        {
            shell.Window.ToolStripBindingAddNew.PerformClick();
            Application.DoEvents();
            shell.Type(pScreen, "tbxPersonalNumber", pNumber);
            shell.Type(pScreen, "tbxFirstName", pFirstName);
            shell.Type(pScreen, "tbxLastName", pLastName);
            shell.Type(pScreen, "tbxBirthday", "10.05.1990");
            shell.Type(pScreen, "cmbSex", "Weiblich");
            shell.Type(pScreen, "tbxSVNumber", pSVNumber);
            shell.Type(pScreen, "tbxZip", pZip);
            shell.Tab(pScreen, "tabctrlEmployees", "tabpageEmployer");
            shell.Type(pScreen, "tbxEntryDate", pEntryDate);
            if (pWorkplaceZip != null)
                shell.Type(pScreen, "tbxWorkplaceZip", pWorkplaceZip);
            shell.Tab(pScreen, "tabctrlEmployees", "tabPageEmployee");
        }

        /// <summary>What the screen shows of the employee: number, name, street, residence and tax canton.</summary>
        private static string[] Shown(EmployeesControl pScreen)
        {
            return new[] { "tbxPersonalNumber", "tbxLastName", "tbxAddressLine1", "tbxZip", "tbxCity" }.Select(f => pScreen.Controls.Find(f, true)[0].Text)
                .Concat(new[] { (string)((Infragistics.Win.UltraWinEditors.UltraComboEditor)pScreen.Controls.Find("cmbTaxCanton", true)[0]).Value }).ToArray();
        }

        [Fact]
        public void EmployeesAreListedAndAnEditIsSaved()
        {
            EmployeesControl screen = shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            Assert.Equal(new object[] { "Anna", "Beat", "Carla", "Modell" }, shell.Browser().Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow && !r.IsFilteredOut).Select(r => r.Cells["FirstName"].Value));

            shell.Type(screen, "tbxFirstName", "Annette");
            shell.Type(screen, "tbxBirthday", "04.07.1979");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            SalaryDataset.EmployeesRow anna = EmployeesLogicTests.Employee(EmployeesLogicTests.Salary(), "100");
            Assert.Equal(new object[] { "Annette", new DateTime(1979, 7, 4) }, new object[] { anna.FirstName, anna.Birthday });
            // The saved employee's dates read as dates.
            Assert.Equal(new[] { "04.07.1979", anna.EntryDate.ToString("dd.MM.yyyy") }, new[] { "tbxBirthday", "tbxEntryDate" }.Select(f => screen.Controls.Find(f, true)[0].Text));
        }

        [Fact]
        public void AMutationsMonthEarlierThanTheFirstOneOfferedTakesThatFirstOne()
        {
            int year = Globals.Mandate.StartDate.Year;
            using (EmployeesMessageForm form = new EmployeesMessageForm(new DateTime(year, 2, 1), new DateTime(year, 5, 1)))
                Assert.Equal(new DateTime(year, 5, 1), form.SelectedDate);
        }

        [Fact]
        public void TheHostsDeleteOfTheEmployeeAsksFirst()
        {
            shell.Binding.DeleteEmployee();
            // The question is closed unanswered, so the employee stays.
            Assert.Single(shell.Messages);
            shell.Messages.Clear();
            Assert.NotNull(EmployeesLogicTests.Employee(EmployeesLogicTests.Salary(), "100"));
        }

        [Fact]
        public void TheEmployeesChosenArePrintedWithTheirDetails()
        {
            shell.Open<EmployeesControl>(shell.Binding.MasterEmployees);
            ProcessingShell.SelectAll(shell.Browser());
            // The print asks for the details to print (all information by default), then for the PDF file.
            string strPdf = Path.Combine(TestServer.DialogFolder, "TestGuiEmployees" + Guid.NewGuid().ToString("N") + ".pdf");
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
            New(screen, "200", "Dora", "Neu", "7569217076985", "8400", "01.03.2025");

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
                // A percentage is offered what the other lines leave, here all; the rest takes no amount of its own.
                Control amount = form.Controls.Find("tbxAmount", true)[0];
                shell.Type(form, "cmbMethod", "Prozent");
                Assert.Equal(new object[] { 100m, true }, new object[] { decimal.Parse(amount.Text), amount.Enabled });
                shell.Type(form, "cmbMethod", "Rest");
                Assert.Equal(new object[] { 0m, false }, new object[] { decimal.Parse(amount.Text), amount.Enabled });
                shell.Click(form, "btnOk");
            }))
                SalaryShell.Press(screen.Controls.Find("dgridBancs", true)[0], Keys.Insert);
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

        /// <summary>
        /// The job on the screen of the menu entry in the window the add-on's start opens behind the serial check, on the
        /// B1 company's mandate its first start made (synchronised with the company); the host is closed after it.
        /// </summary>
        internal static void OnTheCompanysMandate<T>(SalaryShell pShell, string pEntry, Action<T> pJob) where T : Control
        {
            using (HostTests start = new HostTests())
            using (B1Company company = new B1Company())
            {
                start.Settings(B1Company.Mandates);
                using (HostWindow host = start.StartBehindTheCheck())
                {
                    try
                    {
                        T screen = pShell.Open<T>(() => HostTests.Entry(host.ModulesMenu, pEntry).PerformClick());
                        pShell.Messages.Clear();
                        pJob(screen);
                    }
                    finally
                    {
                        start.Answered(host.Close);
                        pShell.Messages.Clear();
                    }
                }
            }
        }

        [Fact]
        public void TwoNewEmployeesSavedOneAfterTheOtherKeepTheirOwnData()
        {
            OnTheCompanysMandate<EmployeesControl>(shell, "CALLAREL_Master_Employees", screen =>
            {
                // The company gives each new employee its number; its place (3011 Bern) is missing in the postal codes.
                New(screen, "1", "Lea", "Meier", "7561234567811", "8001", "01.03.2025", "3000");
                shell.Click(screen, "btnApply");
                New(screen, "2", "Marco", "Rossi", "7569876543217", "6900", "01.03.2025", "3000");
                shell.Click(screen, "btnApply");
                // The screen shows the employee saved last, the browser too, and an edit stays his.
                Assert.Equal(new[] { "00202", "Rossi", "", "6900", "Lugano", "TI" }, Shown(screen));
                Assert.Equal("00202", shell.Browser().ActiveRow.Cells["EmployeeNumber"].Value);
                shell.Type(screen, "tbxAddressLine1", "Via Nassa 1");
                shell.Type(screen, "tbxCity", "Paradiso");
                shell.Click(screen, "btnApply");
                Choose(screen, "00201");
                Assert.Equal(new[] { "00201", "Meier", "", "8001", "Zürich", "ZH" }, Shown(screen));
                shell.Type(screen, "tbxAddressLine1", "Seestrasse 2");
                shell.Click(screen, "btnApply");
                Assert.Empty(shell.Messages);

                SalaryDataset ds = EmployeesLogicTests.Salary();
                Assert.Equal(new[] { "Meier Seestrasse 2 8001 Zürich", "Rossi Via Nassa 1 6900 Paradiso" }, new[] { "00201", "00202" }
                    .Select(n => EmployeesLogicTests.Employee(ds, n)).Select(e => e.LastName + " " + e.AdressLine1 + " " + e.PostalCode + " " + e.City));
            });
        }

        [Fact]
        public void TheCompanysEmployeesAndAccountsAreOfferedOnItsSynchronisedMandate()
        {
            OnTheCompanysMandate<EmployeesControl>(shell, "CALLAREL_Master_Employees", screen =>
            {
                // The company's employees are listed under its numbers: the one the salary lacks is taken over first.
                Assert.Equal(new[] { "00100 Muster", "00200 Meier", "101 Beispiel", "102 Rossi", "900 Monatslohn" }, shell.Browser().Rows.Cast<UltraGridRow>()
                    .Where(r => !r.IsAddRow && !r.IsFilteredOut).Select(r => r.Cells["EmployeeNumber"].Value + " " + r.Cells["LastName"].Value));
                // The user goes into an employee's cost distribution: the accounts it offers are the company's postable ones.
                Choose(screen, "00100");
                shell.Tab(screen, "tabctrlEmployees", "tabPageAccounting");
                UltraGrid accounts = (UltraGrid)screen.Controls.Find("dgridAccounts", true)[0];
                accounts.Focus();
                Assert.Equal(new[] { "", "1000 Kasse", "1020 Bank", "1090 Lohndurchlaufkonto", "2270 Sozialversicherungen", "2271 Unfallversicherung", "2279 Quellensteuer", "5000 Lohnaufwand", "5700 Sozialversicherungsaufwand" },
                    ((UltraDropDown)accounts.DisplayLayout.Bands[0].Columns["CreditAccount"].ValueList).Entries.Select(e => e.Value.Trim()));
            });
        }
    }
}
