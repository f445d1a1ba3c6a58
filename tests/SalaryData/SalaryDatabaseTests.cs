/*
 * Runs the salary database code against the shared test server. Each test builds a fresh database
 * from the salary scripts, named from the prefix and its own mandate number (0001 to 0005), so no
 * two tests share a database. It then works on that database through the salary data set, the
 * reader and the version check, and drops it at the end. CreateDatabase drops any database of the
 * same name first, so a database left by an aborted run does not get in the way. The Database
 * collection keeps these tests from running in parallel with the other database tests.
 */
using System;
using System.Data;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Update;
using CALLAREL.Tests.Data;
using MySqlConnector;
using Xunit;

namespace CALLAREL.Tests.SalaryData
{
    // Salary databases of these tests are named "TestSalary..." (the mandate side's tests use "TestData...").
    [Collection("Database")]
    public class SalaryDatabaseTests
    {
        /// <summary>
        /// Prefix of every database name; the salary database appends a dot and the mandate number,
        /// so mandate 0001 gives TestSalary.0001.
        /// </summary>
        private const string MandateDatabase = "TestSalary";

        public SalaryDatabaseTests()
        {
            // Each test instance makes sure the test server is up before any database is created
            // or dropped.
            TestServer.Ensure();
        }

        /// <summary>
        /// The scripts that build a new database; their Update subfolder holds the version update
        /// scripts used by the update test.
        /// </summary>
        private static string ScriptFolder => Path.Combine(TestServer.RootPath, "Scripts", "Salary");

        /// <summary>A new salary database from the scripts, as 005 ActivateMandateLogic creates one.</summary>
        private static string CreateDatabase(string pMandateID)
        {
            // Dropping first matters because a name that is already taken gets a suffix, and the
            // first test's assertion on the exact name would then fail.
            TestServer.Drop(MandateDatabase + "." + pMandateID);
            // Returns the name actually created, which differs from prefix plus mandate when that
            // name is already taken.
            return new SalaryDatabase(TestServer.Writer, MandateDatabase, pMandateID).CreateEmptyDatabase(ScriptFolder);
        }

        private static void Execute(string pDatabase, string pSql)
        {
            // Runs raw SQL on the named database through the writer connection; the update test
            // uses it to put a database into a state the version check must react to.
            new CALLARELDataAdapter(SqlServerConnection.SetDatabase(TestServer.Writer, pDatabase)).ExecuteNonQuery(pSql);
        }

        [Fact]
        public void CreatesTheSalaryDatabaseFromTheScriptsAndDeletesIt()
        {
            string strName = CreateDatabase("0001");
            // With no leftover database, the name is exactly the prefix, a dot and the mandate
            // number.
            Assert.Equal(MandateDatabase + ".0001", strName);
            string strConnection = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            using (MySqlConnection connection = SqlServerConnection.Open(strConnection))
            {
                // A database built from the scripts carries the newest version, the same one the
                // update test expects after updating.
                Assert.Equal(new Version("10.11.160"), UpdateDatabaseCheck.GetVersion(connection));
            }
            // An empty database has every table of the data set, and no period yet.
            SalaryDataset dataset = new SalaryDataset(strConnection, "240101241231", "DE", "001");
            // Each fill queries its own table, so these calls only pass if the scripts created
            // every table they read; nothing else is asserted about them.
            dataset.FillForYearlyClossing();
            dataset.FillWithholdStatusByPeriod(dataset.Period);
            dataset.TABrirelio.FillByPeriodWithSubstitution(dataset.Brirelio, dataset.Period);
            dataset.TAWorkingTable.Fill(dataset.WorkingTable);
            // With no period stored yet, the current working period reads as an empty string.
            Assert.Equal(String.Empty, new SalaryDataReader(strConnection, "", "").GetCurrentWorkingPeriod());

            // A second database for the same mandate gets a free name.
            SalaryDatabase second = new SalaryDatabase(TestServer.Writer, MandateDatabase, "0001");
            // The first database still exists, so the second one is created under the free name
            // with the suffix _2 instead of failing.
            Assert.Equal(MandateDatabase + ".0001_2", second.CreateEmptyDatabase(ScriptFolder));
            second.DeleteDatabase();
            // Deleting by the full name removes the first database, and the existence check
            // confirms it is gone.
            new SalaryDatabase(TestServer.Writer, strName).DeleteDatabase();
            Assert.False(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(strName));
        }

