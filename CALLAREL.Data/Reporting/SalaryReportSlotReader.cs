using System;
using MySqlConnector;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>The report templates a mandate keeps in its salary database (table ReportTemplates).</summary>
    public class SalaryReportSlotReader
    {
        private readonly string strConnectionString;

        public SalaryReportSlotReader(string pConnectionString)
        {
            this.strConnectionString = pConnectionString;
        }

        /// <summary>The mandate's own pay slip template of the period, or an empty string when it has none.</summary>
        public string GetPaySlip(string pPeriod)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT [Report] FROM [ReportTemplates] WHERE [Name] = 'PaySlip' AND [Period] = @period";
                command.Parameters.AddWithValue("@period", pPeriod);
                return command.ExecuteScalar() as string ?? String.Empty;
            }
        }
    }
}
