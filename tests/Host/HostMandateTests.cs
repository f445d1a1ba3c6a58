using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using B1Host;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.File;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryGUI.Processing;
using CALLAREL.Tests.B1;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.PersonalEdition;
using CALLAREL.Tests.SalaryGUI;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ApplicationType = CALLAREL.Constants.General.ApplicationType;

namespace CALLAREL.Tests.Host
{
    // The add-on's mandates after its first start behind the serial check, through the screens the host's menu opens:
    // the first mandate's contributions, the demo mandate and a new mandate activated in the add-on's window, a copy.
    public partial class HostTests
    {
        /// <summary>The screen of the type in the add-on's window, once the menu entry is clicked.</summary>
        private T Open<T>(HostWindow pHost, string pEntry) where T : Control
        {
            this.Answered(() =>
            {
                Entry(pHost.ModulesMenu, pEntry).PerformClick();
                SalaryShell.PumpUntil(() => false, 0.3);
            });
            Assert.True(Globals.ShellWindow.Visible, pEntry);
            T screen = Globals.ShellWindow.PanelManager.RighPanel.Controls.OfType<T>().SingleOrDefault();
            Assert.True(screen != null, pEntry + ": " + string.Join("|", this.messages));
            return screen;
        }

        /// <summary>A click on the mandate's row in the browser of the period activation.</summary>
        private static void ClickMandate(ActivateMandateControl pScreen, string pMandateID)
        {
            UltraGrid browser = pScreen.ctrDataBrowser.dgridDataGridView;
            browser.Focus();
            browser.Rows.Cast<UltraGridRow>().Single(r => r.IsDataRow && (string)r.Cells["MandateID"].Value == pMandateID).Activate();
            SalaryShell.PumpUntil(() => false, 0.3);
            Assert.Equal(pMandateID, pScreen.MandateLogic.CurrentMandate);
        }

        /// <summary>The pointer resting on the list's first cell of the row (its own hit test raises the cell's enter), past the hover tip's delay.</summary>
        private static void Rest(UltraGrid pList, int pRow)
        {
            Rectangle cell = pList.GetCellDisplayRectangle(((DataGridView)pList).Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, pRow, false);
            Invoke(pList, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, cell.X + 2, cell.Y + 2, 0));
            Thread.Sleep(200);
        }

        /// <summary>Calls the control's protected method of the name with the arguments.</summary>
        private static object Invoke(Control pControl, string pMethod, params object[] pArguments)
        {
            return pControl.GetType().GetMethod(pMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, pArguments.Select(a => a is Message ? typeof(Message).MakeByRefType() : a.GetType()).ToArray(), null)
                .Invoke(pControl, pArguments);
        }

        /// <summary>The host closed, with the add-on's screen open.</summary>
        private void Close(HostWindow pHost)
        {
            this.answer = DialogResult.No;
            this.Answered(pHost.Close);
        }

        /// <summary>A click on the screen's Activate button.</summary>
        private void Activate(ActivateMandateControl pScreen)
        {
            this.Answered(() => ClickInside((Button)pScreen.Controls.Find("btnActivateMandate", true)[0]));
        }

