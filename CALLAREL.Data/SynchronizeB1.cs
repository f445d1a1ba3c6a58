using System;
using System.Data;
using MySqlConnector;

namespace CALLAREL.Data.Salary
{
    /// <summary>
    /// Compares the employees of a mandate's salary database with those of its B1 company (table OHEM of the B1
    /// company database on the same server).
    /// </summary>
    public class SynchronizeB1
    {
        private readonly string strConnectionString;
        private readonly string strDatabase;
        private readonly string strPeriod;

        /// <param name="pConnectionString">SQL Server style connection string on the salary database.</param>
        /// <param name="pDatabase">The salary database.</param>
        /// <param name="pPeriod">The period whose employees are compared.</param>
        public SynchronizeB1(string pConnectionString, string pDatabase, string pPeriod)
        {
            this.strConnectionString = pConnectionString;
            this.strDatabase = pDatabase;
            this.strPeriod = pPeriod;
        }

        /// <summary>
        /// The employees that are not alike on both sides (name, address, phones, e-mail, birthday), by
        /// InternalEmployeeNumber (the B1 employee ID, which is the salary EmployeeNumber) and TableNumber (0 for the B1
        /// row, the salary EmployeeID for the salary row): a number with two rows differs, a lone 0 is only in B1, a
        /// lone salary row only in the salary database. The B1 row of a number comes first.
        /// </summary>
        public DataTable CheckForDifferencesB1(string pB1Database)
        {
            string strB1 = "SELECT o.empID AS InternalEmployeeNumber, 0 AS TableNumber, o.firstName AS FirstName, o.lastName AS LastName, "
                + "o.homeStreet AS Street, o.homeBlock AS Block, o.homeZip AS Zip, o.homeCity AS City, o.homeTel AS Phone, "
                + "o.mobile AS Mobile, o.email AS Email, o.birthDate AS Birthday FROM " + SqlServerConnection.Quote(pB1Database) + ".[OHEM] o";
            string strSalary = "SELECT CAST(e.EmployeeNumber AS SIGNED) AS InternalEmployeeNumber, e.EmployeeID AS TableNumber, e.FirstName, "
                + "e.LastName, e.AdressLine1 AS Street, e.AdressLine2 AS Block, e.PostalCode AS Zip, e.City, e.Phone, e.CellPhone AS Mobile, "
                + "e.Email, e.Birthday FROM "
                + SqlServerConnection.Quote(this.strDatabase) + ".[Employees] e WHERE e.Period = @period";
            string strAlike = "ROW(a.InternalEmployeeNumber, a.FirstName, a.LastName, a.Street, a.Block, a.Zip, a.City, a.Phone, a.Mobile, a.Email, a.Birthday) "
                + "<=> ROW(b.InternalEmployeeNumber, b.FirstName, b.LastName, b.Street, b.Block, b.Zip, b.City, b.Phone, b.Mobile, b.Email, b.Birthday)";
            string strSql = "SELECT CAST(a.InternalEmployeeNumber AS SIGNED) AS InternalEmployeeNumber, CAST(a.TableNumber AS SIGNED) AS TableNumber FROM ("
                + strB1 + ") a WHERE NOT EXISTS (SELECT 1 FROM (" + strSalary + ") b WHERE " + strAlike + ") "
                + "UNION ALL SELECT CAST(a.InternalEmployeeNumber AS SIGNED), CAST(a.TableNumber AS SIGNED) FROM (" + strSalary + ") a WHERE NOT EXISTS (SELECT 1 FROM (" + strB1 + ") b WHERE " + strAlike + ") "
                + "ORDER BY 1, 2";
            DataTable table = new DataTable("Differences");
            table.Columns.Add("InternalEmployeeNumber", typeof(int));
            table.Columns.Add("TableNumber", typeof(int));
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = strSql;
                command.Parameters.AddWithValue("@period", this.strPeriod);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        table.Rows.Add(Convert.ToInt32(reader.GetValue(0)), Convert.ToInt32(reader.GetValue(1)));
                    }
                }
            }
            return table;
        }
    }
}
