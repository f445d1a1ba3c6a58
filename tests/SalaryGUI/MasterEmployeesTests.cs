using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryGUI.Master;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Xunit.Abstractions;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>The employees screen as the menu opens it on the demo mandate.</summary>
    [Collection("Database")]
    public class MasterEmployeesTests : IClassFixture<SalaryShell>
    {
        private readonly SalaryShell shell;
        private readonly ITestOutputHelper output;

        public MasterEmployeesTests(SalaryShell pShell, ITestOutputHelper pOutput)
        {
            shell = pShell;
            output = pOutput;
        }

        private static SalaryDataset.EmployeesRow Stored(string pNumber)
        {
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            ds.FillEmployeeTable();
            return ds.Employees.Cast<SalaryDataset.EmployeesRow>().SingleOrDefault(e => e.EmployeeNumber == pNumber);
        }

        [Fact]
        public void EmployeesAreListedAndAnEditIsSaved()
        {
            shell.Binding.MasterEmployees();
            SalaryShell.PumpUntil(() => false, 1);
            EmployeesControl screen = shell.Screen<EmployeesControl>();
            UltraGrid browser = shell.Browser();
            Assert.Equal(new object[] { "Anna", "Beat", "Carla", "Modell" }, browser.Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow && !r.IsFilteredOut).Select(r => r.Cells["FirstName"].Value));

            shell.Type(screen, "tbxFirstName", "Annette");
            shell.Click(screen, "btnApply");
            Assert.Empty(shell.Messages);
            output.WriteLine(string.Join("\n", shell.Messages));
            Assert.Equal("Annette", Stored("100").FirstName);
        }
    }
}
