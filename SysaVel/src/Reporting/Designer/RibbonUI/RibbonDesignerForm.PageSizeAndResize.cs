using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using System.ComponentModel;
using SysaVel.Reporting.DOM;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.View;
using SysaVel.Reporting.Designer;

using SysaVel.Framework.Localization;
using SysaVel.Reporting.Designer.RibbonUI.Forms;



namespace SysaVel.Reporting.Designer.RibbonUI
{
    /// <summary>
    /// This class implements a designer form that uses the Krypton Ribbon Bar component.
    /// </summary>
    public partial class RibbonDesignerForm : KryptonForm, IDesignerTool
    {
        #region fields

        /// <summary>
        /// Container for all system components.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Krypton manager.
        /// </summary>
        KryptonManager _kryptonManager;


        /// <summary>
        /// Style gallery control.
        /// </summary>
        KryptonRibbonGroupGallery _rgGalleryStyle;


        /// <summary>
        /// Page size button.
        /// </summary>
        KryptonRibbonGroupButton _rgBtnPageSize;


        /// <summary>
        /// Size button.
        /// </summary>        
        KryptonRibbonGroupButton _rgBtnSize;


        /// <summary>
        /// Collection of menu items that defines paper sizes.
        /// </summary>
        KryptonContextMenuItems _pageSizeContextMenuItems;


        /// <summary>
        /// Item that defines "same width" control's resize mode.
        /// </summary>
        KryptonContextMenuItem _controlsSameWidthContextMenuItem;


        /// <summary>
        /// Item that defines "same height" control's resize mode.
        /// </summary>
        KryptonContextMenuItem _controlsSameHeightContextMenuItem;


        /// <summary>
        /// Item that defines "same size" control's resize mode.
        /// </summary>
        KryptonContextMenuItem _controlsSameSizeContextMenuItem;


        /// <summary>
        /// Unlicensed report designer.
        /// </summary>
        ReportDesigner.UnlicensedReportDesigner _reportDesigner;


        /// <summary>
        /// Style gallery menu item for saving a style.
        /// </summary>
        KryptonContextMenuItem _saveStyle;


        /// <summary>
        /// Style gallery menu item for selecting controls with the same style.
        /// </summary>
        KryptonContextMenuItem _selectSameStyleStyle;


        /// <summary>
        /// Style gallery menu item for using the style only.
        /// </summary>
        KryptonContextMenuItem _useStyleOnlyStyle;

        #endregion

        #region props

#if REPEATED_MEMBERS // repeats Designer and FormCaption of RibbonDesignerForm.cs
        /// <summary>
        /// Designer.
        /// </summary>
        public ReportDesigner Designer
        {
            get
            {
                return _reportDesigner;
            }
        }


        private string FormCaption
        {
            get
            {
                // The fallback text is used when the context has no "Caption" string.
                return _reportDesigner.Context.GetString("Caption", "[ Report Layouter Unlicensed ]");
            }
        }

#endif
        #endregion

        #region methods

        #region properties of the Page and Size buttons

        private void paperKindContextMenuItem_Click(object sender, EventArgs e)
        {
            KryptonContextMenuItem menuItem = sender as KryptonContextMenuItem;
            if (menuItem != null && menuItem.Tag is PaperKind)
                if ((PaperKind)menuItem.Tag == PaperKind.Custom)
                    using (CustomPaperSizeForm form = new CustomPaperSizeForm())
                    {
                        form.Unit = this.Designer.Document.MetricUnit;
                        Vector customSize = this.Designer.CurrentPage.CustomSize;
                        // A page with no stored custom size opens the dialog at the standard size
                        // of its current paper kind rather than at zero. Cancelling the dialog
                        // leaves the page unchanged.
                        if (customSize.Length == 0)
                            form.CustomSize = Page.GetPageSize(this.Designer.CurrentPage.PaperKind);
                        else
                            form.CustomSize = this.Designer.CurrentPage.CustomSize;
                        if (form.ShowDialog(this) == DialogResult.OK)
                            SetNewPageSize(PaperKind.Custom, form.CustomSize);
                    }
                else
                    SetNewPageSize((PaperKind)menuItem.Tag, Vector.Empty);
        }

