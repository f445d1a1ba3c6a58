/*
 * Provides the document and view plumbing of the report designer: creating, opening, copying,
 * saving and converting report documents, and keeping the paint box, page tabs, rulers, scroll
 * bars and tools in step with the current document. Edits are recorded on the shared `commands`
 * stack through `BeginCommand`/`AddCommand`/`EndCommand`, and a nesting counter groups nested
 * edits into one undoable `CompositeCommand`. View refreshes collect flags in `toolsArgs`, and
 * `UpdateTools` hands them to every tool and then starts a fresh set. Drag and drop builds a bound
 * text box on enter and inserts it on drop. Rendering and mouse input go through the current
 * `ViewController` and `MouseMode`.
 */
namespace SysaVel.Reporting.Designer {
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using System.Data;
    using System.IO;

    using SysaVel.Framework.Licensing;
    using SysaVel.Reporting.Licensing;
    using SysaVel.Framework.Serialization;
    using SysaVel.Framework.Localization;
    using SysaVel.Framework.Drawing;
    using SysaVel.Framework.Drawing.Design;
    using SysaVel.Reporting.View;
    using SysaVel.Reporting.DOM;
    using SysaVel.Reporting.DOM.Design;
    using SysaVel.Framework.Model.CommandsModel;
    using SysaVel.Reporting.Wizards;
    using SysaVel.Framework;
    using SysaVel.Reporting.Components;
    using SysaVel.Reporting.Data;

