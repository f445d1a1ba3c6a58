using System;
using System.Collections.Generic;
using System.Linq;
using CALLAREL.Data;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryGUI.Processing;
using CALLAREL.SalaryGUI.Reporting;
using CALLAREL.Tests.Data;
using MySqlConnector;
using Xunit;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The database connections the add-on leaves open on the SQL Server stand-in, which serves the tests alone: its
    /// sessions other than the counting one are this process's. A connection is open while it has its session on the
    /// server, in use or idle in the pool (MySqlConnector keeps a connection given back open for the next one).
    /// </summary>
    [Collection("Database")]
    public class ConnectionsTests
    {
        /// <summary>The sessions on the server, the counting one left out.</summary>
        internal static int OpenConnections()
        {
            using (MySqlConnection connection = new MySqlConnection(SqlServerConnection.ToMySql(TestServer.Writer) + ";Pooling=false"))
            using (MySqlCommand command = new MySqlCommand("SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE ID <> CONNECTION_ID() AND COMMAND <> 'Daemon'", connection))
            {
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        [Fact]
        public void ScreensOpenedOneAfterAnotherLeaveAFewConnectionsOpen()
        {
            using (ProcessingShell shell = new ProcessingShell("TestGuiConnectionsMandates"))
            {
                // The connections earlier work left idle are closed: those counted are the screens'.
                MySqlConnection.ClearAllPools();
                foreach (KeyValuePair<Action, Type> entry in new Dictionary<Action, Type>
                {
                    { shell.Binding.MasterEmployees, typeof(EmployeesControl) },
                    { shell.Binding.MasterWageTypes, typeof(WageTypeControl) },
                    { shell.Binding.MasterContributions, typeof(ContributionsControl) },
                    { shell.Binding.VariableData, typeof(VariableDataControl) },
                    { shell.Binding.PrintPaySlips, typeof(PrintPaySlipControl) },
                    { shell.Binding.ReportingYearlyReports, typeof(YearlyReportControl) }
                })
                {
                    entry.Key();
                    SalaryShell.PumpUntil(() => false, 0.3);
                    Assert.Contains(entry.Value, Globals.ShellWindow.PanelManager.RighPanel.Controls.Cast<object>().Select(c => c.GetType()));
                }
                // One connection stays open, idle, for each login the screens use (the writer's and the mandate's), not one
                // for each database.
                Assert.InRange(OpenConnections(), 0, 3);
            }
        }
    }
}
