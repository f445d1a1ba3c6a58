/*
 * Compares salary databases that are built from the same script. CheckDifferences reports the wage
 * types, cumulations and insurance rows in which a mandate differs from the demo mandate.
 * SynchronizeB1 reports the employees that differ from a B1 company's OHEM table. Each test drops
 * and recreates its databases first, so leftovers from a failed run do not matter, and drops them
 * again at the end.
 */
using System.Data;
using System.IO;
using System.Linq;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using Xunit;

namespace CALLAREL.Tests.Data
{
    [Collection("Database")]
    public class CheckDifferencesTests
    {
        public CheckDifferencesTests()
        {
            TestServer.Ensure();
        }

        /// <summary>
        /// Fills one period with three wage types that differ between calls only in the description
        /// of 300, plus one cumulation of wage type 1 into 3 and one insurance row whose customer
        /// is that same description.
        /// </summary>
        private static void CreateWageTypes(string pDatabase, string pPeriod, string pDescription300)
        {
            TestServer.Drop(pDatabase);
            new SalaryDatabase(TestServer.Writer, pDatabase).CreateEmptyDatabase(Path.Combine(TestServer.RootPath, "Scripts", "Salary"));
            new CALLARELDataAdapter(TestServer.Writer + ";database=" + pDatabase).ExecuteNonQuery(
                "INSERT INTO [WageTypes] ([WageTypeID], [Period], [WageTypeNumber], [Description], [Operator]) VALUES "
                + "(1, '" + pPeriod + "', '100', 'Monatslohn', 1), (2, '" + pPeriod + "', '300', '" + pDescription300 + "', NULL), "
                + "(3, '" + pPeriod + "', '500', 'Bruttolohn', NULL); "
                + "INSERT INTO [WageTypeCumulations] ([WageTypeID], [Period], [Cumulative]) VALUES (1, '" + pPeriod + "', 3); "
                + "INSERT INTO [Insurances] ([InsuranceType], [Period], [CustomerID]) VALUES ('SUVA', '" + pPeriod + "', '" + pDescription300 + "')");
        }

        [Fact]
        public void WageTypesAndCumulationsThatDifferFromTheDemoMandate()
        {
            // As 005 WageTypeLogic.PrintDifferences: the demo (0999) in its own period against the mandate's.
            CreateWageTypes("TestDataDiff.0999", "230101231231", "Zulage");
            // The mandate gets another period and another description, so wage type 300 is the
            // only wage type that differs.
            CreateWageTypes("TestDataDiff.0001", "240101241231", "Bonus");
            // Adds a cumulation of wage type 2 into 3 that exists only in the mandate.
            new CALLARELDataAdapter(TestServer.Writer + ";database=TestDataDiff.0001").ExecuteNonQuery(
                "INSERT INTO [WageTypeCumulations] ([WageTypeID], [Period], [Cumulative]) VALUES (2, '240101241231', 3)");

            // The arguments are the mandate database, the demo database, then the mandate's
            // period.
            CheckDifferences differences = new CheckDifferences(TestServer.Writer, "TestDataDiff.0001", "TestDataDiff.0999", "240101241231");
            DataTable wageTypes = differences.GetWageTypes();
            // TableName 0 marks the demo's row and 1 the mandate's, so both descriptions of 300
            // appear, while the identical wage types 100 and 500 are absent.
            Assert.Equal(new[] { "0:300:Zulage", "1:300:Bonus" }, wageTypes.Rows.Cast<DataRow>()
                .Select(r => r["TableName"] + ":" + r["WageTypeNumber"] + ":" + r["Description"]).OrderBy(s => s));
            DataTable cumulations = differences.GetWageTypeCumulations();
            // Only the mandate's extra cumulation of 300 into 500 is reported; the cumulation of
            // 100 into 500 that both sides share is not.
            Assert.Equal(new[] { "1:300:500" }, cumulations.Rows.Cast<DataRow>()
                .Select(r => r["TableName"] + ":" + r["WageTypeNumber"] + ":" + r["Cumul"]));
            // GetInsurance(true) reads the mandate's row and GetInsurance(false) reads the demo's
            // row.
            Assert.Equal("Bonus", differences.GetInsurance(true).Rows[0]["CustomerID"]);
            Assert.Equal("Zulage", differences.GetInsurance(false).Rows[0]["CustomerID"]);

            TestServer.Drop("TestDataDiff.0999");
            TestServer.Drop("TestDataDiff.0001");
        }
    }
}

namespace CALLAREL.Tests.Data
{
    [Collection("Database")]
    public class SynchronizeB1Tests
    {
        public SynchronizeB1Tests()
        {
            TestServer.Ensure();
        }

        [Fact]
        public void EmployeesThatDifferFromTheB1Company()
        {
            // The B1 company's employees (OHEM) beside the mandate's salary database, as 006 B1Helper compares them.
            TestServer.Drop("TestDataB1Company");
            // The B1 company is a separate database that holds only OHEM, with three employees
            // against two in the salary database.
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("CREATE DATABASE [TestDataB1Company]; "
                + "CREATE TABLE [TestDataB1Company].[OHEM] ([empID] int PRIMARY KEY, [firstName] varchar(50), [lastName] varchar(50), "
                + "[homeStreet] varchar(100), [homeBlock] varchar(100), [homeZip] varchar(20), [homeCity] varchar(100), [homeTel] varchar(20), "
                + "[mobile] varchar(50), [email] varchar(100), [birthDate] datetime); "
                + "INSERT INTO [TestDataB1Company].[OHEM] ([empID], [firstName], [lastName], [homeCity]) VALUES "
                + "(1, 'Anna', 'Meier', 'Bern'), (2, 'Luca', 'Rossi', 'Lugano'), (3, 'Marie', 'Dubois', 'Sion')");
            TestServer.Drop("TestDataB1.0001");
            new SalaryDatabase(TestServer.Writer, "TestDataB1.0001").CreateEmptyDatabase(Path.Combine(TestServer.RootPath, "Scripts", "Salary"));
            // The first salary row matches OHEM in name and city, the second differs in city, and
            // OHEM employee 3 has no salary row.
            new CALLARELDataAdapter(TestServer.Writer + ";database=TestDataB1.0001").ExecuteNonQuery(
                "INSERT INTO [Employees] ([EmployeeID], [Period], [EmployeeNumber], [FirstName], [LastName], [City]) VALUES "
                + "(11, '240101241231', '00001', 'Anna', 'Meier', 'Bern'), (12, '240101241231', '00002', 'Luca', 'Rossi', 'Locarno')");

            DataTable differences = new SynchronizeB1(TestServer.Writer + ";database=TestDataB1.0001", "TestDataB1.0001", "240101241231")
                .CheckForDifferencesB1("TestDataB1Company");
            // Rows are keyed by the B1 empID. The second employee gives a company row (0) and a
            // salary row (12, its EmployeeID), the third gives only a company row, and the
            // matching first employee gives none.
            Assert.Equal(new[] { "2:0", "2:12", "3:0" }, differences.Rows.Cast<DataRow>()
                .Select(r => r["InternalEmployeeNumber"] + ":" + r["TableNumber"]));

            TestServer.Drop("TestDataB1Company");
            TestServer.Drop("TestDataB1.0001");
        }
    }
}
