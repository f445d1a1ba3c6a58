/*
 * Sets up the demo mandate for the salary-declaration tests and tears it all down again. The
 * constructor first creates and posts the month 1 pay slips of employees 1 to 3, so that later
 * jobs find booked wages. Next it imports the client key once per process under Mono. When asked,
 * it also starts a distributor process on a free loopback port and publishes that address in
 * WSE_ENDPOINT. Dispose undoes these steps: it clears the variable, stops the process, deletes the
 * temp folder and finally disposes the restored database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Translation;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.Tests.Data;
using MySqlConnector;

namespace CALLAREL.Tests.Brirelio
{
    /// <summary>
    /// The demo mandate 0999 restored into "TestElmMandates" and opened as the program opens it, with the January
    /// pay slips of its three employees created and posted; the demo client key imported into the certificate store
    /// (Mono keeps no private key that X509Store.Add is given), and the distributor
    /// stand-in started on a free port, with WSE_ENDPOINT pointing the client at it.
    /// </summary>
    internal sealed class ElmDemoMandate : IDisposable
    {
        /// <summary>
        /// Static, so the key is imported at most once per test process, however many mandates are
        /// built.
        /// </summary>
        private static bool lKeyImported;
        /// <summary>
        /// A field initializer runs before the constructor body, so the database exists before the
        /// pay slips are created.
        /// </summary>
        private readonly CALLAREL.Tests.SalaryLogic.DemoMandate demo = new CALLAREL.Tests.SalaryLogic.DemoMandate("TestElmMandates");
        private Process distributor;
        private string folder;

        public ElmDemoMandate(bool pWithDistributor)
        {
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            // The print logic and the post logic both work on month 1 and on the same three
            // employees, and the post logic runs only after the wages have been created.
            print.ShellWindowSetMonth(General.Months[1]);
            print.SelectedEmployees.AddRange(new[] { 1, 2, 3 });
            print.CreateWages();
            print.SetCheckCreatedEmployees();
            PostPaySlipLogic post = new PostPaySlipLogic();
            post.ShellWindowSetMonth(General.Months[1]);
            post.SelectedEmployees.AddRange(new[] { 1, 2, 3 });
            post.BookingDate = new DateTime(2025, 1, 25);
            post.BookingText = "Januar";
            post.DoAccountingCreationJob(true);
            post.Update(false);

            ImportDemoKey();
            if (pWithDistributor)
            {
                StartDistributor();
            }
        }

        /// <summary>A folder for the test's files, removed with the mandate.</summary>
        public string Dir()
        {
            // The folder is created on the first call and later calls return the same one; Dispose
            // deletes it only if it was created.
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "elm-" + Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        internal static void ImportDemoKey()
        {
            // Does nothing on runtimes other than Mono, or once the key has already been imported.
            if (lKeyImported || Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            string p12 = Path.Combine(TestServer.RootPath, "Scripts", "Salary", "Brirelio", "test.p12");
            // Run waits for certmgr to exit, so the key is in the store before any test signs.
            Run("certmgr", "-importKey -c -p \"<DEMO_CERTIFICATE_PASSWORD>\" My \"" + p12 + "\"");
            lKeyImported = true;
        }

        private void StartDistributor()
        {
            // Binding to port 0 makes the operating system pick a free port; the listener is
            // stopped at once so the distributor can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The executable is taken from the build folder named after the parent of the test
            // output folder, so it matches the test run's build configuration.
            string exe = Path.Combine(TestServer.RepoRoot, "stubs", "ElmDistributor", "bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", "ElmDistributor.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Under Mono the exe path is passed to mono as its first argument, while elsewhere the
            // exe starts directly; the port is always the last argument.
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            distributor = Process.Start(start);
            // Blocks until the distributor prints its first line, so the endpoint is published
            // only after the process has started answering.
            distributor.StandardOutput.ReadLine();
            // The variable is set for the whole process, so every client built afterwards uses
            // this port until Dispose clears it.
            Environment.SetEnvironmentVariable("WSE_ENDPOINT", "http://127.0.0.1:" + port);
        }

        private static void Run(string pFile, string pArguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(pFile, pArguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                // The output is drained before WaitForExit, so a full pipe cannot stall the child.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WSE_ENDPOINT", null);
            if (distributor != null)
            {
                if (!distributor.HasExited)
                {
                    // Kill is called only while the process still runs, because Kill on an exited
                    // process throws.
                    distributor.Kill();
                }
                distributor.Dispose();
            }
            if (folder != null)
            {
                Directory.Delete(folder, true);
            }
            // The database is released last, after the process and the folder that used it.
            demo.Dispose();
        }
    }
}
