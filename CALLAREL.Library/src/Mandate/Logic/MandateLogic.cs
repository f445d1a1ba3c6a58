/*
 * Backs up and restores the current mandate's database through a RestoreFromZi1 helper, and
 * manages the mandate user list. For a backup, the helper writes a temporary backup and compresses
 * it to the chosen file, and the destination is then stored as a per-user setting. A restore takes
 * two calls on the same BackupRestore instance: BeforeRestore decompresses the file and keeps the
 * temporary path in a field, and Restore later reads that field. UsersControlLogic keeps a dataset
 * of users and a DataView sorted by first name. Binding positions passed to its methods index into
 * that view, and the duplicate checks re-sort it only for the time of a lookup.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using Infragistics.Win.UltraWinGrid;

using CALLAREL.Data.Mandate;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;

namespace CALLAREL.Library.Mandate.Logic
{
    public class BackupRestore
    {
        /// <summary>
        /// Built once per instance from the current mandate's connection string and user, so every
        /// backup and restore call goes through this one helper.
        /// </summary>
        private CALLAREL.Data.Restore.RestoreFromZi1 oRestoreZi1;
        /// <summary>
        /// Set only by BeforeRestore and read by Restore. If Restore runs without a prior
        /// BeforeRestore on this instance, this is still null when handed to the helper.
        /// </summary>
        string strTempFile;
        private const string _LastBackupPath = "LastBackupPath";

        public BackupRestore()
        {

            this.oRestoreZi1 = new CALLAREL.Data.Restore.RestoreFromZi1(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);
        }

        public void CreateBackUp(string pDestFile)
        {
            // Raised once before the work starts and again after compression, so a successful
            // backup notifies listeners twice and a failed one only once.
            CALLAREL.Constants.General.OnOperationDone(this, new EventArgs());
            try
            {
                // This local hides the field of the same name, so a backup never changes the
                // temporary file a later Restore will use.
                string strTempFile = oRestoreZi1.CreateBackUp(Globals.Mandate.MandateID, Globals.RootPath + @"\Scripts\Salary", Globals.Mandate.Period);
                // The debug message box appears only when the trimmed mandate ID equals "0999" and
                // debug configuration is on. It halts before compression until dismissed.
                if ("0999".Trim() == Globals.Mandate.MandateID.Trim() && Globals.Config.Debug)
                {
                    CALLARELMessageBox.ShowDebug("At this point, the Demo Data could be changed like from 2008 to 2010; See  CALLAREL.Library.Mandate.Logic line 25");
                }
                oRestoreZi1.Compress(strTempFile, pDestFile);
                CALLAREL.Constants.General.OnOperationDone(this, new EventArgs());

                // Runs only after compression succeeded, so only completed backups are remembered.
                // SavePath swallows its own errors, so a failure there never fails the backup.
                this.SavePath(pDestFile);
            }
            catch (System.IO.IOException ex)
            {
                // Read/write problems become a translated warning. Every other exception becomes
                // an error whose text is the translated message, a translated system-message line
                // and the original message.
                throw new CALLARELWarningException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "CannotReadWriteBackup", Globals.Mandate.Language), ex);
            }
            catch (Exception ex)
            {
                throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "ExceptionBackupRestore", Globals.Mandate.Language) + "\n" +
                                            Globals.Translator.TranslateMessage("General", "SystemMessage", Globals.Mandate.Language) + "\n"
                                            + ex.Message, ex);
            }
        }

        /// <summary>
        /// Decompresses the backup to a temporary file, lets the helper inspect it, and returns the
        /// helper's description of the mandate that would be restored. Restore depends on the
        /// temporary path stored here.
        /// </summary>
        public string BeforeRestore(string pFilePath)
        {
            try
            {
                this.strTempFile = oRestoreZi1.Decompress(pFilePath);                
                oRestoreZi1.BeforeRestoreOperation(this.strTempFile);
            }
            catch (System.IO.IOException ex)
            {
                // With debug configuration on, each caught exception is rethrown as it is instead
                // of being translated.
                if (Globals.Config.Debug)
                {
                    throw ex;
                }
                else
                {
                    throw new CALLARELWarningException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "CannotReadWriteBackup", Globals.Mandate.Language), ex);
                }
            }
            catch (System.ArgumentException ex)
            {
                // An ArgumentException from decompressing or inspecting is reported as a file that
                // is not a valid backup, separately from read/write failures.
                if (Globals.Config.Debug)
                {
                    throw ex;
                }
                else
                {
                    throw new CALLARELWarningException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NotCALLARELBackup", Globals.Mandate.Language), ex);
                }
            }
            catch (Exception ex)
            {
                if (Globals.Config.Debug)
                {
                    throw ex;
                }
                else
                {
                    throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "ExceptionBackupRestore", Globals.Mandate.Language) + "\n" +
                                                Globals.Translator.TranslateMessage("General", "SystemMessage", Globals.Mandate.Language) + "\n"
                                                + ex.Message, ex);
                }
            }

            return this.oRestoreZi1.MandateToRestoreMessage;
        }

        public bool RestoreExistingMandate
        {
            get { return this.oRestoreZi1.RestoreExistingMandate; }
        }

        /// <summary>
        /// Passes through the helper's answer unchanged.
        /// </summary>
        public string WillOverwriteExistingFile()
        {
            return this.oRestoreZi1.CheckIfRestoreHasToOverwrite();
        }

        /// <summary>
        /// Restores from the temporary file prepared by BeforeRestore and then applies user rights.
        /// Rights are set only if the database restore itself did not throw.
        /// </summary>
        public void Restore()
        {
            try
            {
                this.oRestoreZi1.RestoreDataBase(this.strTempFile);
                this.oRestoreZi1.SetUserRights();
            }
            catch (System.IO.IOException ex)
            {
                throw new CALLARELWarningException(Globals.Translator.TranslateMessage(this.GetType().ToString(), "CannotReadWriteBackup", Globals.Mandate.Language), ex);
            }
            catch (Exception ex)
            {
                string strMessage = "";

                // Picks the message by exact match on the exception text. Only "NoBackupRights",
                // "NotDropped" and "RestoreFatalError" get their own messages, and "NotDropped"
                // maps to the "CannotDrop" text key. Any other text gets the generic
                // backup/restore message.
                switch (ex.Message)
                {
                    case "NoBackupRights":
                        strMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoBackupRights", Globals.Mandate.Language);
                        break;
                    case "NotDropped":
                        strMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "CannotDrop", Globals.Mandate.Language);
                        break;
                    case "RestoreFatalError":
                        strMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "RestoreFatalError", Globals.Mandate.Language);
                        break;
                    default:
                        strMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ExceptionBackupRestore", Globals.Mandate.Language);
                        break;
                }

                // Appends the full exception text, stack trace included, after a blank line
                // beneath the translated message.
                throw new CALLARELErrorException(strMessage + "\n\nMessage: " + ex?.ToString(), ex);
            }
        }

        /// <summary>
        /// Returns the stored last backup path for this user and mandate, taking the first row if
        /// several match. With no stored row it builds a default on the desktop: a mandate ID of
        /// "0001 " gives "&lt;Desktop&gt;\Backup0001.zi1".
        /// </summary>
        public string LastUsedPath()
        {
            var ds = new MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID); ;

            ds.taUserSettings.FillByUserNamespace(ds.UserSettings, Globals.Mandate.User.UserID, Globals.Mandate.MandateID, BackupRestore._LastBackupPath);

            string strPath = string.Empty;

            if (ds.UserSettings.Count > 0)
            {
                strPath = ds.UserSettings[0].Value;
            }
            else
            {
                strPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Adds a separator only when the desktop path lacks a trailing one, so the file
                // name is never glued to the folder name or doubled.
                if (!strPath.EndsWith(@"\")) strPath += @"\";
                strPath += @"Backup" + Globals.Mandate.MandateID.Trim() + ".zi1";
            }
            
            return strPath;
        }

        /// <summary>
        /// Inserts a setting row when none exists for this user, mandate and key, otherwise reuses
        /// the first row found. Only that row is written back. Any exception is swallowed, so
        /// callers never learn whether the path was saved.
        /// </summary>
        public void SavePath(string pPathToSave)
        {
            try
            {
                var ds = new MandatesDataSet(Globals.Mandate.MandateConnectionString, Globals.Mandate.User.UserID);

                ds.taUserSettings.FillByUserNamespace(ds.UserSettings, Globals.Mandate.User.UserID, Globals.Mandate.MandateID, BackupRestore._LastBackupPath);

                MandatesDataSet.UserSettingsRow row;

                if (ds.UserSettings.Count == 0)
                {
                    row = ds.UserSettings.NewUserSettingsRow();
                    row.NameSpace = Globals.Mandate.MandateID.Trim();
                    row.Setting = BackupRestore._LastBackupPath;
                    row.UserID = Globals.Mandate.User.UserID;
                    row.Value = pPathToSave;
                    ds.UserSettings.AddUserSettingsRow(row);
                }
                else
                {
                    row = ds.UserSettings[0];
                }

                // Set for both branches. For a new row this repeats the value already assigned,
                // and for an existing row it is the only update.
                row.Value = pPathToSave;

                ds.taUserSettings.Update(row);
            }
            catch 
            {

            }      
        }
    }

    /// <summary>
    /// Works on users loaded from the mandate database named in configuration, using SQL
    /// authentication with integrated security turned off. Added, edited and rejected rows stay in
    /// the dataset until UpdateRecord, DeleteRecord or DiscardChanges acts on them.
    /// </summary>
    public class UsersControlLogic : ISCSBusinessObject
    {
        private MandatesDataSet dsMandate;
        private DataView dvUsers;

        public UsersControlLogic()
        {
            this.dsMandate = new MandatesDataSet("Server=" + Globals.Config.SQLServer + ";Integrated Security=" + false.ToString() + ";uid=<db-user>;pwd=<db-password>;database=" + Globals.Config.MandateDatabase, string.Empty);
            dsMandate.FillUsers();
            this.dvUsers = new DataView(dsMandate.Users);
            // Binding positions used by the methods below refer to this first-name order unless
            // the view's sort is changed from outside.
            dvUsers.Sort = dsMandate.Users.FirstNameColumn.ColumnName;
        }

        /// <summary>
        /// Builds a new array of six column names on every read.
        /// </summary>
        public string[] ColumnsToHide
        {
            get
            {
                string[] strColumnsToHide = { dsMandate.Users.UserIDColumn.ColumnName,
                                              dsMandate.Users.MutationDateColumn.ColumnName,
                                              dsMandate.Users.MutationUserIDColumn.ColumnName,
                                              dsMandate.Users.PasswordColumn.ColumnName,
                                              dsMandate.Users.DisplayValueColumn.ColumnName,
                                              dsMandate.Users.LanguageColumn.ColumnName};

                return strColumnsToHide;
            }
        }

        public string DisplayValueColmun
        {
            get
            {
                return dsMandate.Users.DisplayValueColumn.ColumnName;
            }
        }

        public DataColumn FirstNameColumn
        {
            get
            {
                return dsMandate.Users.FirstNameColumn;
            }
        }

        public DataColumn LanguageColumn
        {
            get
            {
                return dsMandate.Users.LanguageColumn;
            }
        }

        public DataColumn LastNameColumn
        {
            get
            {
                return dsMandate.Users.LastNameColumn;
            }
        }

        public DataColumn PasswordColumn
        {
            get
            {
                return dsMandate.Users.PasswordColumn;
            }
        }

        public DataColumn UserIDColumn
        {
            get
            {
                return dsMandate.Users.UserIDColumn;
            }
        }

        /// <summary>
        /// The position indexes the view in its current sort order, not the underlying table. The
        /// user ID is returned as trimmed text.
        /// </summary>
        public string CurrentSelectedId(int pBindingPosition)
        {
            return dvUsers[pBindingPosition][dsMandate.Users.UserIDColumn.ColumnName].ToString().Trim();
        }

        #region ISCSBusinessObject Members

        public void ActivateRecord(int pBindingPostion)
        {
            
        }

        /// <summary>
        /// Adds a blank user in the mandate's language without writing it to the database, because
        /// pInWizard is false.
        /// </summary>
        public void AddNew()
        {
            User oUser = new User("", "", Globals.Mandate.Language, "");
            this.AddNew(oUser, false);
        }

        /// <summary>
        /// The row is always added to the in-memory table. Only in wizard mode is it written to the
        /// database at once, and a write failure then becomes a generic exception wrapping the
        /// cause. MutationDate keeps only today's date, not the time.
        /// </summary>
        public void AddNew(User pUser, bool pInWizard)
        {
            MandatesDataSet.UsersRow newRow = this.dsMandate.Users.NewUsersRow();
            newRow.UserID = pUser.UserID;
            newRow.FirstName = pUser.FirstName;
            newRow.LastName = pUser.Lastname;
            newRow.Language = pUser.Language;
            newRow.Password = pUser.Password;
            newRow.MutationDate = DateTime.Today;
            newRow.MutationUserID = Globals.Mandate.User.UserID;
            this.dsMandate.Users.AddUsersRow(newRow);
            if (pInWizard)
            {
                try
                {
                    this.dsMandate.taUsers.Update(newRow);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not write to database", ex);
                }
            }
        }

        public void CopyRecord(int pBindingPosition)
        {

        }

        public void DeleteRecord(int pBindingPosition)
        {
            try
            {
                // Deletes by the trimmed user ID through the dataset, then reloads the users so
                // the view matches the database after the deletion.
                this.dsMandate.DeleteUser(dvUsers[pBindingPosition][dsMandate.Users.UserIDColumn.ColumnName].ToString().Trim());
                this.dsMandate.FillUsers();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DiscardChanges()
        {
            // Reverts every pending change in the whole dataset, not only the row at one position.
            this.dsMandate.RejectChanges();
        }

        public DataView GetAllRecords()
        {
            return this.dvUsers;
        }

        public bool HasChanges()
        {
            return this.dsMandate.HasChanges();
        }

        public void LoadRecord(int pBindingPosition)
        {
            
        }

        /// <summary>
        /// The position is ignored. All pending user changes are written, then AcceptChanges marks
        /// them unchanged so HasChanges reports false afterwards.
        /// </summary>
        public void UpdateRecord(int pBindingPosition)
        {
            this.dsMandate.UpdateUsers();
            this.dsMandate.AcceptChanges();
        }

        #endregion

        public bool CheckIfUserExist(string pFirstName, string pLastName)
        {
            string strOriginalSort = this.dvUsers.Sort;
            // DataView.Find searches only on the sort key, so the view is re-sorted by first and
            // last name for the lookup and the caller's sort is restored afterwards.
            this.dvUsers.Sort = dsMandate.Users.FirstNameColumn.ColumnName + ","
                + dsMandate.Users.LastNameColumn.ColumnName;
            var s = new object[2];
            s[0] = pFirstName;
            s[1] = pLastName;
            int iLoc = this.dvUsers.Find(s);
            this.dvUsers.Sort = strOriginalSort;

            // Find returns -1 when no row has both names, and that maps to false.
            return iLoc == -1 ? false : true;
        }

        public bool CheckIfUserExist(int pBindingPosition)
        {
            // The row is taken before the view is re-sorted below, so the later sort change cannot
            // make the position point at another row.
            MandatesDataSet.UsersRow oRow = this.dvUsers[pBindingPosition].Row as MandatesDataSet.UsersRow;
            // Commits any pending grid edit so the Current version holds the values the user
            // typed.
            oRow.EndEdit();

            // The RowState test comes first because an Added row has no Original version, and
            // short-circuiting keeps it from being read. An existing row with unchanged names is
            // never reported as a duplicate.
            if (oRow.RowState != DataRowState.Added &&
                oRow[this.dsMandate.Users.FirstNameColumn.ColumnName, DataRowVersion.Original].Equals(
                    oRow[this.dsMandate.Users.FirstNameColumn.ColumnName, DataRowVersion.Current]) &&
                oRow[this.dsMandate.Users.LastNameColumn.ColumnName, DataRowVersion.Original].Equals(
                    oRow[this.dsMandate.Users.LastNameColumn.ColumnName, DataRowVersion.Current]))
            {
                return false;
            }

            string strOriginalSort = this.dvUsers.Sort;
            this.dvUsers.Sort = dsMandate.Users.FirstNameColumn.ColumnName + ","
                + dsMandate.Users.LastNameColumn.ColumnName;
            var s = new object[2];
            s[0] = oRow.FirstName;
            s[1] = oRow.LastName;
            int iLoc = this.dvUsers.Find(s);
            DataRow oFoundRow = iLoc == -1 ? null : this.dvUsers[iLoc].Row;
            this.dvUsers.Sort = strOriginalSort;

            // A match counts as a duplicate only if Find returned a different row. A row that
            // finds only itself returns false.
            return (iLoc == -1 || ReferenceEquals(oRow, oFoundRow)) ? false : true;
        }

        /// <summary>
        /// Returns the names of non-nullable columns whose value is empty or whitespace once
        /// trimmed, so an empty list means the row passed. For example, a FirstName of "  " adds
        /// "FirstName".
        /// </summary>
        public ArrayList ValidateRecord(int pBindingPosition)
        {
            var arrInvalid = new ArrayList();
            MandatesDataSet.UsersRow oRow = (MandatesDataSet.UsersRow)this.dvUsers[pBindingPosition].Row;

            foreach (DataColumn oDataColumn in this.dsMandate.Users.Columns)
            {
                if (!oDataColumn.AllowDBNull)
                {
                    if (oRow[oDataColumn.ColumnName].ToString().Trim() == "")
                        arrInvalid.Add(oDataColumn.ColumnName);
                }
            }

            return arrInvalid;
        }
    }
}
