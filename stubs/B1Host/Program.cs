// Stand-in for the host ERP client (SAP Business One) and its add-on framework's module loader: the start of the
// salary program. A main window with the client's "Modules" menu (UID 43544). At the start it loads the add-on module
// by file from its folder (AddOn/CALLAREL.dll beside this program, or the file given as the first argument), creates
// the module's IModule class and calls PreInstall, Install, CreateMenu and Run, as the framework does. The entries
// the module put under "Modules" show as a WinForms menu, made anew each time it opens, so each entry is enabled as the
// module last set it; a click activates the entry (the client's menu event, then the entry's click handlers). Closing
// the window calls Terminate.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using coresuiteFramework.Loader.Module;
using SwissAddonFramework;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace B1Host
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string strModule = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddOn", "CALLAREL.dll");
            using (HostWindow window = new HostWindow())
            {
                window.Start(HostWindow.LoadModule(strModule));
                Application.Run(window);
            }
        }
    }

    public class HostWindow : Form
    {
        /// <summary>The client's "Modules" menu, under which the modules put their entries.</summary>
        public const string ModulesMenuUID = "43544";

        private readonly ToolStripMenuItem mnuModules;

        public HostWindow()
        {
            this.Text = "B1Host - " + B1Connector.GetB1Connector().Company.CompanyDB;
            this.ClientSize = new Size(900, 560);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.mnuModules = new ToolStripMenuItem("Modules") { Name = ModulesMenuUID };
            this.mnuModules.DropDownOpening += delegate { Fill(this.mnuModules, MenuItem.GetFromUID(ModulesMenuUID)); };
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(this.mnuModules);
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);
        }

        public IModule Module { get; private set; }

        /// <summary>The "Modules" menu as shown: an item per entry, named after its UID.</summary>
        public ToolStripMenuItem ModulesMenu
        {
            get { return this.mnuModules; }
        }

        /// <summary>The module in the assembly file: an instance of its class that implements IModule.</summary>
        public static IModule LoadModule(string pFile)
        {
            Assembly assembly = Assembly.LoadFrom(pFile);
            Type type = assembly.GetExportedTypes().FirstOrDefault(t => typeof(IModule).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                throw new InvalidOperationException("No add-on module in " + pFile);
            }
            return (IModule)Activator.CreateInstance(type);
        }

        /// <summary>The module's start, as the framework runs it, and its entries in the menu.</summary>
        public void Start(IModule pModule)
        {
            pModule.PreInstall();
            this.Install(pModule);
        }

        /// <summary>The module's start after its PreInstall: Install, CreateMenu and Run, and its entries in the menu.</summary>
        public void Install(IModule pModule)
        {
            this.Module = pModule;
            pModule.Install();
            pModule.CreateMenu(MenuItem.GetFromUID(ModulesMenuUID));
            pModule.Run();
            this.Text += " - " + pModule.ModuleName + " " + pModule.ModuleVersion;
            Fill(this.mnuModules, MenuItem.GetFromUID(ModulesMenuUID));
        }

        /// <summary>The sub-entries of pEntry, and theirs, as the drop-down items of pMenu.</summary>
        private static void Fill(ToolStripMenuItem pMenu, MenuItem pEntry)
        {
            pMenu.DropDownItems.Clear();
            foreach (MenuItem entry in pEntry.SubMenus.MenuItems)
            {
                MenuItem clicked = entry;
                ToolStripMenuItem item = new ToolStripMenuItem(entry.Value) { Name = entry.UID, Enabled = entry.Enabled };
                item.Click += delegate { clicked.Activate(); };
                Fill(item, entry);
                pMenu.DropDownItems.Add(item);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.Module != null)
            {
                this.Module.Terminate();
                this.Module = null;
            }
            base.OnFormClosed(e);
        }
    }
}
