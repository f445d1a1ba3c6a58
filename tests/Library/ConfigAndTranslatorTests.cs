using System;
using System.IO;
using System.Windows.Forms;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Translation;
using Xunit;

namespace CALLAREL.Tests.Library
{
    // Globals and General.TranslationDocument are process-wide: one collection with the Constants tests.
    [Collection("TranslationDocument")]
    public class ConfigAndTranslatorTests
    {
        [Fact]
        public void ConfigIsWrittenAndReadBack()
        {
            string appData = Path.Combine(Path.GetTempPath(), "callarel-config-" + Guid.NewGuid().ToString("N"));
            string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            General.ApplicationType oldType = Globals.ApplicationType;
            Directory.CreateDirectory(Path.Combine(appData, Globals.AppDataOwner.ToString()));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            string configFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner + "\\CALLARELConfig.xml";
            try
            {
                Globals.Config = new CALLARELConfig();
                Globals.Config.SQLServer = "127.0.0.1";
                Globals.Config.MandateDatabase = "CALLARELSoftwareB1";
                Globals.Config.LastUsedLanguage = "IT";
                Globals.Config.Password = "geheim";
                Globals.Config.ShowWorkBrowser = false;
                Globals.Config.SaveConfigFile();

                // The path as the program builds it (backslashes; MONO_IOMAP maps them where it is set).
                string written = File.ReadAllText(configFile);
                Assert.Contains("<EncryptedPassword>", written);
                Assert.DoesNotContain("geheim", written);

                Globals.Config = null;
                Globals.ApplicationType = General.ApplicationType.ManagementApplication;
                new CALLARELConfig().Load();

                Assert.Equal("127.0.0.1", Globals.Config.SQLServer);
                Assert.Equal("CALLARELSoftwareB1", Globals.Config.MandateDatabase);
                Assert.Equal("IT", Globals.Config.LastUsedLanguage);
                Assert.Equal("geheim", Globals.Config.Password);
                Assert.False(Globals.Config.ShowWorkBrowser);

                // Other programs leave the loaded configuration as it is.
                CALLARELConfig loaded = Globals.Config;
                Globals.ApplicationType = General.ApplicationType.B1;
                new CALLARELConfig().Load();
                Assert.Same(loaded, Globals.Config);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
                Globals.ApplicationType = oldType;
                Globals.Config = null;
                File.Delete(configFile);
                Directory.Delete(appData, true);
            }
        }

        [Fact]
        public void TranslatorFindsShippedTextsAndFallsBack()
        {
            Globals.RootPath = LibraryPaths.SalaryRoot;
            Globals.Config = new CALLARELConfig();
            Translator translator = Translator.Instance;
            try
            {
                translator.Initialize("Salary");

                // A message of the shared file, asked for from any screen.
                Assert.StartsWith("Die Daten wurden geändert", translator.TranslateMessage("CALLAREL.Library.Controls.CALLARELDataDetailControl", "AskSave", "DE"));
                // A control text under its screen's path in the program's file; the CALLAREL. prefix is dropped.
                Assert.Equal("Einstellungen", translator.TranslateSingleControl("CALLAREL.Library.Config.ConfigEditor_New", "lblHeader", "DE"));
                Assert.Equal("Assistente completato", translator.searchTranslation("WizardFirstSetupMandate.Completed", "lblHeader", "IT"));
                // A shared control text, found from any screen.
                Assert.Equal("Annuler", translator.searchTranslation("CALLAREL.SalaryGUI.Master.EmployeesControl", "btnCancel", "FR"));
                // The constant lists now come from the shipped Constants.xml.
                Assert.Equal(27, Cantons.getCantons(false).Count);

                // Nothing found: messages and controls fall back to their names, single controls to nothing.
                Assert.Equal("NoSuchMessage", translator.TranslateMessage("CALLAREL.General", "NoSuchMessage", "DE"));
                Assert.Equal("tbxNoSuchControl", translator.searchTranslation("Some.Screen", "tbxNoSuchControl", "EN"));
                Assert.Equal(string.Empty, translator.TranslateSingleControl("Some.Screen", "tbxNoSuchControl", "EN"));

                // A screen's controls: texts are set by exact control type; an unknown one keeps its text.
                var panel = new Panel();
                var apply = new CALLARELButton { Name = "btnApply", Text = "Apply" };
                var unknown = new CALLARELLabelNormal { Name = "lblNoSuchLabel", Text = "as designed" };
                var plain = new Button { Name = "btnCancel", Text = "Cancel" };
                panel.Controls.AddRange(new Control[] { apply, unknown, plain });
                translator.TranslateControls("CALLAREL.SalaryGUI.Master.EmployeesControl", panel.Controls, "DE");
                Assert.Equal("Übernehmen", apply.Text);
                Assert.Equal("as designed", unknown.Text);
                Assert.Equal("Cancel", plain.Text);
            }
            finally
            {
                General.TranslationDocument = null;
                Globals.Config = null;
            }
        }
    }
}
