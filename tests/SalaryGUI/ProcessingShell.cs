using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.SalaryGUI.B1;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.SalaryLogic;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using MenuItem = SwissAddonFramework.UI.Components.MenuItem;

namespace CALLAREL.Tests.SalaryGUI
{
    /// <summary>
    /// The salary add-on's window on the demo mandate as the module's Run() leaves it (the binding made on the opened
    /// mandate), for the processing, reporting and tools screens. Messages and dialogs the screens show are noted and
    /// answered by <see cref="Answer"/> (default: Yes where asked, else closed).
    /// </summary>
    internal sealed class ProcessingShell : IDisposable
    {
        private readonly IDisposable demo;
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
            Directory.CreateDirectory(this.Folder);
            // The user's desktop, where the file dialogs start, is the test's folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", this.Folder);
            // The mandate bound to the B1 company keeps the add-on's application type when the window opens it.
            SalaryShell.AsTheStartLeavesIt(pMandates);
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
            this.Binding = new SalaryAddonBinding();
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

        /// <summary>A double click on a cell of a row, as the mouse gives it.</summary>
        public static void DoubleClick(UltraGrid pGrid, UltraGridRow pRow, string pColumn)
        {
            int iRow = ViewIndex(pGrid, pRow);
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pGrid, new object[] { new DataGridViewCellEventArgs(((DataGridView)pGrid).Columns[pColumn].Index, iRow) });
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
            this.Binding.Terminate();
            this.Binding.Dispose();
            this.watchdog.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is CALLAREL.Library.Controls.CALLARELAddBrowser).ToList())
            {
                form.Dispose();
            }
            Globals.ShellWindow = null;
            MenuItem.GetFromUID("43544").SubMenus.Remove("CALLAREL_Processing");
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