    #region ReportDesigner
    public partial class ReportDesigner : UserControl, IReportDesignerService, IServiceProvider, IMeasureUnitService, ILocalize {
        #region Private Methods
        /// <summary>
        /// Deep-copies the current page by writing it to XML and reading it back, so the copy
        /// shares no objects with the source. The copy gets a unique name from the localized word
        /// "Page" with a lower-cased first letter. It is appended as the last page, and one
        /// composite command records both the add and the page switch, so a single undo removes the
        /// copy and returns to the original page.
        /// </summary>
        private void CopyPage() {
            int pageNumber = PageNumber;
            Page srcPage = null;
            using (StringWriter sr = new StringWriter()) {
                XSerializationManager.Write(CurrentPage, sr);
                using (StringReader reader = new StringReader(sr.GetStringBuilder().ToString()))
                    srcPage = (Page)XSerializationManager.Read(reader);
            }
            string name = Language.CurrentLanguage.GetString("Reporting.Controls", "Page", "Page");
            srcPage.Name = GetNewName(name.Substring(0, 1).ToLower() + name.Substring(1));
            CheckNames(false);
            Document.Pages.Add(srcPage);
            BeginCommand();
            AddCommand(new AddCommand(srcPage, Document.Pages, Document.Pages.Count - 1));
            // The command gets the new page index and the previous `pageNumber`, captured before
            // the switch on the next lines.
            AddCommand(new ChangePropertyCommand(this, "PageNumber", Document.Pages.Count - 1, pageNumber));
            EndCommand();
            PageNumber = Document.Pages.Count - 1;
        }
        /// <summary>
        /// Each dialog in the chain can abort: an unsaved-changes cancel, closing the wizard list,
        /// or cancelling the chosen wizard all leave the current document untouched.
        /// </summary>
        public void NewDocument() {
            if (!CheckSaveDocument()) return;
            using (WizardListForm form = new WizardListForm()) {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                WizardBase wizard = form.Wizard;
                if (wizard == null) return;
                if (wizard.ShowDialog(ParentForm, this) != DialogResult.OK) return;
                Document = wizard.BuildTemplate();
                LayoutPage(this.CurrentPage);
                // An empty file name sends the next plain save to `SaveDocumentAs`, and the two
                // flags keep `CheckSaveDocument` treating the new document as unsaved.
                docFileName = String.Empty;
                newFile = true;
                saveRequired = true;
            }
        }
        /// <summary>
        /// Returns true when the caller may go on and discard the current document. Unmodified
        /// documents and a "No" answer pass straight through, and "Cancel" stops the caller.
        /// </summary>
        public bool CheckSaveDocument() {
            if (IsModified) {
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "DocumentIsNotSavedMessage", "Document is not saved. Save document?");
                DialogResult result = MessageBox.Show(message, productName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel) return false;
                if (result == DialogResult.Yes) {
                    this.saveAction.ExecuteAction();
                    // After running the save action, the caller proceeds only if both flags are
                    // now false, as `ClearCommandStack` leaves them. If the user cancels Save As,
                    // for example, the flags stay set and the caller is stopped.
                    if (!newFile && !saveRequired) {
                        return true;
                    } else {
                        return false;
                    }
                }
            }
            return true;
        }
        public void SetContextMenu(ContextMenuStrip contextMenu) {
            paintBox.ContextMenuStrip = contextMenu;
        }
        public void ResetContextMenu() {
            paintBox.ContextMenuStrip = mouseModeContextMenuStrip;
        }		
        /// <summary>
        /// Loads a document from a file the user picks. Files whose root element has no `version`
        /// attribute, or an empty one, are first passed through `DocumentConverter` into memory,
        /// and the user is told about the conversion. Any failure while reading is shown in a
        /// message box, and the current document stays in place unless the assignment itself was
        /// reached.
        /// </summary>
        private void OpenTemplate() {
            if (!CheckSaveDocument()) return;
            if (this.openFileDialog.ShowDialog(this) != DialogResult.OK) return;
            this.saveRequired = true;
            try {
                using (FileStream fileStream = new FileStream(this.openFileDialog.FileName, FileMode.Open, FileAccess.Read)) {
                    Stream stream = fileStream;
                    XmlReader reader;
                    reader = new XmlTextReader(fileStream) { DtdProcessing = DtdProcessing.Ignore };
                    // Advances to the first element, which is the root, so its `version` attribute
                    // can be read.
                    while (reader.Read()) {
                        if (reader.NodeType == XmlNodeType.Element) break;
                    }
                    string version = reader.GetAttribute("version");
                    // The XML reader has already consumed and buffered part of the file, so the
                    // stream is rewound before it is converted or deserialized from the start.
                    fileStream.Position = 0;
                    if (version == null || version.Length == 0) {
                        MemoryStream ms = new MemoryStream();
                        DocumentConverter.Convert(fileStream, ms);
                        ms.Position = 0;
                        saveRequired = true;
                        stream = ms;
                        string message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "TemplateHasBeenConverted2.xformat!", "The template has been converted to Report Sharp-Shooter 2.x format!");
                        MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Document = (Document)XSerializationManager.Read(stream);
                }
                this.docFileName = this.openFileDialog.FileName;
                // With no report slot the document now has a file behind it; a file-based slot is
                // pointed at the newly opened path instead.
                if (reportSlot == null) this.newFile = false;
                if (reportSlot is FileReportSlot)
                    ((FileReportSlot)reportSlot).FilePath = this.docFileName;
                // Rebuilds the view controller, clears undo history and selects the new document.
                ResetView();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion Private Methods
        #region Public Methods
        /// <summary>
        /// Chooses the save target in priority order: a report slot that supports saving, then the
        /// file the document was opened from or last saved to, and otherwise a Save As dialog.
        /// </summary>
        public void SaveDocument() {
            if ((reportSlot != null) && reportSlot.SupportsSaving) {
                reportSlot.SaveReport(Document);
                ClearCommandStack();
            } else
                if (this.docFileName != string.Empty) {
                    SaveTemplate();
                } else {
                    SaveDocumentAs();
                }
        }
        /// <summary>
        /// Marks the command stack as saved and clears the flags that `CheckSaveDocument` tests
        /// after a save.
        /// </summary>
        public void ClearCommandStack() {
            commands.Save();
            this.newFile = false;
            saveRequired = false;
            UpdateView();
        }
        public void SaveDocumentAs() {
            // Templates default to the `rst` extension and the first filter, and other documents
            // to `rsd` and the second filter.
            if (this.Document != null && this.Document.IsTemplate == true) {
                this.saveFileDialog.DefaultExt = "rst";
                this.saveFileDialog.FilterIndex = 1;
            } else {
                this.saveFileDialog.DefaultExt = "rsd";
                this.saveFileDialog.FilterIndex = 2;
            }

            // On cancel, `docFileName` keeps its previous value and nothing is written.
            if (this.saveFileDialog.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            this.docFileName = this.saveFileDialog.FileName;
            this.SaveTemplate();
        }

        /// <summary>
        /// Assigns a new `DocumentGuid` on every save before writing to `docFileName`. When a
        /// report slot exists, `saveRequired` is set again afterwards, so `CheckSaveDocument` still
        /// treats the document as needing a save. Write errors are shown to the user, and the flags
        /// are not cleared.
        /// </summary>
        private void SaveTemplate() {
            try {
                document.DocumentGuid = Guid.NewGuid();
                XSerializationManager.Write(document, this.docFileName);
                this.ClearCommandStack();
                if (reportSlot != null) saveRequired = true;
            } catch (Exception e) {
                MessageBox.Show(e.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void InitDesigner() {
            selection.Changed += new EventHandler(SelectionChanged);
            this.MouseWheel += new MouseEventHandler(paintBox_MouseWheel);
            designerPageTab.IndexChanged += new EventHandler(designerPageTab_IndexChanged);
            designerPageTab.OrderChanged += new PageOrderEventHandler(designerPageTab_OrderChanged);

            // Registers both the framework assembly and the reporting assembly with
            // `Initializator`.
            Initializator.InitializeAssembly(typeof(Initializator).Assembly);
            Initializator.InitializeAssembly(typeof(ReportControl).Assembly);
        }
        /// <summary>
        /// Opens a command group, or nests inside one already open. `inCommand` counts the open
        /// levels, and only the outermost level creates the `CompositeCommand`.
        /// </summary>
        internal void BeginCommand() {
            if (compositeCommnad == null) {
                compositeCommnad = new CompositeCommand();
            }
            inCommand++;
        }
        /// <summary>
        /// Closes one nesting level. Only when the outermost level closes is the composite pushed
        /// onto the stack, and only if it holds at least one command, so empty groups leave no undo
        /// step. The composite reference is then dropped so the next `BeginCommand` starts a new
        /// group.
        /// </summary>
        internal void EndCommand() {
            inCommand--;
            if (compositeCommnad != null) {
                if (compositeCommnad.Commands.Count != 0 && inCommand == 0) {
                    commands.Add(compositeCommnad);
                }

            }
            if (inCommand == 0) {
                compositeCommnad = null;
            }
        }
        /// <summary>
        /// Records a list of commands as a single undo step. An empty list adds nothing, not even
        /// an empty group.
        /// </summary>
        internal void AddCompositeCommand(ICollection<Command> lstCommmand) {
            if (lstCommmand.Count == 0)
                return;
            BeginCommand();
            foreach (Command command in lstCommmand) {
                AddCommand(command);
            }
            EndCommand();
        }
        /// <summary>
        /// Commands go straight onto the stack when no group is open, and otherwise into the open
        /// composite, so they are undone together with the rest of that group.
        /// </summary>
        internal void AddCommand(Command cmd) {
            if (compositeCommnad == null) {
                commands.Add(cmd);
            } else {
                compositeCommnad.Commands.Add(cmd);
            }
        }

        /// <summary>
        /// Undo can remove objects that are still selected, so the selection is validated before
        /// the tools are refreshed.
        /// </summary>
        public void Undo() {
            commands.Undo();
            ValidateSelection();
            UpdateTree();
        }

        private void UpdateTree() {
            this.toolsArgs.SelectionChange = true;
            this.toolsArgs.DocumentChanged = true;
            UpdateView();
        }

        public void Redo() {
            commands.Redo();
            ValidateSelection();
            UpdateTree();
        }
        internal void SetStatusText(string text) {
            foreach (IDesignerTool tool in this.Tools) {
                tool.SetStatusText(text);
            }
        }
        /// <summary>
        /// Delivers the flags gathered since the last call to every tool, then replaces them, so
        /// each flag is acted on once.
        /// </summary>
        public void UpdateTools() {
            foreach (IDesignerTool tool in this.Tools) {
                tool.UpdateTool(this.toolsArgs);
            }
            toolsArgs = new DesignerToolArgs();
        }
        /// <summary>
        /// A document-less designer still gets a controller, `NullViewController`, so paint and
        /// layout calls need no null checks.
        /// </summary>
        private ViewController NewViewController() {
            if (Document == null) {
                return new NullViewController();
            } else {
                return new DesignerViewController(document);
            }
        }
        #endregion Public Methods
        #region UpdateView

        /// <summary>
        /// Rebuilds the tab captions only when the page count or any page name differs. When the
        /// counts differ, `changed` is true from the start, and the short-circuit `||` never reads
        /// a tab index that doesn't exist. With 3 pages and 2 tabs, for example, `Tabs[2]` is never
        /// read.
        /// </summary>
        private void UpdatePageTabs() {
            if (Document != null && Document.Pages != null) {
                string[] tabNames = new string[Document.Pages.Count];
                bool changed = Document.Pages.Count != designerPageTab.Tabs.Length;
                for (int i = 0; i < Document.Pages.Count; i++) {
                    tabNames[i] = Document.Pages[i].Name;
                    changed = changed || tabNames[i] != designerPageTab.Tabs[i];
                }
                if (changed) designerPageTab.Tabs = tabNames;
                if (designerPageTab.Index != PageNumber)
                    designerPageTab.Index = PageNumber;
            } else {
                designerPageTab.Tabs = new string[] { };
                designerPageTab.Index = 0;
            }
        }

        private void UpdatePageTabVisible() {
            // Page tabs are shown only for template documents.
            if (Document == null || Document.IsTemplate == false) {
                pageTabSplitter.Visible = false;
                designerPageTab.Visible = false;
            } else {
                pageTabSplitter.Visible = true;
                designerPageTab.Visible = true;
            }
        }

        /// <summary>
        /// Replaces the view controller after a document change and resets undo history, selection,
        /// mouse mode and tool flags. The paint handler is detached for the duration, so paints
        /// raised by these steps don't draw through the controller being replaced; it is reattached
        /// at the end, and `Update` forces an immediate repaint.
        /// </summary>
        private void ResetView() {
            paintBox.Paint -= new PaintEventHandler(paintBox_Paint);
            commands.Clear();
            ViewController viewController = this.NewViewController();
            viewController.ClientSize = paintBox.Size;

            this.ViewController = viewController;
            this.Selection.Clear();
            this.MouseMode = DesignerMouseMode.Select;
            RefreshCursor();
            if (Document != null && Document.IsTemplate == true) {
                CheckNames();
            }
            Selection.SelectedObject = this.Document;
            toolsArgs.SelectionChange = true;
            toolsArgs.Init = true;
            toolsArgs.DocumentChanged = true;
            UpdatePageTabVisible();

            UpdateView();
            paintBox.Paint += new PaintEventHandler(paintBox_Paint);
            paintBox.Update();
        }
		/// <summary>
		/// Replaces the pending tool flags with the caller's set and then refreshes.
		/// </summary>
		public void UpdateView(DesignerToolArgs args) {
			this.toolsArgs = args;
			UpdateView();
		}
		/// <summary>
		/// Pushes the pending grouped property edits in `propsUpdate` onto the command stack, if
		/// there are any, and syncs the page tabs. It raises `DocumentChanged` only when the stack
		/// position moved since the last refresh, which catches adds, undos and redos alike.
		/// </summary>
		public void UpdateView() {
			if (ViewController is DesignerViewController) {
				(ViewController as DesignerViewController).ShowObjectBounds = this.Document.ShowObjectBounds;
			}
			if (this.propsUpdate != null) {
				if (propsUpdate.Commands.Count > 0) AddCommand(propsUpdate);
				propsUpdate = null;
			}
			UpdatePageTabs();
			this.toolsArgs.UpdateActions = true;
			this.toolsArgs.UpdateView = true;
			if (lastPos != commands.Position) {
				lastPos = commands.Position;
				this.toolsArgs.DocumentChanged = true;
			}
			InvalidateView();
		}
        /// <summary>
        /// Resyncs the controller's client size with the paint box before invalidating, in case a
        /// resize was skipped while the paint box was empty.
        /// </summary>
        internal void InvalidateView() {
            this.ViewController.ClientSize = paintBox.Size;
            this.ViewController.Invalidate();
        }
        private void InvalidatePaintBox(object sender, EventArgs args) {
            toolsArgs.UpdateView = true;
            InvalidatePaintBox();
        }
        /// <summary>
        /// Refreshes actions, tools, scroll bars and rulers before repainting, so the chrome
        /// matches the frame about to be drawn.
        /// </summary>
        private void InvalidatePaintBox() {
            UpdateActions();
            UpdateTools();
            UpdateScrollBars();
            UpdateRulers();
            paintBox.Invalidate();
        }
        /// <summary>
        /// Runs only when the horizontal ruler is shown and a page is current. Page bounds and
        /// margins are converted to screen coordinates, and margins are stored as offsets from the
        /// page edge.
        /// </summary>
        private void UpdateRulers() {
            if (hRuler.Enabled == true && hRuler.Visible == true && CurrentPage != null) {
                hRuler.BeginUpdate();
                vRuler.BeginUpdate();
                try {
                    VectorRectangle pageBounds = this.ViewController.ObjectBounds2Screen(this.CurrentPage);
                    hRuler.StartPage = pageBounds.Left;
                    hRuler.PageLenght = pageBounds.Width;
                    Vector mar = this.ViewController.PointToScreen(new Vector(this.CurrentPage.Margins.Left, this.CurrentPage.Margins.Top));
                    Vector farMar = this.ViewController.PointToScreen(new Vector(this.CurrentPage.Margins.Right, this.CurrentPage.Margins.Bottom));
                    hRuler.NearMargin = mar.X - pageBounds.X;
                    hRuler.FarMargin = farMar.X - pageBounds.X;
                    hRuler.Divisions = 2;
                    // `unitSize` is the screen length of one measurement unit at the current scale
                    // and zoom.
                    double unitSize = this.Document.MetricUnit.K * 
                        ViewController.ScaleFactor * Zoom.Scale;
                    // Picks a label step of about 20 screen units. For example, a unitSize of 4
                    // gives a step of 5, and 37.8 gives round(0.53) = 1. The floor of 1 stops the
                    // step from reaching 0 at high zoom.
                    double step = Math.Max(Math.Round(20 / unitSize, 0), 1);
                    hRuler.UnitSize = unitSize;
                    hRuler.Step = step;
                    vRuler.StartPage = pageBounds.Top;
                    vRuler.PageLenght = pageBounds.Height;
                    vRuler.NearMargin = mar.Y - pageBounds.Y;
                    vRuler.FarMargin = farMar.Y - pageBounds.Y;
                    vRuler.Divisions = 2;
                    vRuler.UnitSize = unitSize;
                    vRuler.Step = step;
                } finally {
                    hRuler.EndUpdate();
                    vRuler.EndUpdate();
                }
            }
        }
        private void UpdateScrollBars() {
            hScrollBar.Enabled = this.ViewController.HScrollBarActive;
            if (hScrollBar.Enabled) {
                // A WinForms scroll bar's value reaches at most Maximum − LargeChange + 1, so
                // `LargeChange` − 1 is added to make the controller's maximum reachable. For
                // example, maximum 100 and large 20 give Maximum 119, and the highest value is
                // 100.
                hScrollBar.Maximum = (int)Math.Round(this.ViewController.HScrollBarMaximum + this.ViewController.HScrollBarLarge - 1);
                hScrollBar.LargeChange = (int)Math.Round(this.ViewController.HScrollBarLarge);
                // Small change is kept at least 1, so arrow clicks always move the view.
                hScrollBar.SmallChange = (int)Math.Round(Math.Max(this.ViewController.HScrollBarSmall, 1));
                hScrollBar.Value = (int)Math.Round(this.ViewController.HScrollBarPosition);
            }
            hScrollBar.Invalidate();

            vScrollBar.Enabled = this.ViewController.VScrollBarActive;
            if (vScrollBar.Enabled) {
                // The vertical maximum and value are also clamped at 0, so a negative position
                // from the controller cannot be assigned to the bar.
                vScrollBar.Maximum = (int)Math.Max(Math.Round(this.ViewController.VScrollBarMaximum + this.ViewController.VScrollBarLarge - 1), 0);
                vScrollBar.LargeChange = (int)Math.Round(this.ViewController.VScrollBarLarge);
                vScrollBar.SmallChange = (int)Math.Round(Math.Max(this.ViewController.VScrollBarSmall, 1));
                vScrollBar.Value = (int)Math.Max(Math.Round(this.ViewController.VScrollBarPosition), 0);
            }
            vScrollBar.Invalidate();
        }
        private void RefreshCursor() {
            this.paintBox.Cursor = MouseMode.Cursor;
        }
        #endregion UpdateView
        internal Point FromDesignerToScreen(Point p) {
            return paintBox.PointToScreen(p);
        }
        #region Key Processing
        /// <summary>
        /// Arrow-key editing of one control. Shift resizes by `b`, Control nudges the location by
        /// `b`, and a bare arrow moves one grid step and snaps that axis to the grid. `b` is 1 /
        /// (ScaleFactor × zoom); for example, a ScaleFactor of 2 and zoom 0.5 give `b` = 1.
        /// </summary>
        private bool ProcessKey(ReportControl r, KeyEventArgs e) {
            double b = 1 / ViewController.ScaleFactor / ViewController.Zoom.Scale;
            double grid = Document.GridStep;
            Vector loc = r.Location, size = r.Size;
            switch (e.KeyCode) {
                case Keys.Left:
                    if (e.Shift == true) size = new PointF((float)(r.Size.Width - b), (float)r.Size.Height);
                    else if (e.Control == true) loc = new PointF((float)(r.Location.X - b), (float)r.Location.Y);
                    else loc = new Vector(r.Location.X - grid, r.Location.Y).QuantX(grid);
                    break;
                case Keys.Right:
                    if (e.Shift == true) size = new PointF((float)(r.Size.Width + b), (float)r.Size.Height);
                    else if (e.Control == true) loc = new PointF((float)(r.Location.X + b), (float)r.Location.Y);
                    else loc = new Vector(r.Location.X + grid, r.Location.Y).QuantX(grid);
                    break;
                case Keys.Up:
                    if (e.Shift == true) size = new PointF((float)r.Size.Width, (float)(r.Size.Height - b));
                    else if (e.Control == true) loc = new PointF((float)r.Location.X, (float)(r.Location.Y - b));
                    else loc = new Vector(r.Location.X, r.Location.Y - grid).QuantY(grid);
                    break;
                case Keys.Down:
                    if (e.Shift == true) size = new PointF((float)r.Size.Width, (float)(r.Size.Height + b));
                    else if (e.Control == true) loc = new PointF((float)r.Location.X, (float)(r.Location.Y + b));
                    else loc = new Vector(r.Location.X, r.Location.Y + grid).QuantY(grid);
                    break;
            }
            // The commands are built while `r` still holds its old values, which they record as
            // the undo state. Both changes share one group, so a single undo reverts them. The
            // group is always open here, so `compositeCommnad` is never null on the following
            // lines.
            BeginCommand();
            if (loc != r.Location) AddCommand(new ChangePropertyCommand(r, "Location", loc, r.Location));
            if (size != r.Size) AddCommand(new ChangePropertyCommand(r, "Size", size, r.Size));
            bool returnValue = (compositeCommnad.Commands.Count > 0);
            r.Location = loc;
            r.Size = size;
            EndCommand();
            // Returns true only when the location or size actually changed.
            return returnValue;
        }
        #endregion
        #region Drag and Drop
        private void paintBox_DragOver(object sender, DragEventArgs e) {
            if (this.dragTextBox != null)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// A text box dropped on a data band or group band isn't placed there directly: a new
        /// `Detail` is created at the drop point and returned as the container. Its add command
        /// goes through `AddCommand`, separately from the caller's composite.
        /// </summary>
        internal SysaVel.Reporting.DOM.IContainerControl ContainerAutoInsert(SysaVel.Reporting.DOM.IContainerControl container, ReportControl rc) {
            if (rc is SysaVel.Reporting.DOM.TextBox && (container is DataBand || container is GroupBand)) {
                Detail detail = new Detail();
                string name = detail.GetType().Name;
                detail.Size = detail.DefaultSize;
                // `rc.Location` is still page-relative here, so each ancestor's location up to the
                // page is subtracted. For example, a drop at (100, 50) into a band placed at (0,
                // 40) on the page puts the Detail at (100, 10).
                Vector pt = rc.Location;
                for (ReportControl r = container as ReportControl; !(r is Page); r = r.Parent as ReportControl)
                    pt -= r.Location;
                detail.Location = pt;
                if (GridEnabled)
                    detail.Location = detail.Location.Quant(GridStep, GridStep);
                detail.Name = GetNewName(name.Substring(0, 1).ToLower() + name.Substring(1));
                this.AddCommand(new AddCommand(detail, container.Controls, container.Controls.Count));
                container.Controls.Add(detail);
                return detail;
            }
            return container;
        }

        /// <summary>
        /// Names the control, places it at the screen point converted to page coordinates and finds
        /// the innermost container there, substituting an auto-created Detail where that applies.
        /// The control is added only if container and child accept each other. On success its
        /// location is made container-relative, the add is recorded in `cmd` and the method returns
        /// true. Otherwise a localized error naming both types is shown and it returns false.
        /// </summary>
        private bool TryInsertControl(ReportControl rc, Point pt, CompositeCommand cmd) {
            string name = rc.GetType().Name;
            rc.Name = GetNewName(name.Substring(0, 1).ToLower() + name.Substring(1));
            rc.PageLocation = this.ViewController.ScreenToPage(pt);
            rc.Size = rc.DefaultSize;
            SysaVel.Reporting.DOM.IContainerControl container = this.Document.Pages[PageNumber].FindParent(rc);
            container = ContainerAutoInsert(container, rc);
            if (container.IsValidChild(rc) && rc.IsValidParent(container as ReportControl)) {
                for (ReportControl r = container as ReportControl; !(r is Page); r = r.Parent as ReportControl)
                    rc.Location -= r.Location;
                if (GridEnabled) rc.Location = rc.Location.Quant(GridStep, GridStep);
                cmd.Commands.Add(new AddCommand(rc, container.Controls, container.Controls.Count));
                container.Controls.Add(rc);
                return true;
            } else {
                MessageBox.Show(Language.CurrentLanguage.GetString("Reporting.Designer", "InvalidContainerPattern", "{0} is not valid container for {1}", new object[] { container.GetType().Name, rc.GetType().Name }), productName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }
        /// <summary>
        /// Inserts the text box prepared on drag enter at the drop point, records the insertion as
        /// one command and selects it. On failure `dragTextBox` is kept.
        /// </summary>
        private void paintBox_DragDrop(object sender, DragEventArgs e) {
            ReportDragData rdd = (ReportDragData)e.Data.GetData(typeof(ReportDragData));
            CompositeCommand cmd = new CompositeCommand();
            if (TryInsertControl(this.dragTextBox, this.paintBox.PointToClient(new Point(e.X, e.Y)), cmd)) {
                this.AddCommand(cmd);
                this.Selection.Clear();
                this.Selection.Add(this.dragTextBox);
                dragTextBox = null;
                UpdateView();
            }
        }
        /// <summary>
        /// Prepares an empty-text text box whose `Value` is bound to the dragged expression. Other
        /// data clears it, which makes `paintBox_DragOver` refuse the drop.
        /// </summary>
        private void paintBox_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(ReportDragData))) {
                ReportDragData rdd = (ReportDragData)e.Data.GetData(typeof(ReportDragData));
                dragTextBox = new SysaVel.Reporting.DOM.TextBox();
                dragTextBox.Text = "";
                ReportDataBinding rdb = new ReportDataBinding();
                rdb.Expression = rdd.Expression;
                rdb.PropertyName = "Value";
                dragTextBox.DataBindings.Add(rdb);
            } else {
                dragTextBox = null;
            }
        }
        #endregion Drag and Drop
        #region Event Handlers
        /// <summary>
        /// Forwards these lookups only when a resolver is set; otherwise the event args are left
        /// unchanged.
        /// </summary>
        private void manager_ResolveDataSource(object sender, ResolveDataSourceEventArgs args) {
            if (DataSourceResolver != null)
                DataSourceResolver.ResolveDataSource(args);
        }
        private void manager_ResolveSubReport(object sender, ResolveSubReportEventArgs args) {
            if (SubReportsResolver != null)
                args.Template = SubReportsResolver.GetSubReportTemplate(args.TemplateName);

        }
        private void manager_ResolveSubReportSource(object sender, ResolveSubReportSourceEventArgs args) {
            if (SubReportsResolver != null)
                args.ReportSource = SubReportsResolver.GetSubReportSource(args.TemplateName);

        }
        private delegate void RunPreviewFormDelegate(IReportSource reportSource);
        /// <summary>
        /// `isPreview` blocks a second preview from opening while one is shown, and the `finally`
        /// block clears it even if the form throws.
        /// </summary>
        private void RunPreviewForm(IReportSource reportSource) {
            if (isPreview) return;
            try {
                isPreview = true;
                using (PreviewForm form = PreviewForm.CreateUnlicensePreviewForm(reportSource)) {
                    form.WindowState = ParentForm.WindowState;
                    form.ReportViewer.Source = reportSource;
                    form.ShowDialog(ParentForm);
                }
            } finally {
                isPreview = false;
            }
        }
        /// <summary>
        /// Render completion can arrive off the UI thread, so the preview is marshalled with
        /// `Invoke`. It goes to the slot manager's owner form when there is one, and otherwise to
        /// this control.
        /// </summary>
        private void slot_RenderCompleted(object sender, EventArgs e) {
            ReportSlot slot = sender as ReportSlot;
            if (InvokeRequired) {
                if (slot != null && slot.Manager != null &&slot.Manager.OwnerForm != null) {
                    slot.Manager.OwnerForm.Invoke(new RunPreviewFormDelegate(this.RunPreviewForm), new object[] { slot });
                } else {
                    Invoke(new RunPreviewFormDelegate(this.RunPreviewForm), new object[] { slot });                    
                }
            } else {
                RunPreviewForm(slot);
            }
        }
        private void designerPageTab_IndexChanged(object sender, EventArgs e) {
            if (PageNumber != designerPageTab.Index)
                PageNumber = designerPageTab.Index;
        }
        /// <summary>
        /// A tab drag is recorded as a delete at the old index plus an add at the new one, grouped
        /// so one undo restores the order. `NewPosition` is an index into the list after the page
        /// has been removed.
        /// </summary>
        private void designerPageTab_OrderChanged(object sender, PageOrderEventArgs args) {
            BeginCommand();
            Page page = Document.Pages[args.OldPosition];
            Document.Pages.Remove(page);
            AddCommand(new DeleteCommand(page, Document.Pages, args.OldPosition));
            Document.Pages.Insert(args.NewPosition, page);
            AddCommand(new AddCommand(page, Document.Pages, args.NewPosition));
            EndCommand();
            UpdateView();
        }

        /// <summary>
        /// Painting order matters: the background first, then the document through the controller,
        /// then the mouse mode's overlay on top.
        /// </summary>
        private void paintBox_Paint(object sender, PaintEventArgs e) {
            if (BackgroundBrush != null) {
                e.Graphics.FillRectangle(BackgroundBrush, paintBox.ClientRectangle);
            }
            this.ViewController.Paint(e.Graphics);
            this.MouseMode.Paint(e);
        }
        private void paintBox_Resize(object sender, EventArgs e) {
            // An empty paint box, as when minimized, is ignored so the controller never gets a
            // zero client size.
            if (paintBox.Size.IsEmpty) return;
            this.ViewController.ClientSize = paintBox.Size;
        }
        /// <summary>
        /// Focus is taken so the designer receives key events. An `ElementAdding` subscriber can
        /// handle the click while adding an element, then a `DesignerMouseDown` subscriber can
        /// handle it with the object under the cursor. Only unhandled clicks on a loaded document
        /// reach the mouse mode.
        /// </summary>
        private void paintBox_MouseDown(object sender, MouseEventArgs e) {
            paintBox.Focus();
            bool handled = false;
            if (MouseMode is AddMouseMode) {
                ElementAddingEventArgs args = new ElementAddingEventArgs((MouseMode as AddMouseMode).newObject);
                OnElementAdding(args);
                handled = args.Handled;
            }
            if (handled == false) {
                ReportControl r = this.ViewController.GetObjectAt(new Point(e.X, e.Y));
                DesignerMouseEventArgs args = new DesignerMouseEventArgs(r, MouseMode.GetType().Name, e);
                OnDesignerMouseDown(args);
                handled = args.Handled;
            }
            if (handled == false)
                if (document != null) MouseMode.MouseDown(new MouseModeArgs(e, ModifierKeys));
            RefreshCursor();
        }
        #endregion Event Handlers
    }
    #endregion ReportDesigner
}
