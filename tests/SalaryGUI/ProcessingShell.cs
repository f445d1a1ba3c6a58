using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using B1Host;
using CALLAREL.Data;
using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryGUI.B1;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryGUI.Processing;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.Host;
using CALLAREL.Tests.SalaryLogic;
using Infragistics.Win.UltraWinGrid;
using SAPbobsCOM;
using SwissAddonFramework;
using Xunit;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The salary add-on's window on the demo mandate as the module's Run() leaves it (the binding made on the opened
    /// mandate), or on the company's mandate of the add-on's first start, or the Personal Edition's window on the demo mandate
    /// linked to a finance firm, for the processing, reporting and tools screens. Messages and dialogs the screens show are
    /// noted and answered by <see cref="Answer"/> (default: Yes where asked, else closed).
    /// </summary>
    internal sealed class ProcessingShell : IDisposable
    {
        private readonly IDisposable demo;
        private readonly HostTests start;
        private readonly HostWindow host;
        private readonly ShellWindowSalary window;
        private readonly string oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
        private readonly Timer watchdog = new Timer { Interval = 200 };
        public readonly SalaryAddonBinding Binding;
        public readonly List<string> Messages = new List<string>();

        /// <summary>The names the file dialogs offered, one per file asked for.</summary>
        public readonly List<string> Printed = new List<string>();

        /// <summary>The files the next file dialogs are given, in turn.</summary>
        public readonly Queue<string> Files = new Queue<string>();

        /// <summary>A folder of the test's own, removed at the end.</summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "TestGuiProcessing" + Guid.NewGuid().ToString("N"));

        /// <summary>Answers a modal form other than a message box; returns false to leave it to the default.</summary>
        public Func<Form, bool> Answer = f => false;

        /// <summary>The window on the demo mandate of the mandates database, made by the given fixture or else anew.</summary>
        public ProcessingShell(string pMandates, Func<IDisposable> pDemoMandate = null)
        {
            this.demo = pDemoMandate != null ? pDemoMandate() : new DemoMandate(pMandates);
            // The mandate bound to the B1 company keeps the add-on's application type when the window opens it.
            SalaryShell.AsTheStartLeavesIt(pMandates);
            this.Watch();
            this.Binding = new SalaryAddonBinding();
        }

        /// <summary>
        /// The add-on's window on the company's mandate that its first start makes behind the serial check (tests/Host), taken
        /// up from the host's Modules menu as a new user does: the contributions the start shows, two employees entered through
        /// the employees screen (Eva Keller 1, Marco Brunner 2), their monthly wages (6000.- and 5000.-) entered as variable
        /// data, and January's pay slips created and printed.
        /// </summary>
        public ProcessingShell()
        {
            this.start = new HostTests();
            this.demo = this.start;
            this.start.Settings(HostTests.Mandates);
            this.host = this.start.StartBehindTheCheck();
            this.Binding = (SalaryAddonBinding)this.host.Module.GetType().GetField("AddonBinding", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.host.Module);
            this.Watch();
            this.Menu("CALLAREL_Master_Contributions");
            this.Menu("CALLAREL_Master_Employees");
            this.Employee("1", "Eva", "Keller", "01.05.1990", "Weiblich", "7569217076985", "3011");
            this.Employee("2", "Marco", "Brunner", "03.03.1985", "Männlich", "7561234567897", "3600");
            this.Menu("CALLAREL_Processing_VariableData");
            this.Wage("1", "1000", "6000");
            this.Wage("2", "1000", "5000");
            this.Menu("CALLAREL_Processing_PrintPaySlip");
            // The employees chosen in the browser (none yet on a new mandate) get their pay slips.
            SelectAll((UltraGrid)Globals.ShellWindow.PanelManager.LeftPanel.Controls.Find("dgridDataGridView", true)[0]);
            Printer(() => Globals.ShellWindow.PanelManager.Print(false, true, false, false), 1);
            this.Messages.Clear();
        }

        /// <summary>
        /// The Personal Edition's window (with its own menus) on the demo mandate linked to the firm of the finance package, as
        /// its start leaves it when the settings name the finance package's firm folder: here the test's folder, with the firm
        /// list and the firm's accounts and cost centres of 2025 as dBASE tables.
        /// </summary>
        public ProcessingShell(string pMandates, string pFirm)
        {
            string strFirmFolder = this.Folder;
            this.demo = new DemoMandate(pMandates);
            MandatesDataSet mandates = new MandatesDataSet(SqlServerConnection.SetDatabase(TestServer.Writer, pMandates), "000");
            mandates.FillMandates();
            MandatesDataSet.MandatesRow mandate = mandates.Mandates.Single(m => m.MandateID.Trim() == "0999");
            mandate.ExternalDBName = pFirm;
            mandates.taMandate.Update(mandate);
            FinanceFirm(strFirmFolder, pFirm);
            Globals.Config.SCSVOFirmPath = strFirmFolder;
            this.Watch();
            // With the demo mandate alone, the window offers the first-setup wizard; cancelled, it goes on with the mandate open.
            this.window = new ShellWindowSalary("0999", CALLAREL.Constants.General.ApplicationType.PersonalEdition);
            this.window.Show();
            this.Messages.Clear();
        }

        /// <summary>The finance package's firm folder: the firm list and the firm's accounts and cost centres of 2025 as dBASE tables.</summary>
        internal static void FinanceFirm(string strFirmFolder, string pFirm)
        {
            string strYear = Path.Combine(strFirmFolder, "FI", pFirm, "20250101_20251231");
            Directory.CreateDirectory(strYear);
            DBase(Path.Combine(strFirmFolder, "00A-FIRM.dbf"), new[] { "NO C10", "FIRMA C40", "DBF_FI C200" },
                new[] { pFirm, "Muster AG", Path.Combine(strFirmFolder, "FI") + Path.DirectorySeparatorChar });
            DBase(Path.Combine(strYear, pFirm + "A-CONT.dbf"), new[] { "CTO C10", "DESC C40", "PSEUDO C1", "BLOCKED L1" },
                new[] { "1020", "Bank", "N", "F" }, new[] { "1090", "Lohndurchlauf", "N", "F" }, new[] { "2270", "Sozialversicherungen", "N", "F" },
                new[] { "2271", "Unfallversicherung", "N", "F" }, new[] { "5000", "Lohnaufwand", "N", "F" });
            DBase(Path.Combine(strYear, pFirm + "A-COST.dbf"), new[] { "CTOCOST C10", "DESC C40", "DESC2 C40" },
                new[] { "100", "Verwaltung", "" }, new[] { "200", "Produktion", "" });
        }

        /// <summary>A dBASE IV table of the fields ("NAME C10": name, type, length) and records given.</summary>
        private static void DBase(string pFile, string[] pFields, params string[][] pRecords)
        {
            int[] lengths = pFields.Select(f => int.Parse(f.Substring(f.LastIndexOf(' ') + 2))).ToArray();
            using (BinaryWriter file = new BinaryWriter(System.IO.File.Create(pFile)))
            {
                file.Write(new byte[] { 3, 125, 1, 1 });
                file.Write(pRecords.Length);
                file.Write((short)(32 + 32 * pFields.Length + 1));
                file.Write((short)(1 + lengths.Sum()));
                file.Write(new byte[20]);
                for (int i = 0; i < pFields.Length; i++)
                {
                    file.Write(System.Text.Encoding.ASCII.GetBytes(pFields[i].Split(' ')[0].PadRight(11, '\0')));
                    file.Write((byte)pFields[i].Split(' ')[1][0]);
                    file.Write(new byte[4]);
                    file.Write(new[] { (byte)lengths[i], (byte)0 });
                    file.Write(new byte[14]);
                }
                file.Write((byte)0x0D);
                foreach (string[] record in pRecords)
                {
                    file.Write((byte)' ');
                    for (int i = 0; i < lengths.Length; i++)
                    {
                        file.Write(System.Text.Encoding.ASCII.GetBytes(record[i].PadRight(lengths[i])));
                    }
                }
                file.Write((byte)0x1A);
            }
        }

        /// <summary>The employee added on the employees screen, with the fields the screen requires.</summary>
        private void Employee(string pNumber, string pFirstName, string pLastName, string pBirthday, string pSex, string pSVNumber, string pZip)
        {
            EmployeesControl screen = this.Screen<EmployeesControl>();
            ((ShellWindowSalary)Globals.ShellWindow).ToolStripBindingAddNew.PerformClick();
            SalaryShell.Typed(screen, "tbxPersonalNumber", pNumber);
            SalaryShell.Typed(screen, "tbxFirstName", pFirstName);
            SalaryShell.Typed(screen, "tbxLastName", pLastName);
            SalaryShell.Typed(screen, "tbxBirthday", pBirthday);
            SalaryShell.Typed(screen, "cmbSex", pSex);
            SalaryShell.Typed(screen, "tbxSVNumber", pSVNumber);
            SalaryShell.Typed(screen, "tbxZip", pZip);
            TabControl tabs = (TabControl)screen.Controls.Find("tabctrlEmployees", true)[0];
            tabs.SelectedTab = (TabPage)tabs.Controls.Find("tabpageEmployer", true)[0];
            SalaryShell.Typed(screen, "tbxEntryDate", "01.01.2024");
            SalaryShell.Typed(screen, "cmbWorkingCanton", "Bern");
            ((Button)screen.Controls.Find("btnApply", true)[0]).PerformClick();
            tabs.SelectedIndex = 0;
        }

        /// <summary>The entry of the host's Modules menu chosen, as a user opens the menu and clicks it, and its screen shown.</summary>
        public void Menu(string pEntry)
        {
            // The menu shows the entries as the module left them (enabled or not) when it opens.
            this.host.ModulesMenu.ShowDropDown();
            ToolStripMenuItem entry = HostTests.Entry(this.host.ModulesMenu, pEntry);
            this.host.ModulesMenu.HideDropDown();
            entry.PerformClick();
            SalaryShell.PumpUntil(() => false, 0.5);
        }

        /// <summary>The month posted from the posting screen with its proposed booking date and text.</summary>
        public void Post()
        {
            this.Menu("CALLAREL_Processing_PostPaySlip");
            ((Button)this.Screen<PostPaySlipControl>().Controls.Find("btnBook", true)[0]).PerformClick();
        }

        /// <summary>The value entered as the base of a wage type added to the employee on the variable data screen.</summary>
        public void Wage(string pEmployeeNumber, string pWageType, string pBase)
        {
            VariableDataControl screen = this.Screen<VariableDataControl>();
            VariableDataBrowser browser = Globals.ShellWindow.PanelManager.LeftPanel.Controls.OfType<VariableDataBrowser>().Single();
            UltraGrid employees = (UltraGrid)browser.Controls.Find("dgridEmployees", true)[0];
            Select(employees, Row(employees, "EmployeeNumber", pEmployeeNumber));
            // The wage type is added from the add browser, then its value entered.
            screen.ShowAddBrowser();
            CALLARELAddBrowser add = Application.OpenForms.OfType<CALLARELAddBrowser>().Single();
            DoubleClick(add.DataGrid, Row(add.DataGrid, "WageTypeNumber", pWageType), "WageTypeNumber");
            UltraGrid data = (UltraGrid)screen.Controls.Find("dgridData", true)[0];
            // A click on the base cell edits it (the screen sends the edit actions to the quantity).
            data.ActiveCell = Row(data, "WageTypeNumber", pWageType).Cells["Base"];
            Assert.True(((DataGridView)data).BeginEdit(true));
            data.EditingControl.Text = pBase;
            ((DataGridView)data).EndEdit();
        }

        /// <summary>
        /// Runs the step and gives the PDF files that the printer stand-in (stubs/printer/start.sh: its setting PRINTER_OUT, else
        /// its default folder) wrote meanwhile, waiting for at least the count of them (the print system writes them after
        /// the jobs).
        /// </summary>
        public static string[] Printer(Action pStep, int pCount)
        {
            string strFolder = Environment.GetEnvironmentVariable("PRINTER_OUT") ?? "/var/spool/cups-pdf";
            Func<string[]> files = () => Directory.Exists(strFolder) ? Directory.GetFiles(strFolder, "*.pdf") : new string[0];
            string[] before = files();
            pStep();
            SalaryShell.PumpUntil(() => files().Except(before).Count() >= pCount, 30);
            return files().Except(before).ToArray();
        }

        /// <summary>The lines of the B1 company's journal entry (account debit/credit), after its memo.</summary>
        public static string JournalEntry(int pTransId)
        {
            JournalEntries entry = (JournalEntries)B1Connector.GetB1Connector().Company.GetBusinessObject(BoObjectTypes.oJournalEntries);
            Assert.True(entry.GetByKey(pTransId));
            string strLines = entry.Memo + ":";
            for (int i = 0; i < entry.Lines.Count; i++)
            {
                entry.Lines.SetCurrentLine(i);
                strLines += " " + entry.Lines.AccountCode + " " + entry.Lines.Debit.ToString(CultureInfo.InvariantCulture) + "/"
                    + entry.Lines.Credit.ToString(CultureInfo.InvariantCulture) + ";";
            }
            return strLines;
        }

        /// <summary>The dialogs answered from now on; the user's desktop, where the file dialogs start, is the test's folder.</summary>
        private void Watch()
        {
            Directory.CreateDirectory(this.Folder);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", this.Folder);
            this.watchdog.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (AnswerFile(form, this.Files, this.Printed) || this.Answer(form))
                    {
                        continue;
                    }
                    // Mono's message box keeps its text in a field; the program's own boxes and other dialogs by title.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    this.Messages.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name + ": " + form.Text);
                    // Mono's message box buttons carry their answer in their text only.
                    IButtonControl yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK
                        || new[] { "OK", "Yes", "&Yes" }.Contains(b.Text));
                    if (yes != null)
                    {
                        yes.PerformClick();
                    }
                    else
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            this.watchdog.Start();
        }

        /// <summary>
        /// A file dialog (its name box offers the file's name) is given the next of the files, as a user types its name and
        /// accepts; false for another form or when no file is left.
        /// </summary>
        internal static bool AnswerFile(Form pForm, Queue<string> pFiles, List<string> pOffered)
        {
            ComboBox name = pForm.AcceptButton == null ? null : pForm.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
            if (name == null || pFiles.Count == 0)
            {
                return false;
            }
            pOffered.Add(name.Text);
            name.Text = pFiles.Dequeue();
            pForm.AcceptButton.PerformClick();
            return true;
        }

        /// <summary>The screen of the type in the window's right panel.</summary>
        public T Screen<T>() where T : Control
        {
            return Globals.ShellWindow.PanelManager.RighPanel.Controls.OfType<T>().Single();
        }

        private static int ViewIndex(UltraGrid pGrid, UltraGridRow pRow)
        {
            MethodInfo rowAt = typeof(UltraGrid).GetMethod("RowAt", BindingFlags.NonPublic | BindingFlags.Instance);
            return Enumerable.Range(0, pGrid.RowCount).Single(i => rowAt.Invoke(pGrid, new object[] { i }) == pRow);
        }

        /// <summary>The row alone selected, as a click on it selects it.</summary>
        public static void Select(UltraGrid pGrid, UltraGridRow pRow)
        {
            pGrid.ClearSelection();
            ((DataGridView)pGrid).Rows[ViewIndex(pGrid, pRow)].Selected = true;
        }

        /// <summary>All rows selected, as the user selects them.</summary>
        public static void SelectAll(UltraGrid pGrid)
        {
            pGrid.ClearSelection();
            ((DataGridView)pGrid).SelectAll();
        }

        /// <summary>
        /// A double click in the middle of the row's cell in the column, as the window system hands it on: the first press and
        /// release to the grid, the second to the cell's editor that the first opened.
        /// </summary>
        public static void DoubleClick(UltraGrid pGrid, UltraGridRow pRow, string pColumn)
        {
            DataGridView grid = pGrid;
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[pColumn].Index, ViewIndex(pGrid, pRow), true);
            HostTests.PressAt(grid, cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            SalaryShell.PumpUntil(() => grid.EditingControl != null);
            HostTests.PressAt(grid.EditingControl, 2, grid.EditingControl.Height / 2);
            SalaryShell.PumpUntil(() => false, 0.3);
        }

        /// <summary>A left click in the middle of the row's cell in the column, as the window system hands it on.</summary>
        public static void Click(UltraGrid pGrid, UltraGridRow pRow, string pColumn)
        {
            HostTests.Click(pGrid.Parent, pGrid.Name, ViewIndex(pGrid, pRow), pColumn);
        }

        /// <summary>The data row whose cell in the column holds the value.</summary>
        public static UltraGridRow Row(UltraGrid pGrid, string pColumn, object pValue)
        {
            UltraGridRow[] rows = pGrid.Rows.Cast<UltraGridRow>().Where(r => r.IsDataRow && Equals(r.Cells[pColumn].Value, pValue)).ToArray();
            Assert.True(rows.Length == 1, pGrid.Name + ": " + string.Join("; ", pGrid.Rows.Cast<UltraGridRow>().Where(r => r.IsDataRow).Select(r => r.Cells[pColumn].Value)));
            return rows[0];
        }

        /// <summary>A file of the test's folder for the next file dialog.</summary>
        public string File(string pName)
        {
            string strFile = Path.Combine(this.Folder, pName);
            this.Files.Enqueue(strFile);
            return strFile;
        }

        /// <summary>The text of a PDF file (pdftotext, with its layout), or null when there is no file.</summary>
        public static string Text(string pPdf)
        {
            if (!System.IO.File.Exists(pPdf))
            {
                return null;
            }
            ProcessStartInfo pdftotext = new ProcessStartInfo("pdftotext", "-layout \"" + pPdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(pdftotext))
            {
                string strText = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return strText;
            }
        }

        /// <summary>The screen's export to PDF from the window's menu, and the text of the file written.</summary>
        public string PrintPdf()
        {
            string strFile = this.File(Guid.NewGuid().ToString("N") + ".pdf");
            Globals.ShellWindow.PanelManager.Print(false, false, true, false);
            return Text(strFile);
        }

        public void Dispose()
        {
            Globals.ShellWindow.PanelManager.ForceClearPanels();
            this.watchdog.Dispose();
            if (this.host != null)
            {
                // Closing the host ends the module: its window and its menu entries.
                this.start.Answered(this.host.Close);
            }
            else if (this.window != null)
            {
                this.window.Dispose();
                Globals.ShellWindow = null;
                Globals.SCSVOAutomation = null;
            }
            else
            {
                this.Binding.Terminate();
                this.Binding.Dispose();
                Globals.ShellWindow = null;
                MenuItem.GetFromUID("43544").SubMenus.Remove("CALLAREL_Processing");
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is CALLARELAddBrowser).ToList())
            {
                form.Dispose();
            }
            this.demo.Dispose();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", this.oldDesktop);
            // The folder itself stays: the file dialogs go on starting in the last folder they were in.
            foreach (string strEntry in Directory.GetFileSystemEntries(this.Folder))
            {
                if (Directory.Exists(strEntry))
                {
                    Directory.Delete(strEntry, true);
                }
                else
                {
                    System.IO.File.Delete(strEntry);
                }
            }
        }
    }
}
