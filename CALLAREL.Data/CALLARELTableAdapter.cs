using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// Base of the table adapters: fills typed tables with parameterized SELECTs and writes the changed rows of a
    /// table back with parameterized INSERT, UPDATE and DELETE statements on its database table.
    /// </summary>
    public abstract class CALLARELTableAdapter<TTable> where TTable : DataTable, new()
    {
        private readonly string strConnectionString;
        private readonly string strDbTable;
        private readonly string[] aColumns;
        private readonly string[] aKeys;

        /// <param name="pConnectionString">SQL Server style connection string with the database.</param>
        /// <param name="pDbTable">Table in the database.</param>
        /// <param name="pColumns">Columns written to the database; other columns of the DataTable stay in memory.</param>
        /// <param name="pKeys">Key columns, by which rows are updated and deleted.</param>
        protected CALLARELTableAdapter(string pConnectionString, string pDbTable, string[] pColumns, string[] pKeys)
        {
            this.strConnectionString = pConnectionString;
            this.strDbTable = pDbTable;
            this.aColumns = pColumns;
            this.aKeys = pKeys;
        }

        protected string ConnectionString
        {
            get { return this.strConnectionString; }
        }

        /// <summary>SELECT of all columns of the table, for a WHERE clause to follow.</summary>
        protected string SelectAll
        {
            get { return "SELECT " + String.Join(", ", this.aColumns.Select(SqlServerConnection.Quote)) + " FROM " + SqlServerConnection.Quote(this.strDbTable); }
        }

        /// <summary>Clears the table and fills it with the rows of the query (parameters as name, value, ...).</summary>
        protected int FillWith(DataTable pTable, string pSql, params object[] pParameters)
        {
            pTable.Clear();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = SqlServerConnection.Command(connection, pSql, pParameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                return adapter.Fill(pTable);
            }
        }

        /// <summary>Runs a statement (parameters as name, value, ...) and returns the number of rows touched.</summary>
        protected int Execute(string pSql, params object[] pParameters)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = SqlServerConnection.Command(connection, pSql, pParameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>All rows of the table.</summary>
        public virtual TTable GetData()
        {
            TTable table = new TTable();
            this.FillWith(table, this.SelectAll);
            return table;
        }

        /// <summary>Writes the changed rows of the table; returns the number of rows written.</summary>
        public virtual int Update(TTable pTable)
        {
            return this.Update(pTable.Rows.Cast<DataRow>().ToArray());
        }

        /// <summary>Writes one row, if it has changes.</summary>
        public virtual int Update(DataRow pRow)
        {
            return this.Update(new DataRow[] { pRow });
        }

        /// <summary>Writes the changed rows among those given; each written row is accepted.</summary>
        public virtual int Update(DataRow[] pRows)
        {
            int iCount = 0;
            List<DataRow> changed = pRows.Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified
                || r.RowState == DataRowState.Deleted).ToList();
            if (changed.Count == 0)
            {
                return 0;
            }
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                foreach (DataRow row in changed)
                {
                    using (MySqlCommand command = connection.CreateCommand())
                    {
                        string strWhere = String.Join(" AND ", this.aKeys.Select(k => SqlServerConnection.Quote(k) + " = @Original_" + k));
                        if (row.RowState == DataRowState.Added)
                        {
                            command.CommandText = "INSERT INTO " + SqlServerConnection.Quote(this.strDbTable) + " ("
                                + String.Join(", ", this.aColumns.Select(SqlServerConnection.Quote)) + ") VALUES ("
                                + String.Join(", ", this.aColumns.Select(c => "@" + c)) + ")";
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            command.CommandText = "UPDATE " + SqlServerConnection.Quote(this.strDbTable) + " SET "
                                + String.Join(", ", this.aColumns.Select(c => SqlServerConnection.Quote(c) + " = @" + c)) + " WHERE " + strWhere;
                        }
                        else
                        {
                            command.CommandText = "DELETE FROM " + SqlServerConnection.Quote(this.strDbTable) + " WHERE " + strWhere;
                        }
                        if (row.RowState != DataRowState.Deleted)
                        {
                            foreach (string strColumn in this.aColumns)
                            {
                                command.Parameters.AddWithValue("@" + strColumn, row.Table.Columns.Contains(strColumn) ? row[strColumn] : DBNull.Value);
                            }
                        }
                        if (row.RowState != DataRowState.Added)
                        {
                            foreach (string strKey in this.aKeys)
                            {
                                command.Parameters.AddWithValue("@Original_" + strKey, row[strKey, DataRowVersion.Original]);
                            }
                        }
                        if (command.ExecuteNonQuery() == 0 && row.RowState != DataRowState.Added)
                        {
                            throw new DBConcurrencyException("Concurrency violation: the " + row.RowState + " row of " + this.strDbTable
                                + " was not found in the database.", null, new DataRow[] { row });
                        }
                        row.AcceptChanges();
                        iCount++;
                    }
                }
            }
            return iCount;
        }
    }
}
