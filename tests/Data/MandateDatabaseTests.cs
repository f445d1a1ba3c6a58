/*
 * Tests housekeeping on a small salary database: copying and renaming it with SqlServerManagement,
 * and deleting a mandate row together with its rights. It also writes a zi1 backup and restores it
 * with RestoreFromZi1 into the same or another mandates database, and checks the SwissZip lookup.
 * Every copy or restore is checked with AssertSameEmployees for the same values in each column
 * kind: date, decimal, boolean, binary and NULL. The mandates databases come from the
 * MandatesDataSetTests helpers.
 */
using System;
using System.Data;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Restore;
using Xunit;

namespace CALLAREL.Tests.Data
{
    [Collection("Database")]
    public class MandateDatabaseTests
    {
        public MandateDatabaseTests()
        {
            TestServer.Ensure();
        }

        // A small salary database: keys, an auto-increment key, a foreign key, and values of each kind.
        private static void CreateSalaryDatabase(string pName)
        {
            TestServer.Drop(pName);
            // The name is quoted because it contains a dot.
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("CREATE DATABASE " + SqlServerConnection.Quote(pName));
            new CALLARELDataAdapter(TestServer.Writer + ";database=" + pName).ExecuteNonQuery(
                "CREATE TABLE [Employees] ([EmployeeID] int AUTO_INCREMENT PRIMARY KEY, [LastName] varchar(50) NOT NULL, "
                + "[Birthday] datetime NULL, [Wage] decimal(12,2) NULL, [Active] boolean NOT NULL, [Picture] longblob NULL); "
                + "CREATE TABLE [EmployeesChildren] ([EmployeeID] int NOT NULL, [Name] varchar(50) NOT NULL, PRIMARY KEY ([EmployeeID], [Name]), "
                + "FOREIGN KEY ([EmployeeID]) REFERENCES [Employees] ([EmployeeID])); "
                + "INSERT INTO [Employees] ([LastName], [Birthday], [Wage], [Active], [Picture]) VALUES "
                + "('Meier', '1970-03-31 00:00:00', 6543.25, 1, x'00ff10'), ('Rossi', NULL, NULL, 0, NULL); "
                + "INSERT INTO [EmployeesChildren] VALUES (1, 'Lea')");
        }

