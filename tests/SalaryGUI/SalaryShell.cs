using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.B1;
using CALLAREL.Tests.Data;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;
using CALLAREL.Tests.SalaryLogic;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The salary add-on's window on the demo mandate as the module's start leaves it behind the serial check (the add-on
    /// application type) and its Run() creates it: the menu's binding on Globals.ShellWindow. Message boxes shown meanwhile
    /// are noted and closed, so that a test fails instead of waiting.
    /// </summary>
    public sealed class SalaryShell : IDisposable
    {
        public const string MandatesDatabase = "TestGuiMasterMandates";
        private readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
        private readonly DemoMandate demo;
        private readonly Timer watchdog = new Timer { Interval = 300 };
        public readonly List<string> Messages = new List<string>();
        public readonly SalaryAddonBinding Binding;

        /// <summary>The files the next file dialogs are given, in turn (see <see cref="ProcessingShell.AnswerFile"/>).</summary>
        public readonly Queue<string> Files = new Queue<string>();

        public SalaryShell()
        {
            // The program runs in its Swiss users' regional settings (the screens read dates in de-CH).
            // (The tests may run on other threads than the fixture.)
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-CH");
            demo = new DemoMandate(MandatesDatabase);
            AsTheStartLeavesIt(MandatesDatabase);
            Globals.ApplicationType = General.ApplicationType.B1AddOn;
            Binding = new SalaryAddonBinding();
            Globals.ShellWindow.HideSplashScreen();
            watchdog.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Visible && form.Modal && ProcessingShell.AnswerFile(form, Files, new List<string>()))
                        continue;
                    else if (form.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox") || form.GetType().Namespace == "CALLAREL.Library.Messages")
                    {
                        Messages.Add(form.Text + ": " + string.Join(" ", Texts(form)));
                        form.Close();
                    }
            };
            watchdog.Start();
        }

        /// <summary>
        /// What the add-on's start leaves before Run() creates the binding: the demo mandate bound to the B1 company it runs
        /// in (the SAP stand-in's SBO_DEMO; 006 B1StartupLogic.UpdateMandate), and the module's processing menu under the
        /// client's modules menu with the entries the window switches (the module's assembly itself stays unloaded: the
        /// host tests load it by file).
        /// </summary>
        internal static void AsTheStartLeavesIt(string pMandatesDatabase)
        {
            MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, pMandatesDatabase), "000");
            mandates.FillMandates();
            MandatesDataSet.MandatesRow mandate = mandates.Mandates.Single(m => m.MandateID.Trim() == "0999");
            mandate.ExternalDBName = "SBO_DEMO";
            mandates.taMandate.Update(mandate);
            MenuItem processing = MenuItem.CreateNew("CALLAREL_Processing");
            processing.Type = MenuItem.MenuType.mt_POPUP;
            MenuItem.GetFromUID("43544").SubMenus.AddMenuItem(processing);
            processing.SubMenus.AddMenuItem(MenuItem.CreateNew("CALLAREL_Processing_PaymentOrder"));
            processing.SubMenus.AddMenuItem(MenuItem.CreateNew("CALLAREL_Processing_PostPaySlip"));
        }

        private static IEnumerable<string> Texts(Control pControl)
        {
            return pControl.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c))).Where(t => t != string.Empty);
        }

        public ShellWindowSalary Window => (ShellWindowSalary)Globals.ShellWindow;

        /// <summary>The screen of the given type in the window's right panel.</summary>
        public T Screen<T>() where T : Control
        {
            return Window.PanelManager.RighPanel.Controls.OfType<T>().Single();
        }

        /// <summary>Chooses the menu entry and waits, as a user does, until its screen shows its data.</summary>
        public T Open<T>(Action pMenu) where T : Control
        {
            pMenu();
            PumpUntil(() => Window.PanelManager.RighPanel.Controls.OfType<T>().Any(s => s.Visible), 5);
            Assert.True(Window.PanelManager.RighPanel.Controls.OfType<T>().Any(), typeof(T).Name + " not opened: " + string.Join(" / ", Messages));
            PumpUntil(() => false, 0.3);
            return Screen<T>();
        }

        /// <summary>The records browser of the window's left panel.</summary>
        public UltraGrid Browser()
        {
            return Window.PanelManager.LeftPanel.Controls.OfType<CALLARELDataBrowserControl>().Single().dgridDataGridView;
        }

        private static Control Find(Control pParent, string pName)
        {
            return pParent.Controls.Find(pName, true).Single();
        }

        /// <summary>Types the text into the field as a user does: enters it, replaces its text, and leaves it.</summary>
        public void Type(Control pParent, string pField, string pText)
        {
            Typed(pParent, pField, pText);
        }

        /// <summary>As <see cref="Type"/>, for the other shells.</summary>
        internal static void Typed(Control pParent, string pField, string pText)
        {
            Control field = Find(pParent, pField);
            pParent.FindForm().Activate();
            field.Focus();
            field.Text = pText;
            pParent.SelectNextControl(field, true, true, true, true);
            Application.DoEvents();
        }

        /// <summary>Clicks the button once the screen shows it usable.</summary>
        public void Click(Control pParent, string pButton)
        {
            Button button = (Button)Find(pParent, pButton);
            PumpUntil(() => button.Enabled && button.Visible, 5);
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Shows the tab page of the screen.</summary>
        public void Tab(Control pParent, string pTabs, string pPage)
        {
            TabControl tabs = (TabControl)Find(pParent, pTabs);
            tabs.SelectedTab = (TabPage)Find(tabs, pPage);
            Application.DoEvents();
        }

        /// <summary>Presses the key in the control (it has the focus).</summary>
        public static void Press(Control pControl, Keys pKey)
        {
            pControl.Focus();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pControl, new object[] { new KeyEventArgs(pKey) });
            Application.DoEvents();
        }

        /// <summary>Answers the next dialog of the type, as a user fills it in, once it shows.</summary>
        public Timer Answer<T>(Action<T> pFill) where T : Form
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    pFill(form);
                    // A form that refuses its input is noted and closed, so that the test fails instead of waiting.
                    if (form.Visible)
                    {
                        Messages.Add(form.GetType().Name + " stayed open: " + string.Join(" ", Texts(form)));
                        form.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the window messages until the condition holds, at most the given seconds.</summary>
        public static void PumpUntil(Func<bool> pDone, double pSeconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!pDone() && watch.Elapsed.TotalSeconds < pSeconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            watchdog.Dispose();
            ShellWindowSalary window = Window;
            window.PanelManager.ForceClearPanels();
            window.Dispose();
            Binding.Dispose();
            Globals.ShellWindow = null;
            MenuItem.GetFromUID("43544").SubMenus.Remove("CALLAREL_Processing");
            demo.Dispose();
            CultureInfo.DefaultThreadCurrentCulture = null;
            Thread.CurrentThread.CurrentCulture = oldCulture;
        }
    }
}
