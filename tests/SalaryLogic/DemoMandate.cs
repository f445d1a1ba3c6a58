using System.IO;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Translation;
using CALLAREL.Tests.Data;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    // The database tests share the server and the program's process-wide context (Globals, the translation
    // document): they run alone, not beside the other collections.
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }

    /// <summary>
    /// The demo mandate 0999 restored into the mandates database "TestLogicMandates" and opened as the program opens
    /// a mandate (Globals: root folder, configuration, translator, mandate with user 000).
    /// </summary>
    internal static class DemoMandate
    {
        public const string MandatesDatabase = "TestLogicMandates";

        public static string SalaryDatabase
        {
            get { return MandatesDatabase + ".0999"; }
        }

        public static CALLAREL.Library.Mandate.Mandate Open()
        {
            TestServer.Ensure();
            Drop();
            new MandateDatabase(TestServer.Writer).Create(Path.Combine(TestServer.RootPath, "Scripts", "Mandate"), MandatesDatabase, "DE", "");
            // As 005 Restore.RestoreDemoData.
            CALLAREL.Data.SalaryDatabase database = new CALLAREL.Data.SalaryDatabase(TestServer.Writer);
            database.UpdateDemoData_zi1(Path.Combine(TestServer.RootPath, "Scripts", "Salary"), MandatesDatabase, "DE");
            database.SetDemoDataLastProgramVersion(MandatesDatabase, Globals.VersionExecutable.ToString());

            Globals.RootPath = TestServer.RootPath;
            Globals.Config = new CALLARELConfig();
            Globals.Config.SQLServer = "127.0.0.1";
            Globals.Config.MandateDatabase = MandatesDatabase;
            Globals.ApplicationType = General.ApplicationType.Standalone;
            Translator.Instance.Initialize("Salary");
            return new CALLAREL.Library.Mandate.Mandate("0999", "", "000", "Salary");
        }

        public static void Drop()
        {
            TestServer.Drop(SalaryDatabase);
            TestServer.Drop(MandatesDatabase);
        }
    }
}
