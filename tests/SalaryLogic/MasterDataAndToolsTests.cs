/*
 * Checks three master-data and tool paths on a freshly restored demo mandate: copying a wage type,
 * closing the year into a new period, and the yearly statistic. Each test reads its results back
 * through a new SalaryDataset for the period in question, so it checks stored data. Where a
 * scenario needs pay history, entries are written directly into the entries table.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryLogic.Reporting;
using CALLAREL.SalaryLogic.Tools;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    /// <summary>The demo company's wage types, its yearly closing and its statistic report.</summary>
    [Collection("Database")]
    public class MasterDataAndToolsTests : IDisposable
    {
        /// <summary>
        /// Uses the default mandates database name, as the processing tests do. The Database
        /// collection keeps those tests from running at the same time.
        /// </summary>
        private readonly DemoMandate demo = new DemoMandate();

        public void Dispose()
        {
            this.demo.Dispose();
        }

        private static SalaryDataset Salary(string pPeriod)
        {
            // Takes the period as a parameter, so the same helper can read the current year and,
            // after the closing, the new one.
            return new SalaryDataset(Globals.Mandate.SalaryConnectionString, pPeriod, "DE", "000");
        }

        [Fact]
        public void CopiesAWageTypeUnderAStarredNumber()
        {
            WageTypeLogic wageTypes = new WageTypeLogic();
            DataView all = wageTypes.GetAllRecords();
            Assert.Equal("1000", all[0]["WageTypeNumber"]);
            // Each copy of position 0 appends a star and keeps five characters. 1000 becomes
            // 1000*, and the second copy drops a digit to become 100**.
            wageTypes.CopyRecord(0);
            Assert.Equal("1000*", wageTypes.CopyGetLastCopiedNumber);
            wageTypes.CopyRecord(0);
            Assert.Equal("100**", wageTypes.CopyGetLastCopiedNumber);

            // Each copy is stored with the original's settings and its cumulation into the gross wage.
            SalaryDataset ds = Salary(Globals.Mandate.Period);
            ds.SetAndFillWageTypeTable(true);
            SalaryDataset.WageTypesRow copy = ds.WageTypes.Cast<SalaryDataset.WageTypesRow>().Single(w => w.WageTypeNumber == "1000*");
            Assert.Equal("Monatslohn", copy.Description);
            // The cumulation into wage type 5000 is copied along, so the copy counts into the
            // gross wage like the original.
            Assert.Equal(new[] { "5000" }, copy.GetWageTypeCumulationsRows().Select(c => (string)c["WageTypeNumber"]));
        }

        [Fact]
        public void ClosesTheYearIntoTheNext()
        {
            YearlyClosingLogic closing = new YearlyClosingLogic();
            // No wages are registered in the demo period, so the closing may go ahead.
            Assert.False(closing.HasRegisteredWages());
            closing.AddNew();
            // The new period runs from 1 January to 31 December of the next year, written yymmdd
            // twice.
            Assert.Equal("260101261231", closing.NewCreatedPeriod);
            // The working period stored in the database switches to the new year too, not only the
            // property of the closing logic.
            Assert.Equal("260101261231", new SalaryDataReader(Globals.Mandate.SalaryConnectionString, "", "").GetCurrentWorkingPeriod());

            // The master data is in the new year, its wage type bases pointing at the new year's gross wage.
            SalaryDataset next = Salary("260101261231");
            next.FillEmployeeTable();
            next.SetAndFillWageTypeTable(true);
            next.FillCodeList();
            next.FillContributionsTableByPeriod("260101261231");
            // Four employees carried over: 100, 101, 102 and model 900.
            Assert.Equal(4, next.Employees.Count);
            Assert.Equal(8, next.WageTypes.Count);
            Assert.Equal(5.3m, next.Contributions.FindByPeriodContributionType("260101261231", "AHVEE").Value);
            int gross = next.WageTypes.Cast<SalaryDataset.WageTypesRow>().Single(w => w.WageTypeNumber == "5000").WageTypeID;
            // The gross wage type receives a new ID in the new year, and the wage type bases point
            // at that new ID.
            Assert.NotEqual(3, gross);
            Assert.Equal(gross, new WageTypeBases(next.CodeList, "260101261231").GrossWagBase);
        }

        private static void Entry(SalaryDataset pDs, int pEmployee, int pSuffix, DateTime pValuta, decimal pAmount)
        {
            SalaryDataset.EntriesRow row = pDs.Entries.NewEntriesRow();
            row.EmployeeID = pEmployee;
            row.WageTypeID = 1;
            row.Period = Globals.Mandate.Period;
            row.Suffix = pSuffix;
            row.Valuta = pValuta;
            row.BookingDate = pValuta;
            row.Quantity = 1;
            row.Base = pAmount;
            row.Operator = 1;
            row.Result = pAmount;
            row.MinMax = 0;
            pDs.Entries.AddEntriesRow(row);
        }

        [Fact]
        public void CountsTheWorkedMonthsOfTheStatistic()
        {
            // Anna paid all year, with a change record from July; Beat paid until he left at the end of June.
            SalaryDataset ds = Salary(Globals.Mandate.Period);
            for (int iMonth = 1; iMonth <= 12; iMonth++)
            {
                // Employee 1 posts on suffix 0 until June and on suffix 1 from July: 12 x 6500 =
                // 78000.
                Entry(ds, 1, iMonth < 7 ? 0 : 1, new DateTime(2025, iMonth, 1), 6500m);
                if (iMonth <= 6)
                {
                    // Employee 2 only through June: 6 x 5800 = 34800.
                    Entry(ds, 2, 0, new DateTime(2025, iMonth, 1), 5800m);
                }
            }
            ds.TAEntries.Update(ds.Entries);
            ds.TAEmployeesMutations.Fill(ds.EmployeesMutations, Globals.Mandate.Period);
            SalaryDataset.EmployeesMutationsRow anna = ds.EmployeesMutations.FindByEmployeeIDSuffixPeriod(1, 0, Globals.Mandate.Period);
            anna.ToDate = new DateTime(2025, 6, 30);
            SalaryDataset.EmployeesMutationsRow change = ds.EmployeesMutations.NewEmployeesMutationsRow();
            // Copying the ItemArray takes over every column of the entry record. Then suffix,
            // start date and an open end turn the copy into the July change record.
            change.ItemArray = anna.ItemArray;
            change.Suffix = 1;
            change.FromDate = new DateTime(2025, 7, 1);
            change.SetToDateNull();
            ds.EmployeesMutations.AddEmployeesMutationsRow(change);
            ds.EmployeesMutations.FindByEmployeeIDSuffixPeriod(2, 0, Globals.Mandate.Period).ToDate = new DateTime(2025, 6, 30);
            ds.TAEmployeesMutations.Update(ds.EmployeesMutations);

            StatisticReportLogic statistic = new StatisticReportLogic();
            statistic.WageType1 = 1;
            // The statistic covers the whole of 2025, so it includes every posting made above.
            SortedList report = statistic.StatisticReport(new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));

            // One row per employee; the chosen wage type lands in the last slot.
            DataRow[] rows = ((DataTable)report["WageTypeTotals"]).Select("", "EmployeeID");
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r["EmployeeID"]));
            Assert.Equal(new[] { 78000m, 34800m }, rows.Select(r => (decimal)r["WageType5Result"]));
            // 12 worked months for employee 1 although they are spread over two change records,
            // and 6 for employee 2, whose record ends 30 June.
            Assert.Equal(new[] { 12m, 6m }, rows.Select(r => (decimal)r["WorkedMonths"]));
        }
    }
}
