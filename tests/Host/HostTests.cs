using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using B1Host;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Library;
using CALLAREL.Library.Wizard;
using CALLAREL.Tests.Data;
using coresuiteFramework.Loader.Module;
using Xunit;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace CALLAREL.Tests.Host
{
    // The salary program's start: the add-on module (009) loaded by the host stand-in (stubs/B1Host) from a copy of
    // the folder the build lays out, on the SAP stand-in's company made anew, with the user's application data (the
    // add-on's settings) in a folder of the test.
    [Collection("Database")]
    public class HostTests : IDisposable
    {
        private const string Mandates = "TestHostMandates";

        // The process-wide context the start changes, given back at the end.
        private static readonly FieldInfo connector = typeof(SwissAddonFramework.B1Connector).GetField("connector", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly Dictionary<FieldInfo, object> oldStatics = typeof(Globals).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Concat(new[] { typeof(General).GetField("IsB1Version9"), Event("ItemEvent"), Event("MenuEvent") })
            .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string folder = Path.Combine(Path.GetTempPath(), "HostTests-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private IModule module;

        public HostTests()
        {
            TestServer.Ensure();
            this.Drop();
            // The SAP stand-in's connection is made anew: it makes the company from its script.
            connector.SetValue(null, null);
            // The module's folder without its bin/: in the test the assemblies are the test's own.
            string strBuilt = Path.Combine(TestServer.RepoRoot, "stubs", "B1Host", "bin",
                new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(HostTests).Assembly.CodeBase).LocalPath)).Parent.Name, "net48", "AddOn");
            foreach (string strFile in Directory.GetFiles(strBuilt, "*", SearchOption.AllDirectories)
                .Where(f => !f.Contains(Path.Combine("CALLAREL_so.simple", "bin") + Path.DirectorySeparatorChar)))
            {
                string strCopy = Path.Combine(this.folder, strFile.Substring(strBuilt.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(strCopy));
                File.Copy(strFile, strCopy);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.folder, "AppData"));
        }

        private static FieldInfo Event(string pName)
        {
            return typeof(SwissAddonFramework.Global).GetField(pName, BindingFlags.NonPublic | BindingFlags.Static);
        }

        /// <summary>The add-on's settings beside the module, as shipped, with the test's mandates database and serial.</summary>
        private void Settings(string pSerial)
        {
            string strFile = Path.Combine(this.folder, "CALLARELConfig.xml");
            File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("<MandateDatabase />", "<MandateDatabase>" + Mandates + "</MandateDatabase>")
                .Replace("<SerialNumber />", "<SerialNumber>" + pSerial + "</SerialNumber>"));
        }

        /// <summary>
        /// The host's start of the module, with its dialogs answered: the first-setup wizard makes a mandate from the
        /// first template for 2024; message boxes are noted and closed; the settings editor is cancelled.
        /// </summary>
        private HostWindow Start()
        {
            HostWindow host = new HostWindow();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    CALLARELWizard wizard = form as CALLARELWizard;
                    if (wizard != null)
                    {
                        Control page = wizard.Pages.First(p => p.Parent != null);
                        if (page.Name == "FirstSetupControl")
                        {
                            page.Controls.Find("tbxFirstPeriod", true)[0].Text = "2024";
                            ((ComboBox)page.Controls.Find("cmbTemplate", true)[0]).SelectedIndex = 0;
                        }
                        ((IButtonControl)wizard.AcceptButton).PerformClick();
                    }
                    else
                    {
                        // Mono's message box keeps its text in a field; other dialogs are noted by their type.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        this.messages.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
                timer.Start();
            };
            timer.Start();
            try
            {
                this.module = HostWindow.LoadModule(Path.Combine(this.folder, "CALLAREL.dll"));
                host.Start(this.module);
            }
            finally
            {
                timer.Dispose();
            }
            return host;
        }

        [Fact]
        public void WrongSerialStopsTheStart()
        {
            this.Settings("0000-WRONG-SERIAL");
            using (HostWindow host = this.Start())
            {
                // The serial is refused with the code's message; the settings editor is cancelled, the start fails
                // before the mandates database is made, and the module leaves no entry in the menu.
                Assert.Equal(new[]
                {
                    this.module.ModuleName + "\n" + Globals.Translator.TranslateMessage("Salary", "WrongSerial", Globals.Config.LastUsedLanguage),
                    "ConfigEditor_New",
                    Globals.Translator.TranslateMessage("CALLAREL.Salary_B1AddOn", "StartFailed", Globals.Config.LastUsedLanguage)
                }, this.messages);
                Assert.False(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(Mandates));
                Assert.Empty(host.ModulesMenu.DropDownItems);
                Assert.Empty(MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.MenuItems);
                host.Close();
            }
        }

        public void Dispose()
        {
            if (this.module != null)
            {
                AppDomain.CurrentDomain.AssemblyResolve -= (ResolveEventHandler)Delegate.CreateDelegate(typeof(ResolveEventHandler), this.module, "currentDomain_AssemblyResolve");
            }
            foreach (KeyValuePair<FieldInfo, object> pair in this.oldStatics)
            {
                pair.Key.SetValue(null, pair.Value);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.oldConfigHome);
            this.Drop();
            connector.SetValue(null, null);
            Directory.Delete(this.folder, true);
        }

        private void Drop()
        {
            foreach (string strDatabase in new[] { Mandates + ".0001", Mandates + ".0999", Mandates, "SBO_DEMO" })
            {
                TestServer.Drop(strDatabase);
            }
        }
    }
}
