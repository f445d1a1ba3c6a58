using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using MySqlConnector;

namespace CALLAREL.Data.Restore
{
    /// <summary>
    /// Backup of a mandate to a .zi1 file and restore from it.
    /// A .zi1 file is a GZip-compressed XML data set (DataSet.WriteXml with its schema) named "CALLARELBackup":
    /// its extended properties Format ("zi1"), MandateID, Period and Database (the backed-up database); the table
    /// "__Mandate" with the mandate's row of the mandates database; the table "__Tables" (Name, Definition: the
    /// CREATE TABLE statement) listing the salary database's tables; and one table per salary table with its rows.
    /// Errors the callers tell apart by message: "NoBackupRights" (the login may not drop or create databases),
    /// "NotDropped" (the existing database could not be dropped), "RestoreFatalError" (the data could not be loaded).
    /// </summary>
    public class RestoreFromZi1
    {
        private const string Format = "zi1";
        private const string MandateTable = "__Mandate";
        private const string TablesTable = "__Tables";
        /// <summary>Table that marks a database whose restore is under way (or broke off).</summary>
        private const string RestoringMarker = "RestoreInProgress";

        private readonly string strConnectionString;
        private readonly string strUserID;
        private DataSet dsBackup;
        private MandatesDataSet.MandatesRow rowExisting;
        private string strMandateID = String.Empty;

        /// <param name="pConnectionString">SQL Server style connection string on the mandates database.</param>
        /// <param name="pUserID">User who gets the rights on a restored mandate.</param>
        public RestoreFromZi1(string pConnectionString, string pUserID)
        {
            this.strConnectionString = pConnectionString;
            this.strUserID = pUserID;
        }

        /// <summary>"ID name (period)" of the mandate in the backup read by BeforeRestoreOperation.</summary>
        public string MandateToRestoreMessage { get; private set; }

        /// <summary>True when the mandate of the backup is already in the mandates database.</summary>
        public bool RestoreExistingMandate
        {
            get { return this.rowExisting != null; }
        }

        /// <summary>Writes the mandate's database into a temporary backup file and returns its path.</summary>
        /// <param name="pMandateID">Mandate to back up.</param>
        /// <param name="pScriptsPath">Folder of the salary scripts; the backup carries its own table definitions.</param>
        /// <param name="pPeriod">Period the mandate is open in, noted in the backup.</param>
        public string CreateBackUp(string pMandateID, string pScriptsPath, string pPeriod)
        {
            MandatesDataSet dsMandates = new MandatesDataSet(this.strConnectionString, this.strUserID);
            dsMandates.taMandate.FillByMandateID(dsMandates.Mandates, pMandateID);
            if (dsMandates.Mandates.Count == 0)
            {
                throw new ArgumentException("Mandate " + pMandateID + " not found");
            }
            MandatesDataSet.MandatesRow rowMandate = dsMandates.Mandates[0];

            DataSet backup = new DataSet("CALLARELBackup");
            backup.ExtendedProperties["Format"] = Format;
            backup.ExtendedProperties["MandateID"] = rowMandate.MandateID;
            backup.ExtendedProperties["Period"] = pPeriod ?? String.Empty;
            backup.ExtendedProperties["Database"] = rowMandate.DBName;
            DataTable mandate = dsMandates.Mandates.Copy();
            mandate.TableName = MandateTable;
            mandate.PrimaryKey = null;
            mandate.Columns.Remove(dsMandates.Mandates.DisplayValueColumn.ColumnName);
            backup.Tables.Add(mandate);

            DataTable tables = backup.Tables.Add(TablesTable);
            tables.Columns.Add("Name", typeof(string));
            tables.Columns.Add("Definition", typeof(string));
            string strDatabaseConnection = SqlServerConnection.SetDatabase(this.strConnectionString, rowMandate.DBName);
            using (MySqlConnection connection = SqlServerConnection.Open(strDatabaseConnection))
            {
                foreach (KeyValuePair<string, string> table in SqlServerManagement.GetTableDefinitions(connection, rowMandate.DBName))
                {
                    tables.Rows.Add(table.Key, table.Value);
                    DataTable data = new DataTable(table.Key);
                    using (MySqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT * FROM " + SqlServerConnection.Quote(table.Key);
                        using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                        {
                            adapter.Fill(data);
                        }
                    }
                    foreach (DataColumn column in data.Columns)
                    {
                        if (column.DataType == typeof(DateTime))
                        {
                            column.DateTimeMode = DataSetDateTime.Unspecified;
                        }
                    }
                    backup.Tables.Add(data);
                    CALLAREL.Constants.General.OnOperationDone(this, EventArgs.Empty);
                }
            }
            string strTempFile = Path.GetTempFileName();
            backup.WriteXml(strTempFile, XmlWriteMode.WriteSchema);
            return strTempFile;
        }

