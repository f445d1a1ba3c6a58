using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.Tests.Data;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>The wage types, contributions, withholding tax and accounting table screens as the menu opens them.</summary>
    [Collection("Database")]
    public class MasterTablesTests : IClassFixture<SalaryShell>
    {
        private readonly SalaryShell shell;

        public MasterTablesTests(SalaryShell pShell)
        {
            shell = pShell;
        }

        private static SalaryDataset Stored()
        {
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            ds.SetAndFillWageTypeTable(false);
            ds.FillContributionsTableByPeriod(Globals.Mandate.Period);
            return ds;
        }

        private static SalaryDataset.WageTypesRow WageType(SalaryDataset pDs, string pNumber)
        {
            return pDs.WageTypes.Cast<SalaryDataset.WageTypesRow>().Single(w => w.WageTypeNumber == pNumber);
        }

        private static string[] Listed(UltraGrid pGrid, string pColumn)
        {
            return pGrid.Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow).Select(r => Convert.ToString(r.Cells[pColumn].Value)).ToArray();
        }

        [Fact]
        public void WageTypesAreListedAndAnEditIsSaved()
        {
            WageTypeControl screen = shell.Open<WageTypeControl>(shell.Binding.MasterWageTypes);
            Assert.Equal(new[] { "1000", "1100", "5000", "5100", "5200", "5300", "6100", "6510" }, Listed(shell.Browser(), "WageTypeNumber"));

            shell.Type(screen, "tbxDescription", "Monatslohn fix");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            Assert.Equal("Monatslohn fix", WageType(Stored(), "1000").Description);
        }

        [Fact]
        public void ContributionsAreShownAndAnEditIsSaved()
        {
            ContributionsControl screen = shell.Open<ContributionsControl>(shell.Binding.MasterContributions);
            Assert.Equal("5.3000", screen.Controls.Find("tbxAHVEmployee", true)[0].Text);
            Assert.Equal(new[] { "SVA Zürich" }, Listed((UltraGrid)screen.Controls.Find("dgridFAK", true)[0], "CompanyName"));

            // The demo company's pension fund is not filled in: the change is refused until it is.
            shell.Type(screen, "tbxAHVEmployee", "5.35");
            shell.Click(screen, "btnApply");
            string[] bvg = { "tbxBVGInsuranceName", "tbxBVGInsuranceID", "tbxBVGCusomterID", "tbxBVGContractID" };
            Assert.All(bvg, f => Assert.Equal(CALLAREL.Constants.General.TextBoxErrorColor, screen.Controls.Find(f, true)[0].BackColor));
            Assert.Equal(5.3m, Stored().Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "AHVEE").Value);

            foreach (string strField in bvg)
                shell.Type(screen, strField, strField == bvg[0] ? "Pensionskasse Muster" : "4711");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            Assert.Equal(5.35m, Stored().Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "AHVEE").Value);
        }

        /// <summary>A canton's withholding tax tariff in the tax authorities' fixed-column text format.</summary>
        private static string Tariff(string pCanton)
        {
            string strFile = Path.Combine(TestServer.DialogFolder, "TestGuiTariff" + Guid.NewGuid().ToString("N") + ".txt");
            // Header: canton, issue date (year, month, day from column 19); a tariff line: code (columns 4-15, the canton
            // first, and 42), income limit and step (24-32, 33-41, in hundredths), rate (54-58, in hundredths of a percent).
            File.WriteAllLines(strFile, new[]
            {
                ("00" + pCanton).PadRight(19) + "20250101".PadRight(20),
                TariffLine(pCanton, "000500000", "00250"),
            });
            return strFile;
        }

        /// <summary>A tariff line of the canton's code A0N: its income limit (in hundredths, the step 100.00 added) and rate.</summary>
        private static string TariffLine(string pCanton, string pLimit, string pRate)
        {
            return "0601" + (pCanton + "A0N").PadRight(12) + "".PadRight(8) + pLimit + "000010000" + "N" + "".PadRight(11) + pRate + "    ";
        }

        [Fact]
        public void WithholdingTaxImportsACantonsTariffAndSavesItsCommission()
        {
            WithholdControl screen = shell.Open<WithholdControl>(shell.Binding.WithHoldTax);
            UltraGrid status = (UltraGrid)screen.Controls.Find("dgridStatus", true)[0];
            Assert.Empty(Listed(status, "CantonName"));

            string strTariff = Tariff("ZH");
            // The first line once more, and a second income bracket of the same code: up to 6099.99 at 3.5 %.
            File.AppendAllLines(strTariff, new[] { TariffLine("ZH", "000500000", "00250"), TariffLine("ZH", "000600000", "00350") });
            shell.Files.Enqueue(strTariff);
            shell.Click(screen, "btnUpdate");
            File.Delete(strTariff);
            Assert.Empty(shell.Files);
            // The import reports its success in a box (its text is missing from the translations).
            Assert.EndsWith(": OK", Assert.Single(shell.Messages));
            shell.Messages.Clear();
            Assert.Equal(new[] { "Zürich" }, Listed(status, "CantonName"));
            // Each bracket is kept: an income above the first limit is taxed at the second rate.
            Assert.Equal(3.5m, new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE").GetWithholdTaxPercent("ZHA0N       N", 5500m));

            status.Rows[0].Activate();
            shell.Type(screen, "tbxCommission1", "2.5");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            ds.FillWithholdStatusByPeriod(Globals.Mandate.Period);
            Assert.Equal(2.5m, ds.WithholdStatus.FindByCantonIDPeriod("ZH", Globals.Mandate.Period).Commission1);
        }

        [Fact]
        public void EachCantonsTariffOffersAndPrintsItsOwnCodes()
        {
            MasterEmployeesTests.OnTheCompanysMandate<WithholdControl>(shell, "CALLAREL_Master_WithHoltTax", screen =>
            {
                foreach (string strCanton in new[] { "ZH", "BE" })
                {
                    string strTariff = Tariff(strCanton);
                    shell.Files.Enqueue(strTariff);
                    shell.Click(screen, "btnUpdate");
                    File.Delete(strTariff);
                }
                shell.Messages.Clear();
                // Each canton's row is preset with its first code and offers its own codes.
                UltraGrid status = (UltraGrid)screen.Controls.Find("dgridStatus", true)[0];
                UltraDropDown codes = (UltraDropDown)status.DisplayLayout.Bands[0].Columns["ToPrint"].ValueList;
                Assert.Equal(new[] { "Bern: BE fix% / BE fix%, BEA0N       N", "Zürich: ZH fix% / ZH fix%, ZHA0N       N" }, status.Rows.Cast<UltraGridRow>().Select(r =>
                {
                    r.Activate();
                    return r.Cells["CantonName"].Value + ": " + r.Cells["ToPrint"].Value + " / " + string.Join(", ", codes.Entries.Select(e => e.Value));
                }));

                // Zürich's tariff is printed with its code.
                UltraGridRow zurich = ProcessingShell.Row(status, "CantonName", "Zürich");
                zurich.Activate();
                ProcessingShell.Select(status, zurich);
                string strPdf = Path.Combine(TestServer.DialogFolder, "TestGuiWithhold" + Guid.NewGuid().ToString("N") + ".pdf");
                shell.Files.Enqueue(strPdf);
                shell.Window.PanelManager.Print(false, false, true, false);
                string strText = ProcessingShell.Text(strPdf);
                File.Delete(strPdf);
                Assert.Empty(shell.Messages);
                Assert.Contains("ZH fix%", strText);
                Assert.DoesNotContain("BE fix%", strText);
            });
        }

        [Fact]
        public void AccountingTableListsTheAccountsInUseAndRenamesOne()
        {
            AccountingTableControl screen = shell.Open<AccountingTableControl>(shell.Binding.MasterAccountingTable);
            UltraGrid accounts = (UltraGrid)screen.Controls.Find("dgridAccountsInUse", true)[0];
            Assert.Equal(new[] { "1020", "1090", "2270", "2271", "5000" }, Listed(accounts, "DisplayValue"));

            // The clearing account 1090 gets the number 1091 in every wage type that books on it.
            accounts.Rows[1].Cells["NewAccount"].Activate();
            accounts.PerformAction(UltraGridAction.EnterEditMode);
            accounts.EditingControl.Text = "1091";
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            SalaryDataset stored = Stored();
            Assert.Equal("1091", WageType(stored, "6510").Debit);
            Assert.Equal("1091", WageType(stored, "1000").Credit);
        }
    }
}
