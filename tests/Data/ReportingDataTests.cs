/*
 * Builds a salary database on the test server from the schema scripts and seeds one period with
 * two employees, two wage types, their assignments, four entries and a pay slip template. It then
 * reads that data back through three data classes: the statistic reader's per-employee wage type
 * sums, the processing reader's variable data, and the slot reader's stored template of a period.
 */
using System;
using System.Data;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Salary.Reporting;
using Xunit;

namespace CALLAREL.Tests.Data
{
    /// <summary>
    /// Test classes in the same xUnit collection never run in parallel, so they take turns on the
    /// shared test server.
    /// </summary>
    [Collection("Database")]
    public class ReportingDataTests
    {
        /// <summary>
        /// The database is dropped before every build, so rows left by a failed run can't change
        /// the counts checked below.
        /// </summary>
        private const string Database = "TestDataReports.0001";
        private const string Period = "240101241231";

        public ReportingDataTests()
        {
            TestServer.Ensure();
        }

        private static string CreateSalaryDatabase()
        {
            // The drop comes first because the schema scripts create the database from nothing.
            TestServer.Drop(Database);
            new SalaryDatabase(TestServer.Writer, Database).CreateEmptyDatabase(Path.Combine(TestServer.RootPath, "Scripts", "Salary"));
            // Employee 1 gets wage type 10 twice at 1 × 5000, and wage type 20 once at 10 × 30 =
            // 300. Employee 2 gets wage type 20 once at 100 × 30 = 3000.
            new CALLARELDataAdapter(TestServer.Writer + ";database=" + Database).ExecuteNonQuery(
                "INSERT INTO [Employees] ([EmployeeID], [Period], [EmployeeNumber], [FirstName], [LastName]) VALUES "
                + "(1, '" + Period + "', '00001', 'Anna', 'Meier'), (2, '" + Period + "', '00002', 'Luca', 'Rossi'); "
                + "INSERT INTO [WageTypes] ([WageTypeID], [Period], [WageTypeNumber], [Description]) VALUES "
                + "(10, '" + Period + "', '100', 'Monatslohn'), (20, '" + Period + "', '200', 'Stundenlohn'); "
                + "INSERT INTO [EmployeesWageTypes] ([EmployeeID], [WageTypeID], [Period], [Quantity], [Base]) VALUES "
                + "(1, 10, '" + Period + "', 1, 5000), (2, 20, '" + Period + "', 100, 30); "
                + "INSERT INTO [Entries] ([EmployeeID], [WageTypeID], [Period], [Suffix], [Valuta], [Quantity], [Base], [Result]) VALUES "
                + "(1, 10, '" + Period + "', 0, '2024-01-31', 1, 5000, 5000), (1, 10, '" + Period + "', 0, '2024-02-29', 1, 5000, 5000), "
                + "(1, 20, '" + Period + "', 0, '2024-02-29', 10, 30, 300), (2, 20, '" + Period + "', 0, '2024-02-29', 100, 30, 3000); "
                + "INSERT INTO [ReportTemplates] ([Name], [Period], [Report]) VALUES ('PaySlip', '" + Period + "', '<Report/>')");
            return TestServer.Writer + ";database=" + Database;
        }

        [Fact]
        public void StatisticVariableDataAndPaySlipTemplateOfAPeriod()
        {
            string connection = CreateSalaryDatabase();

            // 005 StatisticReportLogic: per employee the sums of the chosen wage types (here in slots 4 and 5), on one
            // row from the first to the last month of the entries when the employee has no change records.
            DataTable statistic = new StatisticReportingData(connection, Period, "DE")
                .GetWageTypes_ForPrinting(new DateTime(2024, 1, 1), new DateTime(2024, 2, 29), new[] { 1 }, 0, 0, 0, 10, 20);
            // Only employee 1 is passed, so there is one row.
            Assert.Equal(1, statistic.Rows.Count);
            DataRow anna = statistic.Rows[0];
            // The row's range equals the two dates passed to the reader.
            Assert.Equal(new DateTime(2024, 1, 1), anna["FromDate"]);
            Assert.Equal(new DateTime(2024, 2, 29), anna["ToDate"]);
            // Slot 4 holds wage type 10, whose two entries give 5000 + 5000 = 10000.
            Assert.Equal(10000m, (decimal)anna["WageType4Result"]);
            // Slot 5 holds wage type 20, whose one entry for employee 1 has quantity 10.
            Assert.Equal(10m, (decimal)anna["WageType5Quantity"]);
            // Slots 1 to 3 were given 0 as their wage type, and their columns still hold a decimal
            // zero, since the cast would throw on DBNull.
            Assert.Equal(0m, (decimal)anna["WageType1Base"]);

            // 005 VariableDataLogic: the variable data of chosen employees, and of all wage types in use.
            ProcessingReportingData processing = new ProcessingReportingData(connection, Period, "DE");
            // Employee 2 has only wage type 20 assigned, so there is one row.
            DataTable byEmployee = processing.ProcessingVariableDataByEmployee("2");
            Assert.Equal(1, byEmployee.Rows.Count);
            Assert.Equal("Rossi", byEmployee.Rows[0]["LastName"]);
            Assert.Equal("Stundenlohn", byEmployee.Rows[0]["Description"]);
            Assert.Equal(2, processing.ProcessingVariableDataByWTAllUsed().Rows.Count);

            // 005 PostedPaySlipLogic.GetReportSlot: the mandate's own pay slip, none for another period.
            Assert.Equal("<Report/>", new SalaryReportSlotReader(connection).GetPaySlip(Period));
            // A period without a template gives an empty string, not null.
            Assert.Equal("", new SalaryReportSlotReader(connection).GetPaySlip("230101231231"));

            // This line is reached only when every assertion passed; otherwise the next run's drop
            // removes the database.
            TestServer.Drop(Database);
        }
    }
}