        /// <summary>
        /// Builds one composite undo step from whichever properties actually change. Each
        /// ChangePropertyCommand is created before the property is assigned so that it captures the
        /// old value; swapping the order would record the new value twice.
        /// </summary>
        private void SetNewPageSize(PaperKind paperKind, Vector customSize)
        {
            if (this.Designer != null && this.Designer.CurrentPage != null)
            {
                CompositeCommand compCommand = new CompositeCommand();
                ChangePropertyCommand command;

                if (this.Designer.CurrentPage.PaperKind != paperKind)
                {
                    command = new ChangePropertyCommand(this.Designer.CurrentPage, "PaperKind", paperKind,
                        this.Designer.CurrentPage.PaperKind);
                    compCommand.Commands.Add(command);
                    this.Designer.CurrentPage.PaperKind = paperKind;
                }

                // CustomSize is recorded every time Custom is chosen, even when PaperKind was
                // already Custom. For any other kind the customSize argument is ignored and the
                // page's stored CustomSize is left as it is.
                if (paperKind == PaperKind.Custom)
                {
                    command = new ChangePropertyCommand(this.Designer.CurrentPage, "CustomSize", customSize,
                        this.Designer.CurrentPage.CustomSize);
                    compCommand.Commands.Add(command);
                    this.Designer.CurrentPage.CustomSize = customSize;
                }

                // An empty composite is not pushed, so choosing the current non-custom paper kind
                // adds no undo step. The view is still refreshed.
                if (compCommand.Commands.Count > 0)
                    this.Designer.AddCommand(compCommand);
                this.Designer.UpdateView();
            }
        }

        /// <summary>
        /// Exactly one item, the one whose Tag equals the current page's PaperKind, ends up
        /// checked. Items without a Tag are always unchecked.
        /// </summary>
        private void UpdatePageSizeView()
        {
            if (this.Designer != null && this.Designer.Document != null)
            {
                _rgBtnPageSize.Enabled = true;
                PaperKind paperKind = this.Designer.CurrentPage.PaperKind;
                foreach (KryptonContextMenuItem menuItem in _pageSizeContextMenuItems.Items)
                    if (menuItem.Tag != null && (PaperKind)menuItem.Tag == paperKind)
                        menuItem.Checked = true;
                    else
                        menuItem.Checked = false;
            }
            else
                _rgBtnPageSize.Enabled = false;
        }

        /// <summary>
        /// The check marks are set after the items are initialised, so they apply to the items the
        /// menu is about to show.
        /// </summary>
        private void _rgBtnPageSize_DropDown(object sender, ContextMenuArgs e)
        {
            InitializePageSizeView();
            UpdatePageSizeView();
        }


        /// <summary>
        /// Needs at least two selected items. The reference control is the main selection. If the
        /// main selection is a container, the first non-container with a non-empty size is used
        /// instead. When none qualifies, the Size button is disabled. This search must stay the
        /// same as the one in ResizeControls, so that the menu text names the control actually used
        /// for resizing.
        /// </summary>
        private void UpdateResizeControls()
        {
            ReportControl main = null;
            if (this.Designer.Document != null && !this.Designer.Selection.IsEmpty && !this.Designer.Selection.IsSingle)
            {
                // check for selection contains container - can't choose size from container
                if (this.Designer.Selection.Main is DOM.ContainerControl)
                {
                    // find report control with set size
                    foreach (ReportControl control in this.Designer.Selection.SelectedObjects)
                        if (!(control is DOM.ContainerControl))
                            if (!control.Size.IsEmpty)
                            {
                                main = control;
                                break;
                            }
                }
                else
                    main = this.Designer.Selection.Main;

                if (main != null)
                {
                    _controlsSameWidthContextMenuItem.Text = string.Format(Language.CurrentLanguage.GetString(
                        "Reporting.Designer.RibbonUI.RibbonDesignerForm", "SizeSameWidth", "Same Width as {0}"), main.Name);
                    _controlsSameHeightContextMenuItem.Text = string.Format(Language.CurrentLanguage.GetString(
                        "Reporting.Designer.RibbonUI.RibbonDesignerForm", "SizeSameHeight", "Same Height as {0}"), main.Name);
                    _controlsSameSizeContextMenuItem.Text = string.Format(Language.CurrentLanguage.GetString(
                        "Reporting.Designer.RibbonUI.RibbonDesignerForm", "SizeSameSize", "Same Size as {0}"), main.Name);
                }
            }
            _rgBtnSize.Enabled = (main != null);
        }

