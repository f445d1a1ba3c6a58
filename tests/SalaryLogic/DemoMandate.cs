/*
 * Builds a fresh demo salary mandate for each test and points the shared static context at it,
 * then undoes both when disposed. The constructor first drops databases left from an earlier run,
 * then creates the mandates database and loads the demo data into it. Only after that does it
 * rewrite Globals, so the mandate constructed last finds the root path, configuration and
 * translator already set. Dispose drops the same two databases and writes back the Globals and
 * General values that the field initializers captured before the constructor ran.
 */
using System;
using System.IO;
using System.Xml;
using CALLAREL.Constants;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Translation;
using CALLAREL.Tests.Data;

namespace CALLAREL.Tests.SalaryLogic
{
    /// <summary>
    /// The demo mandate 0999 restored into a mandates database ("TestLogicMandates" unless named) and opened as the program opens
    /// a mandate (Globals: root folder, configuration, translator, mandate with user 000). Dispose drops the databases
    /// and gives back the context it changed.
    /// </summary>
    internal sealed class DemoMandate : IDisposable
    {
        /// <summary>
        /// Name of the mandates database. The mandate's own database is this name with ".0999"
        /// appended, and Drop removes both of them.
        /// </summary>
        private readonly string MandatesDatabase;

        /// <summary>
        /// Field initializers run before the constructor body, so these fields hold the values from
        /// before this instance changed Globals. Dispose writes exactly these values back.
        /// </summary>
        private readonly General.ApplicationType oldApplicationType = Globals.ApplicationType;
        private readonly CALLARELConfig oldConfig = Globals.Config;
        private readonly string oldRootPath = Globals.RootPath;
        private readonly CALLAREL.Library.Mandate.Mandate oldMandate = Globals.Mandate;
        private readonly Translator oldTranslator = Globals.Translator;
        private readonly XmlDocument oldTranslationDocument = General.TranslationDocument;

        public DemoMandate(string pMandatesDatabase = "TestLogicMandates")
        {
            MandatesDatabase = pMandatesDatabase;
            // Called first so that the test server is in place before any database is dropped or
            // created through its writer.
            TestServer.Ensure();
            // Dropping before creating clears databases that a run ending without Dispose left
            // behind, so Create always starts from nothing.
            Drop();
            new MandateDatabase(TestServer.Writer).Create(Path.Combine(TestServer.RootPath, "Scripts", "Mandate"), MandatesDatabase, "DE", "");
            // As 005 Restore.RestoreDemoData.
            CALLAREL.Data.SalaryDatabase database = new CALLAREL.Data.SalaryDatabase(TestServer.Writer);
            database.UpdateDemoData_zi1(Path.Combine(TestServer.RootPath, "Scripts", "Salary"), MandatesDatabase, "DE");
            // Stamps the demo data with the version of the running executable.
            database.SetDemoDataLastProgramVersion(MandatesDatabase, Globals.VersionExecutable.ToString());

            Globals.RootPath = TestServer.RootPath;
            Globals.Config = new CALLARELConfig();
            Globals.Config.SQLServer = "127.0.0.1";
            Globals.Config.MandateDatabase = MandatesDatabase;
            Globals.ApplicationType = General.ApplicationType.Standalone;
            Globals.Translator = Translator.Instance;
            Globals.Translator.Initialize("Salary");
            // The instance is not kept. Tests reach it only through Globals.Mandate, which Dispose
            // later resets to the captured value.
            new CALLAREL.Library.Mandate.Mandate("0999", "", "000", "Salary");
        }

        public void Dispose()
        {
            Drop();
            Globals.ApplicationType = this.oldApplicationType;
            Globals.Config = this.oldConfig;
            Globals.RootPath = this.oldRootPath;
            Globals.Mandate = this.oldMandate;
            Globals.Translator = this.oldTranslator;
            General.TranslationDocument = this.oldTranslationDocument;
        }

        /// <summary>
        /// Used both before creation and at disposal. The mandate's own database is dropped first,
        /// then the mandates database.
        /// </summary>
        private void Drop()
        {
            TestServer.Drop(MandatesDatabase + ".0999");
            TestServer.Drop(MandatesDatabase);
        }
    }
}