        private static DataTable Employees(string pDatabase)
        {
            DataTable table = new DataTable();
            using (var connection = SqlServerConnection.Open(TestServer.Writer + ";database=" + pDatabase))
            using (var command = connection.CreateCommand())
            {
                // Ordering by key makes row 0 the fully filled employee.
                command.CommandText = "SELECT * FROM [Employees] ORDER BY [EmployeeID]";
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            return table;
        }

        private static void AssertSameEmployees(string pDatabase)
        {
            DataTable table = Employees(pDatabase);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new DateTime(1970, 3, 31), table.Rows[0]["Birthday"]);
            Assert.Equal(6543.25m, table.Rows[0]["Wage"]);
            // The value is compared as a bool, so the copy must keep the boolean column type
            // rather than a plain number.
            Assert.Equal(true, table.Rows[0]["Active"]);
            // x'00ff10' must come back as the three bytes 0, 255 and 16.
            Assert.Equal(new byte[] { 0, 255, 16 }, (byte[])table.Rows[0]["Picture"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Birthday"]);
        }

        [Fact]
        public void MandateCopiedRenamedAndDeleted()
        {
            string mandates = MandatesDataSetTests.CreateMandatesDatabase("TestDataCopy");
            CreateSalaryDatabase("TestDataCopy.0001");
            TestServer.Drop("TestDataCopy.0002");
            TestServer.Drop("TestDataCopy.0003");
            MandatesDataSet ds = new MandatesDataSet(MandatesDataSetTests.MandatesConnection(mandates), "000");
            MandatesDataSetTests.AddMandate(ds, "0001", "Muster AG", "TestDataCopy.0001");
            ds.UpdateAll();

            // As 007 MandateControlLogic.CopyRecord: the copy gets its own database.
            SqlServerManagement manager = new SqlServerManagement(MandatesDataSetTests.MandatesConnection(mandates));
            // CopyDatabase returns the new name; the second check shows that the source is left
            // unchanged.
            Assert.Equal("TestDataCopy.0002", manager.CopyDatabase("TestDataCopy.0001", "TestDataCopy.0002"));
            AssertSameEmployees("TestDataCopy.0002");
            AssertSameEmployees("TestDataCopy.0001");
            CALLARELDataAdapter copy = new CALLARELDataAdapter(TestServer.Writer + ";database=TestDataCopy.0002");
            copy.ExecuteNonQuery("INSERT INTO [Employees] ([LastName], [Active]) VALUES ('Neu', 1)");
            // The copy keeps the auto-increment, so after keys 1 and 2 the next key is 3.
            Assert.Equal(3, Employees("TestDataCopy.0002").Rows[2]["EmployeeID"]);
            // The copy keeps the foreign key, so a child row for the absent EmployeeID 99 is
            // refused.
            Assert.ThrowsAny<Exception>(() => copy.ExecuteNonQuery("INSERT INTO [EmployeesChildren] VALUES (99, 'Tim')"));

            // As MandateControlLogic.UpdateRecord when the ID changed: the database follows the new ID.
            Assert.Equal("TestDataCopy.0003", manager.RenameDatabase("TestDataCopy.0002", "TestDataCopy.0003"));
            CALLARELDataReader reader = new CALLARELDataReader(TestServer.Writer);
            // After the rename the old name no longer exists, and the copy below from it fails.
            Assert.False(reader.CheckDatabaseExists("TestDataCopy.0002"));
            Assert.Equal(3, Employees("TestDataCopy.0003").Rows.Count);
            Assert.ThrowsAny<Exception>(() => manager.CopyDatabase("TestDataCopy.0002", "TestDataCopy.0004"));

            // Deleting: the database, then the mandate's row with its rights.
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("DROP DATABASE [TestDataCopy.0003]");
            Assert.False(reader.CheckDatabaseExists("TestDataCopy.0003"));
            // The table is refilled before the delete so that the row is current; UpdateAll writes
            // the delete, and the second refill proves that no mandate is left.
            ds.FillMandates();
            ds.Mandates.FindByMandateID("0001").Delete();
            ds.UpdateAll();
            ds.FillMandates();
            Assert.Equal(0, ds.Mandates.Count);

            TestServer.Drop("TestDataCopy.0001");
            TestServer.Drop(mandates);
        }

        [Fact]
        public void BackupWrittenToZi1AndRestoredAfterTheDatabaseWasDropped()
        {
            string mandates = MandatesDataSetTests.CreateMandatesDatabase("TestDataBackup");
            CreateSalaryDatabase("TestDataBackup.0005");
            MandatesDataSet ds = new MandatesDataSet(MandatesDataSetTests.MandatesConnection(mandates), "000");
            // LastProgramVersion is set here so that the restore into the other database can show
            // it travels inside the backup.
            MandatesDataSetTests.AddMandate(ds, "0005", "Backup GmbH", "TestDataBackup.0005").LastProgramVersion = "1.2.3";
            ds.UpdateAll();
            string file = Path.Combine(Path.GetTempPath(), "TestDataBackup0005.zi1");

            // As 007 BackupRestore.CreateBackUp and Restore.
            RestoreFromZi1 backup = new RestoreFromZi1(MandatesDataSetTests.MandatesConnection(mandates), "000");
            // The result of CreateBackUp is compressed into the zi1 file; the period passed here
            // reappears in the restore message.
            backup.Compress(backup.CreateBackUp("0005", Path.Combine(TestServer.RootPath, "Scripts", "Salary"), "240101241231"), file);
            // The database is dropped, so the restore must rebuild it from the file alone.
            TestServer.Drop("TestDataBackup.0005");

            RestoreFromZi1 restore = new RestoreFromZi1(MandatesDataSetTests.MandatesConnection(mandates), "000");
            string temp = restore.Decompress(file);
            // BeforeRestoreOperation reads the decompressed backup and must run before the
            // properties and RestoreDataBase are used.
            restore.BeforeRestoreOperation(temp);
            Assert.Equal("0005 Backup GmbH (240101241231)", restore.MandateToRestoreMessage);
            // Mandate 0005 still has its row, so the restore counts as existing and names the ID
            // and name that it will overwrite.
            Assert.True(restore.RestoreExistingMandate);
            Assert.Equal("0005 Backup GmbH", restore.CheckIfRestoreHasToOverwrite());
            restore.RestoreDataBase(temp);
            // After the restore, SetUserRights gives user 000 the Salary write right that is
            // checked below.
            restore.SetUserRights();
            AssertSameEmployees("TestDataBackup.0005");
            // The finished restore no longer reports the database as restoring.
            Assert.False(restore.CheckDatabaseIsRestoring("TestDataBackup.0005"));
            ds.FillUsers();
            Assert.True(ds.UserRights.FindByUserIDMandateIDRightRule("000", "0005", "Salary").WriteRight);

            // Restored into another mandates database where the mandate is new: database "<mandates>.<ID>".
            string other = MandatesDataSetTests.CreateMandatesDatabase("TestDataRestore");
            TestServer.Drop("TestDataRestore.0005");
            RestoreFromZi1 elsewhere = new RestoreFromZi1(MandatesDataSetTests.MandatesConnection(other), "000");
            elsewhere.BeforeRestoreOperation(temp);
            Assert.False(elsewhere.RestoreExistingMandate);
            // A mandate that is new in this database has nothing to overwrite, so an empty string
            // comes back.
            Assert.Equal("", elsewhere.CheckIfRestoreHasToOverwrite());
            elsewhere.RestoreDataBase(temp);
            MandatesDataSet dsOther = new MandatesDataSet(MandatesDataSetTests.MandatesConnection(other), "000");
            dsOther.FillMandates();
            // The database is named from the other mandates database plus the ID, and the version
            // is taken from the backup.
            Assert.Equal("TestDataRestore.0005", dsOther.Mandates.FindByMandateID("0005").DBName);
            Assert.Equal("1.2.3", dsOther.Mandates.FindByMandateID("0005").LastProgramVersion);
            AssertSameEmployees("TestDataRestore.0005");

            // The read-only login may not restore; a file that is no backup is refused.
            RestoreFromZi1 reader = new RestoreFromZi1(TestServer.Reader + ";database=" + mandates, "000");
            reader.BeforeRestoreOperation(temp);
            // The same backup under the read-only login makes RestoreDataBase throw with the
            // message NoBackupRights.
            Assert.Equal("NoBackupRights", Assert.ThrowsAny<Exception>(() => reader.RestoreDataBase(temp)).Message);
            // The decompressed file is overwritten with plain text, which Decompress refuses with
            // ArgumentException.
            File.WriteAllText(temp, "no backup");
            Assert.Throws<ArgumentException>(() => restore.Decompress(temp));

            File.Delete(temp);
            File.Delete(file);
            TestServer.Drop("TestDataBackup.0005");
            TestServer.Drop("TestDataRestore.0005");
            TestServer.Drop(mandates);
            TestServer.Drop(other);
        }

        [Fact]
        public void SwissZipFindsCityAndCantonAndMissesAnUnknownCode()
        {
            SwissZip zip = new SwissZip(TestServer.RootPath);
            Assert.Equal("Zürich", zip.GetCityByZip("8001"));
            // Surrounding spaces are trimmed before the lookup.
            Assert.Equal("ZH", zip.GetCantonByZip(" 8001 "));
            Assert.Equal("Genève", zip.GetCityByZip("1201"));
            // An unknown or empty code gives an empty string rather than null or an exception.
            Assert.Equal("", zip.GetCityByZip("9999"));
            Assert.Equal("", zip.GetCantonByZip(""));
        }
    }
}
