/*
 * Carries out every read and write of the salary table adapters. Each command is built by
 * NewCommand, which either joins the transaction in Transaction or opens its own connection that
 * the calling helper disposes when done. FillTable, Count, Scalar and Execute take the SQL plus a
 * flat list of parameter names and values. Update walks rows by RowState and turns each into an
 * INSERT, UPDATE or DELETE built from the columns, keys and identity given to the constructor. It
 * then accepts the row's changes, so a second Update writes nothing for that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;

namespace CALLAREL.Data.Salary.SalaryDatasetTableAdapters
{
    /// <summary>
    /// The common part of the salary table adapters: each adapter names its table, the columns the database holds,
    /// the key columns and the auto-increment column, and reads and writes its rows with parameterised SQL. While
    /// the data set that owns the adapter has a transaction open, the adapter runs on the transaction's connection.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public abstract class SalaryTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// The table name used in the generated SQL, and the name Update(DataSet) looks the table
        /// up by.
        /// </summary>
        private readonly string strTableName;
        /// <summary>
        /// The columns written by INSERT and UPDATE, in this order. A column the row's table does
        /// not hold is skipped.
        /// </summary>
        private readonly string[] aColumns;
        /// <summary>
        /// The columns of the WHERE clause of UPDATE and DELETE, matched against the row's original
        /// values.
        /// </summary>
        private readonly string[] aKeys;
        /// <summary>
        /// The auto-increment column, which is never written and is read back after an insert. It
        /// is null when the table has none.
        /// </summary>
        private readonly string strIdentity;
        /// <summary>
        /// When true, FillTable empties the table first. When false, the filled rows are added to
        /// the rows already there, or merged into them when the table has a primary key.
        /// </summary>
        private bool lClearBeforeFill = true;

        protected SalaryTableAdapter(string pTableName, string[] pColumns, string[] pKeys, string pIdentity)
        {
            this.strTableName = pTableName;
            this.aColumns = pColumns;
            this.aKeys = pKeys;
            this.strIdentity = pIdentity;
        }

        /// <summary>SQL Server style connection string of the salary database.</summary>
        public string ConnectionString { get; set; }

        /// <summary>The open connection and transaction the adapter runs on, set by the data set's transaction methods.</summary>
        internal MySqlTransaction Transaction { get; set; }

        public bool ClearBeforeFill
        {
            get { return this.lClearBeforeFill; }
            set { this.lClearBeforeFill = value; }
        }

        /// <summary>
        /// pParameters alternates name and value. A trailing name without a value is dropped by the
        /// i + 1 bound, and a null value is sent as DBNull. pOwnConnection is non-null only when a
        /// connection was opened here, which tells the caller to dispose it. The transaction's
        /// connection is left open for the transaction's owner.
        /// </summary>
        private MySqlCommand NewCommand(string pSql, object[] pParameters, out MySqlConnection pOwnConnection)
        {
            pOwnConnection = null;
            MySqlCommand command = new MySqlCommand(pSql);
            if (this.Transaction != null)
            {
                command.Connection = this.Transaction.Connection;
                command.Transaction = this.Transaction;
            }
            else
            {
                pOwnConnection = SqlServerConnection.Open(this.ConnectionString);
                command.Connection = pOwnConnection;
            }
            for (int i = 0; i + 1 < pParameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)pParameters[i], pParameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        private static string Select(string pSelect, string pWhere, string pOrder)
        {
            string strSql = pSelect;
            if (pWhere != null)
            {
                strSql += " WHERE " + pWhere;
            }
            if (pOrder != null)
            {
                strSql += " ORDER BY " + pOrder;
            }
            return strSql;
        }

        /// <summary>Fills a table with the rows of the select, the where clause and the order; pairs of name and value follow.</summary>
        protected int FillTable(DataTable pTable, string pSelect, string pWhere, string pOrder, params object[] pParameters)
        {
            MySqlConnection ownConnection;
            // The using statement disposes the command, but the connection is disposed separately
            // in finally, and only when NewCommand opened it.
            using (MySqlCommand command = this.NewCommand(Select(pSelect, pWhere, pOrder), pParameters, out ownConnection))
            {
                try
                {
                    if (this.ClearBeforeFill)
                    {
                        pTable.Clear();
                    }
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                    {
                        // Returns the number of rows the data adapter added or refreshed.
                        return adapter.Fill(pTable);
                    }
                }
                finally
                {
                    if (ownConnection != null)
                    {
                        ownConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>Counts the rows of the adapter's table that fit the where clause.</summary>
        protected int? Count(string pWhere, params object[] pParameters)
        {
            // The alias t lets callers write t-qualified where clauses, as CountKey does. A null
            // or DBNull result gives null; any other result is converted to int.
            object oValue = this.Scalar(Select("SELECT COUNT(*) FROM `" + this.strTableName + "` t", pWhere, null), pParameters);
            if (oValue == null || oValue == DBNull.Value)
            {
                return null;
            }
            return Convert.ToInt32(oValue);
        }

        protected object Scalar(string pSql, params object[] pParameters)
        {
            MySqlConnection ownConnection;
            using (MySqlCommand command = this.NewCommand(pSql, pParameters, out ownConnection))
            {
                try
                {
                    return command.ExecuteScalar();
                }
                finally
                {
                    if (ownConnection != null)
                    {
                        ownConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows and gives the affected row count. Connections are
        /// handled the same way as in FillTable and Scalar.
        /// </summary>
        protected int Execute(string pSql, params object[] pParameters)
        {
            MySqlConnection ownConnection;
            using (MySqlCommand command = this.NewCommand(pSql, pParameters, out ownConnection))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    if (ownConnection != null)
                    {
                        ownConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>Writes the added, changed and deleted rows of a table.</summary>
        protected int UpdateTable(DataTable pTable)
        {
            // The rows are copied into a list first because accepting a deleted row removes it
            // from pTable.Rows, and changing that collection would break its enumeration.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in pTable.Rows)
            {
                rows.Add(row);
            }
            return this.Update(rows.ToArray());
        }

        public virtual int Update(DataSet pDataSet)
        {
            // The data set's table must carry the same name as the database table.
            return this.UpdateTable(pDataSet.Tables[this.strTableName]);
        }

        public virtual int Update(DataRow pRow)
        {
            return this.Update(new DataRow[] { pRow });
        }

        /// <summary>
        /// Writes the rows: an added row is inserted (the database gives the auto-increment value, which the row then
        /// takes), a changed row is updated and a deleted row deleted, both found by their original key; each written
        /// row accepts its changes. Columns the database does not hold (display columns a caller added) are left out.
        /// </summary>
        public virtual int Update(DataRow[] pRows)
        {
            int iCount = 0;
            foreach (DataRow row in pRows)
            {
                // Unchanged and detached rows fall to the default case, which skips AcceptChanges
                // and adds nothing to the count.
                switch (row.RowState)
                {
                    case DataRowState.Added:
                        iCount += this.Insert(row);
                        break;
                    case DataRowState.Modified:
                        iCount += this.UpdateRow(row);
                        break;
                    case DataRowState.Deleted:
                        iCount += this.DeleteRow(row);
                        break;
                    default:
                        continue;
                }
                // After a delete, AcceptChanges removes the row from its table. After an insert or
                // update the row becomes Unchanged, so writing it again does nothing.
                row.AcceptChanges();
            }
            return iCount;
        }

        private int Insert(DataRow pRow)
        {
            List<object> parameters = new List<object>();
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (string strColumn in this.aColumns)
            {
                if (strColumn == this.strIdentity || !pRow.Table.Columns.Contains(strColumn))
                {
                    continue;
                }
                // Parameter names come from the list size: each column adds one name and one
                // value, so the third written column gets @p2.
                string strParameter = "@p" + parameters.Count / 2;
                names.Append(names.Length == 0 ? "" : ", ").Append('`').Append(strColumn).Append('`');
                values.Append(values.Length == 0 ? "" : ", ").Append(strParameter);
                parameters.Add(strParameter);
                parameters.Add(pRow[strColumn]);
            }
            string strSql = "INSERT INTO `" + this.strTableName + "` (" + names + ") VALUES (" + values + ")";
            // Without an identity column, the affected row count is returned.
            if (this.strIdentity == null)
            {
                return this.Execute(strSql, parameters.ToArray());
            }
            // The insert and LAST_INSERT_ID run as one batch on the same connection, so the
            // returned id is the one this insert produced.
            object oId = this.Scalar(strSql + "; SELECT LAST_INSERT_ID()", parameters.ToArray());
            DataColumn identity = pRow.Table.Columns[this.strIdentity];
            bool lReadOnly = identity.ReadOnly;
            // The identity column may be read-only in the data table, so it is opened just long
            // enough to store the database's id, and then its flag is restored.
            identity.ReadOnly = false;
            pRow[identity] = Convert.ToInt32(oId);
            identity.ReadOnly = lReadOnly;
            return 1;
        }

        private string KeyCondition(DataRow pRow, List<object> pParameters)
        {
            StringBuilder where = new StringBuilder();
            foreach (string strKey in this.aKeys)
            {
                string strParameter = "@k" + pParameters.Count / 2;
                where.Append(where.Length == 0 ? "" : " AND ").Append('`').Append(strKey).Append("` = ").Append(strParameter);
                pParameters.Add(strParameter);
                pParameters.Add(pRow[strKey, DataRowVersion.Original]);
            }
            return where.ToString();
        }

        private int UpdateRow(DataRow pRow)
        {
            List<object> parameters = new List<object>();
            StringBuilder set = new StringBuilder();
            foreach (string strColumn in this.aColumns)
            {
                // Every listed column that the row's table holds is written whether it changed or
                // not; only the identity is left out.
                if (strColumn == this.strIdentity || !pRow.Table.Columns.Contains(strColumn))
                {
                    continue;
                }
                string strParameter = "@p" + parameters.Count / 2;
                set.Append(set.Length == 0 ? "" : ", ").Append('`').Append(strColumn).Append("` = ").Append(strParameter);
                parameters.Add(strParameter);
                parameters.Add(pRow[strColumn]);
            }
            // The key condition is built after the SET list so that its parameters follow the SET
            // parameters in the same list.
            string strWhere = this.KeyCondition(pRow, parameters);
            return this.Execute("UPDATE `" + this.strTableName + "` SET " + set + " WHERE " + strWhere, parameters.ToArray());
        }

        private int DeleteRow(DataRow pRow)
        {
            List<object> parameters = new List<object>();
            // A deleted row is found only by its original key values.
            string strWhere = this.KeyCondition(pRow, parameters);
            return this.Execute("DELETE FROM `" + this.strTableName + "` WHERE " + strWhere, parameters.ToArray());
        }
    }
}
