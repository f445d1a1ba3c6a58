/*
 * Builds one small posted salary database as a shared fixture and checks the posted and yearly
 * reporting readers against it. ReportingDatabase creates an empty salary database, inserts wage
 * types, employees, mutations, two months of entries and a KTGA contribution, and drops the
 * database on Dispose. xUnit builds it once for the whole ReportingTests class. Each test opens
 * its own reader on the fixture's connection string and period. The expected values are totals
 * worked out from the inserted amounts, so changing an inserted amount means changing those
 * expectations.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Salary.Reporting;
using CALLAREL.Tests.Data;
using Xunit;

namespace CALLAREL.Tests.SalaryData
{
    /// <summary>
    /// A small posted salary database for the reporting readers: employee 1 (Anna, F) paid in January and February
    /// under one mutation with KTG code A; employee 2 (Beat, M, born 1960) withheld, whose second mutation from
    /// February is the AHV pension (code 2) with a free amount of 1400; a model employee.
    /// </summary>
    public sealed class ReportingDatabase : IDisposable
    {
        public const string Period = "250101251231";
        public static readonly DateTime January = new DateTime(2025, 1, 31);
        public static readonly DateTime February = new DateTime(2025, 2, 28);
        public static readonly DateTime YearStart = new DateTime(2025, 1, 1);
        public static readonly DateTime YearEnd = new DateTime(2025, 12, 31);

        public readonly string ConnectionString;
        public readonly SalaryDataset Salary;
        /// <summary>
        /// These are the database-assigned IDs of the two paid employees, read back while inserting
        /// them. The tests build their employee filters from them.
        /// </summary>
        public int Anna, Beat;

        public ReportingDatabase()
        {
            TestServer.Ensure();
            // A database left behind by a failed run is dropped, so the create step starts from
            // nothing.
            TestServer.Drop("TestSalaryRep.0001");
            string strName = new SalaryDatabase(TestServer.Writer, "TestSalaryRep", "0001").CreateEmptyDatabase(Path.Combine(TestServer.RootPath, "Scripts", "Salary"));
            this.ConnectionString = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            // The same dataset is kept as Salary, so tests can hand it to readers that take a
            // SalaryDataset.
            SalaryDataset ds = this.Salary = new SalaryDataset(this.ConnectionString, Period, "DE", "001");

            // Wage types 1..7: wage, gross, AHV, ALV, NBUV, KTG, withholding tax.
            WageType(ds, "1000", "Monatslohn", "", "", "1", "BL");
            WageType(ds, "5000", "Bruttolohn", "40", "", "", "");
            WageType(ds, "5100", "AHV/IV/EO", "05", "AHV", "9", "");
            WageType(ds, "5200", "ALV", "32", "ALV1EE", "9", "");
            WageType(ds, "5300", "NBUV", "33", "NBUV", "9", "");
            WageType(ds, "5400", "KTG", "34", "KTG", "", "");
            WageType(ds, "5500", "Quellensteuer", "01", "", "12", "");
            // Entry refers to wage types by those plain IDs, so they are saved before any mutation
            // or entry.
            ds.TAWageTypes.Update(ds.WageTypes);
            this.Anna = Employee(ds, "100", "Anna", "F", new DateTime(1980, 4, 12), false);
            this.Beat = Employee(ds, "101", "Beat", "M", new DateTime(1960, 5, 10), false);
            Employee(ds, "900", "Modell", "M", new DateTime(1990, 1, 1), true);

            // Anna's mutation and Beat's second one are open ended. Beat's first mutation closes
            // at January's end, and only his second carries a ChangeReason.
            Mutation(ds, this.Anna, 0, YearStart, null, "1", "A", "", "");
            Mutation(ds, this.Beat, 0, YearStart, January, "1", "", "A0N", "");
            Mutation(ds, this.Beat, 1, new DateTime(2025, 2, 1), null, "2", "", "A0N", "CodeChanges");
            ds.TAEmployeesMutations.Update(ds.EmployeesMutations);

            foreach (DateTime valuta in new[] { January, February })
            {
                // Anna's deductions are fixed shares of 6000: 318 is 5.3 percent, 66 is 1.1, 72 is
                // 1.2 and 60 is 1, which matches the KTGA contribution value of 1.
                Entry(ds, this.Anna, 0, valuta, 1, 6000m, 6000m, 0m);
                Entry(ds, this.Anna, 0, valuta, 2, 0m, 6000m, 0m);
                Entry(ds, this.Anna, 0, valuta, 3, 6000m, -318m, 0m);
                Entry(ds, this.Anna, 0, valuta, 4, 6000m, -66m, 0m);
                Entry(ds, this.Anna, 0, valuta, 5, 6000m, -72m, 0m);
                Entry(ds, this.Anna, 0, valuta, 6, 6000m, -60m, 0m);
                // Beat's entries use the suffix of the mutation valid in that month: 0 for
                // January, 1 for February.
                int iSuffix = valuta == January ? 0 : 1;
                Entry(ds, this.Beat, iSuffix, valuta, 1, 5000m, 5000m, 0m);
                Entry(ds, this.Beat, iSuffix, valuta, 2, 0m, 5000m, 0m);
                // In February, Beat's AHV base is 5000 less the free amount of 1400 held in
                // MinMax. That gives 3600, and 3600 × 5.3 percent = 190.8.
                Entry(ds, this.Beat, iSuffix, valuta, 3, iSuffix == 0 ? 5000m : 3600m, iSuffix == 0 ? -265m : -190.8m, iSuffix == 0 ? 0m : 1400m);
                Entry(ds, this.Beat, iSuffix, valuta, 7, 5000m, -400m, 0m);
            }
            // Entries are saved in one batch, after every row they refer to already exists.
            ds.TAEntries.Update(ds.Entries);

            SalaryDataset.ContributionsRow ktg = ds.Contributions.NewContributionsRow();
            ktg.Period = Period;
            ktg.ContributionType = "KTGA";
            ktg.Description = "KTG Kategorie A";
            ktg.Value = 1m;
            ktg.MaxWage = 300000m;
            ds.Contributions.AddContributionsRow(ktg);
            ds.TAContributions.Update(ds.Contributions);
        }

        /// <summary>
        /// Adds an unsaved wage-type row for the fixture period, not auxiliary and printed on
        /// reports. Its certificate and statistic codes decide which certificate and statistic
        /// totals its entries reach in the tests below.
        /// </summary>
        private static void WageType(SalaryDataset pDs, string pNumber, string pDescription, string pClass, string pCategory, string pCertificate, string pStatistic)
        {
            SalaryDataset.WageTypesRow row = pDs.WageTypes.NewWageTypesRow();
            row.Period = Period;
            row.WageTypeNumber = pNumber;
            row.Description = pDescription;
            row.Classification = pClass;
            row.InsuranceCategory = pCategory;
            row.WageCertificate = pCertificate;
            row.StatisticCategory = pStatistic;
            row.AuxiliaryWT = false;
            row.PrintOnReports = true;
            pDs.WageTypes.AddWageTypesRow(row);
        }

        /// <summary>
        /// Unlike the other helpers, this one saves its row at once. The EmployeeID needed by the
        /// mutations and entries is read back from the saved row.
        /// </summary>
        private static int Employee(SalaryDataset pDs, string pNumber, string pFirstName, string pSex, DateTime pBirthday, bool pModel)
        {
            SalaryDataset.EmployeesRow row = pDs.Employees.NewEmployeesRow();
            row.Period = Period;
            row.EmployeeNumber = pNumber;
            row.FirstName = pFirstName;
            row.LastName = "Test";
            row.Sex = pSex;
            row.Birthday = pBirthday;
            row.Model = pModel;
            pDs.Employees.AddEmployeesRow(row);
            pDs.TAEmployees.Update(row);
            return row.EmployeeID;
        }

        /// <summary>
        /// Adds a mutation with fixed UVG and canton values and an empty BVG code. ToDate is set
        /// only when pTo has a value, so an open-ended mutation leaves it unset.
        /// </summary>
        private static void Mutation(SalaryDataset pDs, int pEmployee, int pSuffix, DateTime pFrom, DateTime? pTo, string pAHVCode, string pKTGCode,
            string pWithHoldCode, string pChangeReason)
        {
            SalaryDataset.EmployeesMutationsRow row = pDs.EmployeesMutations.NewEmployeesMutationsRow();
            row.EmployeeID = pEmployee;
            row.Suffix = pSuffix;
            row.Period = Period;
            row.FromDate = pFrom;
            if (pTo.HasValue)
            {
                row.ToDate = pTo.Value;
            }
            row.AHVCode = pAHVCode;
            row.UVGCode = "1";
            row.UVGCat = "A";
            row.KTGCode = pKTGCode;
            row.BVGCode = "";
            row.WithHoldCode = pWithHoldCode;
            row.WorkingCanton = "ZH";
            row.ResidenceCanton = "ZH";
            row.ChangeReason = pChangeReason;
            pDs.EmployeesMutations.AddEmployeesMutationsRow(row);
        }

        /// <summary>
        /// Adds an entry booked three days before its valuta, with quantity and operator 1 and
        /// Result given directly. pMinMax holds the free amount used by the AHV checks.
        /// </summary>
        private static void Entry(SalaryDataset pDs, int pEmployee, int pSuffix, DateTime pValuta, int pWageType, decimal pBase, decimal pResult, decimal pMinMax)
        {
            SalaryDataset.EntriesRow row = pDs.Entries.NewEntriesRow();
            row.EmployeeID = pEmployee;
            row.WageTypeID = pWageType;
            row.Period = Period;
            row.Suffix = pSuffix;
            row.Valuta = pValuta;
            row.BookingDate = pValuta.AddDays(-3);
            row.Quantity = 1m;
            row.Base = pBase;
            row.Operator = 1m;
            row.Result = pResult;
            row.MinMax = pMinMax;
            pDs.Entries.Rows.Add(row);
        }

        /// <summary>
        /// Drops the database named in the connection string once all tests of the class have run.
        /// </summary>
        public void Dispose()
        {
            TestServer.Drop(SqlServerConnection.GetDatabase(this.ConnectionString));
        }
    }

    /// <summary>
    /// The Database collection keeps these tests from running in parallel with the other database
    /// tests. The class fixture builds ReportingDatabase once for all of them.
    /// </summary>
    [Collection("Database")]
    public class ReportingTests : IClassFixture<ReportingDatabase>
    {
        private const string Period = ReportingDatabase.Period;
        private readonly ReportingDatabase db;

        public ReportingTests(ReportingDatabase pDatabase)
        {
            this.db = pDatabase;
        }

        /// <summary>
        /// Sorts the filtered rows by employee and suffix, so Beat's rows can be indexed by
        /// mutation: [0] for January, [1] for February.
        /// </summary>
        private static DataRow[] Rows(DataTable pTable, string pFilter)
        {
            return pTable.Select(pFilter, "EmployeeID, Suffix");
        }

        [Fact]
        public void PostedPaySlipsGiveThePostingsAndTheirResults()
        {
            // As 005 PostedPaySlipLogic: the postings, the selection and FillOnlyResults.
            PostedPaySlipReportingData reader = new PostedPaySlipReportingData(db.ConnectionString, Period, "DE");
            DataTable postings = reader.GetEntriesGroupedbyValuta(false);
            Assert.Equal(2, postings.Rows.Count);
            Assert.Equal(ReportingDatabase.January, postings.Rows[0]["Valuta"]);
            Assert.Equal(2, reader.GetEntriesGroupedbyBookingdateForEmployees(db.Anna + "," + db.Beat, false).Rows.Count);

            SalaryDataset dataset = new SalaryDataset(db.ConnectionString, Period, "DE", "001");
            dataset.Creation.Merge(reader.ResultOnly(ReportingDatabase.February, ReportingDatabase.February, db.Anna + "," + db.Beat), false, MissingSchemaAction.Ignore);
            // There are ten February results: Anna's six entries and Beat's four.
            Assert.Equal(10, dataset.Creation.Count);
            // Wage type 3 is AHV/IV/EO. Beat's February row comes from suffix 1 and carries the
            // reduced result and the classification 05.
            SalaryDataset.CreationRow ahv = dataset.Creation.FindByEmployeeIdWageTypeID(db.Beat, 3);
            Assert.Equal(-190.8m, ahv.Result);
            Assert.Equal(1, ahv.Suffix);
            Assert.Equal("05", ahv.Classification);
            Assert.Empty(reader.ResultOnly(ReportingDatabase.February, ReportingDatabase.February, "").Rows);

        }

        [Fact]
        public void PostedWageSheetHasTheEmployeesAndTheMandateTotalsPerValuta()
        {
            // As 005 PostedPaySlipLogic.FillWageSheet: employee rows, then the mandate rows merged into the same table.
            PostedPaySlipReportingData reader = new PostedPaySlipReportingData(db.ConnectionString, Period, "DE");
            ArrayList valutas = new ArrayList { ReportingDatabase.January, ReportingDatabase.February };
            string strEmployees = db.Anna + "," + db.Beat;
            DataTable sheet = new DataTable();
            sheet.Merge(reader.WageSheet(strEmployees, false, valutas), false, MissingSchemaAction.Add);
            // Ten entries in each of the two valutas give 20 employee rows.
            Assert.Equal(20, sheet.Rows.Count);
            // The first merge copied the result's constraints. The mandate rows carry no
            // EmployeeID and may repeat values, so NOT NULL and unique are lifted; otherwise the
            // second merge would throw.
            foreach (DataColumn column in sheet.Columns)
            {
                column.AllowDBNull = true;
                column.Unique = false;
            }
            sheet.Merge(reader.WageSheetMandate(strEmployees, false, valutas), false, MissingSchemaAction.Ignore);
            DataRow[] total = sheet.Select("EmployeeID IS NULL AND WageTypeNumber = '1000' AND Valuta = #2025-01-31#");
            Assert.Single(total);
            // The January mandate total for wage type 1000 is Anna's 6000 plus Beat's 5000.
            Assert.Equal(11000m, total[0]["Result"]);
            // An employee list that matches no one, or an empty valuta list, gives an empty sheet.
            Assert.Empty(reader.WageSheet("-1", false, valutas).Rows);
            Assert.Empty(reader.WageSheet(strEmployees, false, new ArrayList()).Rows);
        }

        [Fact]
        public void PostingPrintsTheSalarySummaryAndTheAHVCodeChanges()
        {
            // As 005 PostedPaySlipLogic.FillBookings and PrintBookingsCodeChanges.
            PostedPaySlipReportingData reader = new PostedPaySlipReportingData(db.ConnectionString, Period, "DE");
            // Loads the period's contributions, KTGA among them, into the shared dataset that
            // SalarySummary receives as its last argument.
            db.Salary.FillContributionsTableByPeriod(Period);
            DataTable summary = reader.SalarySummary(ReportingDatabase.February, 2, 0, 0, 0, 0, 0, 0, db.Salary);
            DataRow ahvBase = summary.Select("PrintType = 1 AND Description = 'AHV'")[0];
            // The February AHV amount is the two monthly wages, 6000 + 5000, and its cumulation
            // over both months is 22000.
            Assert.Equal(11000m, ahvBase["Amount"]);
            Assert.Equal(22000m, ahvBase["Cumulate"]);
            Assert.Equal(11000m, summary.Select("PrintType = 0 AND WageTypeNumber = '1000'")[0]["Amount"]);
            // The gross wage type 5000 and the KTG wage type 5400 do not appear among the print
            // type 0 lines.
            Assert.Empty(summary.Select("PrintType = 0 AND WageTypeNumber IN ('5000', '5400')"));
            // The KTGA lines show Anna's February KTG result of -60 and its base of 6000. Beat has
            // no KTG code.
            Assert.Equal(-60m, summary.Select("PrintType = 2 AND WageTypeNumber = 'KTGA'")[0]["Amount"]);
            Assert.Equal(6000m, summary.Select("PrintType = 3 AND WageTypeNumber = 'KTGA'")[0]["Amount"]);

            // Only Beat's mutation with a ChangeReason is returned, with age 65. Passing 66 as the
            // first number leaves no row.
            DataTable changes = reader.PersonalCodeChanges(db.Anna + "," + db.Beat, ReportingDatabase.February, 65, 64, 17);
            Assert.Single(changes.Rows);
            Assert.Equal("101", changes.Rows[0]["EmployeeNumber"]);
            Assert.Equal(65L, Convert.ToInt64(changes.Rows[0]["Age"]));
            Assert.Empty(reader.PersonalCodeChanges(db.Anna + "," + db.Beat, ReportingDatabase.February, 66, 64, 17).Rows);
        }

        [Fact]
        public void YearlyAHVAccountGivesTheWagesFreeAmountsAndFamilyAllowances()
        {
            // As 005 YearlyReportingLogic.GetOldAgeAccountData (no selection: all employees).
            YearlyReportingData reader = new YearlyReportingData(db.ConnectionString, Period, "DE");
            DataTable account = reader.GetOldAgeAccount(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, null);
            // There is one row per mutation: Anna's one and Beat's two. The model employee, who
            // has no entries, gives none.
            Assert.Equal(3, account.Rows.Count);
            Assert.Equal(12000m, Rows(account, "EmployeeID = " + db.Anna)[0]["AHV"]);
            Assert.Equal(12000m, Rows(account, "EmployeeID = " + db.Anna)[0]["AD1"]);
            DataRow[] beat = Rows(account, "EmployeeID = " + db.Beat);
            Assert.Equal("2", beat[1]["AHVCode"]);
            // Beat's February row shows code 2 and the AHV base after the free amount, 5000 −
            // 1400.
            Assert.Equal(3600m, beat[1]["AHV"]);

            DataTable free = reader.GetOldAgeAccountFree(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, new[] { db.Beat });
            // These are the free amounts per mutation in suffix order: 0 for January, 1400 for
            // February.
            Assert.Equal(new object[] { 0m, 1400m }, Array.ConvertAll(Rows(free, ""), r => r["AHVFree"]));

            DataTable family = reader.GetFamilyAllowance(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, new[] { db.Anna }, "BE");
            // The row shows Anna's mutation canton ZH, although BE is passed in.
            Assert.Equal("ZH", family.Rows[0]["WorkingCanton"]);
            Assert.Equal(12000m, family.Rows[0]["AHV"]);
        }

        [Fact]
        public void YearlyInsuranceAccountsAndStatisticsGoByCode()
        {
            // As 005 YearlyReportingLogic: accident insurance, KTG and BVG accounts, their statistics and limits.
            YearlyReportingData reader = new YearlyReportingData(db.ConnectionString, Period, "DE");
            DateTime from = ReportingDatabase.YearStart, to = ReportingDatabase.YearEnd;
            DataRow anna = Rows(reader.GetAccidentInsuranceAccount(from, to, null), "EmployeeID = " + db.Anna)[0];
            Assert.Equal(12000m, anna["GrossWage"]);
            Assert.Equal(12000m, anna["UVGWage"]);
            DataTable statistic = reader.GetAccidentStatistic(from, to, null);
            Assert.Equal(12000m, statistic.Select("UVGCat = 'A' AND Sex = 'F'")[0]["code12"]);
            DataTable workers = reader.GetAccidentStatisticsWorkers(2025, null);
            // One man and one woman are counted, so the model employee, who is also male, is left
            // out.
            Assert.Equal(1L, Convert.ToInt64(workers.Rows[0]["Men"]));
            Assert.Equal(1L, Convert.ToInt64(workers.Rows[0]["Women"]));
            Assert.Equal(300000m, reader.GetMaxWage("KTG%"));
            // No contribution type starts with UVGZ, so the max wage is 0.
            Assert.Equal(0m, reader.GetMaxWage("UVGZ%"));

            // KTG: only the insured employee, unless a special code stands for the others.
            DataTable ktg = reader.GetKTGAccount(from, to, 2, null, "");
            // With an empty special code, only Anna, the one employee with KTG code A, is listed.
            Assert.Single(ktg.Rows);
            Assert.Equal("A", ktg.Rows[0]["KTGCode"]);
            Assert.Equal(12000m, ktg.Rows[0]["Total"]);
            Assert.Equal(12000m, ktg.Rows[0]["KTGBase"]);
            // With the special code 0, all three employee mutations are listed.
            Assert.Equal(3, reader.GetKTGAccount(from, to, 2, null, "0").Rows.Count);
            Assert.Equal(12000m, reader.GetKTGStatistics(from, to, null).Select("Code = 'A' AND Sex = 'F'")[0]["TotalCode"]);

            DataTable bvg = reader.GetBVGAccount_ForPrinting(from, to, new[] { db.Beat }, "9", 2);
            // Beat's mutations have an empty BVG code, so the 9 in this row is the code passed in.
            Assert.Equal("9", bvg.Rows[0]["BVGCode"]);
            Assert.Equal(5000m, bvg.Rows[0]["BVGbase"]);
            Assert.Empty(reader.GetUVGZAccount(from, to, 2, null, "").Rows);
        }

        [Fact]
        public void WithholdingTaxAccountAndCertificateHoldTheWithheldEmployee()
        {
            // As 005 YearlyReportingLogic.GetWithHoldingTaxAccount and GetWithHoldingTaxCertificate.
            YearlyReportingData reader = new YearlyReportingData(db.ConnectionString, Period, "DE");
            DataTable account = reader.GetWithholTaxAccount(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, null);
            DataRow[] beat = Rows(account, "WithHoldCode = 'A0N'");
            // Beat's two mutations give two A0N rows, with January first because of the sort.
            Assert.Equal(2, beat.Length);
            Assert.Equal(-400m, beat[0]["WithHoldTax"]);
            Assert.Equal(5000m, beat[1]["BaseWithHoldWage"]);
            Assert.Equal("ZH", beat[0]["Canton"]);
            // Anna is not withheld, but she still has a row, with an empty code.
            Assert.Equal("", Rows(account, "EmployeeID = " + db.Anna)[0]["WithHoldCode"]);

            DataTable certificate = reader.GetWithHoldingTaxCertificate(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, null);
            Assert.Equal(2, certificate.Rows.Count);
            Assert.Equal(0m, certificate.Rows[0]["AbsenceDays"]);
            Assert.Empty(reader.GetStaffSharesTaxCertificate(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, null).Rows);
        }

        [Fact]
        public void WageCertificateAndDeclarationTotalsGoByCertificateField()
        {
            // As 005 YearlyReportingLogic.GetWageCertificate and 010 XmlGenerator's BrirelioDataReader.
            YearlyReportingData reader = new YearlyReportingData(db.ConnectionString, Period, "DE");
            DataTable certificate = reader.GetWageCertificate(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, null);
            Assert.Equal(2, certificate.Rows.Count);
            DataRow anna = certificate.Select("EmployeeID = " + db.Anna)[0];
            Assert.Equal(12000m, anna["Code1"]);
            // Certificate field 9 adds up the wage types marked 9: 2 × (318 + 66 + 72) = 912,
            // shown as a positive amount. Field 11 is 12000 − 912 = 11088.
            Assert.Equal(912m, anna["Code9"]);
            Assert.Equal(11088m, anna["Code11"]);
            // Field 12 for Beat is his two withholding results of 400 each.
            Assert.Equal(800m, certificate.Select("EmployeeID = " + db.Beat)[0]["Code12"]);
            DataTable descriptions = reader.GetWageCertificateDescriptions(ReportingDatabase.YearStart, ReportingDatabase.YearEnd, new[] { db.Anna });
            // Anna has four descriptions, one for each of her wage types with a certificate field:
            // 1000 for field 1 and the three marked 9.
            Assert.Equal(4, descriptions.Rows.Count);

            BrirelioDataReader brirelio = new BrirelioDataReader(db.ConnectionString, Period, "DE", ReportingDatabase.YearStart, ReportingDatabase.YearEnd);
            // Until FillTaxTotals has run, every lookup returns 0, so the fill must come first.
            Assert.Equal(0m, brirelio.GetTaxTotalForEmployee(db.Anna, "1"));
            brirelio.FillTaxTotals(db.Anna + "," + db.Beat);
            Assert.Equal(912m, brirelio.GetTaxTotalForEmployee(db.Anna, "9"));
            // The tax text joins the descriptions of the wage types that make up field 9.
            Assert.Equal("AHV/IV/EO, ALV, NBUV", brirelio.GetTaxText(db.Anna, "9"));
            Assert.Equal(800m, brirelio.GetTaxTotalForEmployee(db.Beat, "12"));
            // Statistic totals are filled for Beat over January only. BL therefore gives one
            // month's wage of 5000, and ST, which no wage type uses, gives 0.
            brirelio.FillStatisticTotals(db.Beat, ReportingDatabase.YearStart, ReportingDatabase.January);
            Assert.Equal(5000m, brirelio.GetStatisticTotalForEmployee(db.Beat, "BL"));
            Assert.Equal(0m, brirelio.GetStatisticTotalForEmployee(db.Beat, "ST"));
        }

        [Fact]
        public void YearlyWageSheetHasTheMonthsOfEachWageTypeAndTheBases()
        {
            // As 005 YearlyReportingLogic.GetWageSheets.
            YearlyWageSheet sheet = new YearlyWageSheet(db.ConnectionString, "DE", Period, db.Salary, ReportingDatabase.YearStart);
            sheet.Fill(new[] { db.Anna, db.Beat }, 2, 0, 0, 0, 0, 0, 7);
            Assert.Equal(2, sheet.Employees.Rows.Count);
            DataRow beat = sheet.Employees.Select("EmployeeID = " + db.Beat)[0];
            // Beat's AHV base is his two wages of 5000, and his withholding base is his two
            // withholding results of -400.
            Assert.Equal(10000m, beat["AHVBase"]);
            Assert.Equal(-800m, beat["WithHoldBase"]);
            DataRow[] wageTypes = beat.GetChildRows("Employees_WageTypes");
            // There is one child row for each wage type Beat has entries for: 1000, 5000, 5100 and
            // 5500. The first of these is 1000.
            Assert.Equal(4, wageTypes.Length);
            Assert.Equal(5000m, wageTypes[0]["Month1"]);
            Assert.Equal(5000m, wageTypes[0]["Month2"]);
            // Months without entries show 0, and Total adds up the months: 5000 + 5000.
            Assert.Equal(0m, wageTypes[0]["Month3"]);
            Assert.Equal(10000m, wageTypes[0]["Total"]);
        }
    }
}