        /// <summary>
        /// SameWidth and SameHeight copy one dimension of the reference control and keep each
        /// control's other dimension. Containers are skipped, and each change is undoable as one
        /// composite command. The reference control is itself in the selection and gets a command
        /// that sets its size to its own value.
        /// </summary>
        private void ResizeControls(ResizeMode mode)
        {
            if (this.Designer.Document != null && !this.Designer.Selection.IsEmpty && !this.Designer.Selection.IsSingle)
            {
                ReportControl main = null;
                // check for selection contains container - can't choose size from container
                if (this.Designer.Selection.Main is DOM.ContainerControl)
                {
                    // find report control with set size
                    foreach (ReportControl control in this.Designer.Selection.SelectedObjects)
                        if (!(control is DOM.ContainerControl))
                        {
                            Vector v = control.Size;
                            if (!v.IsEmpty)
                            {
                                main = control;
                                break;
                            }
                        }
                }
                else
                    main = this.Designer.Selection.Main;

                if (main != null)
                {
                    Vector v = main.Size;
                    switch (mode)
                    {
                        case ResizeMode.SameWidth:
                            CompositeCommand compCommandWidth = new CompositeCommand();
                            foreach (ReportControl control in this.Designer.Selection.SelectedObjects)
                            {
                                if (!(control is DOM.ContainerControl))
                                {
                                    Vector newSize = new Vector(v.Width, control.Size.Height);
                                    {
                                        ChangePropertyCommand command = new ChangePropertyCommand(control, "Size",
                                            newSize, control.Size);
                                        compCommandWidth.Commands.Add(command);
                                        control.Size = newSize;
                                    }
                                }
                            }

                            if (compCommandWidth.Commands.Count > 0)
                                this.Designer.AddCommand(compCommandWidth);

                            break;

                        case ResizeMode.SameHeight:
                            CompositeCommand compCommandHeight = new CompositeCommand();
                            foreach (ReportControl control in this.Designer.Selection.SelectedObjects)
                            {
                                if (!(control is DOM.ContainerControl))
                                {
                                    Vector newSize = new Vector(control.Size.Width, v.Height);
                                    {
                                        ChangePropertyCommand command = new ChangePropertyCommand(control, "Size",
                                            newSize, control.Size);
                                        compCommandHeight.Commands.Add(command);
                                        control.Size = newSize;
                                    }
                                }
                            }

                            if (compCommandHeight.Commands.Count > 0)
                                this.Designer.AddCommand(compCommandHeight);
                            break;

                        case ResizeMode.SameSize:
                            // SameSize is passed to the designer's selection setter instead of
                            // going through the per-control loop used for width and height.
                            this.Designer.SetSelectionPropertyValue("Size", typeof(Vector), v);
                            break;
                    }
                    this.Designer.UpdateView();
                }
            }
        }

        private void _controlsSameWidthContextMenuItem_Click(object sender, EventArgs e)
        {
            ResizeControls(ResizeMode.SameWidth);
        }

        private void _controlsSameHeightContextMenuItem_Click(object sender, EventArgs e)
        {
            ResizeControls(ResizeMode.SameHeight);
        }

        private void _controlsSameSizeContextMenuItem_Click(object sender, EventArgs e)
        {
            ResizeControls(ResizeMode.SameSize);
        }
        #endregion

        /// <summary>
        /// Gives "DocumentName - caption" when a document is open, otherwise the caption alone.
        /// </summary>
        protected virtual void SetDesignerCaption()
        {
            this.Text = (this.Designer.Document != null ? this.Designer.Document.Name + " - " : "") + this.FormCaption;
        }


        private void _exitButtonSpecAppMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The palette mode is read back from the settings form without checking the dialog result.
        /// The rulers and background are rebuilt afterwards because they take their colours from
        /// the global palette, so they must run after GlobalPaletteMode is assigned.
        /// </summary>
        private void _settingsButtonSpecAppMenu_Click(object sender, EventArgs e)
        {
            PaletteSettings settingsForm = new PaletteSettings();
            settingsForm.DesignerPaletteMode = _kryptonManager.GlobalPaletteMode;
            settingsForm.ShowDialog();
            _kryptonManager.GlobalPaletteMode = settingsForm.DesignerPaletteMode;

            SetRulerStyle();
            SetDesignerBackgrounBrush();
        }

