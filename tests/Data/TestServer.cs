using System;
using System.Diagnostics;
using System.IO;
using CALLAREL.Data;

namespace CALLAREL.Tests.Data
{
    // The SQL Server stand-in for the tests of collection "Database": started through stubs/sqlserver/start.sh
    // when it does not answer. Test databases of this folder are named "TestData..." .
    internal static class TestServer
    {
        // Connection strings as the code builds them (007 Mandate, 007 AdministrativeToolsLogic).
        public const string Writer = "Server=127.0.0.1;Integrated Security=False;uid=CALLARELSoftwareWR;pwd=<SQL_WRITE_PASSWORD>";
        public const string Reader = "Server=127.0.0.1;Integrated Security=False;uid=CALLARELSoftwareRD;pwd=<SQL_READ_PASSWORD>";
        public const string AdminTools = "Server=127.0.0.1;Integrated Security=False;uid=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD";

        private static bool lStarted;

        public static string RepoRoot
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(TestServer).Assembly.CodeBase).LocalPath));
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "CALLAREL.sln")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        public static string RootPath => Path.Combine(RepoRoot, "CALLAREL_so.simple");

        /// <summary>
        /// The folder of the files the tests give the file dialogs. It stays: Mono's file dialog starts in the last folder it
        /// was in and lists it, which the temporary folder itself, full of other programs' entries, makes slow and too wide to draw.
        /// </summary>
        public static readonly string DialogFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CALLAREL.Tests")).FullName;

        public static void Ensure()
        {
            if (lStarted)
            {
                return;
            }
            try
            {
                SqlServerConnection.Open(Writer).Dispose();
            }
            catch (Exception)
            {
                ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot, "stubs", "sqlserver", "start.sh") + "\"");
                start.UseShellExecute = false;
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new InvalidOperationException("stubs/sqlserver/start.sh failed");
                    }
                }
            }
            lStarted = true;
        }

        public static void Drop(string pDatabase)
        {
            new CALLARELDataAdapter(Writer).ExecuteNonQuery("DROP DATABASE IF EXISTS " + SqlServerConnection.Quote(pDatabase));
        }
    }
}
