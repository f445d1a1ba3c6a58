/*
 * Builds the designer's command catalogue and turns a context-menu model tree into WinForms
 * ToolStrip items. InitActionList creates each command with the designer services it needs
 * (arrangement, property assignment, dialogs, font size and style, text alignment, insertion) and
 * stores it in actionByItem under its Name. Some commands also get an Execute handler that makes
 * the listener refresh the elements. Commands that set properties carry the element types they
 * apply to. Dialog commands also carry two delegates that convert between the stored property
 * value and the value the dialog edits. The context-menu code walks a TreeNode hierarchy
 * recursively, creating menu items, hosted controls or separators, and binds each menu item to its
 * action.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework.Licensing;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Designer.ContextMenuModel;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Olap;
using SysaVel.Reporting.Licensing;
using SysaVel.Reporting.View;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.Designer.Listeners;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Text;
using SysaVel.Framework.Text.Design;
using SysaVel.Reporting.Windows.Forms;
using TextBox = SysaVel.Reporting.DOM.TextBox;

namespace SysaVel.Reporting.Designer
{
    public partial class ReportDesigner : System.Windows.Forms.UserControl, IReportDesignerService, IServiceProvider, IMeasureUnitService, ILocalize
    {
        #region InitActionList
        /// <summary>
        /// Fills actionByItem with every designer command, one Add per command. The services it
        /// passes in (resetService, assignerService, arrangeService, dialogService and the others)
        /// must already be set. Document is read once, for the margins dialog, so its state when
        /// this runs matters. One local, action, is reused for every command; each command is added
        /// right after it is built, so reusing the variable loses nothing.
        /// </summary>
        public void InitActionList()
        {
            ReportAction action;

            // Reset is one of the commands whose Execute also calls
            // ResetStyleToDefaultsAction_Execute, so the listener refreshes the elements after the
            // styles change.
            action = new ResetStyleToDefaultsAction(this, resetService);
            action.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);

            // Each command is stored under its own Name, which the action class supplies from its
            // constructor arguments, so two commands built with the same arguments would share a
            // key.
            actionByItem.Add(action.Name, action);

            action = new ShowPropetiesAction();

            actionByItem.Add(action.Name, action);

            // клининг
            action = new CleanAction(assignerService, this);

            actionByItem.Add(action.Name, action);

            // выравнивания

            action = new AlignmentAction(arrangeService, AlignAction.Near, Direction.X, this);

            // The six alignment commands cover every pair of AlignAction Near, Center or Far with
            // Direction X or Y. They differ only in these two arguments and all go through
            // arrangeService.
            actionByItem.Add(action.Name, action);

            action = new AlignmentAction(arrangeService, AlignAction.Center, Direction.X, this);

            actionByItem.Add(action.Name, action);

            action = new AlignmentAction(arrangeService, AlignAction.Far, Direction.X, this);

            actionByItem.Add(action.Name, action);

            action = new AlignmentAction(arrangeService, AlignAction.Near, Direction.Y, this);

            actionByItem.Add(action.Name, action);

            action = new AlignmentAction(arrangeService, AlignAction.Center, Direction.Y, this);

            actionByItem.Add(action.Name, action);

            action = new AlignmentAction(arrangeService, AlignAction.Far, Direction.Y, this);

            actionByItem.Add(action.Name, action);

            // изменение расстояни¤
            action = new DistributeDistanceAction(arrangeService, this, Direction.X);

            // Spacing is handled the same way as alignment: one command per axis, both on
            // arrangeService.
            actionByItem.Add(action.Name, action);

            action = new DistributeDistanceAction(arrangeService, this, Direction.Y);

            actionByItem.Add(action.Name, action);

            // выравнивани¤ по одному параметру
            action = new SameSizeAction(arrangeService, this, ArrangeService.ResizeMode.SameHeight);

            // SameHeight, SameWidth and SameSize give three separate commands on the same service.
            // They differ only in ResizeMode.
            actionByItem.Add(action.Name, action);

            action = new SameSizeAction(arrangeService, this, ArrangeService.ResizeMode.SameWidth);

            actionByItem.Add(action.Name, action);

            action = new SameSizeAction(arrangeService, this, ArrangeService.ResizeMode.SameSize);

            actionByItem.Add(action.Name, action);

            // »зменение свойства SizeMode у картинки

            foreach (object value in Enum.GetValues(typeof(PictureSizeMode)))
            {
                // One command per PictureSizeMode member, applied only to Picture elements. The
                // member's text is reused for the label, the tooltip and the image key; for a
                // member named X the key argument becomes "XImage". Adding a member to the enum
                // adds a command with no change here.
                action = new SetPropertyValueAction(assignerService, value.ToString(), "Set up selected Pictures SizeMode to " + value.ToString(),
                    value.ToString() + "Image", value, "SizeMode", typeof(PictureSizeMode), new Type[] { typeof(Picture) }, this);

                // Names come from the enum member text, so each loop pass is stored under a
                // different key.
                actionByItem.Add(action.Name, action);
            }

            // изменение свойства ShapeStyle

            Type[] shapeTypes = new Type[]{typeof(RectangleShape), typeof(LineShape), typeof(EllipseShape),
                                                     typeof(RoundRectangleShape), typeof(TriangleShape), typeof(ArrowShape),
                                                     typeof(RectTriangleShape), typeof(DiamondShape), typeof(ParallelogramShape), typeof(StarShape),
                                                     typeof(CrossShape)};

            // The "[None]" entry sets ShapeStyle to null on selected Shape elements, which clears
            // the style rather than applying one of the shape classes below.
            action = new SetPropertyValueAction(assignerService, "[None]", "Set ShapeStyle",
                  "nullShapeSet", null, "ShapeStyle", typeof(ShapeBase), new Type[] { typeof(Shape) }, this);

            actionByItem.Add(action.Name, action);

            foreach (Type shapeType in shapeTypes)
            {
                // Activator.CreateInstance needs a public parameterless constructor on each listed
                // shape type. One instance is made per command, here at init time, and handed to
                // the command as the value to assign. For RectangleShape the label is
                // "RectangleShape" and the key argument "RectangleShapeSet".
                action = new SetPropertyValueAction(assignerService, shapeType.Name, "Set ShapeStyle",
                    shapeType.Name + "Set", Activator.CreateInstance(shapeType), "ShapeStyle", typeof(ShapeBase),
                    new Type[] { typeof(Shape) }, this);

                actionByItem.Add(action.Name, action);
            }


            // задание типа баркода

            foreach (object barcodeType in Enum.GetValues(typeof(BarCodeType)))
            {
                // Same pattern as the picture loop: each BarCodeType member becomes a command that
                // writes that value to CodeType on BarCode elements, with the key argument built
                // as member text plus "Set".
                action = new SetPropertyValueAction(assignerService, barcodeType.ToString(),
                    "Set Codetype", barcodeType.ToString() + "Set", barcodeType, "CodeType", typeof(BarCodeType),
                    new Type[] { typeof(BarCode) }, this);

                actionByItem.Add(action.Name, action);
            }

            // Only these three element types get the font dialog command; fontTypes is passed as
            // the list of types the command applies to.
            Type[] fontTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText), 
                                                      typeof(BarCode)};

            //FontDescriptor Font
            action = new ShowDialogAction(fontTypes, dialogService, assignerService, new FontDialog(),
                delegate(object OldValue, object NewValue)
                {
                    // Forward conversion: the FontDialog returns a Font, which is wrapped in a
                    // FontDescriptor, the type the elements store. If the dialog value is not a
                    // Font, font is null and that null goes to the FontDescriptor constructor.
                    Font font = NewValue as Font;
                    return new FontDescriptor(font);
                },
                 delegate(object OldValue)
                 {
                     // Backward conversion, used to seed the dialog from the current property
                     // value. The as cast gives null for anything that is not a FontDescriptor, so
                     // this path relies on the property always holding one.
                     FontDescriptor fontDescriptor = OldValue as FontDescriptor;
                     return fontDescriptor.GetFont();
                 },
                "Font", "Font", typeof(Font), typeof(FontDescriptor), this);

            // The font command shares the refresh handler, so text is laid out again after a new
            // font is applied.
            action.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);

            actionByItem.Add(action.Name, action);

            // Margins
            Type[] marginsTypes = new Type[] { typeof(Page), 
                                                      typeof(TextBox), 
                                                      typeof(AdvancedText), 
                                                      typeof(Picture),
                                                      typeof(ZipCode), 
                                                      typeof(BarCode),
                                                      typeof(RichText), 
                                                      typeof(WinFormsControl), 
                                                      typeof(ChartControl),
                                                      typeof(Widget)};

            // The margins editor is created once and kept by the command. Its Unit is copied from
            // the document's MetricUnit only if a document exists when InitActionList runs; the
            // form is not updated here if the document changes later.
            MarginsEditorForm marginsEditorForm = new MarginsEditorForm();
			if(Document!=null)
			{
				marginsEditorForm.Unit=this.Document.MetricUnit;
			}
                


            // Margins are stored and edited as the same type, so both delegates pass the value
            // through unchanged. The same holds for TextFormat, Border, Fill and ContentAlignment
            // below. Page is in this type list but is absent from the border and fill lists.
            action = new ShowMarginsDialogAction(marginsTypes, dialogService, assignerService, marginsEditorForm,
                delegate(object OldValue, object NewValue)
                {
                    return NewValue;
                },
                 delegate(object OldValue)
                 {
                     return OldValue;
                 },
                "Margins", "Margins", typeof(Margins), typeof(Margins), this);

            actionByItem.Add(action.Name, action);

            // TextFormat
            Type[] TextFormatTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText)};

            // The TextFormat command has no Execute handler attached, unlike Font, Border and
            // Fill, so applying a format does not call listener.UpdateElements from here.
            action = new ShowDialogAction(TextFormatTypes, dialogService, assignerService, new FormatEditorForm(),
                  delegate(object OldValue, object NewValue)
                  {
                      return NewValue;
                  },
                   delegate(object OldValue)
                   {
                       return OldValue;
                   },
                  "TextFormat", "TextFormat", typeof(TextFormat), typeof(TextFormat), this);

            actionByItem.Add(action.Name, action);
            // Border
            Type[] BorderTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText), 
                                                      typeof(Picture),
                                                      typeof(ZipCode), 
                                                      typeof(BarCode),
                                                      typeof(RichText), 
                                                      typeof(WinFormsControl), 
                                                      typeof(ChartControl),
            typeof(Widget)};

            // The border dialog targets the same element set as margins except Page.
            action = new ShowDialogAction(BorderTypes, dialogService, assignerService, new BorderForm(),
                 delegate(object OldValue, object NewValue)
                 {
                     return NewValue;
                 },
                  delegate(object OldValue)
                  {
                      return OldValue;
                  },
                 "Border", "Border", typeof(Border), typeof(Border), this);

            // Border changes affect drawing, so this command also triggers the element refresh.
            action.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);

            actionByItem.Add(action.Name, action);

            // Fill
            Shape shape = new Shape();


            Type[] fillTypes = new Type[] { typeof(TextBox),
                                                      typeof(AdvancedText), 
                                                      typeof(Picture),
                                                      typeof(Shape),
                                                      typeof(ZipCode), 
                                                      typeof(BarCode),
                                                      typeof(RichText), 
                                                      typeof(WinFormsControl), 
                                                      typeof(ChartControl),
                                                      typeof(Widget)};

            // The fill list is the margins list with Page removed and Shape added. Shape is the
            // only type that gets Fill but not Border.
            action = new ShowDialogAction(fillTypes, dialogService, assignerService, new FillEditorForm(),
                 delegate(object OldValue, object NewValue)
                 {
                     return NewValue;
                 },
                  delegate(object OldValue)
                  {
                      return OldValue;
                  },
                 "Fill", "Fill", typeof(Fill), typeof(Fill), this);

            // The element refresh runs after a fill is applied.
            action.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);

            actionByItem.Add(action.Name, action);

            //TextFill

            Type[] TextFillTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText), 
            };

            // A second FillEditorForm instance is used, so the Fill and TextFill commands do not
            // share dialog state. They pass the same first string, "Fill", and differ in the
            // second string, "TextFill", and in their shorter type list.
            action = new ShowDialogAction(TextFillTypes, dialogService, assignerService, new FillEditorForm(),
                 delegate(object OldValue, object NewValue)
                 {
                     return NewValue;
                 },
                  delegate(object OldValue)
                  {
                      return OldValue;
                  },
                 "Fill", "TextFill", typeof(Fill), typeof(Fill), this);

            action.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);

            actionByItem.Add(action.Name, action);

            //ImageAlign

            Type[] ImageAlignTypes = new Type[] { typeof(Picture)};

            // Image alignment uses AlignmentForm and applies only to Picture. The label string
            // "ContentAlignment" differs from the second string, "ImageAlign".
            action = new ShowDialogAction(ImageAlignTypes, dialogService, assignerService, new AlignmentForm(),
                 delegate(object OldValue, object NewValue)
                 {
                     return NewValue;
                 },
                  delegate(object OldValue)
                  {
                      return OldValue;
                  },
                 "ContentAlignment", "ImageAlign", typeof(ContentAlignment), typeof(ContentAlignment), this);

            actionByItem.Add(action.Name, action);

            // CanGrow
            Type[] CanGrowTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText), 
                                                      typeof(RichText),
                                                      typeof(PageHeader),
                                                      typeof(DataBand), 
                                                      typeof(BandContainer),
                                                      typeof(Header), 
                                                      typeof(Detail),
                                                      typeof(GroupBand), 
                                                      typeof(SideBySide),
                                                      typeof(SubReport), 
                                                      typeof(Content), 
                                                      typeof(Footer),
                                                      typeof(PageFooter), 
                                                      typeof(PageOverlay),
                                                      typeof(CrossBand), 
                                                      typeof(PivotTable), 
                                                      typeof(GroupHeader),
                                                      typeof(GroupFooter) };

            // CanGrow and CanShrink use identical type lists: text elements plus the band and
            // container types. Both toggle a boolean through SetCheckedValueAction.
            action = new SetCheckedValueAction(assignerService, CanGrowTypes, "CanGrow", this);

            actionByItem.Add(action.Name, action);

            // CanShrink
            Type[] CanShrinkTypes = new Type[] {  typeof(TextBox), 
                                                      typeof(AdvancedText), 
                                                      typeof(RichText), 
                                                      typeof(PageHeader),
                                                      typeof(DataBand), 
                                                      typeof(BandContainer),
                                                      typeof(Header), 
                                                      typeof(Detail),
                                                      typeof(GroupBand), 
                                                      typeof(SideBySide),
                                                      typeof(SubReport), 
                                                      typeof(Content), 
                                                      typeof(Footer),
                                                      typeof(PageFooter), 
                                                      typeof(PageOverlay), 
                                                      typeof(CrossBand),
                                                      typeof(PivotTable), 
                                                      typeof(GroupHeader),
                                                      typeof(GroupFooter)};

            // This list must be kept in step with CanGrowTypes by hand, since the two arrays are
            // separate.
            action = new SetCheckedValueAction(assignerService, CanShrinkTypes, "CanShrink", this);

            actionByItem.Add(action.Name, action);

            // CanBreak
            Type[] CanBreakTypes = new Type[] { typeof(AdvancedText), 
                                                      typeof(Header), 
                                                      typeof(Detail), 
                                                      typeof(Footer)};

            // CanBreak is limited to AdvancedText and the Header, Detail and Footer bands.
            action = new SetCheckedValueAction(assignerService, CanBreakTypes, "CanBreak", this);

            actionByItem.Add(action.Name, action);

            // GrowToBottom

            Type[] GrowToBottomTypes = new Type[] { typeof(TextBox), 
                                                      typeof(AdvancedText),
                                                      typeof(Picture), 
                                                      typeof(Shape),
                                                      typeof(ZipCode), 
                                                      typeof(BarCode),
                                                      typeof(RichText), 
                                                      typeof(WinFormsControl), 
                                                      typeof(ChartControl),
                                                      typeof(Widget)};

            // GrowToBottom targets the same element set as Fill, Shape included.
            action = new SetCheckedValueAction(assignerService, GrowToBottomTypes, "GrowToBottom", this);

            actionByItem.Add(action.Name, action);

            // Visible
            Type[] VisibleTypes = new Type[0];

            // Visible is given an empty type array, unlike the other checked commands. What that
            // means for which elements the command affects depends on SetCheckedValueAction.
            action = new SetCheckedValueAction(assignerService, VisibleTypes, "Visible", this);
            actionByItem.Add(action.Name, action);

            //Set Mode

            foreach (PageBandMode value in Enum.GetValues(typeof(PageBandMode)))
            {
                // One Mode command per PageBandMode member, shared by page footer, header and
                // overlay bands. The key argument is the member text plus "Set", the same suffix
                // used for barcode types and shape styles, so the Names these produce are what
                // keep the entries distinct.
                action = new SetPropertyValueAction(assignerService, value.ToString(),
                    "Set Mode", value.ToString() + "Set", value, "Mode",
                    typeof(PageBandMode), new Type[] { typeof(PageFooter), typeof(PageHeader), 
                                                               typeof(PageOverlay) }, this);

                actionByItem.Add(action.Name, action);
            }

            // изменение размера шрифта 
            action = new FontSizeChangeAction(this, fontSizeChangeService, assignerService, FontSizeChangeService.FontChangeType.ChangeByOneUnit, FontSizeChangeService.Direction.Increase);
            // Font size has four commands, each pairing step kind (one unit, or the standard size
            // table) with direction (increase or decrease).
            actionByItem.Add(action.Name, action);

            action = new FontSizeChangeAction(this, fontSizeChangeService, assignerService, FontSizeChangeService.FontChangeType.ChangeByOneUnit, FontSizeChangeService.Direction.Decrease);
            actionByItem.Add(action.Name, action);

            action = new FontSizeChangeAction(this, fontSizeChangeService, assignerService, FontSizeChangeService.FontChangeType.UseStandartTable, FontSizeChangeService.Direction.Increase);
            actionByItem.Add(action.Name, action);

            action = new FontSizeChangeAction(this, fontSizeChangeService, assignerService, FontSizeChangeService.FontChangeType.UseStandartTable, FontSizeChangeService.Direction.Decrease);
            actionByItem.Add(action.Name, action);

            // изменение стил¤ шрифта
            action = new FontStyleChangeAction(this, fontStyleService, FontStyle.Bold);
            // Bold, Italic and Underline each get their own command on fontStyleService.
            actionByItem.Add(action.Name, action);

            action = new FontStyleChangeAction(this, fontStyleService, FontStyle.Italic);
            actionByItem.Add(action.Name, action);

            action = new FontStyleChangeAction(this, fontStyleService, FontStyle.Underline);
            actionByItem.Add(action.Name, action);

            // выравнивание текста

            action = new TextAlignAction(this, TextAlignService.Direction.left, assignerService, textAlignService);
            // Left, right and center text alignment commands, all using the same textAlignService
            // and assignerService.
            actionByItem.Add(action.Name, action);

            action = new TextAlignAction(this, TextAlignService.Direction.right, assignerService, textAlignService);
            actionByItem.Add(action.Name, action);

            action = new TextAlignAction(this, TextAlignService.Direction.center, assignerService, textAlignService);
            actionByItem.Add(action.Name, action);

            //поворот фигур

            action = new RotateAction(this, assignerService, true);
            // The boolean is the only difference between the two rotate commands.
            actionByItem.Add(action.Name, action);

            action = new RotateAction(this, assignerService, false);
            actionByItem.Add(action.Name, action);

            // ¬ыделить все
            action = new SelectAllAction(this);
            // SelectAll and the two page-change commands take only the designer itself.
            actionByItem.Add(action.Name, action);

            // page up page down
            action = new ChangeDocumentPageAction(this, true);
            // The boolean picks the direction for the page up and page down command pair.
            actionByItem.Add(action.Name, action);

            action = new ChangeDocumentPageAction(this, false);
            actionByItem.Add(action.Name, action);

            //вставить в новую страницу

            action = new InsertIntoNewPageAction(this, insertElementsService);
            // This command moves or copies elements onto a new page through insertElementsService.
            actionByItem.Add(action.Name, action);

            //работа с контекстным меню вставки("TextBox", "Picture", "Table", "BarCode", "Chart")

            // ¬ставить TextBox
            action = new TextBoxEditAction(this, dialogService, assignerService);
            // The edit commands for TextBox, AdvancedText, Picture, barcode, RichText, chart,
            // PivotTable and Instrument all take the designer, dialogService and assignerService.
            actionByItem.Add(action.Name, action);

            // ¬ставить Advanced Text
            action = new AdvancedTextEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ¬ставить Picture
            action = new PictureEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ¬ставить барКод
            action = new BarcodeEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ¬ставить RichText
            action = new RichTextEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ¬ставить Chart
            action = new ChartEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ”станавливаем компонент PivotTable
            action = new PivotTableEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            // ¬ставить Instrument
            action = new InstrumentEditAction(this, dialogService, assignerService);
            actionByItem.Add(action.Name, action);

            //¬ставить ReportControl
            action = new ReportControlEditAction(this);
            // ReportControlEditAction needs only the designer, unlike the other edit commands.
            actionByItem.Add(action.Name, action);

            //¬ыделить соответствующиЕ пункты
            action = new SelectBrothersSelectParentAction(this);
            // Last registration: selecting sibling or parent elements of the current selection.
            actionByItem.Add(action.Name, action);
        }

        /// <summary>
        /// Shared Execute handler for Reset, Font, Border, Fill and TextFill. Despite its name it
        /// only asks the listener to update the elements, so it works as a general refresh after a
        /// style change.
        /// </summary>
        private void ResetStyleToDefaultsAction_Execute(object sender, EventArgs e)
        {
            listener.UpdateElements();
        }

        #endregion

        #region Contexmenu and Toolbox services
        /// <summary>
        /// Maps a point in paintBox client coordinates to screen coordinates, which the context
        /// menu needs for positioning.
        /// </summary>
        internal Point GetContextMenuLocation(Point point)
        {
            return paintBox.PointToScreen(point);
        }

        internal void ShowContextMenu(Point location)
        {
            // With no document loaded the menu is not shown at all, so menu actions never run
            // without a document.
            if (document == null)
                return;
            MouseModeContextMenu.Show(location);
        }

        /// <summary>
        /// Creates one ToolStrip item for a model node. A node with a UserControl becomes a hosted
        /// control; any other node becomes a menu item bound to its action.
        /// </summary>
        private ToolStripItem CreateContextMenuItem(ToolStripMenuItem parent, ContextMenuItemModel item)
        {
            // Hosting path: the control is placed directly in the parent's drop-down, and the
            // drop-down's image and check margins are hidden. This assumes parent.DropDown is a
            // ToolStripDropDownMenu; the casts throw otherwise.
            if (item.UserControl != null)
            {
                EventHandler handler = null;
                ToolStripControlHost host =
                          new ToolStripControlHost(item.UserControl);
                // The host gets a fixed small size and zero margin and padding, and the parent
                // drop-down a 2-pixel margin and padding, so the control fills the menu area.
                host.Size = new Size(42, 10);
                host.Margin = new Padding(0, 0, 0, 0);
                host.Padding = new Padding(0, 0, 0, 0);

                ((ToolStripDropDownMenu)parent.DropDown).ShowImageMargin = false;
                ((ToolStripDropDownMenu)parent.DropDown).ShowCheckMargin = false;
                ((ToolStripDropDownMenu)parent.DropDown).Margin = new Padding(2, 2, 2, 2);
                ((ToolStripDropDownMenu)parent.DropDown).Padding = new Padding(2, 2, 2, 2);

                host.Alignment = ToolStripItemAlignment.Left;

                AlignmentControl alignControl = item.UserControl as AlignmentControl;
                // handler is a fresh local set to null on each call, so the ?? always builds a new
                // delegate. Each call subscribes exactly once to the AlignmentChanged of the
                // control it was given. Hosted controls other than AlignmentControl get no handler
                // here.
                if (alignControl != null)
                    alignControl.AlignmentChanged += handler ?? (handler = delegate
                    {
                        // The menu is closed before the value is applied, so the menu is gone by
                        // the time the selection changes.
                        MouseModeContextMenu.Close();
                        // The property name comes from the action bound to the node, so such a
                        // node needs a non-null ActionMenuItem. The pass-through delegate writes
                        // the control's ContentAlignment as given to every selected element.
                        assignerService.SetSelectionPropertyValue(item.ActionMenuItem.Name, typeof(ContentAlignment), delegate(object OldValue, object NewValue)
                        {
                            return NewValue;
                        }, this,
                         alignControl.ContentAlignment);

                    });
                // The host is returned at once; none of the menu-item setup below applies to
                // hosted controls.
                return host;
            }

            // Info items use IgnoreClickToolStripMenuItem, and every other node uses a plain
            // ToolStripMenuItem.
            ToolStripMenuItem menuItem =
                         item.IsInfoItem ? new IgnoreClickToolStripMenuItem() : new ToolStripMenuItem();
            menuItem.Image = item.ImageContextMenuItem;
            // Magenta pixels in the item image are drawn as transparent.
            menuItem.ImageTransparentColor = Color.Magenta;
            menuItem.Name = item.Name;
            menuItem.Text = item.Text;
            menuItem.ToolTipText = item.ToolTipText;
            menuItem.Size = new System.Drawing.Size(151, 22);
            // Items without an action stay unbound: they show text and image, and their Checked
            // state stays false.
            if (item.ActionMenuItem != null)
            {
                menuItem.Checked = item.ActionMenuItem.Checked;
                // Checked is copied once from the action and then BindControl links the menu item
                // to it, so later changes go through that binding.
                item.ActionMenuItem.BindControl(menuItem);
            }
            return menuItem;
        }

        /// <summary>
        /// Recursively copies a model tree into a ToolStrip collection, adding items to collection
        /// and nesting child nodes in each new item's drop-down.
        /// </summary>
        private void FilterAllContext(ToolStripMenuItem parent, ToolStripItemCollection collection, TreeNode tn)
        {
            // Only ContextMenuItemModel nodes become real items; any other TreeNode type becomes a
            // separator.
            if (tn is ContextMenuItemModel)
            {
                ToolStripItem tsi = CreateContextMenuItem(parent, tn as ContextMenuItemModel);
                if (tsi != null)
                    collection.Add(tsi);
                // Children are visited only when the created item is a ToolStripMenuItem. For a
                // hosted control (ToolStripControlHost) the node's child nodes are skipped.
                ToolStripMenuItem tmp = tsi as ToolStripMenuItem;
                if (tmp != null)
                {
                    // Each child gets the new menu item as its parent, so a hosted control inside
                    // it changes that item's drop-down margins, not the outer menu's.
                    foreach (TreeNode tntmp in tn.Nodes)
                        FilterAllContext(tmp, tmp.DropDownItems, tntmp);

                }
            }
            else
            {
                // The separator keeps the node's Name, so it can be found by name in the built
                // menu like the real items.
                ToolStripSeparator separator = new ToolStripSeparator();
                separator.Name = tn.Name;
                collection.Add(separator);
            }
        }
        #endregion
    }
}
