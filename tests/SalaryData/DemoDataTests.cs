/*
 * Checks that building the demo data over a newly created mandate database registers the demo
 * mandate and fills its salary database. The test clears leftovers, creates the mandate database
 * from its scripts, and runs the demo update and version stamp twice. It then reads the mandate
 * list and the demo salary database through their data sets, and drops both databases at the end.
 */
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Salary;
using CALLAREL.Tests.Data;
using Xunit;

namespace CALLAREL.Tests.SalaryData
{
    [Collection("Database")]
    public class DemoDataTests
    {
        private const string MandateDatabase = "TestSalaryMandates";

        public DemoDataTests()
        {
            TestServer.Ensure();
        }

        [Fact]
        public void RestoresTheDemoMandateFromItsBackup()
        {
            // Both databases are dropped first, so data left by a failed earlier run cannot meet
            // Create or the demo update.
            TestServer.Drop(MandateDatabase);
            TestServer.Drop(MandateDatabase + ".0999");
            new MandateDatabase(TestServer.Writer).Create(Path.Combine(TestServer.RootPath, "Scripts", "Mandate"), MandateDatabase, "DE", "");

            // As 005 Restore.RestoreDemoData: twice, the second time over the restored demo mandate.
            SalaryDatabase database = new SalaryDatabase(TestServer.Writer);
            string strScripts = Path.Combine(TestServer.RootPath, "Scripts", "Salary");
            for (int i = 0; i < 2; i++)
            {
                database.UpdateDemoData_zi1(strScripts, MandateDatabase, "DE");
                database.SetDemoDataLastProgramVersion(MandateDatabase, "10.11.160.0");
            }

            MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, MandateDatabase), "000");
            mandates.FillMandates();
            MandatesDataSet.MandatesRow demo = mandates.Mandates.FindByMandateID("0999");
            // The demo mandate's database name is the mandate database name followed by a dot and
            // the mandate ID.
            Assert.Equal(MandateDatabase + ".0999", demo.DBName);
            Assert.Equal("10.11.160.0", demo.LastProgramVersion);

            // The demo company: a few employees with their wage types, and the contributions of its period.
            string strSalary = SqlServerConnection.SetDatabase(TestServer.Writer, demo.DBName);
            SalaryDataset dataset = new SalaryDataset(strSalary, "", "DE", "000");
            Assert.Equal("250101251231", dataset.Period);
            dataset.FillEmployeeActive();
            dataset.SetAndFillWageTypeTable(true);
            dataset.FillContributionsTableByPeriod(dataset.Period);
            // SetVariableData works on employee 1's variable data, which is loaded here. Only
            // after that call do the first wage-type row's WageTypeNumber and EmployeeNumber
            // columns hold the values checked below.
            dataset.FillVariableDataByEmployee(1);
            Assert.Equal(4, dataset.Employees.Count);
            Assert.Equal("Muster", dataset.Employees.FindByEmployeeIDPeriod(1, dataset.Period).LastName);
            Assert.Equal(5.3m, dataset.Contributions.FindByPeriodContributionType(dataset.Period, "AHV").Value);
            Assert.Equal(6500m, dataset.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(1, 1, dataset.Period).Base);
            Assert.NotEmpty(dataset.FindByWageTypeID(1).GetWageTypeCumulationsRows());
            dataset.SetVariableData();
            Assert.Equal("1000", dataset.EmployeesWageTypes[0]["WageTypeNumber"]);
            Assert.Equal("100", dataset.EmployeesWageTypes[0]["EmployeeNumber"]);

            // The demo database is dropped before the mandate database that lists it.
            TestServer.Drop(demo.DBName);
            TestServer.Drop(MandateDatabase);
        }
    }
}
