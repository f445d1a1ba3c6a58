using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace CALLAREL.Data.Potpurri
{
    /// <summary>Writes all rows of a DataTable into a database table at once, the columns matched by name.</summary>
    public class BulkCopy
    {
        /// <summary>
        /// Inserts the rows of pTable into the table pDestination ("schema.table" as on SQL Server, or "table"; the
        /// name is matched without regard to case) of the database of the connection string, in one transaction.
        /// </summary>
        public void WriteTable(string pConnectionString, string pDestination, DataTable pTable)
        {
            string strTable = pDestination.Substring(pDestination.LastIndexOf('.') + 1).Trim('[', ']');
            using (MySqlConnection connection = SqlServerConnection.Open(pConnectionString))
            {
                using (MySqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = LOWER(@table)";
                    command.Parameters.AddWithValue("@table", strTable);
                    strTable = command.ExecuteScalar() as string ?? strTable;
                }
                Insert(connection, strTable, pTable);
            }
        }

        /// <summary>Inserts the rows of pRows into the table of the connection's database, in one transaction.</summary>
        internal static void Insert(MySqlConnection pConnection, string pTable, DataTable pRows)
        {
            List<DataColumn> columns = pRows.Columns.Cast<DataColumn>().ToList();
            using (MySqlTransaction transaction = pConnection.BeginTransaction())
            using (MySqlCommand command = pConnection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "INSERT INTO " + SqlServerConnection.Quote(pTable) + " ("
                    + String.Join(", ", columns.Select(c => SqlServerConnection.Quote(c.ColumnName))) + ") VALUES ("
                    + String.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                for (int i = 0; i < columns.Count; i++)
                {
                    command.Parameters.Add(new MySqlParameter("@p" + i, null));
                }
                foreach (DataRow row in pRows.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    for (int i = 0; i < columns.Count; i++)
                    {
                        command.Parameters[i].Value = row[i];
                    }
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }
    }
}