        [Fact]
        public void UpdatesAnOldDatabaseAndRefusesOneTooOldOrTooNew()
        {
            string strName = CreateDatabase("0002");
            string strConnection = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            UpdateDatabaseCheck check = new UpdateDatabaseCheck(strConnection);
            string strUpdates = Path.Combine(ScriptFolder, "Update");

            // A 10.11.152 database lacks the declaration archive; the update script brings it.
            Execute(strName, "DROP TABLE [Brirelio]; UPDATE [DatabaseVersion] SET [Version] = '10.11.152'");
            // The check reads 10.11.152, runs the scripts from the Update folder and leaves the
            // database at 10.11.160.
            check.CheckAndUpdateDatabaseVersion(strUpdates);
            using (MySqlConnection connection = SqlServerConnection.Open(strConnection))
            {
                Assert.Equal(new Version("10.11.160"), UpdateDatabaseCheck.GetVersion(connection));
            }
            SalaryDataset dataset = new SalaryDataset(strConnection, "240101241231");
            // Filling the recreated table shows that the update script built it with the columns
            // the table adapter reads.
            dataset.TABrirelio.FillByPeriodWithSubstitution(dataset.Brirelio, dataset.Period);

            // 10.11.100 is older than the 10.11.152 that the update scripts start from, so the
            // check throws with a message naming the version to update to first.
            Execute(strName, "UPDATE [DatabaseVersion] SET [Version] = '10.11.100'");
            Exception tooOld = Assert.Throws<Exception>(() => check.CheckAndUpdateDatabaseVersion(strUpdates));
            Assert.Equal("UpdateWithVersion10.11.152First", tooOld.Message);
            // The test only requires that the thrown exception wraps an inner one.
            Assert.NotNull(tooOld.InnerException);

            // A version above the newest one the scripts know is refused with NotCompatibleVersion
            // rather than updated.
            Execute(strName, "UPDATE [DatabaseVersion] SET [Version] = '99.0.0'");
            Exception tooNew = Assert.Throws<Exception>(() => check.CheckAndUpdateDatabaseVersion(strUpdates));
            Assert.Equal("NotCompatibleVersion", tooNew.Message);
            // Dropped only when every assertion passes; a failure leaves the database behind, and
            // CreateDatabase drops it on the next run.
            TestServer.Drop(strName);
        }

        [Fact]
        public void DataSetFilledForAPeriodWritesAChangedRowBackAndReadsItAgain()
        {
            string strName = CreateDatabase("0003");
            string strConnection = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            // The period key holds start and end date as yymmdd; the reader test shows
            // 240101241231 running from 1.1.2024 to 31.12.2024.
            const string Period = "240101241231";
            SalaryDataset dataset = new SalaryDataset(strConnection, Period, "DE", "001");

            // New rows: the database gives the wage type its id, which the cumulation then takes.
            SalaryDataset.WageTypesRow gross = dataset.WageTypes.NewWageTypesRow();
            gross.Period = Period;
            gross.WageTypeNumber = "5000";
            gross.Description = "Bruttolohn";
            gross.Classification = "40";
            dataset.WageTypes.AddWageTypesRow(gross);
            SalaryDataset.WageTypesRow wage = dataset.WageTypes.NewWageTypesRow();
            wage.Period = Period;
            wage.WageTypeNumber = "1000";
            wage.Description = "Monatslohn";
            wage.Operator = 1m;
            dataset.WageTypes.AddWageTypesRow(wage);
            // Until the adapter writes it, the new row carries a negative temporary id.
            Assert.True(wage.WageTypeID < 0);
            dataset.TAWageTypes.Update(dataset.WageTypes);
            // The update replaces the temporary ids with the ids the database assigned, one per
            // row.
            Assert.True(wage.WageTypeID > 0 && gross.WageTypeID > 0 && wage.WageTypeID != gross.WageTypeID);
            SalaryDataset.WageTypeCumulationsRow cumulation = dataset.WageTypeCumulations.NewWageTypeCumulationsRow();
            // The cumulation links the monthly wage to the gross wage by their database ids, which
            // is why the wage types are written before the cumulation row is built.
            cumulation.WageTypeID = wage.WageTypeID;
            cumulation.Period = Period;
            cumulation.Cumulative = gross.WageTypeID;
            dataset.WageTypeCumulations.AddWageTypeCumulationsRow(cumulation);
            // UpdateWageType writes the cumulation; HasChanges being false shows that every
            // pending row of the data set was accepted.
            dataset.UpdateWageType();
            Assert.False(dataset.HasChanges());

            // A row changed and written back is read again by another data set; the cumulation carries its target's number.
            dataset.FindByWageTypeID(wage.WageTypeID).Description = "Monatslohn neu";
            dataset.TAWageTypes.Update(dataset.WageTypes);
            // A fresh data set reads from the database, so what it shows is what was stored, not
            // the first data set's rows in memory.
            SalaryDataset other = new SalaryDataset(strConnection, Period, "DE", "001");
            other.SetAndFillWageTypeTable(true);
            Assert.Equal(2, other.WageTypes.Count);
            SalaryDataset.WageTypesRow read = other.WageTypes.FindByWageTypeIDPeriod(wage.WageTypeID, Period);
            Assert.Equal("Monatslohn neu", read.Description);
            Assert.Equal(1m, read.Operator);
            // A base wage type that was never set reads as null, and Round, never set either,
            // reads as false.
            Assert.True(read.IsBaseWageTypeNull());
            Assert.False(read.Round);
            // DisplayValue joins the wage type number and the description with a space.
            Assert.Equal("1000 Monatslohn neu", read["DisplayValue"]);
            SalaryDataset.WageTypeCumulationsRow[] cumulations = read.GetWageTypeCumulationsRows();
            Assert.Single(cumulations);
            // The cumulation row carries the number of its target, the gross wage 5000, alongside
            // the id it was written with.
            Assert.Equal("5000", cumulations[0]["WageTypeNumber"]);
            Assert.Equal("", read.ExplanationNote);

            // A deleted row goes from the database.
            read.Delete();
            other.TAWageTypes.Update(other.WageTypes);
            // After the delete, only the gross wage type remains in the period.
            Assert.Single(other.TAWageTypes.GetDataByPeriod(Period).Rows);
            TestServer.Drop(strName);
        }

