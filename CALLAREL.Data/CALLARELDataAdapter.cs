using System;
using System.Data;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// Server-level work for the administrative tools: the list of databases and the execution of given SQL.
    /// </summary>
    public class CALLARELDataAdapter
    {
        private readonly string strConnectionString;

        public CALLARELDataAdapter(string pConnectionString)
        {
            this.strConnectionString = pConnectionString;
        }

        /// <summary>The databases of the server with the columns Name and database_Id, numbered by name.</summary>
        public DataTable GetAllDatabases()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("database_Id", typeof(int));
            DataTable dtNames = new CALLARELDataReader(this.strConnectionString).CheckForExistingDatabases();
            foreach (DataRow row in dtNames.Rows)
            {
                table.Rows.Add(row["name"].ToString(), table.Rows.Count + 1);
            }
            table.AcceptChanges();
            return table;
        }

        /// <summary>Runs the given SQL and returns the number of rows it touched.</summary>
        public int ExecuteNonQuery(string pSql)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = pSql;
                return command.ExecuteNonQuery();
            }
        }
    }
}
