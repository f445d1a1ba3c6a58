/*
 * A modal dialog that edits one Shadow: two up-downs hold its X and Y offsets in the document's
 * metric unit, and a drop button opens a Krypton context menu for picking its fill. The offsets
 * move between the dialog and the shadow through the Shadow setter and the two ValueChanged
 * handlers, which convert between the document's metric unit and the internal unit using the
 * designer passed to the public constructor. Every fill handler writes into the same
 * _editingShadow object and then redraws the drop button's icon. Before the menu opens,
 * UpdateContextMenu syncs the palettes and the recent list with the current fill. UnitName must be
 * set before the form is shown, because the Shown handler reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using Graphics = System.Drawing.Graphics;
using Bitmap = System.Drawing.Bitmap;
using Pen = System.Drawing.Pen;
using Rectangle = System.Drawing.Rectangle;
using SystemPens = System.Drawing.Pens;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>
    /// Represents a dialog for editing a shadow.
    /// </summary>
    internal partial class ShadowEditor : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Built entirely in the constructor and attached to btFill. In top-to-bottom order it
        /// holds theme colours, standard colours, recent fills, No Fill and More Fills, with
        /// separators between them.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _contextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading _themeFillsHeading;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns _themeFillsColumns;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading _standardFillsHeading;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns _standardFillsColumns;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading _recentFillsHeading;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect _recentFillsImageSelect;
        private ImageList _recentFillsImageList;
        private Size _recentFillsImageSize;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator _recentFillsSeparator;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem _noFillItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem _moreFillsItem;
        private int _maxRecentFills;
        /// <summary>
        /// Most recent first. Its indexes match the images in _recentFillsImageList, so a selected
        /// image index can be used directly as an index into this list.
        /// </summary>
        private List<Fill> _recentFills;
        private bool _performClick;
        private bool _useInternalClickEventHandler;
        /// <summary>
        /// Every fill and offset handler changes this object in place. Once the Shadow setter has
        /// run, edits land on the caller's instance as they happen, not only when OK is pressed.
        /// </summary>
        private Shadow _editingShadow;
        private ReportDesigner _designer;

        /// <summary>
        /// The only accessible constructor. The unit conversions read _designer.Document, so the
        /// Shadow setter and the up-down handlers depend on the designer supplied here.
        /// </summary>
        public ShadowEditor(ReportDesigner designer) : this()
        {
            _designer = designer;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShadowEditor"/> class.
        /// </summary>
        private ShadowEditor()
        {
            // This must run first, because btFill, which receives the menu and icon further down,
            // is created here.
            InitializeComponent();
            // Default shadow, so the drop button icon has a fill to draw before a caller assigns
            // Shadow.
            _editingShadow = new Shadow(10, 10, new SolidFill(System.Drawing.Color.Yellow));

            _maxRecentFills = 10;

            _themeFillsHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            _themeFillsColumns = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns(ComponentFactory.Krypton.Toolkit.ColorScheme.OfficeThemes);
            _standardFillsHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            _standardFillsColumns = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns(ComponentFactory.Krypton.Toolkit.ColorScheme.OfficeStandard);
            
            // Both palettes share one handler, so a colour from either one becomes a SolidFill.
            _themeFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
            _standardFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;

            _recentFillsHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            _recentFillsImageSelect = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            _recentFillsImageSelect.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.CalendarDay;
            _recentFillsImageSelect.Padding = new Padding(0, 1, 0, 1);
            // Together with ImageIndexEnd, which UpdateRecentFills sets, this limits the selector
            // to the images currently in the list.
            _recentFillsImageSelect.ImageIndexStart = 0;

            _recentFillsImageSize = new Size(15, 15);
            _recentFillsImageList = new ImageList();
            _recentFillsImageList.ImageSize = _recentFillsImageSize;
            _recentFillsImageList.ColorDepth = ColorDepth.Depth32Bit;

            _recentFillsImageSelect.ImageList = _recentFillsImageList;
            // One row fits _maxRecentFills images, so a full recent list of 10 fills takes exactly
            // one line.
            _recentFillsImageSelect.LineItems = _maxRecentFills;
            _recentFillsImageSelect.SelectedIndexChanged += OnRecentFillsSelectedIndexChanged;

            // The list can briefly hold one extra entry, because UpdateRecentFills inserts a fill
            // before trimming back to the maximum.
            _recentFills = new List<Fill>(_maxRecentFills + 1);

            _recentFillsSeparator = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            _noFillItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            _noFillItem.Image = RibbonResources.NoColor16;
            // The menu stays open when this item is clicked, so OnNoFillClick closes it itself.
            _noFillItem.AutoClose = false;
            _noFillItem.Click += OnNoFillClick;

            _moreFillsItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            _moreFillsItem.Image = RibbonResources.MoreColors16;
            // The menu stays open while the fill editor dialog is shown.
            _moreFillsItem.AutoClose = false;
            _moreFillsItem.Click += OnMoreFillsClick;

            _contextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            _contextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
				_themeFillsHeading,
				_themeFillsColumns,
				new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator(),
				_standardFillsHeading,
				_standardFillsColumns,
				new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator(),
				_recentFillsHeading,
				_recentFillsImageSelect,
				_recentFillsSeparator,
				new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
				_noFillItem}),
				new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator(),
				new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
				_moreFillsItem})});
            // Refreshes the checked and selected states each time the menu opens, so they match
            // the current fill.
            _contextMenu.Opening += OnContextMenuOpening;

            btFill.KryptonContextMenu = _contextMenu;
            UpdateFillItemImage();

            Localize();
        }

        #region Properties
        /// <summary>
        /// Converts a value shown in the document's metric unit into the internal unit that
        /// Shadow.DX and Shadow.DY use.
        /// </summary>
        private double SelectedUnitsToInternal(double value)
        {
            return Unit.Convert(value, _designer.Document.MetricUnit, Unit.InternalUnit);
        }

        private double InternalToSelectedUnits(double value)
        {
            return Unit.Convert(value, Unit.InternalUnit, _designer.Document.MetricUnit);
        }

        /// <summary>
        /// The up-downs accept -30000 to 30000 with three decimals, as set in the designer code.
        /// </summary>
        public Shadow Shadow
        {
            get
            {
                return _editingShadow;
            }

            set
            {
                // This is assigned before the up-downs change, so the ValueChanged handlers they
                // fire write into the new shadow.
                _editingShadow = value;
                double offsetX = InternalToSelectedUnits(_editingShadow.DX);
                double offsetY = InternalToSelectedUnits(_editingShadow.DY);
                // A Value is only set when it differs, because each assignment fires ValueChanged,
                // which converts the number back and writes it into the shadow again.
                if (Convert.ToDouble(udDX.Value) != offsetX)
                    udDX.Value = Convert.ToDecimal(offsetX);
                if (Convert.ToDouble(udDY.Value) != offsetY)
                    udDY.Value = Convert.ToDecimal(offsetY);
                UpdateFillItemImage();
            }
        }

        /// <summary>
        /// Looked up in the "Framework.Drawing.Unit" group when the form is shown, with the name
        /// itself as the default text for both unit labels.
        /// </summary>
        public string UnitName { get; set; }

        #endregion
        private void OnRecentFillsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 that means nothing is selected.
            if (_recentFillsImageSelect.SelectedIndex >= 0)
            {
                _editingShadow.Fill = _recentFills[_recentFillsImageSelect.SelectedIndex];
                UpdateFillItemImage();
            }
        }

        private void OnMoreFillsClick(object sender, EventArgs e)
        {
            _performClick = false;
            // Starts the editor from the current fill. If the editor is not confirmed with OK, the
            // shadow's fill stays as it was.
            var fillEditorForm = new FillEditorForm { Fill = _editingShadow.Fill };
            if (fillEditorForm.ShowDialog() == DialogResult.OK)
            {
                _editingShadow.Fill = fillEditorForm.Fill;
                UpdateFillItemImage();
            }
        }

        private void OnNoFillClick(object sender, EventArgs e)
        {
            // The menu is closed by hand here because this item's AutoClose is false.
            _editingShadow.Fill = Fill.Empty;
            _contextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);
            UpdateFillItemImage();
        }

        private void OnColumnsSelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            // Any palette colour replaces the current fill with a solid one, whatever kind of fill
            // was there before.
            _editingShadow.Fill = new SolidFill(e.Color);
            UpdateFillItemImage();
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            UpdateContextMenu();
        }

        private void UpdateContextMenu()
        {
            _performClick = true;
            // The recent heading, images and separator are hidden together while no recent fill
            // exists.
            _recentFillsHeading.Visible = _recentFillsImageSelect.Visible = _recentFillsSeparator.Visible = _recentFills.Count > 0;
            _noFillItem.Checked = Fill.IsNullOrEmpty(_editingShadow.Fill);
            UpdateColumnsSelectedFill();
        }

        private void UpdateColumnsSelectedFill()
        {
            // The handlers are detached so that the selections set below don't fire and write back
            // into the shadow. They are attached again at the end.
            _themeFillsColumns.SelectedColorChanged -= OnColumnsSelectedColorChanged;
            _standardFillsColumns.SelectedColorChanged -= OnColumnsSelectedColorChanged;
            _recentFillsImageSelect.SelectedIndexChanged -= OnRecentFillsSelectedIndexChanged;

            // Only a non-empty SolidFill can be highlighted in the palettes. Any other fill sets
            // Transparent instead.
            if (!Fill.IsNullOrEmpty(_editingShadow.Fill) && _editingShadow.Fill is SolidFill)
                _themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = ((SolidFill)_editingShadow.Fill).Color;
            else
                _themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = Color.Transparent;

            // Clears the selection first, so that a fill missing from the recent list leaves
            // nothing selected.
            _recentFillsImageSelect.SelectedIndex = -1;
            foreach (Fill fill in _recentFills)
			{
                if (fill.Equals(_editingShadow.Fill))
                {
                    _recentFillsImageSelect.SelectedIndex = _recentFills.IndexOf(fill);
                    break;
                }
            }

            _themeFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
            _standardFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
            _recentFillsImageSelect.SelectedIndexChanged += OnRecentFillsSelectedIndexChanged;
        }

        private void UpdateFillItemImage()
        {
            // Paints a swatch over the bottom 4 of the 16 pixel rows of the icon: the current
            // fill, or a dark gray outline when there is no fill.
            var image = RibbonResources.BorderFill16;
            using(Graphics gr = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(0, 12, 16, 4);
                Rectangle rect2 = new Rectangle(0, 12, 15, 3);
                if (!Fill.IsNullOrEmpty(_editingShadow.Fill))
                    gr.FillRectangle(_editingShadow.Fill.CreateBrush(rect), rect);
                else
                    gr.DrawRectangle(SystemPens.DarkGray, rect2);
            }
            btFill.Values.Image = image;
        }

        /// <summary>
        /// Sets the texts of the menu items created in code, using the RibbonDesignerForm group
        /// with English defaults. Designer-created controls are localized through lp when the form
        /// is shown.
        /// </summary>
        public void Localize()
        {
            SysaVel.Framework.Localization.ILanguage lang = SysaVel.Framework.Localization.Language.CurrentLanguage;
            _themeFillsHeading.Text = lang.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextThemeFills", "Theme Fills");
            _standardFillsHeading.Text = lang.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextStandardFills", "Standard Fills");
            _recentFillsHeading.Text = lang.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextRecentFills", "Recent Fills");
            _noFillItem.Text = lang.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextNoFill", "No Fill");
            _moreFillsItem.Text = lang.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextMoreFills", "More Fills...");
        }

        /// <summary>
        /// A null or empty fill, or a solid colour already in either palette, is not added. A fill
        /// already in the list is only selected there, not moved to the front.
        /// </summary>
        private void UpdateRecentFills(Fill fill)
        {
            bool found = false;
            if (!Fill.IsNullOrEmpty(fill))
            {
                if (fill is SolidFill)
                {
                    Color color = ((SolidFill)fill).Color;
                    found = _themeFillsColumns.ContainsColor(color) || _standardFillsColumns.ContainsColor(color);
                }

                if (!found)
                {
                    foreach (Fill recentFill in _recentFills)
                    {
                        if (recentFill.Equals(fill))
                        {
                            found = true;
                            int index = _recentFills.IndexOf(recentFill);
                            if (_recentFillsImageSelect.SelectedIndex != index)
                                _recentFillsImageSelect.SelectedIndex = index;
                            break;
                        }
                    }
                }

                if (!found)
                {
                    // The newest fill goes first. For example, with 10 entries the insert makes
                    // 11, and RemoveRange(10, 1) drops the oldest.
                    _recentFills.Insert(0, fill);
                    if (_recentFills.Count > _maxRecentFills)
                        _recentFills.RemoveRange(_maxRecentFills, _recentFills.Count - _maxRecentFills);

                    // Rebuilds every image so that image indexes keep matching the reordered list.
                    _recentFillsImageList.Images.Clear();
                    foreach (Fill recentFill in _recentFills)
                    {
                        var image = new Bitmap(_recentFillsImageSize.Width, _recentFillsImageSize.Height);
                        using(Graphics gr = Graphics.FromImage(image))
                        {
                            // Each 15x15 swatch has a translucent black border from pixel 1 to 13,
                            // with the fill painted inside from pixel 2 to 12.
                            gr.DrawRectangle(new Pen(Color.FromArgb(110, 0, 0, 0)), 
										new Rectangle(1, 1, _recentFillsImageSize.Width - 3, _recentFillsImageSize.Height - 3));
                            Rectangle rectangle = new Rectangle(2, 2, _recentFillsImageSize.Width - 4, _recentFillsImageSize.Height - 4);
                            gr.FillRectangle(recentFill.CreateBrush(rectangle), rectangle);
                        }

                        _recentFillsImageList.Images.Add(image);
                    }

                    _recentFillsImageSelect.ImageIndexEnd = _recentFills.Count - 1;
                    // Selecting index 0 fires OnRecentFillsSelectedIndexChanged, which assigns the
                    // new first fill to the shadow.
                    _recentFillsImageSelect.SelectedIndex = 0;
                }
            }
            UpdateFillItemImage();
        }

        /// <summary>
        /// Wired to btOk.Click. The button's DialogResult of OK, set in the designer code, closes
        /// the dialog, so this handler has nothing to do.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {

        }

        private void miniToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void kryptonPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void udDX_ValueChanged(object sender, EventArgs e)
        {
            // Converts the shown value back into the internal unit and stores it in the shadow.
            // This mirrors the conversion in the Shadow setter.
            Shadow.DX = SelectedUnitsToInternal(Convert.ToDouble(udDX.Value));
        }

        private void udDY_ValueChanged(object sender, EventArgs e)
        {
            Shadow.DY = SelectedUnitsToInternal(Convert.ToDouble(udDY.Value));
        }

        private void ShadowEditor_Shown(object sender, EventArgs e)
		{
			// This runs at Shown rather than in the constructor, so a UnitName assigned after
			// construction is picked up.
			string unitText = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Framework.Drawing.Unit", UnitName, UnitName);
			lbDXunit.Text = unitText;
			lbDYunit.Text = unitText;
			// Applies the designer's localization bindings, such as the caption, Shadow Fill, OK
			// and Cancel.
			lp.Localize();
        }
        private void ShadowEditor_KeyUp(object sender, KeyEventArgs e)
        {
            // Shared by btFill and both up-downs, so pressing Enter in any of them confirms the
            // dialog through the OK button.
            if (e.KeyCode == Keys.Return)
                btOk.PerformClick();

        }
    }
}