        [Fact]
        public void PostingTransactionCommitsOrRollsBackTheEntries()
        {
            string strName = CreateDatabase("0004");
            string strConnection = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            const string Period = "240101241231";
            SalaryDataset dataset = new SalaryDataset(strConnection, Period, "DE", "001");
            // Builds an entry of 5000 for employee 1 and wage type 1 in the period with the given
            // value date, and adds it to the entries table so that the next PostingUpdate writes
            // it.
            Func<DateTime, SalaryDataset.EntriesRow> entry = valuta =>
            {
                SalaryDataset.EntriesRow row = dataset.Entries.NewEntriesRow();
                row.EmployeeID = 1;
                row.WageTypeID = 1;
                row.Period = Period;
                row.Suffix = 0;
                row.Valuta = valuta;
                row.Result = 5000m;
                dataset.Entries.Rows.Add(row);
                return row;
            };

            entry(new DateTime(2024, 1, 31));
            // PostingSetTransaction starts the transaction, PostingUpdate writes the pending
            // entries in it, and PostingRollback discards them, so the database still counts 0
            // entries.
            dataset.PostingSetTransaction();
            dataset.PostingUpdate(new SalaryDataset.EmployeesMutationsDataTable());
            dataset.PostingRollback();
            Assert.Equal(0, new SalaryDataReader(strConnection, Period, "DE").CountEntriesByPeriod(Period));

            entry(new DateTime(2024, 2, 29));
            dataset.PostingSetTransaction();
            dataset.PostingUpdate(new SalaryDataset.EmployeesMutationsDataTable());
            // After the commit the database holds exactly one entry for the period, which the
            // count by wage type 1 confirms.
            dataset.PostingCommit();
            Assert.Equal(1, new SalaryDataReader(strConnection, Period, "DE").CountEntriesByPeriod(Period));
            Assert.Equal(1, dataset.TAEntries.CountWageType(1, Period));
            TestServer.Drop(strName);
        }

        [Fact]
        public void ReaderGivesThePeriodsAndTheCurrentWorkingPeriod()
        {
            string strName = CreateDatabase("0005");
            string strConnection = SqlServerConnection.SetDatabase(TestServer.Writer, strName);
            // The later year is written first, so the database gets its two periods out of date
            // order.
            foreach (string strPeriod in new[] { "250101251231", "240101241231" })
            {
                SalaryDataset dataset = new SalaryDataset(strConnection, strPeriod, "DE", "001");
                SalaryDataset.ContributionsRow row = dataset.Contributions.NewContributionsRow();
                row.Period = strPeriod;
                row.ContributionType = "AHV";
                row.Value = 5.3m;
                dataset.Contributions.AddContributionsRow(row);
                dataset.TAContributions.Update(dataset.Contributions);
            }
            SalaryDataReader reader = new SalaryDataReader(strConnection, "", "");
            string strCurrent = reader.GetCurrentWorkingPeriod();
            // The current working period is the 2025 one, the later of the two.
            Assert.Equal("250101251231", strCurrent);
            Assert.Equal(12, strCurrent.Length);

            // GetPeriods lists the periods oldest first, with dates taken from the key:
            // 240101241231 ends on 31.12.2024 and 250101251231 starts on 1.1.2025.
            DataTable periods = reader.GetPeriods();
            Assert.Equal(2, periods.Rows.Count);
            Assert.Equal("240101241231", periods.Rows[0]["Period"]);
            Assert.Equal(new DateTime(2024, 12, 31), periods.Rows[0]["EndDate"]);
            Assert.Equal(new DateTime(2025, 1, 1), periods.Rows[1]["StartDate"]);
            // GetActualPeriod gives the current period in its third column.
            Assert.Equal("250101251231", reader.GetActualPeriod().Rows[0][2]);

            // A data set opened without a period takes the current working period; deleting a period leaves the other.
            Assert.Equal(strCurrent, new SalaryDataset(strConnection, String.Empty).Period);
            // The data set that deletes the 2024 period is itself opened on the 2025 one.
            new SalaryDataset(strConnection, strCurrent, "EN", "001").DeletePeriod("240101241231");
            Assert.Single(reader.GetPeriods().Rows);
            TestServer.Drop(strName);
        }
    }
}
