using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Potpurri;
using CALLAREL.Library;
using CALLAREL.Library.Mandate.GUI;
using CALLAREL.Library.Wizard;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.File;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.Host;
using CALLAREL.Tests.SalaryGUI;
using CALLAREL.Tests.SalaryLogic;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.PersonalEdition
{
    // The salary program's own start (sosimple, the Personal Edition) from a copy of the folder its build lays out, with
    // the user's application data (its settings) in a folder of the test.
    [Collection("Database")]
    public class PersonalEditionTests : IDisposable
    {
        private const string Mandates = "TestPEMandates";

        // The program's folder without its other assemblies: in the test they are the test's own.
        private readonly StartFolder start = new StartFolder("PersonalEditionTests", "sosimple", "",
            f => f == "sosimple.exe" || f == "CALLARELConfig.xml" || f.StartsWith("CALLAREL_so.simple" + Path.DirectorySeparatorChar));
        private readonly List<string> messages = new List<string>();
        private readonly Type program;

        public PersonalEditionTests()
        {
            TestServer.Ensure();
            this.Drop();
            // As a process starts.
            Globals.ApplicationType = General.ApplicationType.Standalone;
            Globals.ShellWindow = null;
            Globals.StartupCompleted = false;
            this.program = Assembly.LoadFrom(Path.Combine(this.start.Folder, "sosimple.exe")).GetType("sosimple.Program");
        }

        private string ConfigFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Globals.AppDataOwner.ToString(), "CALLARELConfig.xml"); }
        }

        /// <summary>A step of the program's start (a public method of its class), run as the program runs it.</summary>
        private void Step(string pName)
        {
            try
            {
                this.program.GetMethod(pName).Invoke(null, null);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>
        /// Runs pStep with the start's dialogs answered: the first-setup wizard's pages by pPage (then Next), message boxes
        /// noted and answered No (closed), the print dialog accepted (the printer stand-in prints), other dialogs given to
        /// pPage, and where it leaves them open noted by their type and cancelled.
        /// </summary>
        private void Answered(Action pStep, Action<Control> pPage = null)
        {
            HostTests.Answering(pStep, delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    CALLARELWizard wizard = form as CALLARELWizard;
                    if (wizard != null)
                    {
                        Control page = wizard.Pages.First(p => p.Parent != null);
                        this.messages.Add(page.Name);
                        if (pPage != null)
                        {
                            pPage(page);
                        }
                        // A page may have cancelled the wizard.
                        if (wizard.DialogResult == DialogResult.None)
                        {
                            ((IButtonControl)wizard.AcceptButton).PerformClick();
                        }
                        continue;
                    }
                    if (form.Text == "Print")
                    {
                        ((IButtonControl)form.AcceptButton).PerformClick();
                        continue;
                    }
                    // Mono's message box keeps its text in a field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null && pPage != null)
                    {
                        pPage(form);
                        if (!form.Visible)
                        {
                            continue;
                        }
                    }
                    this.messages.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                    form.DialogResult = text != null ? DialogResult.No : DialogResult.Cancel;
                }
            });
        }

        /// <summary>
        /// The program's start behind its serial check: what the start leaves once the serial is taken (its steps before
        /// the check), then the rest of its start, until the salary window, once shown, has done pSteps and is closed.
        /// </summary>
        private void StartBehindTheCheck(Action<ShellWindowSalary> pSteps, Action<Control> pPage = null)
        {
            Exception failure = null;
            Timer steps = new Timer { Interval = 500 };
            steps.Tick += delegate
            {
                ShellWindowSalary shell = Globals.ShellWindow as ShellWindowSalary;
                if (shell == null || !shell.Visible || !Globals.StartupCompleted || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal))
                {
                    return;
                }
                steps.Stop();
                try
                {
                    pSteps(shell);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                shell.Close();
                // A close the window refused (it asked to keep a change) fails the test instead of leaving it waiting.
                if (!shell.IsDisposed)
                {
                    failure = failure ?? new InvalidOperationException("The window stayed open: " + string.Join(" | ", this.messages));
                    shell.Dispose();
                }
            };
            this.Step("PreInstall");
            steps.Start();
            try
            {
                this.Answered(() => this.Step("Run"), pPage);
            }
            finally
            {
                steps.Dispose();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Types the text into the field as a user does: enters it, replaces its text (a text box takes no more than its
        /// MaxLength, which under Mono is nothing when it is negative), and leaves it.
        /// </summary>
        private static void Type(Control pParent, string pField, string pText)
        {
            Control field = pParent.Controls.Find(pField, true).Single();
            TextBoxBase box = field as TextBoxBase;
            field.Focus();
            field.Text = box != null && box.MaxLength < pText.Length ? pText.Substring(0, Math.Max(box.MaxLength, 0)) : pText;
            pParent.SelectNextControl(field, true, true, true, true);
        }

        /// <summary>
        /// The mandates database with the demo mandate, as the first start makes it, and a second mandate, a copy of the
        /// demo one, which user 000 reads and writes.
        /// </summary>
        private DemoMandate TwoMandates()
        {
            DemoMandate demo = new DemoMandate(Mandates);
            new SqlServerManagement(TestServer.Writer).CopyDatabase(Mandates + ".0999", Mandates + ".0001");
            MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
            mandates.FillUsers();
            MandatesDataSet.MandatesRow mandate = MandatesDataSetTests.AddMandate(mandates, "0001", "Beispiel GmbH", Mandates + ".0001");
            mandate.City = "Bern";
            mandate.SynchronizeExternalDB = false;
            MandatesDataSetTests.AddRight(mandates, "000", "0001", true);
            mandates.UpdateAll();
            Globals.ApplicationType = General.ApplicationType.Standalone;
            return demo;
        }

        /// <summary>The entry of the window's main menu with the name, among the sub-entries at any depth.</summary>
        private static ToolStripItem Menu(ShellWindowSalary pShell, string pName)
        {
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> entries = null;
            entries = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? entries(((ToolStripMenuItem)i).DropDownItems) : new ToolStripItem[0]));
            return entries(((MenuStrip)pShell.Controls.Find("mmSalaryMainMenu", true).Single()).Items).Single(i => i.Name == pName);
        }

        /// <summary>Tools > Users adds the user Rita Lohn, with no rights.</summary>
        private static void AddRitaLohn(ShellWindowSalary pShell)
        {
            UsersControl users = Open<UsersControl>(pShell, "tspmiToolsUsers");
            pShell.ToolStripBindingAddNew.PerformClick();
            Type(users, "tbxFirstName", "Rita");
            Type(users, "tbxLastName", "Lohn");
            ((Button)users.Controls.Find("btnApply", true)[0]).PerformClick();
        }

        /// <summary>Chooses the menu entry and waits until the window shows the screen of the type.</summary>
        private static T Open<T>(ShellWindowSalary pShell, string pMenu) where T : Control
        {
            Menu(pShell, pMenu).PerformClick();
            SalaryShell.PumpUntil(() => pShell.PanelManager.RighPanel.Controls.OfType<T>().Any(s => s.Visible), 5);
            return pShell.PanelManager.RighPanel.Controls.OfType<T>().Single();
        }

        [Fact]
        public void StartStopsAtTheSerialCheck()
        {
            string strShipped = File.ReadAllText(Path.Combine(this.start.Folder, "CALLARELConfig.xml"));
            // The shipped serial is refused; the settings editor is cancelled and the start ends before the mandates
            // database and the window: the settings, moved into the user's application data, are as shipped.
            this.Answered(() => this.Step("Main"));
            string[] stopped = new[]
            {
                Globals.Translator.TranslateMessage("Salary", "WrongSerial", Globals.Config.LastUsedLanguage),
                "ConfigEditor_New",
                Globals.Translator.TranslateMessage("sosimple.Program", "StartFailed", Globals.Config.LastUsedLanguage)
            };
            Assert.Equal(stopped, this.messages);
            Assert.DoesNotContain("StartFailed", stopped[2]);
            Assert.False(File.Exists(Path.Combine(this.start.Folder, "CALLARELConfig.xml")));
            Assert.Equal(strShipped, File.ReadAllText(this.ConfigFile));
            Assert.Null(Globals.ShellWindow);
            // An empty serial is refused as well.
            File.WriteAllText(this.ConfigFile, strShipped.Replace("<SerialNumber>NO-KEY-ENTER-YOUR-SERIAL</SerialNumber>", "<SerialNumber />"));
            this.messages.Clear();
            this.Answered(() => this.Step("Main"));
            Assert.Equal(stopped, this.messages);
            Assert.Equal("", Globals.Config.SerialNumber);
            Assert.Null(Globals.ShellWindow);
        }

        [Fact]
        public void FirstStartMakesTwoUsersAndANewMandate()
        {
            this.start.Settings(Mandates);
            List<string> outside = new List<string>();
            this.StartBehindTheCheck(shell =>
            {
                // The mandates database is made with the demo mandate; the wizard adds the users, makes the mandate from
                // the demo as template, and the window opens it on its contributions to complete.
                Assert.Equal(new[] { "Welcome", "UsersControl", "ChooseFirstMandate", "ActivateMandateControl", "AccountingTableControl", "Completed" }, this.messages.Take(6));
                Assert.Equal("0001", Globals.Mandate.MandateID.Trim());
                Assert.Equal("Beispiel GmbH", Globals.Mandate.Name);
                Assert.True(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(Mandates + ".0001"));
                Assert.True(shell.PanelManager.RighPanel.Controls.OfType<CALLAREL.SalaryGUI.Master.ContributionsControl>().Any());
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                mandates.FillUsers();
                Assert.Equal(new[] { "Anna", "Beat" }, mandates.Users.Where(u => u.LastName == "Muster").Select(u => u.FirstName));
                MandatesDataSet.UsersRow user = mandates.Users.Single(u => u.FirstName == "Anna");
                Assert.True(mandates.UserRights.FindByUserIDMandateIDRightRule(user.UserID, "0001", "Salary").WriteRight);
            }, page =>
            {
                // Each page lies inside the wizard with its buttons.
                outside.AddRange(HostTests.ButtonsOutside(page.FindForm()).Select(b => page.Name + ": " + b));
                if (page.Name == "UsersControl")
                {
                    // Two users, one after the other.
                    foreach (string strFirstName in new[] { "Anna", "Beat" })
                    {
                        Type(page, "tbxFirstName", strFirstName);
                        Type(page, "tbxLastName", "Muster");
                        ((Button)page.Controls.Find("btnAdd", true)[0]).PerformClick();
                    }
                }
                if (page.Name == "ActivateMandateControl")
                {
                    Type(page, "tbxName", "Beispiel GmbH");
                    Type(page, "tbxZIP", "3011");
                    Type(page, "tbxCity", "Bern");
                    Type(page, "tbxFirstPeriod", "2024");
                }
            });
            // Closing the window ends the program.
            Assert.True(Globals.ShellWindow.IsDisposed);
            Assert.Empty(outside);
        }

        [Fact]
        public void FirstStartOnAFreshDatabaseChoosesTheDemoMandate()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // The wizard ends at the choice of the demo mandate, which the window opens.
                Assert.Equal(new[] { "Welcome", "UsersControl", "ChooseFirstMandate" }, this.messages);
                Assert.Equal("0999", Globals.Mandate.MandateID.Trim());
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                mandates.FillMandates();
                Assert.Equal(new[] { "0999" }, mandates.Mandates.Select(m => m.MandateID.Trim()));
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void MainMenuOpensTheEmployeesAndToolsUsersAddsAUserWithRightsOnTheMandate()
        {
            using (this.TwoMandates())
            {
                this.start.Settings(Mandates);
                this.StartBehindTheCheck(shell =>
                {
                    Open<CALLAREL.SalaryGUI.Master.EmployeesControl>(shell, "tspmiMasterEmployees");
                    Assert.Equal(new object[] { "Anna", "Beat", "Carla", "Modell" }, Browser(shell).Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow).Select(r => r.Cells["FirstName"].Value));

                    AddRitaLohn(shell);
                    MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                    mandates.FillUsers();
                    string strUser = mandates.Users.Single(u => u.FirstName == "Rita" && u.LastName == "Lohn").UserID;

                    // The mandate screen gives her the rights on the second mandate (the closing window then holds it).
                    ActivateMandateControl screen = ChooseMandate(shell, "0001");
                    UltraGrid rights = (UltraGrid)screen.Controls.Find("dgrdAuthorizedUsers_1011124", true)[0];
                    SalaryShell.PumpUntil(() => rights.Rows.Cast<UltraGridRow>().Any(r => r.IsDataRow && (string)r.Cells["UserID"].Value == strUser));
                    UltraGridRow rita = rights.Rows.Cast<UltraGridRow>().Single(r => r.IsDataRow && (string)r.Cells["UserID"].Value == strUser);
                    rita.Cells["ReadRight"].Value = true;
                    rita.Cells["WriteRight"].Value = true;
                    ((Button)screen.Controls.Find("btnApply", true)[0]).PerformClick();
                    mandates.FillUsers();
                    Assert.True(mandates.UserRights.FindByUserIDMandateIDRightRule(strUser, "0001", "Salary").WriteRight);
                });
            }
        }

        [Fact]
        public void ActivateMandateSwitchesToAnotherMandateAndItsScreensOpen()
        {
            using (this.TwoMandates())
            {
                this.start.Settings(Mandates);
                this.StartBehindTheCheck(shell =>
                {
                    Assert.Equal("0999", Globals.Mandate.MandateID.Trim());
                    ActivateMandateControl screen = ChooseMandate(shell, "0001");
                    HostTests.ClickInside((Button)screen.Controls.Find("btnActivateMandate", true)[0]);
                    Assert.Equal(Mandates + ".0001", Globals.Mandate.DBName);
                    Assert.StartsWith("Beispiel GmbH", shell.Text);
                    Open<CALLAREL.SalaryGUI.Master.EmployeesControl>(shell, "tspmiMasterEmployees");
                    Open<CALLAREL.SalaryGUI.Master.WageTypeControl>(shell, "tspmiMasterWageTypes");
                });
            }
        }

        [Fact]
        public void AFirmChosenInTheMandateScreenIsSavedAndTheMonthPostsThroughTheFinanceStandIn()
        {
            using (this.TwoMandates())
            {
                string strFirmFolder = Path.Combine(this.start.Folder, "Firm");
                ProcessingShell.FinanceFirm(strFirmFolder, "1");
                this.start.Settings(Mandates);
                this.StartBehindTheCheck(shell =>
                {
                    // Tools > Settings, Data access: the finance package's firm folder; the second mandate activated.
                    Globals.Config.SCSVOFirmPath = strFirmFolder;
                    ((Button)ChooseMandate(shell, "0001").Controls.Find("btnActivateMandate", true)[0]).PerformClick();

                    // The screen opens on the active mandate, the cell of its list's filter row edited; the firm chosen in its
                    // combo's list, opened by a click (which selects the combo first), the combo left, and applied.
                    ActivateMandateControl screen = Open<ActivateMandateControl>(shell, "tspmiFileActivateMandate");
                    Infragistics.Win.UltraWinEditors.UltraComboEditor firm = (Infragistics.Win.UltraWinEditors.UltraComboEditor)screen.Controls.Find("cmbMandateSCSVO", true)[0];
                    SalaryShell.PumpUntil(() => Browser(shell).IsCurrentCellInEditMode);
                    typeof(Control).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(bool) }, null).Invoke(firm, new object[] { true, true });
                    firm.DroppedDown = true;
                    firm.SelectedItem = firm.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => (string)i.DataValue == "1");
                    firm.DroppedDown = false;
                    screen.SelectNextControl(firm, true, true, true, true);
                    HostTests.ClickInside((Button)screen.Controls.Find("btnApply", true)[0]);
                    MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                    mandates.FillMandates();
                    Assert.Equal("1", mandates.Mandates.FindByMandateID("0001").ExternalDBName);

                    // The mandate, activated again by the save, posts its month (its pay slips made) through the finance stand-in.
                    Assert.Equal(General.ApplicationType.PersonalEdition2, Globals.ApplicationType);
                    Open<CALLAREL.SalaryGUI.Processing.PrintPaySlipControl>(shell, "tspmiProcessingPrintPay");
                    shell.PanelManager.Print(false, true, false, false);
                    ((Button)Open<CALLAREL.SalaryGUI.Processing.PostPaySlipControl>(shell, "tspmiProcessingPostPaySlip").Controls.Find("btnBook", true)[0]).PerformClick();
                    Assert.NotEmpty(Directory.GetFiles(Path.Combine(strFirmFolder, "WriteToFinance")));
                });
            }
        }

        [Fact]
        public void BrowsingTheMandateListAddsNoRightAndATickInTheRightsGridAddsOne()
        {
            using (this.TwoMandates())
            {
                this.start.Settings(Mandates);
                this.StartBehindTheCheck(shell =>
                {
                    AddRitaLohn(shell);
                    MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                    Func<List<string>> granted = () =>
                    {
                        mandates.FillUsers();
                        return mandates.UserRights.Select(r => r.UserID + "/" + r.MandateID + " " + r.ReadRight + " " + r.WriteRight).OrderBy(r => r).ToList();
                    };
                    List<string> before = granted();

                    // The mandate screen opens on the window's demo mandate, which is open to every user (its rule gives each
                    // full rights); its list is moved to the second mandate, back and again: the other mandates gain no right.
                    ActivateMandateControl screen = ChooseMandate(shell, "0001");
                    foreach (string strMandate in new[] { "0999", "0001" })
                    {
                        Browser(shell).Rows.Cast<UltraGridRow>().Single(r => !r.IsAddRow && (string)r.Cells["MandateID"].Value == strMandate).Activate();
                    }
                    List<string> browsed = granted();
                    Assert.Equal(before.Where(r => !r.Contains("/0999 ")), browsed.Where(r => !r.Contains("/0999 ")));
                    Assert.Equal(mandates.Users.Select(u => u.UserID + "/0999 True True").OrderBy(r => r), browsed.Where(r => r.Contains("/0999 ")));

                    // Her read right ticked in the rights grid, as a click on its cell does, and applied.
                    UltraGrid rights = (UltraGrid)screen.Controls.Find("dgrdAuthorizedUsers_1011124", true)[0];
                    rights.Focus();
                    rights.ActiveCell = rights.Rows.Cast<UltraGridRow>().Single(r => r.IsDataRow && (string)r.Cells["FirstName"].Value == "Rita").Cells["ReadRight"];
                    ((DataGridView)rights).CurrentCell.Value = true;
                    HostTests.ClickInside((Button)screen.Controls.Find("btnApply", true)[0]);
                    Assert.Equal(new[] { mandates.Users.Single(u => u.FirstName == "Rita").UserID + "/0001 True False" }, granted().Except(browsed));
                });
            }
        }

        [Fact]
        public void TheDemoMandatesScreenShowsItsButtonsInsideTheWindowAndKeepsItsFieldsReadOnly()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // File > Activate mandate on the demo mandate the first start chose, its record shown: Activate, Apply and
                // Cancel lie inside the window.
                ActivateMandateControl screen = ChooseMandate(shell, "0999");
                SalaryShell.PumpUntil(() => screen.Visible);
                Assert.All(new[] { "btnActivateMandate", "btnApply", "btnCancel" }, b => Assert.True(screen.Controls.Find(b, true)[0].Visible, b));
                Assert.Empty(HostTests.ButtonsOutside(shell));
                // The shipped demo mandate's fields take no typing, and it can still be activated.
                Assert.False(screen.Controls.Find("tbxAddressLine2", true)[0].Enabled);
                Assert.True(screen.Controls.Find("btnActivateMandate", true)[0].Enabled);
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void ReturnAppliesTheUsersAndLeavesTheProgramRunningInTheMandateScreenOpenedAfterThem()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // Tools > Users after the first start's wizard: the toolbar's Add new, a user typed, and Return, which applies.
                UsersControl users = Open<UsersControl>(shell, "tspmiToolsUsers");
                shell.ToolStripBindingAddNew.PerformClick();
                SalaryShell.PumpUntil(() => false, 0.5);
                users.Controls.Find("tbxFirstName", true)[0].Focus();
                HostTests.Press("Rita\tLohn\r");
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                mandates.FillUsers();
                Assert.Single(mandates.Users, u => u.FirstName == "Rita" && u.LastName == "Lohn");
                // Return in the City of the mandate screen, which has no Apply of the window's.
                ActivateMandateControl screen = ChooseMandate(shell, "0999");
                screen.Controls.Find("tbxCity", true)[0].Focus();
                HostTests.Press("\r");
                Assert.True(shell.Visible);
                Assert.Same(screen, shell.PanelManager.RighPanel.Controls.OfType<ActivateMandateControl>().Single());
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void EveryScreenOfTheMainMenuHasItsButtonsInsideTheWindow()
        {
            using (this.TwoMandates())
            {
                this.start.Settings(Mandates);
                this.StartBehindTheCheck(shell =>
                {
                    List<string> outside = new List<string>();
                    foreach (string strEntry in new[] { "tspmiFileActivateMandate", "tspmiMasterEmployees", "tspmiMasterWageTypes", "tspmiMasterContributions",
                        "tspmiMasterWithholdTax", "tspmiAaccountingTable", "tspmiProcessingVariableData", "tspmiProcessingPrintPay", "tspmiProcessingPaymentOrder",
                        "tspmiProcessingBackupData", "tspmiProcessingPostPaySlip", "tspmiReportingPayslips", "tspmiReportingYearlyReporting", "tspmiReportingStatistics",
                        "tspmiToolsChargeoff", "tspmiToolsYearlyClosing", "tspmiToolsBrirelio", "tspmiToolsUsers", "tspmiToolsRestoreData" })
                    {
                        Menu(shell, strEntry).PerformClick();
                        SalaryShell.PumpUntil(() => false, 0.5);
                        HostTests.ShowFirstRecord(shell);
                        outside.AddRange(HostTests.ButtonsOutside(shell).Select(b => strEntry + ": " + b));
                    }
                    Assert.Empty(outside);
                });
            }
        }

        [Fact]
        public void AClickOnTheUsersEmptyLastRowStartsAUserWhichApplyAddsAndAClickOnAnotherRowShowsIt()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // Tools > Users on the administrator: a click on the list's empty last row shows an empty user in the
                // mandate's language; a name typed there and applied by a click.
                UsersControl users = Open<UsersControl>(shell, "tspmiToolsUsers");
                HostTests.ClickRow(Browser(shell), "FirstName");
                Assert.Equal(new[] { "", "" }, new[] { "tbxFirstName", "tbxLastName" }.Select(f => users.Controls.Find(f, true)[0].Text));
                Assert.Equal(Globals.Mandate.Language, ((Infragistics.Win.UltraWinEditors.UltraComboEditor)users.Controls.Find("cmbLanguage", true)[0]).Value);
                HostTests.Press("Ola\tBerg");
                HostTests.ClickInside((Button)users.Controls.Find("btnApply", true)[0]);
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                mandates.FillUsers();
                Assert.Equal(new[] { "000 CALLAREL Administrator", "Ola Berg" }, mandates.Users.Select(u => (u.UserID == "000" ? "000 " : "") + u.FirstName + " " + u.LastName).OrderBy(u => u));
                HostTests.ClickRow(Browser(shell), "FirstName", "CALLAREL");
                Assert.Equal("Administrator", users.Controls.Find("tbxLastName", true)[0].Text);
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void AClickOnTheEmployeesEmptyLastRowStartsANewEmployeeAndLeavesTheOneShownBefore()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // Master > Employees on Anna Muster; a click on the list's empty last row shows an empty employee.
                CALLAREL.SalaryGUI.Master.EmployeesControl screen = Open<CALLAREL.SalaryGUI.Master.EmployeesControl>(shell, "tspmiMasterEmployees");
                HostTests.ClickRow(Browser(shell), "FirstName", "Anna");
                HostTests.ClickRow(Browser(shell), "FirstName");
                Assert.Equal(new[] { "", "", "" }, new[] { "tbxPersonalNumber", "tbxFirstName", "tbxLastName" }.Select(f => screen.Controls.Find(f, true)[0].Text));
                // A new employee typed there and applied by a click is saved beside her.
                foreach (string[] field in new[] { new[] { "tbxPersonalNumber", "103" }, new[] { "tbxFirstName", "Ola" }, new[] { "tbxLastName", "Berg" },
                    new[] { "tbxBirthday", "10.05.1990" }, new[] { "cmbSex", "Male" }, new[] { "tbxSVNumber", "7569217076985" }, new[] { "tbxZip", "8001" } })
                {
                    Type(screen, field[0], field[1]);
                }
                TabControl tabs = (TabControl)screen.Controls.Find("tabctrlEmployees", true)[0];
                tabs.SelectedIndex = 2;
                Type(screen, "tbxEntryDate", "01.03.2025");
                tabs.SelectedIndex = 0;
                HostTests.ClickInside((Button)screen.Controls.Find("btnApply", true)[0]);
                CALLAREL.Data.Salary.SalaryDataset ds = SalaryGUI.ProcessingTests.Salary();
                ds.FillEmployeeTable();
                Assert.Equal(new[] { "100 Anna Muster", "103 Ola Berg" }, ds.Employees.Cast<CALLAREL.Data.Salary.SalaryDataset.EmployeesRow>().Where(e => e.EmployeeNumber == "100" || e.EmployeeNumber == "103").Select(e => e.EmployeeNumber + " " + e.FirstName + " " + e.LastName).OrderBy(e => e));
                // Her row clicked again shows her.
                HostTests.ClickRow(Browser(shell), "FirstName", "Anna");
                Assert.Equal("Muster", screen.Controls.Find("tbxLastName", true)[0].Text);
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void ANewEmployeeRefusedForMissingFieldsThenCompletedIsSavedWithWhatWasTypedAndTheOthersStayAsTheyWere()
        {
            this.start.Settings(Mandates);
            this.StartBehindTheCheck(shell =>
            {
                // Master > Employees: a new employee from the list's empty last row, applied without birthday, sex and entry
                // date (refused, sorted in by the list), then completed and applied.
                CALLAREL.SalaryGUI.Master.EmployeesControl screen = Open<CALLAREL.SalaryGUI.Master.EmployeesControl>(shell, "tspmiMasterEmployees");
                HostTests.ClickRow(Browser(shell), "FirstName");
                Button apply = (Button)screen.Controls.Find("btnApply", true)[0];
                foreach (string[] field in new[] { new[] { "tbxPersonalNumber", "160" }, new[] { "tbxFirstName", "Jana" }, new[] { "tbxLastName", "Wyss" },
                    new[] { "tbxSVNumber", "7569217076985" }, null, new[] { "tbxBirthday", "12.12.1991" }, new[] { "cmbSex", "Male" }, new[] { "tbxEntryDate", "01.03.2025" }, null })
                {
                    if (field == null)
                    {
                        HostTests.ClickInside(apply);
                        continue;
                    }
                    ((TabControl)screen.Controls.Find("tabctrlEmployees", true)[0]).SelectedIndex = field[0] == "tbxEntryDate" ? 2 : 0;
                    Type(screen, field[0], field[1]);
                }
                CALLAREL.Data.Salary.SalaryDataset ds = SalaryGUI.ProcessingTests.Salary();
                ds.FillEmployeeTable();
                Assert.Equal(new[] { "100 Anna Muster 12.04.1980 F", "160 Jana Wyss 12.12.1991 M" }, ds.Employees.Cast<CALLAREL.Data.Salary.SalaryDataset.EmployeesRow>()
                    .Where(e => e.EmployeeNumber == "100" || e.EmployeeNumber == "160").Select(e => e.EmployeeNumber + " " + e.FirstName + " " + e.LastName + " " + e.Birthday.ToString("dd.MM.yyyy") + " " + e.Sex).OrderBy(e => e));
            }, ChooseTheDemoMandate);
        }

        [Fact]
        public void ADemoEmployeesBankRowOpensInTheBankDetailWhichAcceptsItAndBeatsChangeIsSaved()
        {
            this.start.Settings(Mandates);
            List<string> bank = new List<string>();
            this.StartBehindTheCheck(shell =>
            {
                // Master > Employees on Beat: his city typed, his bank row opened by Return and accepted, and Apply clicked.
                CALLAREL.SalaryGUI.Master.EmployeesControl screen = Open<CALLAREL.SalaryGUI.Master.EmployeesControl>(shell, "tspmiMasterEmployees");
                HostTests.ClickRow(Browser(shell), "FirstName", "Beat");
                Type(screen, "tbxCity", "Bern");
                HostTests.ClickRow((UltraGrid)screen.Controls.Find("dgridBancs", true)[0], "BancName", "UBS Switzerland AG");
                HostTests.Press("\r");
                HostTests.ClickInside((Button)screen.Controls.Find("btnApply", true)[0]);
                Assert.Equal("Bern", EmployeesLogicTests.Employee(EmployeesLogicTests.Salary(), "101").City);
            }, dialog =>
            {
                ChooseTheDemoMandate(dialog);
                if (dialog is CALLAREL.SalaryGUI.Master.EmployeesBancDetail)
                {
                    bank.Add(dialog.Controls.Find("tbxIBAN", true)[0].Text);
                    HostTests.ClickInside((Button)dialog.Controls.Find("btnOk", true)[0]);
                    bank.Add(dialog.Visible ? "refused" : "accepted");
                }
            });
            Assert.Equal(new[] { "CH8500235235123456789", "accepted" }, bank);
        }

        [Fact]
        public void AClickOnTheMandatesEmptyLastRowOpensTheNewMandateWizardWhichLeavesNothingWhenCancelledAndMakesTheMandateWhenFinished()
        {
            this.start.Settings(Mandates);
            bool lCancel = true;
            this.StartBehindTheCheck(shell =>
            {
                ChooseMandate(shell, "0999");
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                Func<IEnumerable<string>> listed = () => Browser(shell).Rows.Cast<UltraGridRow>().Where(r => r.IsDataRow).Select(r => (string)r.Cells["MandateID"].Value);
                // Cancelled on its first page: the list and the mandates are as before.
                this.messages.Clear();
                HostTests.ClickRow(Browser(shell), "Name");
                Assert.Equal(new[] { "WelcomeNewMandate" }, this.messages);
                Assert.Equal(new[] { "0999" }, listed());
                mandates.FillMandates();
                Assert.Equal(new[] { "0999" }, mandates.Mandates.Select(m => m.MandateID.Trim()));
                // Finished with the demo mandate as template: the mandate and its database are made, and it is activated.
                lCancel = false;
                HostTests.ClickRow(Browser(shell), "Name");
                Assert.Equal("0001", Globals.Mandate.MandateID.Trim());
                Assert.Equal("Neu AG", Globals.Mandate.Name);
                Assert.True(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(Mandates + ".0001"));
            }, page =>
            {
                if (page.FindForm().Name != "WizardNewMandate")
                {
                    ChooseTheDemoMandate(page);
                }
                else if (lCancel)
                {
                    ((IButtonControl)page.FindForm().CancelButton).PerformClick();
                }
                else if (page.Name == "ActivateMandateControl")
                {
                    Type(page, "tbxName", "Neu AG");
                    Type(page, "tbxZIP", "3011");
                    Type(page, "tbxCity", "Bern");
                }
            });
        }

        /// <summary>The first-setup wizard's page answered: the demo mandate chosen.</summary>
        private static void ChooseTheDemoMandate(Control pPage)
        {
            if (pPage.Name == "ChooseFirstMandate")
            {
                ((RadioButton)pPage.Controls.Find("rdbDemoMandate", true)[0]).Checked = true;
            }
        }

        /// <summary>The records browser of the window's left panel.</summary>
        internal static UltraGrid Browser(CALLAREL.Library.Controls.CALLARELShellForm pShell)
        {
            return pShell.PanelManager.LeftPanel.Controls.OfType<CALLAREL.Library.Controls.CALLARELDataBrowserControl>().Single().dgridDataGridView;
        }

        /// <summary>File > Activate mandate, and the mandate chosen in its list.</summary>
        private static ActivateMandateControl ChooseMandate(ShellWindowSalary pShell, string pMandateID)
        {
            ActivateMandateControl screen = Open<ActivateMandateControl>(pShell, "tspmiFileActivateMandate");
            UltraGridRow row = Browser(pShell).Rows.Cast<UltraGridRow>().Single(r => !r.IsAddRow && (string)r.Cells["MandateID"].Value == pMandateID);
            row.Activate();
            row.Selected = true;
            return screen;
        }

        public void Dispose()
        {
            this.start.Dispose();
            this.Drop();
        }

        private void Drop()
        {
            foreach (string strDatabase in new[] { Mandates + ".0001", Mandates + ".0002", Mandates + ".0999", Mandates })
            {
                TestServer.Drop(strDatabase);
            }
        }
    }
}
