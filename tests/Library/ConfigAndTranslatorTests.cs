using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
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
                // Every item of the lists' right-click menu, looked up under the menu's type name.
                foreach (FieldInfo item in typeof(CALLARELContextMenuStrip).GetFields().Where(f => f.FieldType == typeof(ToolStripMenuItem)))
                {
                    Assert.All(new[] { "EN", "DE", "FR", "IT" }, l => Assert.NotEqual(item.Name, translator.searchTranslation(typeof(CALLARELContextMenuStrip).ToString(), item.Name, l)));
                }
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

        /// <summary>
        /// Every message that parts 001-010 ask for by a literal name (TranslateMessage, TranslateAndShow) has its text in
        /// the four languages, under the namespace the call gives: a literal one, else the type the call runs in (the
        /// class around the call, or the program's classes derived from it).
        /// </summary>
        [Fact]
        public void EveryMessageAskedForByNameHasItsTextInTheFourLanguages()
        {
            Globals.RootPath = LibraryPaths.SalaryRoot;
            // In debug mode a text not found reads "Translation NOT FOUND" (a text may equal its name).
            Globals.Config = new CALLARELConfig { Debug = true };
            Translator translator = Translator.Instance;
            // The program's classes; the module (009) stays unloaded (the host tests load it by file), its classes are taken
            // by their names.
            Type[] types = new[] { typeof(global::CALLAREL.SalaryGUIB1.FirstSetupControl), typeof(global::CALLAREL.SalaryGUI.ShellWindowSalary),
                typeof(global::CALLAREL.SalaryLogic.CheckIntegrity), typeof(global::CALLAREL.SalaryLogicB1.B1Helper), typeof(Translator),
                typeof(global::CALLAREL.Brirelio.BrirelioLogic) }.SelectMany(t => t.Assembly.GetTypes()).ToArray();
            List<string> missing = new List<string>();
            try
            {
                translator.Initialize("Salary");
                foreach (string strFile in Directory.GetDirectories(LibraryPaths.RepoRoot, "0??_*").Where(d => string.CompareOrdinal(Path.GetFileName(d), "011") < 0)
                    .SelectMany(d => Directory.GetFiles(d, "*.cs", SearchOption.AllDirectories)))
                {
                    string strSource = File.ReadAllText(strFile);
                    string strNamespace = Regex.Match(strSource, @"^[ \t]*namespace\s+([\w.]+)", RegexOptions.Multiline).Groups[1].Value;
                    Match[] classes = Regex.Matches(strSource, @"^[ \t]*(?:(?:public|internal|private|protected|static|sealed|abstract|partial)\s+)*class\s+(\w+)", RegexOptions.Multiline).Cast<Match>().ToArray();
                    foreach (Match call in Regex.Matches(strSource, @"\b(?:TranslateMessage|TranslateAndShow)\(\s*([^,]+?)\s*,\s*""([^""]+)"""))
                    {
                        string strName = call.Groups[2].Value;
                        IEnumerable<string> namespaces;
                        if (call.Groups[1].Value.StartsWith("\""))
                        {
                            namespaces = new[] { call.Groups[1].Value.Trim('"') };
                        }
                        else
                        {
                            string strClass = strNamespace + "." + classes.Last(c => c.Index < call.Index).Groups[1].Value;
                            Type declared = types.SingleOrDefault(t => t.FullName == strClass);
                            Type[] derived = types.Where(t => declared != null && t.IsSubclassOf(declared) && !t.IsAbstract).ToArray();
                            namespaces = derived.Length > 0 ? derived.Select(t => t.FullName) : new[] { strClass };
                        }
                        foreach (string strLookedUp in namespaces)
                        {
                            foreach (string strLanguage in new[] { "EN", "DE", "FR", "IT" })
                            {
                                if (translator.TranslateMessage(strLookedUp, strName, strLanguage).StartsWith("Translation "))
                                {
                                    missing.Add(Path.GetFileName(strFile) + ": " + strLookedUp + " " + strName + " " + strLanguage);
                                }
                            }
                        }
                    }
                }
                Assert.True(missing.Count == 0, string.Join("\n", missing));
            }
            finally
            {
                Globals.Config = new CALLARELConfig();
                translator.Initialize("Salary");
                General.TranslationDocument = null;
                Globals.Config = null;
            }
        }
    }
}
