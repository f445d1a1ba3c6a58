/*
 * Tests MandatesDataSet on a mandates database created from the script. It covers the
 * administrator row, adding mandates, users and rights, and writing them back. It also covers
 * filling one mandate's details with per-user right columns, importing rows from a cloned table,
 * renames and deletes that carry over to rights, and user settings. MandateDatabaseTests reuses
 * the helpers here; rows added with them stay local until UpdateAll or a table adapter's Update
 * writes them.
 */
using System;
using System.Data;
using System.IO;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Update;
using Xunit;

namespace CALLAREL.Tests.Data
{
    [Collection("Database")]
    public class MandatesDataSetTests
    {
        public MandatesDataSetTests()
        {
            TestServer.Ensure();
        }

        internal static string CreateMandatesDatabase(string pName)
        {
            TestServer.Drop(pName);
            // Returns the name of the created database, which callers use from then on.
            return new MandateDatabase(TestServer.Writer).Create(Path.Combine(TestServer.RootPath, "Scripts", "Mandate"), pName, "DE", "");
        }

        internal static string MandatesConnection(string pName)
        {
            return TestServer.Writer + ";database=" + pName;
        }

        internal static MandatesDataSet.MandatesRow AddMandate(MandatesDataSet pDs, string pID, string pName, string pDBName)
        {
            // Only adds the row to the dataset, and callers run UpdateAll to store it; the row is
            // returned so callers can set further columns first.
            MandatesDataSet.MandatesRow row = pDs.Mandates.NewMandatesRow();
            row.MandateID = pID;
            row.Name = pName;
            row.Language = "DE";
            row.Currency = "chf";
            row.Country = "CH";
            row.Zip = "8001";
            row.DBName = pDBName;
            row.MutationDate = DateTime.Today;
            row.UserID = "000";
            pDs.Mandates.AddMandatesRow(row);
            return row;
        }

        /// <summary>The user's salary rights on the mandate, read and, as given, write, stamped by the administrator.</summary>
        internal static void AddRight(MandatesDataSet pDs, string pUserID, string pMandateID, bool pWrite)
        {
            MandatesDataSet.UserRightsRow right = pDs.UserRights.NewUserRightsRow();
            right.UserID = pUserID;
            right.MandateID = pMandateID;
            right.RightRule = "Salary";
            right.ReadRight = true;
            right.WriteRight = pWrite;
            right.MutationDate = DateTime.Today;
            right.MutationUserID = "000";
            pDs.UserRights.AddUserRightsRow(right);
        }

        [Fact]
        public void MandatesDatabaseFromTheScriptKeepsMandatesUsersAndRights()
        {
            string db = CreateMandatesDatabase("TestDataMandates");
            Assert.True(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(db));
            // The version check that 006 B1StartupLogic runs on the mandates database passes.
            new UpdateDatabaseCheck(MandatesConnection(db)).CheckAndUpdateDatabaseVersion(Path.Combine(TestServer.RootPath, "Scripts", "Mandate", "Update"));

            // The script's administrator, and a mandate written as the mandate screen does (UpdateAll).
            MandatesDataSet ds = new MandatesDataSet(MandatesConnection(db), "000");
            ds.FillUsers();
            Assert.Equal("DE", ds.Users.FindByUserID("000").Language);
            AddMandate(ds, "0001", "Muster AG", db + ".0001");
            ds.UpdateAll();

            // A user added as the users screen's wizard does, then the mandate details with his rights.
            MandatesDataSet.UsersRow user = ds.Users.NewUsersRow();
            user.UserID = "001";
            user.FirstName = "Anna";
            user.LastName = "Meier";
            user.Language = "FR";
            user.Password = "";
            user.MutationDate = DateTime.Today;
            user.MutationUserID = "000";
            ds.Users.AddUsersRow(user);
            // The user is written at once through the users adapter, before any right refers to
            // him.
            ds.taUsers.Update(user);

            ds.FillMandateDetails("0001", "Salary");
            Assert.Equal(1, ds.Mandates.Count);
            // A new mandate reads back with an empty LastProgramVersion and a NULL City.
            Assert.Equal("", ds.Mandates[0].LastProgramVersion);
            Assert.True(ds.Mandates[0].IsCityNull());
            Assert.Equal("0001 Muster AG", ds.Mandates[0][ds.Mandates.DisplayValueColumn]);
            // FillMandateDetails adds the right columns to Users, and a user without a right row
            // reads false.
            Assert.Equal(false, ds.Users.FindByUserID("001")[ds.UserRights.ReadRightColumn.ColumnName]);

            AddRight(ds, "001", "0001", false);
            ds.UpdateAll();

            // A fresh dataset for user 001 makes the values come from the database instead of the
            // cached rows.
            MandatesDataSet fresh = new MandatesDataSet(MandatesConnection(db), "001");
            fresh.FillMandateDetails("0001", "Salary");
            DataRow anna = fresh.Users.FindByUserID("001");
            Assert.True((bool)anna[fresh.UserRights.ReadRightColumn.ColumnName]);
            Assert.False((bool)anna[fresh.UserRights.WriteRightColumn.ColumnName]);
            Assert.NotNull(fresh.UserRights.FindByUserIDMandateIDRightRule("001", "0001", "Salary"));

            // The mandate list's clone takes new typed rows (007 MandateControlLogic.AddNew).
            DataTable periods = fresh.Mandates.Clone();
            // The clone carries an extra Period column, yet its new rows are still typed
            // MandatesRow.
            periods.Columns.Add("Period", typeof(string));
            MandatesDataSet.MandatesRow copy = (MandatesDataSet.MandatesRow)periods.NewRow();
            copy.ItemArray = fresh.Mandates[0].ItemArray;
            copy["Period"] = "??";
            periods.Rows.Add(copy);
            fresh.Mandates.Clear();
            // ImportRow copies by column name, so Period is dropped and the display value is still
            // built.
            fresh.Mandates.ImportRow(copy);
            Assert.Equal("0001 Muster AG", fresh.Mandates[0][fresh.Mandates.DisplayValueColumn]);

            // Renaming the mandate's ID carries its rights along; deleting a user deletes his rights.
            fresh.FillMandates();
            // Changing the key and calling UpdateAll moves the rights to the new ID.
            fresh.Mandates.FindByMandateID("0001").MandateID = "0002";
            fresh.UpdateAll();
            fresh.FillUsers();
            Assert.NotNull(fresh.UserRights.FindByUserIDMandateIDRightRule("001", "0002", "Salary"));
            // DeleteUser removes the user's rights as well, so no rights remain after the refill.
            fresh.DeleteUser("001");
            fresh.FillUsers();
            Assert.Null(fresh.Users.FindByUserID("001"));
            Assert.Equal(0, fresh.UserRights.Count);

            // A setting saved and read back as the backup's last path is (007 BackupRestore.SavePath/LastUsedPath).
            MandatesDataSet.UserSettingsRow setting = fresh.UserSettings.NewUserSettingsRow();
            setting.UserID = "000";
            setting.NameSpace = "0002";
            setting.Setting = "LastBackupPath";
            setting.Value = "Backup0002.zi1";
            fresh.UserSettings.AddUserSettingsRow(setting);
            fresh.taUserSettings.Update(setting);
            // The namespace is passed with a trailing space and still finds the setting that was
            // stored without it.
            fresh.taUserSettings.FillByUserNamespace(fresh.UserSettings, "000", "0002 ", "LastBackupPath");
            Assert.Equal("Backup0002.zi1", fresh.UserSettings[0].Value);

            TestServer.Drop(db);
        }
    }
}
