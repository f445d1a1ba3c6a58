/*
 * Wires the ribbon report designer's buttons, context-menu items, quick-access buttons and check
 * boxes to the designer's named actions, registers extra actions that open dock pages or style
 * tools, and pushes localized text into the ribbon, docking manager and localizer. Ribbon
 * galleries edit the selection in two steps: hovering an item applies a preview through
 * SetSubPropertyValue or SetSelectionPropertyValue, and clicking calls ResetPreview and then
 * commits the value through the designer. Property descriptors found by reflection are cached in
 * propertyDescriptors, keyed by type name and property name. Several methods index
 * Designer.Actions by fixed names, so the designer must already hold those actions when
 * InitializeActions runs.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.Designer.RibbonUI.ActionBinds;
using SysaVel.Reporting.Designer.RibbonUI.ContextTabs;
using SysaVel.Reporting.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Action = SysaVel.Reporting.Windows.Forms.Action;
using System.Reflection;
using SysaVel.Reporting.Designer.RibbonUI.Controls;
using SysaVel.Reporting.Designer.RibbonUI.Localization;

#endregion

namespace SysaVel.Reporting.Designer.RibbonUI
{
    public partial class RibbonDesignerForm : KryptonForm, IDesignerTool
    {
        /// <summary>
        /// Sets a nested property, such as Font.Size, on every selected ReportControl. The current
        /// property value is copied with CopyObjectHelper, the sub-property is set on the copy, and
        /// the copy is assigned back, so the object read as the old value is never changed. Each
        /// control adds one ChangePropertyCommand to a single composite. For example, ("Font",
        /// "Size", 12) with two controls selected gives a composite of two commands.
        /// </summary>
        protected void SetSubPropertyValue(string propertyName, string subPropertyName, object value, bool previewMode)
        {
            // Runs before any old value is read below, so those values are taken after an earlier
            // preview has been reset.
            ResetPreview();
            if (Designer != null && Designer.Document != null && Designer.Selection.Selection.Count > 0)
            {
                var composite = new CompositeCommand();
                foreach (ReportControl selectionItem in Designer.Selection.Selection)
                {
                    PropertyDescriptor pd = GetPropertyDescriptor(selectionItem.GetType(), propertyName);
                    PropertyDescriptor subPd = GetSubPropertyDescriptor(selectionItem.GetType(), propertyName, subPropertyName);
                    object oldPropertyValue = pd.GetValue(selectionItem);
                    // Setting the sub-property directly on oldPropertyValue would also change the
                    // value stored as "old" in the command. Working on a copy keeps the two
                    // distinct.
                    object clone = CopyObjectHelper.CopyObject(oldPropertyValue);
                    subPd.SetValue(clone, value);
                    pd.SetValue(selectionItem, clone);
                    // The value is read back after the set rather than reusing clone, so the
                    // command records whatever the setter actually stored.
                    object newPropertyValue = pd.GetValue(selectionItem);
                    composite.Commands.Add(new ChangePropertyCommand(selectionItem, pd.Name, newPropertyValue, oldPropertyValue));
                }
                if (composite.Commands.Count > 0)
                {
                    // A preview is not added to the designer's commands. It is kept in
                    // _previewCommand and only redraws the view. A commit adds the composite and
                    // marks the document as changed.
                    if (previewMode)
                    {
                        _previewCommand = composite;
                        Designer.UpdateView(new DesignerToolArgs { UpdateView = true });
                    }
                    else
                    {
                        Designer.AddCommand(composite);
                        Designer.UpdateView(new DesignerToolArgs { DocumentChanged = true });
                    }
                }
            }
        }

        /// <summary>
        /// Returns the descriptor for a browsable property and caches it under a key such as
        /// "Label.Font", built from the type's short Name. Find is case-sensitive. A property that
        /// is not found is cached as null and returned as null on every later call.
        /// </summary>
        private PropertyDescriptor GetPropertyDescriptor(Type type, string propertyName)
        {
            string key = string.Format("{0}.{1}", type.Name, propertyName);
            PropertyDescriptor result;
            if (!propertyDescriptors.TryGetValue(key, out result))
            {
                var collection = TypeDescriptor.GetProperties(type, new Attribute[] { BrowsableAttribute.Yes });
                result = collection.Find(propertyName, false);
                propertyDescriptors.Add(key, result);
            }
            return result;
        }

        /// <summary>
        /// Resolves the outer property on the type, then resolves the sub-property on that
        /// property's declared type. For example, Font and then FamilyName on Font's type. Returns
        /// null when the outer property is not found.
        /// </summary>
        private PropertyDescriptor GetSubPropertyDescriptor(Type type, string propertyName, string subPropertyName)
        {
            PropertyDescriptor result = GetPropertyDescriptor(type, propertyName);
            if (result != null)
                result = GetPropertyDescriptor(result.PropertyType, subPropertyName);
            return result;
        }

        /// <summary>
        /// Fires while the pointer moves over the font-name list. An index of -1 means no item is
        /// tracked, so the preview is dropped. Any other index previews that family on the
        /// selection.
        /// </summary>
        private void _rgCbFontName_TrackingIndex(object sender, TrackingIndexEventArgs e)
        {
            if (e.Index == -1)
            {
                ResetPreview();
                return;
            }

            // Each item is a family name string added by InitializeFontNameView.
            SetSubPropertyValue("Font", "FamilyName", _rgCbFontName.Items[e.Index], true);
        }

        private void _rgCbFontSize_TrackingIndex(object sender, TrackingIndexEventArgs e)
        {
            if (e.Index == -1)
            {
                ResetPreview();
                return;
            }

            // Passes the tracked size item unchanged as the new value of Font.Size.
            SetSubPropertyValue("Font", "Size", _rgCbFontSize.Items[e.Index], true);
        }

        /// <summary>
        /// An empty fill means nothing is tracked. The preview is reset and the view redrawn
        /// explicitly. Otherwise the hovered fill is previewed on the Fill property.
        /// </summary>
        private void _fillRibbonGroupButton_TrackingFill(object sender, TrackingFillEventArgs e)
        {
            if (Fill.IsNullOrEmpty(e.Fill))
            {
                ResetPreview();
                Designer.UpdateView(new DesignerToolArgs { UpdateView = true });
            }
            else
                SetSelectionPropertyValue("Fill", e.Fill, true);
        }

        /// <summary>
        /// Same as the Fill gallery handler, but it previews the TextFill property.
        /// </summary>
        private void _textFillRibbonGroupClasterTextButton_TrackingFill(object sender, TrackingFillEventArgs e)
        {
            if (Fill.IsNullOrEmpty(e.Fill))
            {
                ResetPreview();
                Designer.UpdateView(new DesignerToolArgs { UpdateView = true });
            }
            else
                SetSelectionPropertyValue("TextFill", e.Fill, true);
        }

        /// <summary>
        /// A null menu item means no entry is hovered. Otherwise the hovered item maps to an angle:
        /// the 90, 180 and 270 items give those values, and any other item gives 0. That angle is
        /// previewed on Angle.
        /// </summary>
        private void _contextMenuRotate_TrackingMenuItem(object sender, TrackingMenuItemEventArgs e)
        {
            if (e.MenuItem == null)
            {
                ResetPreview();
                Designer.UpdateView(new DesignerToolArgs { UpdateView = true });
            }
            else
            {
                int angle = 0;
                if (e.MenuItem == _contextMenuItem90)
                    angle = 90;
                else if (e.MenuItem == _contextMenuItem180)
                    angle = 180;
                else if (e.MenuItem == _contextMenuItem270)
                    angle = 270;

                SetSelectionPropertyValue("Angle", angle, true);
            }
        }

        /// <summary>
        /// Builds the border, fill and text-fill buttons in code, registers their localizer
        /// entries, sets their images and events, and places them in the ribbon groups. It also
        /// adds the zoom slider to the status strip. It reads Designer, so Designer must be set
        /// before this runs.
        /// </summary>
        private void InitializeRibbonButtons()
        {
            // The Add calls in this method come after this assignment. InitializeActions assigns a
            // different section before its own Add calls.
            _localizer.DefaultSectionName = "Reporting.Designer.RibbonUI.RibbonDesignerForm";

            _borderRibbonGroupButton = new BorderKryptonRibbonGroupButton(Designer, _localizer);
            _localizer.Add(_borderRibbonGroupButton, "Appearance.Border", "TextLine1", "Border");
            // Registers an empty default for the second text line, so the button shows one line
            // unless a translation supplies a second.
            _localizer.Add(_borderRibbonGroupButton, "Appearance.Border", "TextLine2", "");
            _localizer.Add(_borderRibbonGroupButton, "Appearance.Border", "ToolTipBody", "Border");
            _fillRibbonGroupButton = new FillKryptonRibbonGroupButton(Designer, _localizer);
            _localizer.Add(_fillRibbonGroupButton, "Appearance.Fill", "TextLine1", "Fill");
            _localizer.Add(_fillRibbonGroupButton, "Appearance.Fill", "TextLine2", "");
            _localizer.Add(_fillRibbonGroupButton, "Appearance.Fill", "ToolTipBody", "Fill");

            _fillRibbonGroupButton.FillPropertyName = "Fill";
            _fillRibbonGroupButton.ImageLarge = RibbonResources.BorderFill32;
            _fillRibbonGroupButton.ImageSmall = RibbonResources.BorderFill16;
            _fillRibbonGroupButton.TrackingFill += _fillRibbonGroupButton_TrackingFill;
            _fillRibbonGroupButton.Click += _fillRibbonGroupButton_Click;
            // Both buttons are inserted at index 0. The border button goes in first and the fill
            // button then takes index 0, so the group shows Fill and then Border ahead of the
            // existing items.
            kryptonRibbonGroupTriple32.Items.Insert(0, _borderRibbonGroupButton);
            kryptonRibbonGroupTriple32.Items.Insert(0, _fillRibbonGroupButton);
            _textFillRibbonGroupClasterTextButton = new FillKryptonRibbonGroupClusterButton(Designer);
            _localizer.Add(_textFillRibbonGroupClasterTextButton, "Appearance.TextFill", "TextLine1", "Fill");
            _localizer.Add(_textFillRibbonGroupClasterTextButton, "Appearance.TextFill", "TextLine2", "");
            _localizer.Add(_textFillRibbonGroupClasterTextButton, "Appearance.TextFill", "ToolTipBody", "Fill");
            _textFillRibbonGroupClasterTextButton.FillPropertyName = "TextFill";
            _textFillRibbonGroupClasterTextButton.ImageSmall = RibbonResources.FontTextColor16;
            _textFillRibbonGroupClasterTextButton.TrackingFill += _textFillRibbonGroupClasterTextButton_TrackingFill;
            _textFillRibbonGroupClasterTextButton.Click += _textFillRibbonGroupClasterTextButton_Click;
            kryptonRibbonGroupCluster3.Items.Add(_textFillRibbonGroupClasterTextButton);
            // A status strip only holds ToolStripItems, so the slider control is wrapped in a
            // ToolStripControlHost. A separator is added ahead of it.
            _zoomSlider = new ZoomSlider(Designer);
            var host = new ToolStripControlHost(_zoomSlider);
            _statusStrip.Items.Add(new ToolStripSeparator());
            _statusStrip.Items.Add(host);
        }

        /// <summary>
        /// Clicking commits. The preview is reset, then the selected fill is set as TextFill
        /// through the designer's own SetSelectionPropertyValue.
        /// </summary>
        private void _textFillRibbonGroupClasterTextButton_Click(object sender, EventArgs e)
        {
            ResetPreview();
            Designer.SetSelectionPropertyValue("TextFill", typeof(Fill), _textFillRibbonGroupClasterTextButton.SelectedFill);
        }

        /// <summary>
        /// Same commit path as the text-fill click, but it targets the Fill property.
        /// </summary>
        private void _fillRibbonGroupButton_Click(object sender, EventArgs e)
        {
            ResetPreview();
            Designer.SetSelectionPropertyValue("Fill", typeof(Fill), _fillRibbonGroupButton.SelectedFill);
        }

        /// <summary>
        /// Copies every prepared QAT button into the ribbon's quick-access toolbar, in the
        /// dictionary's enumeration order.
        /// </summary>
        private void InitializeQAT()
        {
            foreach (KryptonRibbonQATButton qatButton in _QATButtons.Buttons.Values)
                _ribbon.QATButtons.Add(qatButton);
        }

        /// <summary>
        /// Most members here dereference this without a null check. SetSubPropertyValue and the
        /// style handlers are the exceptions.
        /// </summary>
        public ReportDesigner Designer
        {
            get
            {
                return _reportDesigner;
            }
        }

        #region Properties

        /// <summary>
        /// Reads the caption from the DesignerForm section, with an English default used when no
        /// translation exists.
        /// </summary>
        private string FormCaption
        {
            get
            {
                return Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "ReportSharpShooterDesigner", "Report Sharp-Shooter Designer");
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Changes the selected tab only when Home is not already selected. Then it fills the
        /// font-name, font-size and style-name views and the status bar.
        /// </summary>
        private void InitializeView()
        {
            if (_ribbon.SelectedTab != _rtHome)
                _ribbon.SelectedTab = _rtHome;
            InitializeFontNameView();
            InitializeFontSizeView();
            InitializeStyleNameView();
            InitializeStatusBar();
        }

        /// <summary>
        /// Binds ribbon and menu controls to the designer's existing actions through BindAction. It
        /// then creates and registers new actions that open dock pages, open the style sheet editor
        /// or work with styles. Each new action gets Text and ToolTip entries in the localizer.
        /// </summary>
        private void InitializeActions()
        {
            BindAction("SelectMode", RibbonResources.SelectionSelect16, null, _rgBtnSelect);
            BindAction("PanMode", RibbonResources.ZoomPan16, null, _rgBtnPan);
            BindAction("ZoomInMode", RibbonResources.ZoomZoomIn16, null, _rgBtnZoomIn);
            BindAction("ZoomOutMode", RibbonResources.ZoomZoomOut16, null, _rgBtnZoomOut);
            BindAction("WindowZoomMode", RibbonResources.ZoomRegionZoom16, null, _rgBtnZoomRegion);
            BindAction("DynamicZoomMode", RibbonResources.ZoomZoomDynamic16, null, _rgBtnZoomDynamic);
            BindAction("NewDocument", RibbonResources.DocumentNew32, null, _contextMenuMainNew);
            BindAction("Open", RibbonResources.DocumentOpen32, null, _contextMenuMainOpen);
            BindAction("Save", RibbonResources.DocumentSave32, null, _contextMenuMainSave);
            BindAction("SaveAs", RibbonResources.DocumentSaveAs32, null, _contextMenuMainSaveAs);
            BindAction("DeleteObjects", RibbonResources.ClipboardDelete16, null, _rgBtnDelete);
            // The new-page button is not bound to an action. Its click looks up "AddPage" at click
            // time and runs it only if the action exists.
            _rgBtnNewPage.Click += _rgBtnNewPage_Click;
            BindAction("CutObjects", RibbonResources.ClipboardCut16, null, _rgBtnCut);
            BindAction("CopyObjects", RibbonResources.ClipboardCopy16, null, _rgBtnCopy);
            BindAction("PasteObjects", null, RibbonResources.ClipboardPaste32, _rgBtnPaste);
            BindAction("BringToFront", RibbonResources.LayoutBringToFront16, null, _bringToFrontContextMenuItem);
            // Passing two controls binds both the ribbon button and the context-menu item to the
            // same action.
            BindAction("MoveForward", RibbonResources.LayoutMoveForward16, RibbonResources.LayoutMoveForward32, _rgBtnMoveForward, _moveForwardContextMenuItem);
            BindAction("MoveBack", RibbonResources.LayoutMoveBack16, RibbonResources.LayoutMoveBack32, _rgBtnMoveBack, _moveBackContextMenuItem);
            BindAction("SendToBack", RibbonResources.LayoutSendToBack16, null, _sendToBackContextMenuItem);
            BindAction("PageWidth", RibbonResources.ZoomFitToPageWidth16, null, _rgBtnFitToPageWidth);
            BindAction("WholePage", RibbonResources.ZoomFitToWholePage16, null, _rgBtnFitToWholePage);
            BindAction("ActualSize", null, RibbonResources.ZoomActualSize32, _rgBtnZoomActual);
            BindAction("ShowAlignForm", RibbonResources.LayoutAlign16, RibbonResources.LayoutAlign32, _rgBtnAlignObjects);
            BindAction("ShowGrid", RibbonResources.ShowShowGrid16, null, _showGridRibbonGroupCheckBox);
            BindAction("SnapToGrid", RibbonResources.ShowSnapToGrid16, null, _snapToGridRibbonGroupCheckBox);
            BindAction("ShowObjectBounds", RibbonResources.ShowBounds16, null, _showObjectBoundsRibbonGroupCheckBox);
            BindAction("LayoutBands", RibbonResources.AutoLayoutBands16, null, _autoLayoutBandsRibbonGroupCheckBox);
            BindAction("ShowRulers", RibbonResources.ShowRuler16, null, _showRulersRibbonGroupCheckBox);
            BindAction("SelectLanguage", RibbonResources.SelectLanguage16, RibbonResources.SelectLanguage32, _contextMenuMainSelectLanguage);
            BindAction("About", RibbonResources.Help16, null, _btnHelp);
            // These handlers add to the actions' own behaviour. After a language is chosen the
            // form re-localizes, and after a new or opened document the insert view is rebuilt and
            // the designer redrawn.
            Designer.Actions["SelectLanguage"].Execute += SelectLanguage_Execute;
            Designer.Actions["NewDocument"].Execute += NewDocument_Execute;
            Designer.Actions["Open"].Execute += Open_Execute;
            // Added alongside the PanMode binding. When the click leaves the pan button unchecked,
            // PanMode_Execute switches to select mode.
            _rgBtnPan.Click += PanMode_Execute;
            BindAction("ResetStyleToDefaults", RibbonResources.FontClearFormat16, null, _rgBtnClearFormat);
            // Sets Handled on the Properties item's Executing event and shows the property-grid
            // dock page.
            Designer.ActionByItem["Properties"].Executing += Properties_Executing;

            // The localizer entries for the actions created below are registered under the
            // ReportDesigner section.
            _localizer.DefaultSectionName = "Reporting.Designer.ReportDesigner";

            var action = new Action
            {
                Name = "ShowDocumentTree",
                Text = "ShowDocumentTree"
            };

            _localizer.Add(action, "ShowDocumentTree", "ToolTip", "Show document tree");
            _localizer.Add(action, "ShowDocumentTree", "Text", "Show document tree");
            action.Executing += OnShowDocumentTreeActionExecuting;
            Designer.Actions.Add(action);

            action = new Action
            {
                Name = "ShowDataSource",
                Text = "ShowDataSource"
            };

            _localizer.Add(action, "ShowDataSource", "ToolTip", "Show data sources");
            _localizer.Add(action, "ShowDataSource", "Text", "Show data sources");
            action.Executing += OnShowDataSourceActionExecuting;
            Designer.Actions.Add(action);

            action = new Action
            {
                Name = "ShowErrorList",
                Text = "ShowErrorList"
            };

            _localizer.Add(action, "ShowErrorList", "ToolTip", "Show error list");
            _localizer.Add(action, "ShowErrorList", "Text", "Show error list");
            action.Executing += OnShowErrorListActionExecuting;
            Designer.Actions.Add(action);

            action = new Action
            {
                Name = "ShowProperties",
                Text = "ShowProperties"
            };

            _localizer.Add(action, "ShowProperties", "ToolTip", "Show properties");
            _localizer.Add(action, "ShowProperties", "Text", "Show properties");
            action.Executing += OnShowPropertiesActionExecuting;
            Designer.Actions.Add(action);

            // No initial Text is set, so this action's text comes only from the localizer entries
            // that follow.
            action = new Action
            {
                Name = "ShowStyleSheetEditor"
            };

            _localizer.Add(action, "ShowStyleSheetEditor", "Text", "Show style sheet editor");
            _localizer.Add(action, "ShowStyleSheetEditor", "ToolTip", "Show style sheet editor");
            action.Executing += OnShowStyleSheetEditor;
            Designer.Actions.Add(action);

            action = new Action
            {
                Name = "SaveSelectionStyle",
                Text = "Save Selection as a New Style"
            };

            _localizer.Add(action, "SaveSelectionStyle", "Text", "Save Selection as a New Style");
            _localizer.Add(action, "SaveSelectionStyle", "ToolTip", "Save Selection as a New Style");
            action.Executing += OnSaveSelectionStyle;
            Designer.Actions.Add(action);
            // Of the actions created here, only this one and SelectControlsWithSameStyle are bound
            // to a control, each to a style context-menu item.
            action.Bind(new KryptonContextMenuItemActionBind(_saveStyle));

            action = new Action
            {
                Name = "SelectControlsWithSameStyle",
                Text = "Select Controls with Similar Style"
            };

            _localizer.Add(action, "SelectControlsWithSameStyle", "Text", "Select Controls with Similar Style");
            _localizer.Add(action, "SelectControlsWithSameStyle", "ToolTip", "Select Controls with Similar Style");
            action.Executing += OnSelectControlsWithSameStyle;
            Designer.Actions.Add(action);
            action.Bind(new KryptonContextMenuItemActionBind(_selectSameStyleStyle));

            // Unlike BindAction, this lookup is null-checked, so the context-menu binding is
            // skipped when the item action is missing.
            action = Designer.ActionByItem["ResetStyleToDefaults"];
            if (action != null)
                action.Bind(new KryptonContextMenuItemActionBind(_useStyleOnlyStyle));

            // A LocalizationWrap is the localizer target for the "No Style" text. When its text
            // changes, the style-name view is rebuilt so the new label shows.
            _lwNoStyles = new LocalizationWrap();
            _lwNoStyles.TextChanged += LocalizationNoChangeTextChanged;
            _localizer.Add(_lwNoStyles, "NoStyle", "Text", "No Style");
        }

        private void _rgBtnNewPage_Click(object sender, EventArgs e)
        {
            Action action = Designer.Actions["AddPage"];
            if (action != null)
            {
                action.ExecuteAction();
            }
        }

        private void LocalizationNoChangeTextChanged(object sender, EventArgs e)
        {
            InitializeStyleNameView();
        }

        /// <summary>
        /// Opens the style sheet editor modally on the document's style sheet. On OK the change is
        /// recorded and applied. The dialog is disposed by the using block either way.
        /// </summary>
        private void OnShowStyleSheetEditor(object sender, ExecutingEventArgs e)
        {
            if (Designer != null && Designer.Document != null)
            {
                using (var design = new StyleSheetEditorForm(Designer.Document.StyleSheet, Designer))
                {
                    if (design.ShowDialog() == DialogResult.OK)
                    {
                        // The command is built before the assignment on the next line, so
                        // Document.StyleSheet still holds the old sheet when it is passed as the
                        // old value.
                        Designer.AddCommand(new ChangePropertyCommand(Designer.Document, "StyleSheet", design.StyleSheet, Designer.Document.StyleSheet));
                        Designer.Document.StyleSheet = design.StyleSheet;
                        Designer.UpdateView(new DesignerToolArgs { DocumentChanged = true });
                    }
                }
            }
        }

        private void OnShowPropertiesActionExecuting(object sender, ExecutingEventArgs e)
        {
            ShowDockWindow(_pagePropertyGrid);
        }

        /// <summary>
        /// The main selection's style name is read before Clear, because Clear drops the main item.
        /// Matching controls on the current page are then selected.
        /// </summary>
        private void OnSelectControlsWithSameStyle(object sender, ExecutingEventArgs e)
        {
            if (Designer != null && Designer.Document != null && !Designer.Selection.IsEmpty)
            {
                string styleName = Designer.Selection.Main.StyleName;
                Designer.Selection.Selection.Clear();
                SelectControlsWithSameStyle(Designer.CurrentPage, styleName);
            }
        }

        private void OnSaveSelectionStyle(object sender, ExecutingEventArgs e)
        {
            CreateSelectionStyle();
        }

        private void OnShowErrorListActionExecuting(object sender, ExecutingEventArgs e)
        {
            ShowDockWindow(_pageErrorList);
        }

        private void OnShowDataSourceActionExecuting(object sender, ExecutingEventArgs e)
        {
            ShowDockWindow(_pageDataSources);
        }

        private void OnShowDocumentTreeActionExecuting(object sender, ExecutingEventArgs e)
        {
            ShowDockWindow(_pageDocumentTree);
        }

        /// <summary>
        /// Marks the Properties item's execution as handled and shows the property-grid page.
        /// </summary>
        private void Properties_Executing(object sender, ExecutingEventArgs e)
        {
            e.Handled = true;
            ShowDockWindow(_pagePropertyGrid);
        }

        private void NewDocument_Execute(object sender, EventArgs e)
        {
            UpdateInsertView();
            Designer.UpdateView();
        }

        private void Open_Execute(object sender, EventArgs e)
        {
            UpdateInsertView();
            Designer.UpdateView();
        }

        private void SelectLanguage_Execute(object sender, EventArgs e)
        {
            Localize();
        }

        #endregion

        #region Localization

        /// <summary>
        /// Re-applies every piece of localized text after a language change. It updates two action
        /// texts, rebuilds the insert menu and tool, then localizes lp, the ribbon strings, the
        /// binding panel and the text-fill button. _localizer runs last, so any text it sets on the
        /// same targets is the text that remains.
        /// </summary>
        private void Localize()
        {
            ILanguage current = Language.CurrentLanguage;


            Action action = Designer.Actions["SaveSelectionStyle"];
            if (action != null)
            {
                // Uses the key SaveSelectionText in the RibbonDesignerForm section. The localizer
                // entry for this action is registered under ReportDesigner with key
                // SaveSelectionStyle.
                action.Text = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "SaveSelectionText", "Save Selection as a New Style");
            }

            action = Designer.Actions["SelectControlsWithSameStyle"];
            if (action != null)
            {
                action.Text = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "SelectSameStyleText", "Select Controls with Similar Style");
            }

            PrepareInsertMenuAndTool();


            lp.Localize();
            RibbonLocalize();
            _ribbonBindingPanel.Localize();

            _textFillRibbonGroupClasterTextButton.Localize();
            _localizer.Localize();
        }

        /// <summary>
        /// Sets the ribbon's and docking manager's built-in menu texts from the RibbonDesignerForm
        /// section. Each has an English default used when no translation exists.
        /// </summary>
        private void RibbonLocalize()
        {
            ILanguage current = Language.CurrentLanguage;

            _ribbon.RibbonStrings.CustomizeQuickAccessToolbar = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextCustomizeQuickAccessToolbar", "Customize Quick Access Toolbar");
            _ribbon.RibbonStrings.Minimize = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextMinimize", "Minimize the Ribbon");
            _ribbon.RibbonStrings.ShowAboveRibbon = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextShowAboveRibbon", "Show Above the Ribbon");
            _ribbon.RibbonStrings.ShowBelowRibbon = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextShowBelowRibbon", "Show Below the Ribbon");
            _ribbon.RibbonStrings.ShowQATAboveRibbon = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextShowQATAboveRibbon", "Show Quick Access Toolbar Above the Ribbon");
            _ribbon.RibbonStrings.ShowQATBelowRibbon = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextShowQATBelowRibbon", "Show Quick Access Toolbar Below the Ribbon");

            _dockingManager.Strings.TextAutoHide = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAutoHide", "Auto Hide");
            _dockingManager.Strings.TextClose = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextClose", "Close");
            _dockingManager.Strings.TextDock = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDock", "Dock");
            _dockingManager.Strings.TextFloat = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextFloat", "Float");
            _dockingManager.Strings.TextTabbedDocument = current.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextTabbedDocument", "Tabbed Document");
        }
        #endregion

        #region Tools

        /// <summary>
        /// Only the uncheck case is handled here, and it runs SelectMode. Checking the button is
        /// left to the bound PanMode action.
        /// </summary>
        private void PanMode_Execute(object sender, EventArgs e)
        {
            if (!_rgBtnPan.Checked)
                Designer.Actions["SelectMode"].ExecuteAction();
        }

        #endregion

        #region Bind action

        /// <summary>
        /// Finds the action by name in Actions and falls back to ActionByItem. Each control gets
        /// the bind class that matches its runtime type. Controls of any other type are skipped
        /// without error. A null image leaves the control's existing image unchanged.
        /// </summary>
        private void BindAction(string actionName, Image imageSmall, Image imageLarge, params object[] controls)
        {
            Action action = Designer.Actions[actionName];
            if (action == null)
                action = Designer.ActionByItem[actionName];

            foreach (object ctrl in controls)
            {
                if (ctrl is KryptonRibbonGroupButton)
                {
                    var ctrl1 = (KryptonRibbonGroupButton)ctrl;
                    action.Bind(new KryptonRibbonGroupButtonActionBind(ctrl1));

                    // Ribbon group buttons take both sizes. QAT buttons, ButtonSpecs and cluster
                    // buttons take only the small image.
                    if (imageLarge != null)
                        ctrl1.ImageLarge = imageLarge;

                    if (imageSmall != null)
                        ctrl1.ImageSmall = imageSmall;
                }
                else if (ctrl is KryptonRibbonQATButton)
                {
                    var ctrl1 = (KryptonRibbonQATButton)ctrl;
                    action.Bind(new KryptonRibbonQATButtonActionBind(ctrl1));

                    if (imageSmall != null)
                        ctrl1.Image = imageSmall;
                }
                else if (ctrl is ButtonSpecAny)
                {
                    var ctrl1 = (ButtonSpecAny)ctrl;
                    action.Bind(new ButtonSpecAnyActionBind(ctrl1));

                    if (imageSmall != null)
                        ctrl1.Image = imageSmall;
                }
                else if (ctrl is KryptonContextMenuItem)
                {
                    var button = (KryptonContextMenuItem)ctrl;
                    action.Bind(new KryptonContextMenuItemActionBind(button));

                    // Context-menu items have one image slot and prefer the large image. For
                    // example, MoveForward gives its menu item the 32-pixel image.
                    if (imageLarge != null)
                        button.Image = imageLarge;
                    else if (imageSmall != null)
                        button.Image = imageSmall;
                }
                else if (ctrl is KryptonRibbonGroupCheckBox)
                {
                    var button = (KryptonRibbonGroupCheckBox)ctrl;
                    action.Bind(new KryptonRibbonGroupCheckBoxActionBind(button));
                }
                else if (ctrl is KryptonRibbonGroupClusterButton)
                {
                    var button = (KryptonRibbonGroupClusterButton)ctrl;
                    action.Bind(new KryptonRibbonGroupClusterButtonActionBind(button));
                    if (imageSmall != null)
                        button.ImageSmall = imageSmall;
                }
            }
        }

        /// <summary>
        /// Clears the list first so repeated calls do not duplicate entries. It then adds each
        /// installed family by its language-neutral name (GetName(0)) and turns on sorting after
        /// filling.
        /// </summary>
        private void InitializeFontNameView()
        {
            _rgCbFontName.Items.Clear();
            foreach (FontFamily family in FontFamily.Families)
            {
                _rgCbFontName.Items.Add(family.GetName(0));
            }
            _rgCbFontName.Sorted = true;
        }


        /// <summary>
        /// Gets Font.FamilyName merged across the selection. The combo is disabled when the merged
        /// value is empty.
        /// </summary>
        private void UpdateFontNameView()
        {
            ReportDesigner.MergablePropertyValue value = Designer.GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "FamilyName", typeof(string));
            _rgCbFontName.Text = value.Value.ToString();
            _rgCbFontName.Enabled = !value.IsEmpty;
        }

        #endregion
    }
}
