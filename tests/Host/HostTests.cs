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
using CALLAREL.Library.Config;
using CALLAREL.Library.Mandate.GUI;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Translation;
using CALLAREL.Library.Wizard;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryLogicB1;
using CALLAREL.Tests.B1;
using CALLAREL.Tests.Data;
using coresuiteFramework.Loader.Module;
using Xunit;
using ClientForm = SwissAddonFramework.UI.Components.Form;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace CALLAREL.Tests.Host
{
    // The salary program's start: the add-on module (009) loaded by the host stand-in (stubs/B1Host) from a copy of
    // the folder the build lays out, on the SAP stand-in's company made anew, with the user's application data (the
    // add-on's settings) in a folder of the test.
    [Collection("Database")]
    public partial class HostTests : IDisposable
    {
        internal const string Mandates = "TestHostMandates";
        // Other databases on the server, which the first start reads for mandates to copy.
        private static readonly string[] Others = Enumerable.Range(1, 20).Select(i => Mandates + "Other" + i).ToArray();

        // The process-wide context the start changes, given back at the end.
        private static readonly FieldInfo connector = typeof(SwissAddonFramework.B1Connector).GetField("connector", BindingFlags.NonPublic | BindingFlags.Static);
        // The module's folder without its bin/: in the test the assemblies are the test's own.
        private readonly StartFolder start = new StartFolder("HostTests", Path.Combine("stubs", "B1Host"), "AddOn",
            f => !f.StartsWith(Path.Combine("CALLAREL_so.simple", "bin") + Path.DirectorySeparatorChar),
            typeof(General).GetField("IsB1Version9"), Event("ItemEvent"), Event("MenuEvent"));
        // The client's modules menu, which the start fills: the entries of a window of another test are set aside.
        private readonly List<MenuItem> oldModules = MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.MenuItems.ToList();
        private readonly List<string> messages = new List<string>();
        // The answer the message boxes are given.
        private DialogResult answer = DialogResult.No;
        private IModule module;

        public HostTests()
        {
            TestServer.Ensure();
            this.Drop();
            // The SAP stand-in's connection is made anew: it makes the company from its script.
            connector.SetValue(null, null);
            this.oldModules.ForEach(m => MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.Remove(m.UID));
        }

        private static FieldInfo Event(string pName)
        {
            return typeof(SwissAddonFramework.Global).GetField(pName, BindingFlags.NonPublic | BindingFlags.Static);
        }

        /// <summary>The add-on's settings beside the module, as shipped, with the test's mandates database.</summary>
        internal void Settings(string pMandates)
        {
            this.start.Settings(pMandates);
        }

        /// <summary>
        /// Runs pStep with the start's dialogs answered: the first-setup wizard makes a mandate from the first
        /// template for 2024 (the new-mandate wizard a mandate "Neu AG" in Bern); message boxes are noted and given the
        /// test's answer (No, closed, unless the test says); other dialogs are cancelled.
        /// </summary>
        internal void Answered(Action pStep)
        {
            Answering(pStep, this.Answer);
        }

        /// <summary>Runs pStep with pAnswer called every 300 ms meanwhile, to answer the dialogs open then.</summary>
        internal static void Answering(Action pStep, Action pAnswer)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                timer.Stop();
                try
                {
                    pAnswer();
                }
                finally
                {
                    timer.Start();
                }
            };
            timer.Start();
            try
            {
                pStep();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>Answers the dialogs open now.</summary>
        private void Answer()
        {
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
                    else if (page is MandateControl)
                    {
                        // Typed in as a user does: each field entered, filled and left.
                        foreach (KeyValuePair<string, string> field in new Dictionary<string, string> { { "tbxName", "Neu AG" }, { "tbxZIP", "3000" }, { "tbxCity", "Bern" } })
                        {
                            Control box = page.Controls.Find(field.Key, true)[0];
                            box.Focus();
                            box.Text = field.Value;
                            page.SelectNextControl(box, true, true, true, true);
                        }
                    }
                    ((IButtonControl)wizard.AcceptButton).PerformClick();
                }
                else
                {
                    // Mono's message box keeps its text in a field; other dialogs are noted by their type.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    this.messages.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                    form.DialogResult = text != null ? this.answer : DialogResult.Cancel;
                }
            }
        }

        /// <summary>The host's start of the module laid out by the build.</summary>
        private HostWindow Start()
        {
            HostWindow host = new HostWindow();
            this.module = HostWindow.LoadModule(Path.Combine(this.start.Folder, "CALLAREL.dll"));
            this.Answered(() => host.Start(this.module));
            // The host window shown, as its program runs it after the start.
            host.Show();
            return host;
        }

        /// <summary>
        /// The host's start of the module behind its serial check: what the module's PreInstall leaves once the
        /// serial is taken (its settings read, the context of a B1 add-on, its startup logic, the translator), then
        /// the startup logic's PreInstall as the module calls it, and the host's further steps.
        /// </summary>
        internal HostWindow StartBehindTheCheck()
        {
            HostWindow host = new HostWindow();
            this.module = HostWindow.LoadModule(Path.Combine(this.start.Folder, "CALLAREL.dll"));
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Globals.AppDataOwner.ToString()));
            this.module.GetType().GetMethod("SetConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.module, null);
            CALLARELConfig config = Globals.Config;
            Globals.ApplicationType = General.ApplicationType.B1AddOn;
            B1StartupLogic startup = new B1StartupLogic(Path.Combine(this.start.Folder, "CALLAREL_so.simple"));
            config.LastUsedLanguage = Globals.Config.LastUsedLanguage;
            Globals.Config = config;
            Globals.VersionExecutable = Globals.Version = Globals.VersionConfig = this.module.GetType().Assembly.GetName().Version;
            if (Globals.Translator == null)
            {
                Globals.Translator = Translator.Instance;
                Globals.Translator.Initialize("Salary");
                Globals.CryptoService = new CALLARELCryptoService();
            }
            this.module.GetType().GetField("boStartupLogic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.module, startup);
            this.Answered(() =>
            {
                startup.PreInstall();
                host.Install(this.module);
            });
            host.Show();
            return host;
        }

        [Fact]
        public void StartStopsAtTheSerialCheck()
        {
            string strShipped = File.ReadAllText(Path.Combine(this.start.Folder, "CALLARELConfig.xml"));
            string strConfig = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Globals.AppDataOwner.ToString(), "CALLARELConfig.xml");
            string[] stopped = null;
            using (HostWindow host = this.Start())
            {
                // The shipped serial is refused with the code's message; the settings editor is cancelled and the
                // start fails before the startup logic takes the company's server: the settings, moved into the
                // user's application data, are as shipped, and the module leaves no entry in the menu.
                stopped = new[]
                {
                    this.module.ModuleName + "\n" + Globals.Translator.TranslateMessage("Salary", "WrongSerial", Globals.Config.LastUsedLanguage),
                    "ConfigEditor_New",
                    Globals.Translator.TranslateMessage("CALLAREL.Salary_B1AddOn", "StartFailed", Globals.Config.LastUsedLanguage)
                };
                Assert.Equal(stopped, this.messages);
                Assert.False(File.Exists(Path.Combine(this.start.Folder, "CALLARELConfig.xml")));
                Assert.Equal(strShipped, File.ReadAllText(strConfig));
                Assert.Empty(host.ModulesMenu.DropDownItems);
                Assert.Empty(MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.MenuItems);
                this.Answered(host.Close);
            }
            // An empty serial is refused as well.
            File.WriteAllText(strConfig, strShipped.Replace("<SerialNumber>NO-KEY-ENTER-YOUR-SERIAL</SerialNumber>", "<SerialNumber />"));
            this.messages.Clear();
            using (HostWindow host = this.Start())
            {
                Assert.Equal(stopped, this.messages);
                Assert.Empty(host.ModulesMenu.DropDownItems);
                this.Answered(host.Close);
            }
        }

        [Fact]
        public void FirstStartMakesTheMandateTheMenuAndTheShellWindow()
        {
            this.Settings(Mandates);
            foreach (string strDatabase in Others)
            {
                new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("CREATE DATABASE " + SqlServerConnection.Quote(strDatabase));
            }
            // The connections earlier tests left idle are closed: those counted below are the start's.
            MySqlConnector.MySqlConnection.ClearAllPools();
            using (HostWindow host = this.StartBehindTheCheck())
            {
                // The start leaves a few connections open, idle in the pools of the logins it uses (one pool for each login
                // and password), not one for each database it read.
                Assert.InRange(CALLAREL.Tests.SalaryGUI.ConnectionsTests.OpenConnections(), 0, 10);
                // The mandates database is made, the wizard makes the company's first mandate from the template.
                Assert.Equal("0001", Globals.Mandate.MandateID);
                Assert.True(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(Mandates + ".0001"));
                // The module's entries under the host's Modules menu, the binding and its shell window.
                Assert.Equal(new[] { "CALLAREL_Processing", "CALLAREL_Reporting", "CALLAREL_Master", "CALLAREL_Tools", "CALLAREL_Help" },
                    host.ModulesMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));
                Assert.NotNull(this.module.GetType().GetField("AddonBinding", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.module));
                Assert.IsType<ShellWindowSalary>(Globals.ShellWindow);
                this.Answered(host.Close);
            }
        }

        [Fact]
        public void MenuEntriesOpenTheirScreensOnTheCompanysMandate()
        {
            using (B1Company company = new B1Company())
            {
                this.Settings(B1Company.Mandates);
                using (HostWindow host = this.StartBehindTheCheck())
                {
                    // The start opens the company's mandate for the B1 user; the shell window notes in the mandate's language
                    // what its data lacks, and the module's entry that activates a period is named in that language.
                    Assert.Equal("0001", Globals.Mandate.MandateID);
                    Assert.NotNull(this.module.GetType().GetField("AddonBinding", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.module));
                    Assert.Equal(new[] { "Die Beiträge sind noch nicht vollständig: Bitte prüfen Sie sie unter Stammdaten > Beiträge.\n"
                        + "Noch keine Lohnart hat eine Statistik-Kategorie: Bitte ordnen Sie sie unter Stammdaten > Lohnarten zu.\n" }, this.messages);
                    Assert.Equal("Periode aktivieren", Entry(host.ModulesMenu, "CALLAREL_Processing_ActivatePeriod").Text);
                    this.messages.Clear();
                    ShellWindowSalary shell = (ShellWindowSalary)Globals.ShellWindow;
                    foreach (KeyValuePair<string, Type> entry in new Dictionary<string, Type>
                    {
                        { "CALLAREL_Master_Employees", typeof(global::CALLAREL.SalaryGUI.Master.EmployeesControl) },
                        { "CALLAREL_Master_WageTypes", typeof(global::CALLAREL.SalaryGUI.Master.WageTypeControl) },
                        { "CALLAREL_Reporting_Statistics", typeof(global::CALLAREL.SalaryGUI.Reporting.StatisticReportControl) },
                        { "CALLAREL_Reporting_YearlyReporting", typeof(global::CALLAREL.SalaryGUI.Reporting.YearlyReportControl) }
                    })
                    {
                        this.Answered(() => Entry(host.ModulesMenu, entry.Key).PerformClick());
                        Assert.True(shell.Visible, entry.Key);
                        Assert.True(shell.PanelManager.RighPanel.Controls.Cast<Control>().Any(c => c.GetType() == entry.Value), entry.Key + ": " + string.Join("|", this.messages));
                    }
                    // Closing the host ends the module: its window is gone and its entries are taken out of the menu.
                    this.Answered(host.Close);
                    Assert.True(shell.IsDisposed);
                    Assert.Empty(MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.MenuItems);
                }
            }
        }

        [Fact]
        public void TheClientsEmployeeFormGetsTheModulesHandlers()
        {
            using (B1Company company = new B1Company())
            {
                this.Settings(B1Company.Mandates);
                using (HostWindow host = this.StartBehindTheCheck())
                {
                    // The client opens its employee form (type 60100) and another form: the module hooks its unload
                    // and form data handlers to the employee form alone; the form's data events and close reach them.
                    ClientForm employees = ClientForm.Open("F_60100_1", 60100);
                    ClientForm other = ClientForm.Open("F_134_1", 134);
                    Assert.Equal(new[] { "B1_Employees_Unload", "B1_Employees_BeforeFormData", "B1_Employees_AfterFormData" }, Handlers(employees));
                    Assert.Empty(Handlers(other));
                    foreach (ClientForm.FormDataType type in new[] { ClientForm.FormDataType.FormDataLoad, ClientForm.FormDataType.FormDataUpdate })
                    {
                        employees.RaiseFormData(type);
                    }
                    employees.Close();
                    other.Close();
                    Assert.Throws<ArgumentException>(() => ClientForm.GetFormFromUID("F_60100_1"));
                    this.Answered(host.Close);
                }
            }
        }

        /// <summary>The names of the handlers added to the client's form.</summary>
        private static IEnumerable<string> Handlers(ClientForm pForm)
        {
            IEnumerable<Delegate> unload = (IEnumerable<Delegate>)typeof(ClientForm).GetField("unloadHandlers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
            IEnumerable<Delegate[]> data = (IEnumerable<Delegate[]>)typeof(ClientForm).GetField("formDataHandlers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
            return unload.Concat(data.SelectMany(d => d)).Select(d => d.Method.Name).ToList();
        }

        /// <summary>The entry of the menu shown with the UID, among the sub-entries at any depth.</summary>
        internal static ToolStripMenuItem Entry(ToolStripMenuItem pMenu, string pUID)
        {
            return pMenu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Name == pUID ? i : Entry(i, pUID)).FirstOrDefault(i => i != null);
        }

        public void Dispose()
        {
            if (this.module != null)
            {
                AppDomain.CurrentDomain.AssemblyResolve -= (ResolveEventHandler)Delegate.CreateDelegate(typeof(ResolveEventHandler), this.module, "currentDomain_AssemblyResolve");
            }
            this.start.Dispose();
            this.oldModules.ForEach(MenuItem.GetFromUID(HostWindow.ModulesMenuUID).SubMenus.AddMenuItem);
            this.Drop();
            connector.SetValue(null, null);
        }

        private void Drop()
        {
            foreach (string strDatabase in new[] { Mandates + ".0001", Mandates + ".0002", Mandates + ".0003", Mandates + ".0999", Mandates, "SBO_DEMO" }.Concat(Others))
            {
                TestServer.Drop(strDatabase);
            }
        }
    }
}
