using System;
using System.Diagnostics;
using System.IO;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Potpurri;
using CALLAREL.Library;
using CALLAREL.SalaryLogicB1;
using CALLAREL.Tests.Data;

namespace CALLAREL.Tests.B1
{
    // The B1 company of the SAP stand-in (SBO_DEMO, made anew from its script) bound to a salary mandate by the
    // add-on's first start, as 009 Salary_B1AddOn and 002 FirstSetupControl run it: PreInstall on a server without
    // the reader login, Install, and the first-setup wizard copying the demo mandate for the company.
    public sealed class B1Company : IDisposable
    {
        // The mandates database; the demo mandate and the B1 company's mandate are "TestB1Mandates.0999" and ".0001".
        public const string Mandates = "TestB1Mandates";

        // The process-wide context the add-on's start changes, given back when the fixture ends.
        private readonly General.ApplicationType oldApplicationType = Globals.ApplicationType;
        private readonly CALLAREL.Library.Config.CALLARELConfig oldConfig = Globals.Config;
        private readonly string oldRootPath = Globals.RootPath;
        private readonly global::CALLAREL.Library.Mandate.Mandate oldMandate = Globals.Mandate;

        public B1Company()
        {
            TestServer.Ensure();
            this.Drop();
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("DROP USER IF EXISTS 'CALLARELSoftwareRD'@'%'");
            try
            {
                this.Root = CopyOfRoot();
                this.Start();
                this.Startup.PreInstall();
                this.ReaderCreatedByPreInstall = new SQLUsers("127.0.0.1").CALLARELUserReaderExists();
                this.Startup.Install();
                this.CopyTemplateAtFirstStart = this.Startup.CopyTemplate;
                this.Startup.CreateMandatesInfo(true);
                this.Startup.CopyFromMandate(Mandates + ".0999");
                this.Startup.UpdateMandate();
                this.Startup.SetMandate();
            }
            finally
            {
                // The reader login back as the server stand-in makes it, with the passwords of every part.
                Process.Start("bash", "\"" + Path.Combine(TestServer.RepoRoot, "stubs", "sqlserver", "start.sh") + "\"").WaitForExit();
            }
        }

        /// <summary>The program's root folder with its scripts, in a folder of its own (the start deletes old scripts there).</summary>
        public string Root { get; private set; }

        public B1StartupLogic Startup { get; private set; }

        /// <summary>Whether the reader login, missing before the first start, was there after PreInstall.</summary>
        public bool ReaderCreatedByPreInstall { get; private set; }

        public bool CopyTemplateAtFirstStart { get; private set; }

        /// <summary>A start of the add-on: the startup logic on the test mandates database.</summary>
        public B1StartupLogic Start()
        {
            Globals.ApplicationType = General.ApplicationType.B1AddOn;
            this.Startup = new B1StartupLogic(this.Root);
            Globals.Config.MandateDatabase = Mandates;
            return this.Startup;
        }

        /// <summary>The company's mandate open, as after the add-on's start.</summary>
        public void Open()
        {
            Globals.ApplicationType = General.ApplicationType.B1AddOn;
            this.Startup.SetMandate();
        }

        public void Dispose()
        {
            Globals.ApplicationType = this.oldApplicationType;
            Globals.Config = this.oldConfig;
            Globals.RootPath = this.oldRootPath;
            Globals.Mandate = this.oldMandate;
            this.Drop();
            Directory.Delete(this.Root, true);
        }

        private void Drop()
        {
            TestServer.Drop(Mandates + ".0001");
            TestServer.Drop(Mandates + ".0999");
            TestServer.Drop(Mandates);
            TestServer.Drop("SBO_DEMO");
        }

        private static string CopyOfRoot()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), "B1Company-" + Guid.NewGuid().ToString("N"));
            string strScripts = Path.Combine(TestServer.RootPath, "Scripts");
            foreach (string strFile in Directory.GetFiles(strScripts, "*", SearchOption.AllDirectories))
            {
                string strCopy = Path.Combine(strRoot, "Scripts", strFile.Substring(strScripts.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(strCopy));
                File.Copy(strFile, strCopy);
            }
            return strRoot;
        }
    }
}