        /// <summary>Compresses the temporary backup file into the .zi1 file and deletes the temporary file.</summary>
        public void Compress(string pTempFile, string pDestinationFile)
        {
            using (FileStream source = File.OpenRead(pTempFile))
            using (FileStream destination = File.Create(pDestinationFile))
            using (GZipStream zip = new GZipStream(destination, CompressionMode.Compress))
            {
                source.CopyTo(zip);
            }
            File.Delete(pTempFile);
        }

        /// <summary>Decompresses a .zi1 file into a temporary file and returns its path.</summary>
        /// <exception cref="ArgumentException">The file is not a backup.</exception>
        public string Decompress(string pFile)
        {
            using (FileStream source = File.OpenRead(pFile))
            {
                // A .zi1 file starts with the GZip signature.
                if (source.ReadByte() != 0x1f || source.ReadByte() != 0x8b)
                {
                    throw new ArgumentException("NotCALLARELBackup");
                }
            }
            string strTempFile = Path.GetTempFileName();
            using (FileStream source = File.OpenRead(pFile))
            using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress))
            using (FileStream destination = File.Create(strTempFile))
            {
                zip.CopyTo(destination);
            }
            return strTempFile;
        }

        /// <summary>Reads the backup and finds its mandate in the mandates database.</summary>
        /// <exception cref="ArgumentException">The file is not a backup.</exception>
        public void BeforeRestoreOperation(string pTempFile)
        {
            DataSet backup = new DataSet();
            try
            {
                backup.ReadXml(pTempFile, XmlReadMode.ReadSchema);
            }
            catch (System.Xml.XmlException ex)
            {
                throw new ArgumentException("NotCALLARELBackup", ex);
            }
            if (backup.DataSetName != "CALLARELBackup" || (backup.ExtendedProperties["Format"] as string) != Format
                || !backup.Tables.Contains(MandateTable) || backup.Tables[MandateTable].Rows.Count != 1 || !backup.Tables.Contains(TablesTable))
            {
                throw new ArgumentException("NotCALLARELBackup");
            }
            this.dsBackup = backup;
            DataRow mandate = backup.Tables[MandateTable].Rows[0];
            this.strMandateID = (string)mandate["MandateID"];
            this.MandateToRestoreMessage = this.strMandateID.Trim() + " " + mandate["Name"] + " (" + backup.ExtendedProperties["Period"] + ")";

            MandatesDataSet dsMandates = new MandatesDataSet(this.strConnectionString, this.strUserID);
            dsMandates.taMandate.FillByMandateID(dsMandates.Mandates, this.strMandateID);
            this.rowExisting = dsMandates.Mandates.Count == 0 ? null : dsMandates.Mandates[0];
        }

        /// <summary>"ID name" of the existing mandate the restore overwrites; empty when it overwrites none.</summary>
        public string CheckIfRestoreHasToOverwrite()
        {
            return this.rowExisting == null ? String.Empty : this.rowExisting.MandateID.Trim() + " " + this.rowExisting.Name;
        }

        /// <summary>
        /// Restores the backup read by BeforeRestoreOperation: into the existing mandate's database (dropped first), or
        /// for a new mandate into the database "mandates database.MandateID"; then writes the mandate's row.
        /// </summary>
        public void RestoreDataBase(string pTempFile)
        {
            if (this.dsBackup == null)
            {
                this.BeforeRestoreOperation(pTempFile);
            }
            string strDatabase = this.rowExisting != null ? this.rowExisting.DBName
                : SqlServerConnection.GetDatabase(this.strConnectionString) + "." + this.strMandateID.Trim();
            CALLARELDataReader reader = new CALLARELDataReader(this.strConnectionString);
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(this.strConnectionString, null)))
            {
                if (reader.CheckDatabaseExists(strDatabase))
                {
                    try
                    {
                        SqlServerManagement.Execute(connection, "DROP DATABASE " + SqlServerConnection.Quote(strDatabase));
                    }
                    catch (MySqlException ex)
                    {
                        throw new Exception(IsAccessDenied(ex) ? "NoBackupRights" : "NotDropped", ex);
                    }
                }
                try
                {
                    SqlServerManagement.Execute(connection, "CREATE DATABASE " + SqlServerConnection.Quote(strDatabase));
                }
                catch (MySqlException ex)
                {
                    throw new Exception(IsAccessDenied(ex) ? "NoBackupRights" : "RestoreFatalError", ex);
                }
                try
                {
                    connection.ChangeDatabase(strDatabase);
                    SqlServerManagement.Execute(connection, "CREATE TABLE " + SqlServerConnection.Quote(RestoringMarker) + " ([Started] datetime NOT NULL)");
                    SqlServerManagement.Execute(connection, "SET SESSION foreign_key_checks = 0, SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO')");
                    foreach (DataRow table in this.dsBackup.Tables[TablesTable].Rows)
                    {
                        SqlServerManagement.Execute(connection, (string)table["Definition"]);
                        BulkCopy.Insert(connection, (string)table["Name"], this.dsBackup.Tables[(string)table["Name"]]);
                        CALLAREL.Constants.General.OnOperationDone(this, EventArgs.Empty);
                    }
                    SqlServerManagement.Execute(connection, "SET SESSION foreign_key_checks = 1");
                    SqlServerManagement.Execute(connection, "DROP TABLE " + SqlServerConnection.Quote(RestoringMarker));
                }
                catch (Exception ex)
                {
                    throw new Exception("RestoreFatalError", ex);
                }
            }

            // The mandate's row, pointing at the restored database.
            MandatesDataSet dsMandates = new MandatesDataSet(this.strConnectionString, this.strUserID);
            dsMandates.taMandate.FillByMandateID(dsMandates.Mandates, this.strMandateID);
            DataRow source = this.dsBackup.Tables[MandateTable].Rows[0];
            MandatesDataSet.MandatesRow row = dsMandates.Mandates.Count == 0 ? dsMandates.Mandates.NewMandatesRow() : dsMandates.Mandates[0];
            foreach (DataColumn column in source.Table.Columns)
            {
                if (dsMandates.Mandates.Columns.Contains(column.ColumnName))
                {
                    row[column.ColumnName] = source[column];
                }
            }
            row.DBName = strDatabase;
            if (row.RowState == DataRowState.Detached)
            {
                dsMandates.Mandates.AddMandatesRow(row);
            }
            dsMandates.taMandate.Update(row);
            this.rowExisting = row;
        }

        private static bool IsAccessDenied(MySqlException pException)
        {
            return pException.ErrorCode == MySqlErrorCode.DatabaseAccessDenied || pException.ErrorCode == MySqlErrorCode.AccessDenied
                || pException.ErrorCode == MySqlErrorCode.TableAccessDenied;
        }

        /// <summary>Gives the user read and write rights ("Salary") on the restored mandate, where he lacks them.</summary>
        public void SetUserRights()
        {
            MandatesDataSet dsMandates = new MandatesDataSet(this.strConnectionString, this.strUserID);
            dsMandates.FillUsers();
            if (dsMandates.Users.FindByUserID(this.strUserID) == null)
            {
                return;
            }
            MandatesDataSet.UserRightsRow right = dsMandates.UserRights.FindByUserIDMandateIDRightRule(this.strUserID, this.strMandateID, "Salary");
            if (right == null)
            {
                right = dsMandates.UserRights.NewUserRightsRow();
                right.UserID = this.strUserID;
                right.MandateID = this.strMandateID;
                right.RightRule = "Salary";
            }
            right.ReadRight = true;
            right.WriteRight = true;
            right.MutationDate = DateTime.Today;
            right.MutationUserID = this.strUserID;
            if (right.RowState == DataRowState.Detached)
            {
                dsMandates.UserRights.AddUserRightsRow(right);
            }
            dsMandates.taUserRights.Update(right);
        }

        /// <summary>True while a restore into the database is under way, or when one broke off.</summary>
        public bool CheckDatabaseIsRestoring(string pDatabase)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(this.strConnectionString, null)))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_NAME = @marker";
                command.Parameters.AddWithValue("@db", pDatabase);
                command.Parameters.AddWithValue("@marker", RestoringMarker);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }
    }
}