        /// <summary>The button's place in its window, where it lies inside the window and each control around it.</summary>
        internal static bool Inside(Control pButton, out Rectangle pPlace)
        {
            Form window = pButton.FindForm();
            pPlace = window.RectangleToClient(pButton.RectangleToScreen(pButton.ClientRectangle));
            for (Control around = pButton.Parent; around != null; around = around.Parent)
            {
                if (!window.RectangleToClient(around.RectangleToScreen(around.ClientRectangle)).Contains(pPlace))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The shown buttons of the window that do not lie inside it, by name and place.</summary>
        internal static List<string> ButtonsOutside(Form pWindow)
        {
            return Descendants(pWindow).OfType<Button>().Where(b => b.Visible && b.Parent.Visible && !Inside(b, out _))
                .Select(b => b.Name + " " + b.Bounds + " of " + b.Parent.Name).ToList();
        }

        /// <summary>
        /// The first record of the window's records list shown, where there is one (a screen with such a list opens on its
        /// text panel), and the window's screen shown.
        /// </summary>
        internal static void ShowFirstRecord(CALLARELShellForm pWindow)
        {
            UltraGrid list = pWindow.PanelManager.LeftPanel.Controls.OfType<CALLARELDataBrowserControl>().Select(b => b.dgridDataGridView).SingleOrDefault();
            UltraGridRow first = list == null ? null : list.Rows.Cast<UltraGridRow>().FirstOrDefault(r => r.IsDataRow);
            if (first != null)
            {
                list.Focus();
                first.Activate();
                SalaryShell.PumpUntil(() => false, 0.5);
            }
            Assert.Contains(pWindow.PanelManager.RighPanel.Controls.Cast<Control>(), c => c.Visible && c.GetType() != typeof(CALLARELTextPanelControl));
        }

        /// <summary>
        /// A left click in the middle of the button as the window system hands it on, once the button is found there: inside
        /// its window and each control around it, and the control the window shows at that point.
        /// </summary>
        internal static void ClickInside(Button pButton)
        {
            Form window = pButton.FindForm();
            Rectangle place;
            Assert.True(Inside(pButton, out place), pButton.Name + " " + place + " lies outside its window " + window.ClientSize);
            Point middle = window.PointToScreen(new Point(place.X + place.Width / 2, place.Y + place.Height / 2));
            Control shown = window;
            for (Control child; (child = shown.GetChildAtPoint(shown.PointToClient(middle), GetChildAtPointSkip.Invisible)) != null; )
            {
                shown = child;
            }
            Assert.Same(pButton, shown);
            PressAt(pButton, place.Width / 2, place.Height / 2);
            SalaryShell.PumpUntil(() => false, 0.3);
        }

        /// <summary>
        /// The pointer moved to the point of the window, then, where pressed, a left press and release there, as the window
        /// system hands them on; a press that closed the window leaves it no release.
        /// </summary>
        internal static void PressAt(Control pWindow, int pX, int pY, bool pPressed = true)
        {
            foreach (int iMsg in new[] { 0x200, 0x201, 0x202 }.Take(pPressed ? 3 : 1).TakeWhile(m => !pWindow.IsDisposed))
            {
                Invoke(pWindow, "WndProc", Message.Create(pWindow.Handle, iMsg, (IntPtr)(iMsg == 0x201 ? 1 : 0), (IntPtr)((pY << 16) | pX)));
            }
        }

        /// <summary>
        /// A click on the host's Modules menu, the pointer rested on the menu of the entry, and a click on the entry, as the
        /// window system hands them on.
        /// </summary>
        internal static void ClickEntry(HostWindow pHost, string pMenu, string pEntry)
        {
            foreach (string strUID in new[] { null, pMenu, pEntry })
            {
                ToolStripItem item = strUID == null ? pHost.ModulesMenu : Entry(pHost.ModulesMenu, strUID);
                PressAt(item.Owner, item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2, strUID != pMenu);
                SalaryShell.PumpUntil(() => false, 0.3);
            }
        }

        /// <summary>
        /// Keys pressed as the program's message loop hands them on (Application.Run; the tests' DoEvents does not):
        /// each to the focused control's pre-processing (the grid's Tab and Return), else to the control itself and then
        /// its character. "\t" is Tab, "\r" Return, "+" the keypad plus.
        /// </summary>
        internal static void Press(string pKeys)
        {
            foreach (char c in pKeys)
            {
                Keys key = c == '\t' ? Keys.Tab : c == '\r' ? Keys.Enter : c == ' ' ? Keys.Space : c == '.' ? Keys.OemPeriod : c == '+' ? Keys.Add : (Keys)char.ToUpperInvariant(c);
                Control focused = Application.OpenForms.Cast<Control>().SelectMany(Descendants).Single(f => f.Focused);
                foreach (Message m in new[] { Message.Create(focused.Handle, 0x100, (IntPtr)key, IntPtr.Zero), Message.Create(focused.Handle, 0x102, (IntPtr)c, IntPtr.Zero) })
                {
                    Message msg = m;
                    if (focused.PreProcessControlMessage(ref msg) == PreProcessControlState.MessageProcessed)
                    {
                        break;
                    }
                    Invoke(focused, "WndProc", msg);
                }
                SalaryShell.PumpUntil(() => false, 0.05);
            }
        }

        private static IEnumerable<Control> Descendants(Control pControl)
        {
            return new[] { pControl }.Concat(pControl.Controls.Cast<Control>().SelectMany(Descendants));
        }

        /// <summary>
        /// A left click in the middle of the table's cell (in the row shown at the index), its tab page shown where it lies on
        /// one, as the window system hands it on.
        /// </summary>
        internal static void Click(Control pScreen, string pTable, int pRow, string pColumn)
        {
            DataGridView table = (DataGridView)pScreen.Controls.Find(pTable, true)[0];
            TabPage page = table.Parent as TabPage;
            if (page != null)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
            SalaryShell.PumpUntil(() => table.Visible);
            Rectangle cell = table.GetCellDisplayRectangle(table.Columns[pColumn].Index, pRow, true);
            PressAt(table, cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            SalaryShell.PumpUntil(() => false, 0.3);
        }

        /// <summary>
        /// A click on the list's row whose cell of the column holds the value, or on its empty last row, as the window system
        /// hands it on once the screen has settled.
        /// </summary>
        internal static void ClickRow(UltraGrid pList, string pColumn, string pValue = null)
        {
            SalaryShell.PumpUntil(() => false, 0.5);
            DataGridView list = pList;
            int iRow = pValue == null ? list.RowCount - 1 : list.Rows.Cast<DataGridViewRow>().First(r => pValue.Equals(r.Cells[pColumn].Value)).Index;
            Click(list.Parent, list.Name, iRow, pColumn);
        }

        [Fact]
        public void FirstMandatesContributionsWithAKtgInsurerTypedThroughItsTableAreSavedAndShownAgain()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                // The window, not shown yet, is on the contributions, which are not completed; it leaves them for another
                // entry of the menu.
                Assert.IsType<ContributionsControl>(Globals.ShellWindow.PanelManager.RighPanel.Controls[0]);
                this.messages.Clear();
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                ContributionsControl screen = this.Open<ContributionsControl>(host, "CALLAREL_Master_Contributions");
                // The company's insurers, in place of the template's, and a daily sickness benefit (KTG) insurer, whose
                // codes are typed into its table from the new-entry row: Tab from cell to cell, Return at a row's end.
                foreach (string strField in new[] { "tbxAHVInsuranceID", "tbxAHVCustomerID", "tbxUVGName", "tbxUVGInsuranceID", "tbxUVGCustomerID",
                    "tbxUVGContractID", "tbxBVGInsuranceName", "tbxBVGInsuranceID", "tbxBVGCusomterID", "tbxBVGContractID",
                    "tbxKTGInsuranceName", "tbxKTGInsuranceID", "tbxKTGCustomerID", "tbxKTGContractID" })
                {
                    screen.Controls.Find(strField, true)[0].Text = strField.EndsWith("Name") ? "Versicherung Muster" : "4711";
                }
                Click(screen, "dgridKTG", 0, "ContributionType");
                Press("00\tnicht versichert\t0\t0\t0\t0\r01\tKader\t0\t300000\t1.2\t1.3\r");
                ((Button)screen.Controls.Find("btnApply", true)[0]).PerformClick();
                SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
                ds.FillInsuranceTableByPeriod(Globals.Mandate.Period);
                Assert.Equal(new[] { "AHV 4711 SVA Zürich", "BVG 4711 Versicherung Muster", "KTG 4711 Versicherung Muster", "UVG 4711 Versicherung Muster" }, ds.Insurances.Cast<SalaryDataset.InsurancesRow>()
                    .Where(i => i.InsuranceID == "4711").Select(i => i.InsuranceType.Trim() + " " + i.CustomerID + (i.IsCompanyNameNull() ? "" : " " + i.CompanyName)).OrderBy(i => i));
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                Assert.Empty(this.messages);
                // Shown again.
                screen = this.Open<ContributionsControl>(host, "CALLAREL_Master_Contributions");
                Assert.Equal("Versicherung Muster", screen.Controls.Find("tbxKTGInsuranceName", true)[0].Text);
                Assert.Equal(new[] { "00 nicht versichert 0.00 0.0000 0.0000", "01 Kader 300,000.00 1.2000 1.3000" }, ((UltraGrid)screen.Controls.Find("dgridKTG", true)[0]).Rows
                    .Cast<UltraGridRow>().Select(r => string.Join(" ", new[] { "ContributionType", "Description", "MaxWage", "Value", "ValueSecond" }.Select(c => r.Cells[c].Text))).OrderBy(r => r));
                this.Close(host);
            }
        }

        [Fact]
        public void ContributionsOpenedAndLeftUnchangedAskNothing()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                ContributionsControl screen = this.Open<ContributionsControl>(host, "CALLAREL_Master_Contributions");
                // A look into the family allowance's rate and into the new-entry row of the KTG table, typing nothing.
                Click(screen, "dgridFAK", 0, "Value");
                Click(screen, "dgridKTG", 0, "ContributionType");
                this.messages.Clear();
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                Assert.Empty(this.messages);
                this.Close(host);
            }
        }

        [Fact]
        public void EmployeesLeftWithThePointerOnTheirListForTheNextScreens()
        {
            using (B1Company company = new B1Company())
            {
                this.Settings(B1Company.Mandates);
                using (HostWindow host = this.StartBehindTheCheck())
                {
                    this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                    this.messages.Clear();
                    // A row clicked and the pointer left on its cell: the list's hover tip is due when the menu's click comes.
                    UltraGrid list = PersonalEditionTests.Browser(Globals.ShellWindow);
                    list.Rows.Cast<UltraGridRow>().First(r => r.IsDataRow).Activate();
                    SalaryShell.PumpUntil(() => false, 0.3);
                    Rest(list, list.CurrentCell.RowIndex);
                    List<Exception> thrown = new List<Exception>();
                    ThreadExceptionEventHandler note = (s, e) => thrown.Add(e.Exception);
                    Application.ThreadException += note;
                    try
                    {
                        this.Open<WageTypeControl>(host, "CALLAREL_Master_WageTypes");
                        // The wage types' tip on the filter row and on the add row, whose cells hold no value.
                        list = PersonalEditionTests.Browser(Globals.ShellWindow);
                        Rest(list, 0);
                        Rest(list, ((DataGridView)list).RowCount - 1);
                        this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                        this.Open<ContributionsControl>(host, "CALLAREL_Master_Contributions");
                    }
                    finally
                    {
                        Application.ThreadException -= note;
                    }
                    Assert.Empty(thrown);
                    Assert.Empty(this.messages);
                    this.Close(host);
                }
            }
        }

        [Fact]
        public void MandateScreensApplyClickedInTheWindowSavesATypedAddressLineAndARightsTick()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                // The screen, on the first mandate, shows Activate, Apply and Cancel inside the add-on's window.
                ActivateMandateControl screen = this.Open<ActivateMandateControl>(host, "CALLAREL_Processing_ActivatePeriod");
                UltraGrid list = screen.ctrDataBrowser.dgridDataGridView;
                list.Focus();
                list.Rows.Cast<UltraGridRow>().Single(r => r.IsDataRow && (string)r.Cells["MandateID"].Value == "0001").Activate();
                SalaryShell.PumpUntil(() => false, 0.3);
                Assert.All(new[] { "btnActivateMandate", "btnApply", "btnCancel" }, b => Assert.True(screen.Controls.Find(b, true)[0].Visible, b));
                Assert.Empty(ButtonsOutside(Globals.ShellWindow));
                // A second address line typed, the read right of a user without rights ticked by a click, and applied.
                screen.Controls.Find("tbxAddressLine2", true)[0].Focus();
                Press("Postfach 7");
                DataGridView rights = (DataGridView)screen.Controls.Find("dgrdAuthorizedUsers_1011124", true)[0];
                DataGridViewRow user = rights.Rows.Cast<DataGridViewRow>().First(r => r.Cells["UserID"].Value is string && false.Equals(r.Cells["ReadRight"].Value));
                string strUser = (string)user.Cells["UserID"].Value;
                Click(screen, rights.Name, user.Index, "ReadRight");
                this.Answered(() => ClickInside((Button)screen.Controls.Find("btnApply", true)[0]));
                MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, Mandates), "000");
                mandates.FillMandates();
                mandates.FillUsers();
                Assert.Equal("Postfach 7", mandates.Mandates.FindByMandateID("0001").AddressLine2);
                Assert.True(mandates.UserRights.FindByUserIDMandateIDRightRule(strUser, "0001", "Salary").ReadRight);
                this.Close(host);
            }
        }

        [Fact]
        public void ReturnInAFieldOfTheMandateScreenOpenedAfterTheEmployeesLeavesTheWindowRunning()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                // The employees make their Apply the window's accept button; the mandate screen, which has none, follows.
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                ActivateMandateControl screen = this.Open<ActivateMandateControl>(host, "CALLAREL_Processing_ActivatePeriod");
                screen.Controls.Find("tbxCity", true)[0].Focus();
                this.Answered(() => Press("\r"));
                Assert.True(Globals.ShellWindow.Visible);
                Assert.Same(screen, Globals.ShellWindow.PanelManager.RighPanel.Controls.OfType<ActivateMandateControl>().Single());
                this.Close(host);
            }
        }

        [Fact]
        public void EveryScreenOfTheModulesMenuHasItsButtonsInsideTheWindow()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                List<string> outside = new List<string>();
                foreach (string strEntry in new[] { "Processing_ActivatePeriod", "Processing_VariableData", "Processing_PrintPaySlip", "Processing_PaymentOrder",
                    "Processing_PostPaySlip", "Reporting_PostedPaySlips", "Reporting_YearlyReporting", "Reporting_Statistics", "Master_Employees", "Master_WageTypes",
                    "Master_Contributions", "Master_WithHoltTax", "Master_AccTable", "Tools_BackupData", "Tools_RestoreData", "Tools_Brirelio", "Tools_ChargeOff",
                    "Tools_YearlyClosing" })
                {
                    this.Answered(() =>
                    {
                        Entry(host.ModulesMenu, "CALLAREL_" + strEntry).PerformClick();
                        SalaryShell.PumpUntil(() => false, 0.5);
                        ShowFirstRecord(Globals.ShellWindow);
                    });
                    outside.AddRange(ButtonsOutside(Globals.ShellWindow).Select(b => strEntry + ": " + b));
                }
                Assert.Empty(outside);
                this.Close(host);
            }
        }

        /// <summary>The demo data restored from the host's Tools menu and the demo mandate activated in the period activation.</summary>
        private void RestoreAndActivateTheDemoMandate(HostWindow pHost)
        {
            this.answer = DialogResult.Yes;
            this.Answered(() => Entry(pHost.ModulesMenu, "CALLAREL_Tools_RestoreDemoData").PerformClick());
            this.messages.Clear();
            ActivateMandateControl screen = this.Open<ActivateMandateControl>(pHost, "CALLAREL_Processing_ActivatePeriod");
            // One click on the demo mandate's row shows it (its first look gives every user his rights on it and reads the list
            // anew). Nothing was changed: the demo mandate, which has no B1 company, is activated without a question, in the
            // add-on's context.
            ClickRow(screen.ctrDataBrowser.dgridDataGridView, "Name", "Muster AG");
            Assert.Equal("Muster AG", screen.Controls.Find("tbxName", true)[0].Text);
            this.Activate(screen);
            Assert.Empty(this.messages);
            Assert.Equal("0999", Globals.Mandate.MandateID);
        }

        [Fact]
        public void DemoMandateIsActivatedAfterItsDataAreRestored()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                this.RestoreAndActivateTheDemoMandate(host);
                Assert.Equal(ApplicationType.B1, Globals.ApplicationType);

                this.Open<WageTypeControl>(host, "CALLAREL_Master_WageTypes");
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                Assert.Empty(this.messages);
                this.Open<PrintPaySlipControl>(host, "CALLAREL_Processing_PrintPaySlip");
                this.Close(host);
            }
        }

        [Fact]
        public void AnEmployeesBankDetailClosedWithOkLeavesTheHostsMenuWorking()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                this.RestoreAndActivateTheDemoMandate(host);
                // Beat's bank row opened by Return (the key the list's double-click hands on) and the bank detail's OK clicked,
                // then Apply: the bank detail only hides.
                EmployeesControl screen = this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                ClickRow(PersonalEditionTests.Browser(Globals.ShellWindow), "FirstName", "Beat");
                ClickRow((UltraGrid)screen.Controls.Find("dgridBancs", true)[0], "BancName", "UBS Switzerland AG");
                Answering(() => Press("\r"), () => Application.OpenForms.OfType<EmployeesBancDetail>().Where(f => f.Visible).ToList()
                    .ForEach(f => ClickInside((Button)f.Controls.Find("btnOk", true)[0])));
                this.Answered(() => ClickInside((Button)screen.Controls.Find("btnApply", true)[0]));
                // The host's Modules > Processing > Variable data, clicked.
                ClickEntry(host, "CALLAREL_Processing", "CALLAREL_Processing_VariableData");
                Assert.Single(Globals.ShellWindow.PanelManager.RighPanel.Controls.OfType<VariableDataControl>());
                this.Close(host);
            }
        }

        [Fact]
        public void NewMandateOfTheWizardIsActivated()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                this.messages.Clear();
                ActivateMandateControl screen = this.Open<ActivateMandateControl>(host, "CALLAREL_Processing_ActivatePeriod");
                // A click on the browser's empty last row opens the new-mandate wizard, as its Add does; the mandate it makes
                // from the template is activated.
                this.Answered(() => ClickRow(screen.ctrDataBrowser.dgridDataGridView, "Name"));
                Assert.Equal("0002", Globals.Mandate.MandateID);
                Assert.Equal("Neu AG", Globals.Mandate.Name);
                Assert.Equal(ApplicationType.B1, Globals.ApplicationType);
                // The window notes, as on the first start, that the new mandate's contributions are not completed.
                Assert.Single(this.messages, m => m.StartsWith(Globals.Translator.TranslateMessage(typeof(ShellWindowSalary).ToString(), "ContributionsNotCompleted", Globals.Mandate.Language)));
                this.messages.Clear();

                this.Open<WageTypeControl>(host, "CALLAREL_Master_WageTypes");
                this.Open<EmployeesControl>(host, "CALLAREL_Master_Employees");
                Assert.Empty(this.messages);
                this.Close(host);
            }
        }

        [Fact]
        public void ContextMenuCopyCopiesTheMandateWhichIsRenamedAndActivated()
        {
            this.Settings(Mandates);
            using (HostWindow host = this.StartBehindTheCheck())
            {
                ActivateMandateControl screen = this.Open<ActivateMandateControl>(host, "CALLAREL_Processing_ActivatePeriod");
                ClickMandate(screen, "0001");
                this.messages.Clear();
                this.Answered(screen.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.PerformClick);
                // The copy is the next free mandate, with a copy of the first one's database, chosen in the browser.
                Assert.Empty(this.messages);
                Assert.Equal("0002", screen.MandateLogic.CurrentMandate);
                MandatesDataSet mandates = new MandatesDataSet(Globals.Mandate.MandateConnectionString, "000");
                mandates.FillMandates();
                Assert.True(new CALLARELDataReader(TestServer.Writer).CheckDatabaseExists(mandates.Mandates.FindByMandateID("0002").DBName));

                // Renamed and activated: the change is saved on the first answer and the copy activated.
                Control name = screen.Controls.Find("tbxName", true)[0];
                name.Focus();
                name.Text = "Muster Filiale AG";
                screen.SelectNextControl(name, true, true, true, true);
                this.answer = DialogResult.Yes;
                this.Activate(screen);
                Assert.Equal("0002", Globals.Mandate.MandateID);
                Assert.Equal("Muster Filiale AG", Globals.Mandate.Name);

                // Ctrl+C in the list copies the mandate too, as Mono hands the keys over: the Ctrl key's KeyDown (its
                // KeyValue with the modifier bits), Ctrl+C as a command key, then its character and release.
                screen = this.Open<ActivateMandateControl>(host, "CALLAREL_Processing_ActivatePeriod");
                ClickMandate(screen, "0001");
                UltraGrid browser = screen.ctrDataBrowser.dgridDataGridView;
                browser.Focus();
                SalaryShell.Press(browser, Keys.Control | Keys.ControlKey);
                Message key = Message.Create(browser.Handle, 0x100, (IntPtr)Keys.C, IntPtr.Zero);
                Assert.True((bool)Invoke(browser, "ProcessCmdKey", key, Keys.Control | Keys.C));
                Invoke(browser, "ProcessKeyEventArgs", Message.Create(browser.Handle, 0x102, (IntPtr)3, IntPtr.Zero));
                Invoke(browser, "ProcessKeyEventArgs", Message.Create(browser.Handle, 0x101, (IntPtr)Keys.C, IntPtr.Zero));
                Assert.Equal("0003", screen.MandateLogic.CurrentMandate);
                Assert.False(browser.ActiveCell.IsInEditMode);
                this.Close(host);
            }
        }
    }
}
