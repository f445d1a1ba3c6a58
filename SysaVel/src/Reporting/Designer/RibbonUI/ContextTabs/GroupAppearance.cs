/*
 * Builds the Appearance ribbon group for a selected control type and ties it to the selection's
 * style properties. Create adds a button for each of angle, border, color, fill, line, margins and
 * shadow that the type has, packing them three per column. Tracking events preview a value with
 * SetPropertyValue and true; a null, empty or cancelled value drops the preview. Commit events
 * drop any preview, then store the value with SaveValue. Update reloads the cached angle, border,
 * color and margins so later handlers start from current values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Unit = SysaVel.Framework.Drawing.Unit;
using SysaVel.Reporting.Designer.RibbonUI.Controls;
using SysaVel.Reporting.Designer.RibbonUI.Forms;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    class GroupAppearance : GroupBase
    {
        /// <summary>
        /// Degrees last shown or applied; both menu hover and click write it, so after a hover it
        /// can differ from the stored value.
        /// </summary>
        private int _angle = 0;
        /// <summary>
        /// Cached border of the selection, handed to the border button on request and merged with
        /// each border edit.
        /// </summary>
        private Border _border;
        private System.Drawing.Color _color;
        private Fill _fill;
        /// <summary>
        /// Cached margins in internal units; the margins dialog starts from whatever Update or the
        /// last dialog commit left here.
        /// </summary>
        private Margins _Margins;
        private BorderLine _line;
        private SysaVel.Reporting.Designer.RibbonUI.Controls.ShadowKryptonRibbonGroupButton _btShadow;
        private SysaVel.Framework.Drawing.Shadow _shadow;
        private KryptonContextMenuImageSelect _shadowsImageSelect;
        private System.Windows.Forms.ImageList _shadowsImageList;
        KryptonRibbonGroupButton _btAngle;
        /// <summary>
        /// Angle menu items kept so MarkAngle can set their check marks; each Tag holds its angle
        /// as a boxed int.
        /// </summary>
        private List<KryptonContextMenuItem> _angleList = new List<KryptonContextMenuItem>();
        KryptonRibbonGroupColorButton _btColor;
        FillKryptonRibbonGroupButton _btFill;
        LineKryptonRibbonGroupButton _btLine;

        /// <summary>
        /// Each name serves for the presence check, the preview and the save of its property, so
        /// one string links all three.
        /// </summary>
        string propertyColor = "Color";
        string propertyLine = "Line";
        string propertyShadow = "Shadow";
        string propertyFill = "Fill";
        string propertyBorder = "Border";
        string propertyMargins = "Margins";
        string propertyAngle = "Angle";

        public GroupAppearance(ReportDesigner designer, Type type)
            : base(designer, type)
        { }

        /// <summary>
        /// Appends to the current column of up to three items. When it is full, a new triple is
        /// added to the group and the caller's variable is redirected to it, so seven buttons land
        /// as 3, 3 and 1. Only the first triple gets the Large maximum size set in Create.
        /// </summary>
        private void AddToTriple(KryptonRibbonGroup ribbonGroup, ref KryptonRibbonGroupTriple triple, KryptonRibbonGroupItem item)
        {
            if (triple.Items.Count == 3)
            {
                triple = new KryptonRibbonGroupTriple();
                ribbonGroup.Items.Add(triple);
            }
            triple.Items.Add(item);
        }

        /// <summary>
        /// Returns null when the type has none of the seven appearance properties, so no group is
        /// built.
        /// </summary>
        protected override KryptonRibbonGroup Create()
        {
            KryptonRibbonGroup rg = null;
            if (HasProperty(propertyAngle)
                || HasProperty(propertyBorder)
                || HasProperty(propertyColor)
                || HasProperty(propertyFill)
                || HasProperty(propertyLine)
                || HasProperty(propertyMargins)
                || HasProperty(propertyShadow))
            {
                rg = new KryptonRibbonGroup();
                rg.KeyTipGroup = "P";
                rg.Image = RibbonResources.BorderAll16;
                Localizer.Add(rg, "Appearance", "TextLine1", "Appearance");
                Localizer.Add(rg, "Appearance", "TextLine2", "");
                rg.DialogBoxLauncher = false;
                
                KryptonRibbonGroupTriple triple = new KryptonRibbonGroupTriple();
                triple.MaximumSize = GroupItemSize.Large;
                rg.Items.Add(triple);

                if (HasProperty(propertyAngle))
                {
                    _btAngle = new KryptonRibbonGroupButton();
                    _btAngle.KeyTip = "PA";
                    _btAngle.ImageLarge = RibbonResources.AlignContentRotate32;
                    _btAngle.ImageSmall = RibbonResources.AlignContentRotate16;
                    Localizer.Add(_btAngle, "Appearance.Angle", "TextLine1", "Angle");
                    Localizer.Add(_btAngle, "Appearance.Angle", "TextLine2", "");
                    Localizer.Add(_btAngle, "Appearance.Angle", "ToolTipBody", "Rotate content to angle");
                    _btAngle.ButtonType = GroupButtonType.DropDown;
                    AddToTriple(rg, ref triple, _btAngle);
                    // Hovering the items raises TrackingMenuItem for a live preview, while
                    // clicking an item raises its Click, which commits.
                    KryptonContextMenuP kcm = new KryptonContextMenuP();
                    _btAngle.KryptonContextMenu = kcm;
                    kcm.TrackingMenuItem += new EventHandler<TrackingMenuItemEventArgs>(contextMenu_TrackingMenuItem);
                    KryptonContextMenuItems items = new KryptonContextMenuItems();
                    kcm.Items.Add(items);
                    
                    KryptonContextMenuItem item = new KryptonContextMenuItem();
                    items.Items.Add(item);
                    Localizer.Add(item, "Appearance.Angle0degree", "Text", "0 degree");
                    // The Tag is unboxed with an int cast in the tracking, click and MarkAngle
                    // code, so it must stay an int.
                    item.Tag = 0;
                    item.Click += new EventHandler(GroupAlignment_Click);
                    _angleList.Add(item);

                    item = new KryptonContextMenuItem();
                    items.Items.Add(item);
                    Localizer.Add(item, "Appearance.Angle90degrees", "Text", "90 degrees");
                    item.Tag = 90;
                    item.Click += new EventHandler(GroupAlignment_Click);
                    _angleList.Add(item);

                    item = new KryptonContextMenuItem();
                    items.Items.Add(item);
                    Localizer.Add(item, "Appearance.Angle180degrees", "Text", "180 degrees");
                    item.Tag = 180;
                    item.Click += new EventHandler(GroupAlignment_Click);
                    _angleList.Add(item);

                    item = new KryptonContextMenuItem();
                    items.Items.Add(item);
                    Localizer.Add(item, "Appearance.Angle270degrees", "Text", "270 degrees");
                    item.Tag = 270;
                    item.Click += new EventHandler(GroupAlignment_Click);
                    _angleList.Add(item);
                }

                if (HasProperty(propertyBorder))
                {
                    var _btBorder = new BorderKryptonRibbonGroupButton(_designer, Localizer, false);
                    _btBorder.KeyTip = "PB";
                    Localizer.Add(_btBorder, "Appearance.Border", "TextLine1", "Border");
                    Localizer.Add(_btBorder, "Appearance.Border", "TextLine2", "");
                    Localizer.Add(_btBorder, "Appearance.Border", "ToolTipBody", "Border");
                    // The button asks for the current border through OnGetBorderValue and reports
                    // edits, possibly to single sides, through OnBorderChange.
                    _btBorder.OnBorderChange += new BorderKryptonRibbonGroupButton.BoderChandedEventHandler(_btBorder_OnBorderChange);
                    _btBorder.OnGetBorderValue += new BorderKryptonRibbonGroupButton.GetBorderValueEventHandler(_btBorder_OnGetBorderValue);

                    AddToTriple(rg, ref triple, _btBorder);
                }

                if (HasProperty(propertyColor))
                {
                    _btColor = new KryptonRibbonGroupColorButton();
                    _btColor.KeyTip = "PС";
                    Localizer.Add(_btColor, "Appearance.Color", "TextLine1", "Color");
                    Localizer.Add(_btColor, "Appearance.Color", "TextLine2", "");
                    Localizer.Add(_btColor, "Appearance.Color", "ToolTipBody", "Color");
                    // SelectedColorChanged commits, while TrackingColor previews as the user moves
                    // over the palette.
                    _btColor.SelectedColorChanged += new EventHandler<ColorEventArgs>(_cbtn_SelectedColorChanged);
                    _btColor.TrackingColor += new EventHandler<ColorEventArgs>(_btColor_TrackingColor);
                    AddToTriple(rg, ref triple, _btColor);
                }

                if (HasProperty(propertyFill))
                {
                    _btFill = new FillKryptonRibbonGroupButton(_designer, Localizer, false);
                    _btFill.KeyTip = "PF";
                    Localizer.Add(_btFill, "Appearance.Fill", "TextLine1", "Fill");
                    Localizer.Add(_btFill, "Appearance.Fill", "TextLine2", "");
                    Localizer.Add(_btFill, "Appearance.Fill", "ToolTipBody", "Fill");
                    _btFill.ImageLarge = RibbonResources.BorderFill32;
                    _btFill.ImageSmall = RibbonResources.BorderFill16;
                    // Click commits the chosen fill, while TrackingFill previews a candidate.
                    _btFill.Click += new EventHandler(OnFillButtonClick);
                    _btFill.TrackingFill += new EventHandler<TrackingFillEventArgs>(_btFill_TrackingFill);
                    AddToTriple(rg, ref triple, _btFill);
                }

                if (HasProperty(propertyLine))
                {
                    _btLine = new LineKryptonRibbonGroupButton(_designer, Localizer, false);
                    _btLine.KeyTip = "PL";
                    Localizer.Add(_btLine, "Appearance.Line", "TextLine1", "Line");
                    Localizer.Add(_btLine, "Appearance.Line", "TextLine2", "");
                    Localizer.Add(_btLine, "Appearance.Line", "ToolTipBody", "Line");
                    // OnLineChange commits a line built from the button's current settings, while
                    // LineTracking previews.
                    _btLine.OnLineChange += new EventHandler(_btLine_OnLineChange);
                    _btLine.LineTracking += new LineKryptonRibbonGroupButton.LineChangedEventHandler(_btLine_LineTracking);

                    AddToTriple(rg, ref triple, _btLine);
                }

                if (HasProperty(propertyMargins))
                {
                    var _btMargins = new KryptonRibbonGroupButton();
                    _btMargins.KeyTip = "PM";
                    _btMargins.ImageLarge = RibbonResources.BorderMargins32;
                    _btMargins.ImageSmall = RibbonResources.BorderMargins16;
                    Localizer.Add(_btMargins, "Appearance.Margins", "TextLine1", "Margins");
                    Localizer.Add(_btMargins, "Appearance.Margins", "TextLine2", "");
                    Localizer.Add(_btMargins, "Appearance.Margins", "ToolTipBody", "Margins");
                    _btMargins.Click += new EventHandler(_btMargins_Click);

                    AddToTriple(rg, ref triple, _btMargins);
                }

                if (HasProperty(propertyShadow))
                {
                    _btShadow = new ShadowKryptonRibbonGroupButton(_designer, Localizer);
                    _btShadow.KeyTip = "PS";
                    // Click commits the selected shadow, while ShadowPreview shows a candidate.
                    _btShadow.Click += new EventHandler(_btShadow_Click);
                    _btShadow.ShadowPreview += new EventHandler<ShadowEventArgs>(_btShadow_ShadowPreview);
                    Localizer.Add(_btShadow, "Appearance.Shadow", "TextLine1", "Shadow");
                    Localizer.Add(_btShadow, "Appearance.Shadow", "TextLine2", "");
                    Localizer.Add(_btShadow, "Appearance.Shadow", "ToolTipBody", "Shadow");

                    AddToTriple(rg, ref triple, _btShadow);
                }
            }
            return rg;
        }

        /// <summary>
        /// Color.Empty marks the end of tracking and drops the preview. Unlike the other tracking
        /// handlers, this one does not request a view refresh afterwards.
        /// </summary>
        void _btColor_TrackingColor(object sender, ColorEventArgs e)
        {
            if (e.Color.Equals(System.Drawing.Color.Empty))
            {
                ResetPreviewCommand();
            }
            else
            {
                SetPropertyValue(propertyColor, e.Color, true);
            }
        }

        /// <summary>
        /// A null shadow means the hover ended. The preview is dropped and the view redrawn, so the
        /// controls show their stored shadow again.
        /// </summary>
        private void _btShadow_ShadowPreview(object sender, ShadowEventArgs e)
        {
            if (e.Shadow == null)
            {
                ResetPreviewCommand();
                DesignerToolArgs args = new DesignerToolArgs();
                args.UpdateView = true;
                _designer.UpdateView(args);
            }
            else
            {
                SetPropertyValue(propertyShadow, e.Shadow, true);
            }
        }

        /// <summary>
        /// Commits the shadow the button reports as selected, after any hover preview has been
        /// dropped.
        /// </summary>
        private void _btShadow_Click(object sender, EventArgs e)
        {
            ResetPreviewCommand();
            SaveValue(propertyShadow, _btShadow.SelectedShadow);
        }

        /// <summary>
        /// A null item means the pointer left the items. Otherwise the hovered angle is read from
        /// the Tag (90 for the second item) and applied as a preview.
        /// </summary>
        void contextMenu_TrackingMenuItem(object sender, TrackingMenuItemEventArgs e)
        {
            if (e.MenuItem == null)
            {
                ResetPreviewCommand();
                DesignerToolArgs args = new DesignerToolArgs();
                args.UpdateView = true;
                _designer.UpdateView(args);
            }
            else
            {
                _angle = (int)e.MenuItem.Tag;
                SetPropertyValue(propertyAngle, _angle, true);
            }
        }

        /// <summary>
        /// Fill.IsNullOrEmpty treats both a missing and an empty fill as the cancel signal.
        /// </summary>
        void _btFill_TrackingFill(object sender, TrackingFillEventArgs e)
        {
            if (Fill.IsNullOrEmpty(e.Fill))
            {
                ResetPreviewCommand();
                DesignerToolArgs args = new DesignerToolArgs();
                args.UpdateView = true;
                _designer.UpdateView(args);
            }
            else
            {
                SetPropertyValue(propertyFill, e.Fill, true);
            }
        }

        /// <summary>
        /// Here the cancel signal is an explicit CancelPreview flag rather than a null value.
        /// </summary>
        void _btLine_LineTracking(object Sender, LineKryptonRibbonGroupButton.LineEventArgs e)
        {
            if (e.CancelPreview)
            {
                ResetPreviewCommand();
                DesignerToolArgs args = new DesignerToolArgs();
                args.UpdateView = true;
                _designer.UpdateView(args);
            }
            else
            {
                SetPropertyValue(propertyLine, e.Line, true);
            }
        }

        /// <summary>
        /// The stored line is rebuilt from the button's style, color and width, so all three are
        /// committed together.
        /// </summary>
        private void _btLine_OnLineChange(object sender, EventArgs e)
        {
            ResetPreviewCommand();
            _line = new BorderLine(_btLine.SelectedLineStyle, _btLine.SelectedColor, _btLine.SelectedLineWidth);
            SaveValue(propertyLine, _line);
        }

        /// <summary>
        /// The dialog edits margins in the document's metric unit. Each side is converted from
        /// internal units before showing and back to internal units on OK, in the same top, bottom,
        /// left, right order both ways. Cancel leaves the cache and the selection unchanged.
        /// </summary>
        void _btMargins_Click(object sender, System.EventArgs e)
        {
            MarginsEditorForm form = new MarginsEditorForm();
            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            form.Margins = new Margins(Unit.Convert(_Margins.Top, Unit.InternalUnit, _designer.Document.MetricUnit), Unit.Convert(_Margins.Bottom, Unit.InternalUnit, _designer.Document.MetricUnit), Unit.Convert(_Margins.Left, Unit.InternalUnit, _designer.Document.MetricUnit), Unit.Convert(_Margins.Right, Unit.InternalUnit, _designer.Document.MetricUnit));

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _Margins = new Margins(Unit.Convert(form.Margins.Top, _designer.Document.MetricUnit, Unit.InternalUnit), Unit.Convert(form.Margins.Bottom, _designer.Document.MetricUnit, Unit.InternalUnit), Unit.Convert(form.Margins.Left, _designer.Document.MetricUnit, Unit.InternalUnit), Unit.Convert(form.Margins.Right, _designer.Document.MetricUnit, Unit.InternalUnit));
                SaveValue(propertyMargins, _Margins);
            }
        }

        /// <summary>
        /// Any hover preview is dropped before the chosen fill is cached and saved; the color,
        /// line, shadow, border and angle commits follow the same order.
        /// </summary>
        private void OnFillButtonClick(object sender, System.EventArgs e)
        {
            ResetPreviewCommand();
            _fill = _btFill.SelectedFill;
            SaveValue(propertyFill, _fill);
        }

        private void _cbtn_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            ResetPreviewCommand();
            _color = _btColor.SelectedColor;
            SaveValue(propertyColor, _color);
        }

        /// <summary>
        /// Supplies the cached border, which is what Update loaded or the last merged edit, and may
        /// be null before either has happened.
        /// </summary>
        void _btBorder_OnGetBorderValue(object sender, BorderKryptonRibbonGroupButton.GetBorderValueEventArgs e)
        {
            e.Border = _border;
        }

        /// <summary>
        /// Commits a border edit that may touch only some sides. A null NewBorder clears the
        /// property. Otherwise the LeftLine, TopLine, RightLine and BottomLine flags pick which
        /// sides come from NewBorder, and the rest are kept.
        /// </summary>
        void _btBorder_OnBorderChange(object sender, BorderKryptonRibbonGroupButton.BorderChangedEventArgs e)
        {
            ResetPreviewCommand();
            // Gives the merge below sides to read when nothing was cached.
            if (_border == null)
            {
                _border = new Border();
            }

            if (e.NewBorder == null)
            {
                SaveValue(propertyBorder, null);
            }
            else
            {
                BorderLine left = _border.LeftLine;
                BorderLine right = _border.RightLine;
                BorderLine top = _border.TopLine;
                BorderLine bottom = _border.BottomLine;

                if (e.LeftLine)
                {
                    left = e.NewBorder.LeftLine;
                }
                if (e.TopLine)
                {
                    top = e.NewBorder.TopLine;
                }
                if (e.RightLine)
                {
                    right = e.NewBorder.RightLine;
                }
                if (e.BottomLine)
                {
                    bottom = e.NewBorder.BottomLine;
                }

                // Rebuilds the cache for the button; Border's constructor takes the sides in top,
                // bottom, left, right order.
                _border = new Border(top, bottom, left, right);

                // The value passed is null, and the delegate computes each control's new border
                // from that control's own old one, so unflagged sides are kept per control.
                // Example: with only LeftLine set, a control whose top line is red keeps that top
                // line and gets the new left line.
                SaveValue(propertyBorder, null, delegate(object oldValue, object parameters)
                {
                    if (e.NewBorder == null)
                    {
                        return null;
                    }
                    else
                    {
                        Border border = (Border)oldValue;
                        if (border == null)
                        {
                            // A control with no border starts from a Border built on one default
                            // BorderLine before the flagged sides are replaced.
                            border = new Border(new BorderLine());
                        }
                        BorderLine left1 = border.LeftLine;
                        BorderLine right1 = border.RightLine;
                        BorderLine top1 = border.TopLine;
                        BorderLine bottom1 = border.BottomLine;

                        if (e.LeftLine)
                        {
                            left1 = e.NewBorder.LeftLine;
                        }
                        if (e.TopLine)
                        {
                            top1 = e.NewBorder.TopLine;
                        }
                        if (e.RightLine)
                        {
                            right1 = e.NewBorder.RightLine;
                        }
                        if (e.BottomLine)
                        {
                            bottom1 = e.NewBorder.BottomLine;
                        }
                        return new Border(top1, bottom1, left1, right1);
                    }
                }, e);
            }
        }
        /// <summary>
        /// Checks only the item whose Tag equals angle, or clears every check when UncheckAll is
        /// true. Example: angle 180 checks the third item and unchecks the other three.
        /// </summary>
        private void MarkAngle(int angle, bool UncheckAll)
        {
            foreach (KryptonContextMenuItem kcmi in _angleList)
            {
                kcmi.Checked = ((int)kcmi.Tag == angle) && !UncheckAll;
            }
        }

        /// <summary>
        /// Commits the clicked item's angle. The sender must be one of the angle menu items,
        /// because its Tag is unboxed directly.
        /// </summary>
        void GroupAlignment_Click(object sender, EventArgs e)
        {
            ResetPreviewCommand();
            _angle = (int)((KryptonContextMenuItem)sender).Tag;
            SaveValue(propertyAngle, _angle);
        }

        /// <summary>
        /// Refreshes cached values and controls from the selection while componentInit is raised.
        /// GetOnlyPropertyValue returns a value plus a flag; when the flag is true the value is
        /// used, otherwise a default is cached. Shadow, fill and line are not reloaded here.
        /// </summary>
        public override void Update()
        {
            componentInit = true;
            bool IsMultiselected;
            Object value;
            if (HasProperty(propertyAngle))
            {
                value = GetOnlyPropertyValue(propertyAngle, out IsMultiselected);
                // When the flag is false, _angle keeps its previous value, but MarkAngle is told
                // to clear every check.
                if (IsMultiselected)
                {
                    // The value must be a boxed int or the cast throws.
                    _angle = (int)value;
                }
                MarkAngle(_angle, !IsMultiselected);
            }
            if (HasProperty(propertyBorder))
            {
                value = GetOnlyPropertyValue(propertyBorder, out IsMultiselected);
                if (IsMultiselected)
                {
                    _border = (Border)value;
                }
                else
                {
                    _border = new Border();
                }
            }

            if (HasProperty(propertyColor))
            {
                value = GetOnlyPropertyValue(propertyColor, out IsMultiselected);
                if (IsMultiselected)
                {
                    _color = (System.Drawing.Color)value;
                }
                else
                {
                    // A default Color equals Color.Empty, so the color button shows no color.
                    _color = new System.Drawing.Color();
                }
                // Only the color button is given its value here; the border and margins caches are
                // read later by their button and dialog.
                _btColor.SelectedColor = _color;
            }
            if (HasProperty(propertyMargins))
            {
                value = GetOnlyPropertyValue(propertyMargins, out IsMultiselected);
                if (IsMultiselected)
                {
                    _Margins = (Margins)value;
                }
                else
                {
                    _Margins = new Margins();
                }
            }

            componentInit = false;
        }
    }
}
