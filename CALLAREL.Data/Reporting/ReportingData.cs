using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>Base of the report readers: queries on a salary database for a period, in a language.</summary>
    public abstract class ReportingData
    {
        private readonly string strConnectionString;

        protected ReportingData(string pConnectionString, string pPeriod, string pLanguage)
        {
            this.strConnectionString = pConnectionString;
            this.Period = pPeriod;
            this.Language = pLanguage;
        }

        public string Period { get; set; }

        protected string Language { get; private set; }

        /// <summary>The rows of a query; parameters as name, value, ...</summary>
        protected DataTable Table(string pTableName, string pSql, params object[] pParameters)
        {
            DataTable table = new DataTable(pTableName);
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = SqlServerConnection.Command(connection, pSql, pParameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>"IN (@id0, @id1, ...)" for the IDs, with their parameters added to pParameters; "IN (NULL)" for none.</summary>
        protected static string InList(IEnumerable<int> pIDs, List<object> pParameters)
        {
            List<string> names = new List<string>();
            foreach (int iID in pIDs)
            {
                string strName = "@id" + names.Count;
                names.Add(strName);
                pParameters.Add(strName);
                pParameters.Add(iID);
            }
            return "IN (" + (names.Count == 0 ? "NULL" : String.Join(", ", names)) + ")";
        }

        /// <summary>The IDs of a comma-separated list such as "3,5,8".</summary>
        protected static List<int> ParseIDs(string pIDs)
        {
            List<int> ids = new List<int>();
            foreach (string strID in (pIDs ?? String.Empty).Split(','))
            {
                int iID;
                if (Int32.TryParse(strID.Trim(), out iID))
                {
                    ids.Add(iID);
                }
            }
            return ids;
        }
    }
}
