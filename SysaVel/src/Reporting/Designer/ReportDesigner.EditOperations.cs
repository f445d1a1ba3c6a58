/*
 * Implements the report designer's editing operations: automatic vertical layout of bands, z-order
 * changes, name uniqueness checks, clipboard cut, copy and paste, drag-and-drop moves, and adding
 * or deleting pages. Each edit changes the document model directly and then records matching
 * property, add and delete commands. Those commands are grouped either between BeginCommand and
 * EndCommand or in a list passed to AddCompositeCommand, so one user action undoes as one step.
 * Layout walks the current page's bands sorted by SortPriority and then by Y, recursing into
 * nested data bands. Name handling shares the nameList and badNames state, which MakeNameList
 * rebuilds from the whole document before each use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.IO;
using System.Data;

using SysaVel.Reporting;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Components;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Licensing;
using SysaVel.Framework.Licensing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Properties;
using SysaVel.Reporting.Windows.Forms;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.Designer
{
	public partial class ReportDesigner : UserControl, IReportDesignerService, IServiceProvider, IMeasureUnitService, ILocalize
	{
        /// <summary>
        /// Matches the exact runtime type against _sectionTypes, so a subclass of a listed type
        /// does not count as a section.
        /// </summary>
        private bool IsSectionType(object obj)
        {
            foreach (var type in _sectionTypes)
            {
                if (obj.GetType() == type) return true;
            }
            return false;
        }

        /// <summary>
        /// Grows a band so its lowest child fits, and never shrinks it. For example, children with
        /// bottoms 30 and 80 in a band 60 high give height 80; a band already 100 high stays 100.
        /// Section bands are left alone unless IcreaseSectionsHeightDuringLayout is set.
        /// </summary>
        private  void LayoutBand(DOM.BandBase band)
        {
            if (!IcreaseSectionsHeightDuringLayout && IsSectionType(band))
            {
                return;
            }
            // Starting from zero means a band with no controls is never changed, because 0 cannot
            // exceed its height.
            double maxBottom = 0;
            foreach (ReportControl c in band.Controls)
            {
                VectorRectangle r = c.Bounds;
                double bottom = r.Bottom;
                maxBottom = Math.Max(bottom, maxBottom);
            }
            if (maxBottom > band.Size.Height)
            {
                Vector v = new Vector(band.Size.X, maxBottom);
                // The command is only recorded when the size really differs, so an unchanged
                // layout adds nothing to the undo history.
                if (v != band.Size)
                    AddCommand(new ChangePropertyCommand(band, "Size", v, band.Size));
                band.Size = v;
            }
        }

        /// <summary>
        /// Stacks the child bands of a data band vertically in sort order, then sets the band's
        /// height to the end of the stack. Unlike LayoutBand, this can shrink the band as well as
        /// grow it.
        /// </summary>
        private void LayoutDataBand(DOM.RegularBandBase band)
        {
            // Children start 45 plus half a grid step below the band's own origin; with GridStep
            // 10 that is 45 + 5 = 50 before quantizing.
            double curY = 45d + (GridStep / 2);
            BandBase[] sortedBands = GetSortedBands(band);
            foreach (BandBase b in sortedBands)
            {
                // Container-like bands are laid out recursively first, so their height is final
                // before the next sibling's position is computed from their bottom.
                if (b is DataBandBase || b is SideBySide || b is BandContainer)
                    LayoutDataBand((RegularBandBase)b);
                else
                    LayoutBand(b);
                Vector currentPos = new Vector(0, curY);
                Vector quantPos = currentPos.Quant(GridStep, GridStep);
                if (quantPos != b.Location)
                    AddCommand(new ChangePropertyCommand(b, "Location", quantPos, b.Location));
                b.Location = quantPos;
                VectorRectangle bounds = b.Bounds;
                double bottom = bounds.Bottom;
                Vector vOffset = new Vector(0, 45d + (GridStep / 2));
                Vector vOffsetQuant = vOffset.QuantY(GridStep);
                
                // The next band starts the same quantized gap below this band's bottom, which
                // keeps a uniform spacing between siblings.
                curY = bottom + vOffsetQuant.Y;
            }
            Vector size = new Vector(band.Size.X, curY);
            if (size != band.Size) 
                AddCommand(new ChangePropertyCommand(band, "Size", size, band.Size));
            band.Size = size;
        }

        /// <summary>
        /// Collects only the BandBase children and orders them by SortPriority, breaking ties by
        /// the current Y position. Any other controls in the container are ignored. The nested loop
        /// swaps out-of-order pairs, so priorities 2, 1 come out as 1, 2, and two bands with equal
        /// priority at Y 300 and Y 100 come out as 100, 300.
        /// </summary>
        private DOM.BandBase[] GetSortedBands(DOM.IContainerControl cont)
        {
            ArrayList aList = new ArrayList();
            foreach (ReportControl rc in cont.Controls)
            {
                if (rc is BandBase)
                    aList.Add(rc);
            }
            BandBase[] bands = (BandBase[])aList.ToArray(typeof(BandBase));
            for (int i = 0; i < bands.Length; ++i)
            {
                for (int j = i + 1; j < bands.Length; ++j)
                {
                    if ((bands[i].SortPriority > bands[j].SortPriority)
                        || (bands[i].SortPriority == bands[j].SortPriority && bands[i].Location.Y > bands[j].Location.Y))
                    {
                        BandBase tmp = bands[i];
                        bands[i] = bands[j];
                        bands[j] = tmp;
                    }
                }
            }
            return bands;
        }

        /// <summary>
        /// Lays out every band of a page top to bottom, starting at the top margin. Each band's
        /// contents are laid out before the band is placed, because its bottom decides where the
        /// next band goes.
        /// </summary>
        private  void LayoutPage(DOM.Page p)
        {
            try
            {
                if (p != null)
                {
                    Margins m = p.Margins;
                    double curY = m.Top;

                    BandBase[] bands = GetSortedBands(p);
                    foreach (BandBase band in bands)
                    {
                        if (band is DataBandBase || band is SideBySide || band is BandContainer)
                            LayoutDataBand((RegularBandBase)(band));
                        else
                            LayoutBand(band);
                        // Half a grid step is added before quantizing; with top margin 20 and
                        // GridStep 10, the raw position is 25.
                        Vector currentPos = new Vector(0, curY + (GridStep / 2));
                        Vector quantPos = currentPos.Quant(GridStep, GridStep);
                        if (quantPos != band.Location)
                            AddCommand(new ChangePropertyCommand(band, "Location", quantPos, band.Location));
                        band.Location = quantPos;
                        curY = band.Bounds.Bottom + new Vector(0, 45d + (GridStep / 2)).QuantY(GridStep).Y;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any layout failure the stack trace is shown in a message box and the
                // exception is thrown again to the caller.
                string msg = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "PleaseSendScreenShoot", "Please do the screenshot and send it me!");
                MessageBox.Show(ex.StackTrace, msg);
                throw ex;
            }
        }

        /// <summary>
        /// Does nothing unless autoLayoutBands is set. All Location and Size commands produced by
        /// the layout are grouped into one undo step, and the view is refreshed afterwards.
        /// </summary>
        public void LayoutBands()
        {
            if (autoLayoutBands)
            {
                BeginCommand();
                LayoutPage(CurrentPage);
                EndCommand();
                UpdateView();
            }
        }

        /// <summary>
        /// Returns the control's index in its parent's Controls, the z-order slot that the z-order
        /// commands restore.
        /// </summary>
        private int GetReportControlPos(DOM.ReportControl control)
        {
            DOM.IContainerControl usCont = control.Parent as DOM.IContainerControl;
            return usCont.Controls.IndexOf(control);
        }

        /// <summary>
        /// Must be called after the control has already been moved. The delete at the old index and
        /// the add at the new index together let undo put it back where it was.
        /// </summary>
        private void ChageZOrderCommand(DOM.ReportControl r, int oldPos)
        {
            BeginCommand();
            AddCommand(new DeleteCommand(r, ((DOM.IContainerControl)r.Parent).Controls, oldPos));
            AddCommand(new AddCommand(r, ((DOM.IContainerControl)r.Parent).Controls, GetReportControlPos(r)));
            EndCommand();
            UpdateView();
        }

        /// <summary>
        /// Only acts on a single selection; the old index is read before BringToFront changes it.
        /// </summary>
        public void BringSelectionToFront()
        {
            if (Selection.IsSingle)
            {
                int restorePos = GetReportControlPos(Selection.Single);
                Selection.Single.BringToFront();
                ChageZOrderCommand(Selection.Single, restorePos);
            }
        }

        /// <summary>
        /// Same pattern as BringSelectionToFront, using PutToBack.
        /// </summary>
        public void SendSelectionToBack()
        {
            if (Selection.IsSingle)
            {
                int restorePos = GetReportControlPos(Selection.Single);
                Selection.Single.PutToBack();
                ChageZOrderCommand(Selection.Single, restorePos);
            }
        }

        /// <summary>
        /// Same pattern, moving the control one step with MoveBackward.
        /// </summary>
        public void MoveSelectionBack()
        {
            if (Selection.IsSingle)
            {
                int restorePos = GetReportControlPos(Selection.Single);
                Selection.Single.MoveBackward();
                ChageZOrderCommand(Selection.Single, restorePos);
            }
        }

        /// <summary>
        /// Same pattern, moving the control one step with MoveForward.
        /// </summary>
        public void MoveSelectionForward()
        {
            if (Selection.IsSingle)
            {
                int restorePos = GetReportControlPos(Selection.Single);
                Selection.Single.MoveForward();
                ChageZOrderCommand(Selection.Single, restorePos);
            }
        }

        /// <summary>
        /// Уничтожить выделеленные объекты.
        /// </summary>
		public void DeleteSelectedObjects()
		{
            // Delete commands are collected first and then committed as one composite command, so
            // a single undo restores every deleted object.
            List<Command> deleteCommands = new List<Command>();
            DeleteSelectedObjects(deleteCommands);
            AddCompositeCommand(deleteCommands);
            UpdateView();
		}

        #region Invalid names and Rename objects.
        /// <summary>
        /// Registers a control's name and, if it is a container, its descendants' names in
        /// nameList. The first control found with a name keeps it, and every later control with the
        /// same name goes to badNames. Nested containers are handled by the recursive call, which
        /// registers the container's own name.
        /// </summary>
        internal void AddNames(DOM.ReportControl inContainer)
        {
            DOM.IContainerControl container = inContainer as DOM.IContainerControl;
            if (nameList.Contains(inContainer.Name))
                badNames.Add(inContainer);
            else
                nameList.Add(inContainer.Name, inContainer);
            if (container != null)
            {
                foreach (ReportControl c in container.Controls)
                {
                    if (c is DOM.IContainerControl) AddNames(c);
                    else if (nameList.Contains(c.Name)) badNames.Add(c);
                    else nameList.Add(c.Name, c);
                }
            }
        }

        /// <summary>
        /// Gives each control collected in badNames a fresh name; each new name is added to
        /// nameList, so two bad controls cannot get the same replacement.
        /// </summary>
        internal void RenameBadNames()
        {
            if (badNames.Count > 0)
            {
                foreach (DOM.ReportControl badEl in badNames)
                    SetNewName(badEl);
            }
        }

        private void CheckNames()
        {
            CheckNames(true);
        }

        /// <summary>
        /// Rebuilds the name lists for the whole document, optionally warns the user about
        /// duplicates, and then renames them.
        /// </summary>
        private void CheckNames(bool allowMessages)
        {
            MakeNameList();
            if (badNames.Count > 0)
            {
                if (allowMessages)
                {
                    string msg = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "TemplateIncludesDuplicateNames", "Template includes duplicate names.");
                    MessageBox.Show(msg, productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                RenameBadNames();
            }
        }

        /// <summary>
        /// Both lists are cleared first, so the result always reflects the document as it is now
        /// and not names left over from earlier calls.
        /// </summary>
        internal void MakeNameList()
        {
            nameList.Clear();
            badNames.Clear();
            if (Document != null && Document.Pages != null)
            {
                foreach (DOM.Page p in Document.Pages)
                    AddNames(p);
            }
        }

        /// <summary>
        /// Builds a name from the control's type name with its first letter lowercased, then takes
        /// the first free number. For a DataBand with dataBand1 already used, this gives dataBand2.
        /// The new name is registered right away.
        /// </summary>
        private void SetNewName(DOM.ReportControl r)
        {
            string fName = r.GetType().Name;
            fName = fName.Substring(0, 1).ToLower() + fName.Substring(1);
            int n;
            for (n = 1; n < int.MaxValue; ++n)
            {
                if (!nameList.ContainsKey(fName + n.ToString()))
                    break;
            }
            r.Name = fName + n.ToString();
            nameList.Add(r.Name, r);
        }

        /// <summary>
        /// Returns a numbered name only when the document is a template; the name list is rebuilt
        /// first, so "Page" becomes page1, or page2 if page1 is taken. For any other document it
        /// returns just the lowercased prefix.
        /// </summary>
        internal string GetNewName (string prefix)
        {
            prefix = prefix.Substring(0, 1).ToLower() + prefix.Substring(1);
            if (Document.IsTemplate)
            {
                MakeNameList();
                for (int n = 1; n < int.MaxValue; ++n)
                {
                    if (!nameList.ContainsKey(prefix + n.ToString()))
                        return prefix + n.ToString();
                }
            }
            return prefix;
        }

        /// <summary>
        /// True when no control in the document already uses the name.
        /// </summary>
        public bool CheckExistName(string objectName)
        {
            MakeNameList();
            return !nameList.Contains(objectName);
        }

        /// <summary>
        /// Accepts only non-empty names made of letters, digits and underscores whose first
        /// character is a letter or an underscore. For example, "_a1" and "total" pass, while "1a"
        /// and "a-b" fail.
        /// </summary>
        public bool CheckName(string objectName)
        {
            bool result = objectName != null && objectName != string.Empty;
            if (result)
            {
                string s = objectName;
                for (int i = 0; i < s.Length; ++i)
                {
                    char c = s[i];
                    result &= (Char.IsLetterOrDigit(c)) || (c == '_');
                }
            }
            if (result)
                result &= (objectName.Substring(0, 1) == "_") || (Char.IsLetter(objectName, 0));
            return result;
        }

        #endregion

        #region Clipboard
        /// <summary>
        /// Returns null when nothing is selected; otherwise it returns a ReportClipboard holding
        /// the main selection's controls.
        /// </summary>
        private ReportClipboard GetTempStorageControls()
        {
            ReportClipboard tempStorage = null;
            if (!Selection.IsEmpty)
            {
                tempStorage = new ReportClipboard();
                foreach (ReportControl r in Selection.MainSelection)
                {
                    tempStorage.Controls.Add(r);
                }
            }
            return tempStorage;
        }

        /// <summary>
        /// Serializes the selected controls with XSerializationManager into a string and puts that
        /// string on the system clipboard. The result is false when nothing was selected.
        /// </summary>
        private bool CopyToClipboard()
        {
            ReportClipboard tempStorage = GetTempStorageControls();
            bool result = tempStorage != null;
            if (result)
            {
                using (StringWriter sw = new StringWriter())
                {
                    XSerializationManager.Write(tempStorage, sw);
                    string s = sw.GetStringBuilder().ToString();
                    System.Windows.Forms.Clipboard.SetDataObject(s);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies first and then deletes, so the deletion goes into the undo history as a composite
        /// command.
        /// </summary>
        private void CutToClipboard()
        {
            CopyToClipboard();
            DeleteSelectedObjects();
        }

        /// <summary>
        /// Reads the clipboard's text and deserializes it into a ReportClipboard. Any exception,
        /// such as text that is not serialized report data, yields null. The finally block shows an
        /// error whenever the result is null, including when the clipboard holds no text at all.
        /// </summary>
        protected static ReportClipboard GetDataFromClipboard()
        {
            ReportClipboard rt = null;
            try
            {
                IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
                string s = iData != null ? (string)iData.GetData(typeof(string)) : string.Empty;
                if (!string.IsNullOrEmpty(s))
                {
                    rt = (ReportClipboard)XSerializationManager.Read(new System.IO.StringReader(s));
                }
            }
            catch
            {
                rt = null;
            }
            finally
            {
                if(rt==null)
                {
                    string msg = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "CanNotPasteDataFromClipboard", "Can't paste data from clipboard");
                    MessageBox.Show(msg, ReportDesigner.productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return rt;
        }

        /// <summary>
        /// Chooses where new content goes: the main selected object if it is a container, otherwise
        /// that object's parent if the parent is a container, otherwise the current page.
        /// </summary>
        internal ReportComponent GetSelectContainer()
        {
            ReportComponent container = null;

            if (!Selection.IsEmpty && (Selection.Main is DOM.IContainerControl))
                container = Selection.Main;
            else if (Selection.Main != null && (Selection.Main.Parent is DOM.IContainerControl))
                container = Selection.Main.Parent;
            else if (PageNumber >= 0 && Document.Pages.Count > 0 && Document.Pages[PageNumber] != null)
                container = Document.Pages[PageNumber];
            return container;
        }

        /// <summary>
        /// Inserts an already-detached control into the target container and selects it. A position
        /// past the end appends instead, and the position recorded is then the control's actual
        /// last index. The surrounding PageNumber commands tie the change to the page shown before
        /// the move and the page shown now.
        /// </summary>
        private void PasteFromTempStorage(DOM.ReportControl tmpStorage, DOM.ReportComponent targetContainer, int targetPosition, ICollection<Command> lstCommands, int oldpageindex)
        {
            DOM.IContainerControl container = targetContainer as DOM.IContainerControl;
            if (container != null)
            {
                if (container.Controls.Count - 1 >= targetPosition)
                    container.Controls.Insert(targetPosition, tmpStorage);
                else
                {
                    container.Controls.Add(tmpStorage);
                    targetPosition = (container.Controls.Count - 1);
                }
                Selection.Clear();
				Selection.Add(tmpStorage);
				
				lstCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, oldpageindex));
				lstCommands.Add(new AddCommand(tmpStorage, container.Controls, targetPosition));
				lstCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, PageNumber));
            }
        }

		/// <summary>
		/// Pastes the clipboard's controls into the given container or, when that is null, into the
		/// one GetSelectContainer picks. Commands are only added to lstCommands; the caller commits
		/// them.
		/// </summary>
		internal void PasteFromClipboard(DOM.IContainerControl targetContainer, int targetPosition, ICollection<Command> lstCommands)
		{
			try
			{
				ReportClipboard buffer = GetDataFromClipboard();
				if(buffer == null)	
					throw new System.Runtime.InteropServices.ExternalException();
				try	
				{
					DOM.IContainerControl container = targetContainer ?? GetSelectContainer() as DOM.IContainerControl;
					if(container == null)
						throw new Exception();

					if (container != null)
					{
						// выкидываем выделения.
						Selection.Clear();
						try
						{
							// The name list is rebuilt from the document first, so AddNames below
							// flags pasted controls whose names clash with existing ones.
							MakeNameList();

							ReportControl reportContainer = container as ReportControl;
							
							// This first pass registers names and warns about each control the
							// container rejects; only controls accepted by both IsValidChild and
							// IsValidParent are inserted in the second pass.
							foreach (ReportControl r in buffer.Controls)
							{
								if (container.IsValidChild(r) && reportContainer != null && r.IsValidParent(reportContainer))
									AddNames(r);
								else
									MessageBox.Show(Language.CurrentLanguage.GetString("Reporting.Designer", "InvalidContainerPattern", "{0} is not valid container for {1}", container.GetType().Name, r.GetType().Name), productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							List<ReportControl> controlsList = new List<ReportControl>();
							// A non-negative position inserts the pasted controls one after
							// another in clipboard order. For example, three controls pasted at 2
							// land at 2, 3 and 4. A negative position appends them at the end.
							bool v = targetPosition >= 0;
							foreach (ReportControl r in buffer.Controls)
							{
								if (container.IsValidChild(r) && reportContainer != null && r.IsValidParent(reportContainer))
								{
									if (v)
									{
										container.Controls.Insert(targetPosition, r);
										++targetPosition;
									}
									else
									{
										container.Controls.Add(r);
										targetPosition = container.Controls.Count;
									}
									FixLocation(container as DOM.ContainerControl, r);
									// After either branch, targetPosition - 1 is the index the
									// control was just placed at, which is what undo needs to
									// remove it.
									lstCommands.Add(new AddCommand(r, container.Controls, targetPosition - 1));
									controlsList.Add(r);
								}
							}
							// Duplicate names are fixed only after insertion, so the new names are
							// checked against the document including the other pasted controls.
							RenameBadNames();
							Selection.AddRange(controlsList.ToArray());
							// The buffer is emptied so the pasted controls belong only to their
							// new container.
							buffer.Controls.Clear();
						}
						finally
						{
							// Layout runs in finally, so bands are resized even when an insertion
							// fails partway through.
							LayoutBands();
						}
					}
					else
					{
						AddCompositeCommand(lstCommands);
						Undo();
						lstCommands.Clear();
						MessageInvalidContainer();
					}
				}
				catch
				{
					string msg = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "CanNotPasteDataFromClipboard", "Can't paste data from clipboard");
					MessageBox.Show(msg, productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				pasteObjectsAction.Enabled = false;
			}
			// The tree is refreshed on every path, including a failed paste.
			UpdateTree();
		}

        /// <summary>
        /// If a control sticks out below its container, moves it up. It goes to Y 0 when it is
        /// taller than the container, and otherwise sits flush with the bottom. For example, a
        /// container 100 high with a control at Y 70 and 50 high moves the control to Y 50. X is
        /// never changed.
        /// </summary>
        private void FixLocation(DOM.ContainerControl containerControl, ReportControl c)
        {
            Vector location = c.Location;
            if (location.Y + c.Size.Height > containerControl.Bounds.Height)
            {
                Vector size = c.Size;
                if (size.Height > containerControl.Bounds.Height)
                    c.Location = new Vector(c.Location.X, 0.0);
                else
                    c.Location = new Vector(c.Location.X, containerControl.Size.Height - c.Size.Height);
            }
        }

        protected static void MessageInvalidContainer()
        {
            string msg = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "InvalidContainer", "Invalid container");
            MessageBox.Show(msg, ReportDesigner.productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion

        /// <summary>
        /// Performs a drag-and-drop move. A page dropped on a page reorders pages inside the
        /// Document; anything else is detached from its parent and reinserted into the target
        /// container. All steps are committed as one composite command.
        /// </summary>
        public void MoveNode(DragDropHelper helper)
        {
            ReportComponent targetContainer = helper.GetTargetContainer();
            ReportControl targetControl = helper.TargetControl;
            ReportControl draggedControl = helper.DraggedControl;
            bool pages = draggedControl is DOM.Page && targetControl is DOM.Page;
            if (targetContainer == null || !(pages ? targetContainer is DOM.Document : targetContainer is DOM.IContainerControl))
            {
                MessageInvalidContainer();
                return;
            }
            int targetPosition = 0;
            List<Command> lstCommands = new List<Command>();
            if (!pages)
            {
                // Dropping directly onto the container itself puts the control at position 0;
                // otherwise the helper derives the slot from the target control's index.
                if (!Object.ReferenceEquals(targetContainer, targetControl))
                    targetPosition = helper.GetTargetPosition(((DOM.IContainerControl)targetContainer).Controls.IndexOf(targetControl));

                DOM.IContainerControl container = draggedControl.Parent as DOM.IContainerControl;
                if (container != null)
                {
                    lstCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, PageNumber));
                    // The dragged control's old page index is taken before removal, so
                    // PasteFromTempStorage can record the page change for undo.
                    int posPage = document.Pages.IndexOf(draggedControl.Page);
                    int i = container.Controls.IndexOf(draggedControl);
                    container.Controls.Remove(draggedControl);
                    lstCommands.Add(new DeleteCommand(draggedControl, container.Controls, i));
                    PasteFromTempStorage(draggedControl, targetContainer, targetPosition, lstCommands, posPage);
                }
            }
            else
            {
                // Page reordering: first switch to the target page, then remove the dragged page,
                // then insert it at the slot the helper computes from the target's index after
                // removal, and finally show the moved page.
                DOM.Page pageFrom = draggedControl as DOM.Page;
                DOM.Page pageTo = targetControl as DOM.Page;
                int posPage = PageNumber;
                PageNumber = document.Pages.IndexOf(pageTo);
                lstCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, posPage));
                posPage = document.Pages.IndexOf(pageFrom);
                document.Pages.Remove(pageFrom);
                lstCommands.Add(new DeleteCommand(pageFrom, document.Pages, posPage));
                targetPosition = helper.GetTargetPosition(document.Pages.IndexOf(pageTo));
                // A slot past the end appends the page, and the position recorded for undo is the
                // actual last index.
                if (document.Pages.Count - 1 < targetPosition)
                {
                    document.Pages.Add(pageFrom);
                    targetPosition = document.Pages.Count - 1;
                }
                else
                    document.Pages.Insert(targetPosition, pageFrom);
                lstCommands.Add(new AddCommand(pageFrom, document.Pages, targetPosition));
                posPage = PageNumber;
                PageNumber = document.Pages.IndexOf(pageFrom);
                lstCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, posPage));
            }
            AddCompositeCommand(lstCommands);
            UpdateView();            
        }

		/// <summary>
		/// Edits the document's data sources in a modal dialog. Only on OK is the collection
		/// replaced, and an undo command keeps the old collection.
		/// </summary>
		public void ShowDataSourcesEditor()
		{
                
 			using (Data.Design.DocumentDataSourceCollectioinEditorForm f = new SysaVel.Reporting.Data.Design.DocumentDataSourceCollectioinEditorForm())
			{
				f.DataSourceCollection = Document.DataSources;
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					Object oldVal = document.DataSources;
					document.DataSources = f.DataSourceCollection;
					AddCommand(new ChangePropertyCommand(Document, "DataSources", Document.DataSources, oldVal));
					UpdateView();
				}
			}                
        }

        /// <summary>
        /// Removes the selected objects and appends the matching commands to deleteCommands without
        /// committing them. An empty selection throws. Non-page controls are removed from their
        /// parent as the loop reaches them. A selected page is only noted during the loop and is
        /// removed afterwards, and when several pages are selected, the last one wins.
        /// </summary>
        protected void DeleteSelectedObjects(ICollection<Command> deleteCommands)
        {
            if (Selection.IsEmpty)
                throw ReportingExceptionBuilder.SelectionIsEmpty();

            int curPageNumber = 0;
            bool isPageSelection = false;
            bool deleteAllowed = true;

            foreach (ReportControl c in Selection.Selection)
            {
                if (c is DOM.Page)
                {
                    isPageSelection = true;
                    curPageNumber = document.Pages.IndexOf(c as DOM.Page);
                    // Deleting a page is refused when it is the only page or is not found in the
                    // document.
                    deleteAllowed = document.Pages.Count > 1 && curPageNumber >= 0;
                }
                else
                {
                    DOM.IContainerControl cont = c.Parent as DOM.ContainerControl;
                    if (cont != null)
                    {
                        int pos = cont.Controls.IndexOf(c);

                        cont.Controls.RemoveAt(pos);
                        deleteCommands.Add(new DeleteCommand(c, cont.Controls, pos));
                        deleteCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, PageNumber));
                        if (!isPageSelection)
                            curPageNumber = PageNumber;
                    }
                }
            }

            if (!deleteAllowed)
                return;

            // After the page is removed, PageNumber is clamped to the last remaining page. For
            // example, with 3 pages showing page 2 and page 2 deleted, PageNumber becomes 1.
            if (isPageSelection)
            {
                Selection.Clear();
                DOM.Page d = document.Pages[curPageNumber];
                document.Pages.RemoveAt(curPageNumber);
                if (PageNumber > document.Pages.Count - 1)
                    PageNumber = document.Pages.Count - 1;
                deleteCommands.Add(new ChangePropertyCommand(this, "PageNumber", PageNumber, curPageNumber));
                deleteCommands.Add(new DeleteCommand(d, document.Pages, curPageNumber));
                curPageNumber = PageNumber;
            }

            LayoutBands();

            // Selects the page to show afterwards; for a non-page deletion, curPageNumber holds
            // the current PageNumber.
            Selection.SelectedObject = document.Pages[curPageNumber];
            toolsArgs.SelectionChange = true;
            toolsArgs.DocumentChanged = true;
            toolsArgs.UpdateView = true;            
        }
        
        /// <summary>
        /// Appends a new page named from the localized word "Page" and numbered by GetNewName, for
        /// example page3. It records the add and the page switch as one undo step and then shows
        /// the new page.
        /// </summary>
        public void AddPage()
        {
            int curPageNumber = PageNumber;

            DOM.Page d = new SysaVel.Reporting.DOM.Page();
            // Добавить страничку с безымянным именем.
            string newName = Language.CurrentLanguage.GetString("Reporting.Controls", "Page", "Page");
            d.Name = this.GetNewName(newName.Substring(0, 1).ToLower() + newName.Substring(1));
            document.Pages.Add(d);
            BeginCommand();
            AddCommand(new AddCommand(d, document.Pages, document.Pages.Count - 1));
            AddCommand(new ChangePropertyCommand(this, "PageNumber", (document.Pages.Count - 1), curPageNumber));
            EndCommand();
            PageNumber = document.Pages.Count - 1;
        }

        /// <summary>
        /// Deletes the page being shown; deleting the only page throws. For example, with 3 pages
        /// showing the last one, the page at index 2 is removed and PageNumber is clamped to 1
        /// before the commands are recorded.
        /// </summary>
        public void DeletePage()
        {
            if (document.Pages.Count == 1)
                throw ReportingExceptionBuilder.CanNotDeleteLastPage();

            int curPageNumber = PageNumber;
            DOM.Page d = document.Pages[PageNumber];
            document.Pages.RemoveAt(PageNumber);
            if (PageNumber > document.Pages.Count - 1)
                PageNumber = document.Pages.Count - 1;

            BeginCommand();
            AddCommand(new ChangePropertyCommand(this, "PageNumber", PageNumber, curPageNumber));
            AddCommand(new DeleteCommand(d, document.Pages, curPageNumber));
            EndCommand();
            // The remaining page at the clamped index becomes the selection, and the flags mark
            // the selection as changed before the view is redrawn.
            Selection.SelectedObject = document.Pages[PageNumber];
            toolsArgs.SelectionChange = true;            
            UpdateView();            
        }
    }
}