        /// <summary>
        /// A gradient needs a non-zero height, because GDI+ cannot build a linear gradient brush
        /// over an empty rectangle. When the height is zero the previous brush is kept. The brush
        /// is cleared only when the view controller is not a DesignerViewController.
        /// </summary>
        private void SetDesignerBackgrounBrush()
        {
            if (_reportDesigner.ViewController != null && _reportDesigner.ViewController is DesignerViewController)
            {
                if (_reportDesigner.Bounds.Height > 0)
                    _reportDesigner.BackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(_reportDesigner.Bounds, _kryptonManager.GlobalPalette.ColorTable.ToolStripContentPanelGradientBegin,
                        _kryptonManager.GlobalPalette.ColorTable.ToolStripContentPanelGradientEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            }
            else
                _reportDesigner.BackgroundBrush = null;

            _reportDesigner.UpdateView();
        }

        /// <summary>
        /// All ruler colours are read from the current global palette. Refresh repaints at once
        /// rather than waiting for the next invalidation.
        /// </summary>
        private void SetRulerStyle()
        {
            _reportDesigner.RulerBackgroundColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderForm, PaletteState.Normal);
            _reportDesigner.RulerMarginBorderColor = _kryptonManager.GlobalPalette.GetRibbonGroupSeparatorLight(PaletteState.Normal);
            _reportDesigner.RulerMarginColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
            _reportDesigner.RulerPageContentBorderColor = _kryptonManager.GlobalPalette.GetRibbonGroupSeparatorLight(PaletteState.Disabled);
            _reportDesigner.RulerTextColor = _kryptonManager.GlobalPalette.ColorTable.MenuItemText;
            _reportDesigner.Refresh();
        }


        /// <summary>
        /// An index of -1 means tracking has left the gallery, so the preview is reset and the view
        /// redrawn. Any other index is used directly as an index into StyleSheet.Styles. When there
        /// are no styles, the gallery selection is cleared instead.
        /// </summary>
        private void _rgGalleryStyle_TrackingImage(object sender, ImageSelectEventArgs e)
        {
            if (e.ImageIndex == -1)
            {
                ResetPreview();
                this.Designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
            }
            else
                if (this.Designer != null && this.Designer.Document != null && this.Designer.Document.StyleSheet.Styles.Count > 0)
                    this.SetSelectionPropertyValue("StyleName", this.Designer.Document.StyleSheet.Styles[e.ImageIndex].Name, true);
                else
                    _rgGalleryStyle.SelectedIndex = -1;
        }

        /// <summary>
        /// The same three menu item instances are appended every time the gallery menu opens. Each
        /// one is wrapped in its own KryptonContextMenuItems group after a separator.
        /// </summary>
        private void _rgGalleryStyle_GalleryDropMenu(object sender, GalleryDropMenuEventArgs e)
        {
            e.KryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());
            e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _saveStyle }));
            e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _selectSameStyleStyle }));
            e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _useStyleOnlyStyle }));
        }


        internal static RibbonDesignerForm CreateUnlicenseDesignerForm()
        {
            return new RibbonDesignerForm(typeof(RibbonDesignerForm));
        }

        /// <summary>
        /// Resizes and places selected controls to the grid.
        /// </summary>
        private void _rgBtnSizeToGrid_Click(object sender, System.EventArgs e)
        {
            // Snapping writes Location and Size directly and records no command.
            if (!this.Designer.Selection.IsEmpty)
            {
                foreach (ReportControl control in this.Designer.Selection.SelectedObjects)
                {
                    double gridStep = this.Designer.Document.GridStep;

                    double x = control.Location.X;
                    double y = control.Location.Y;
                    double width = control.Size.Width;
                    double height = control.Size.Height;

                    // Rounds y to the nearest multiple of gridStep. The remainder is compared with
                    // half a step: above half, the value moves up to the next multiple, otherwise
                    // down to the one below. With step 5, y = 13 has remainder 3 and becomes 15,
                    // and y = 12 has remainder 2 and becomes 10.
                    if (Math.Abs(y % gridStep) > gridStep / 2)
                        y -= y % gridStep - gridStep;
                    else
                        y -= y % gridStep;

                    if (Math.Abs(height % gridStep) > gridStep / 2)
                        height -= height % gridStep - gridStep;
                    else
                        height -= height % gridStep;

                    // Containers keep their x and width and only have y snapped. Their height is
                    // computed above but only non-containers get a new Size.
                    if (!(control is DOM.ContainerControl))
                    {
                        if (Math.Abs(x % gridStep) > gridStep / 2)
                            x -= x % gridStep - gridStep;
                        else
                            x -= x % gridStep;

                        if (Math.Abs(width % gridStep) > gridStep / 2)
                            width -= width % gridStep - gridStep;
                        else
                            width -= width % gridStep;

                        control.Size = new Vector(width, height);
                    }
                    control.Location = new Vector(x, y);
                }
                this.Designer.UpdateView();
            }
        }

        /// <summary>
        /// Disposes designer-created components only on explicit disposal, not from a finaliser.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
