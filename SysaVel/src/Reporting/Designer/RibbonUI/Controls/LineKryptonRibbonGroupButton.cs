/*
 * Implements a ribbon split button for choosing a border line's color, style and width from a
 * drop-down context menu. Committed picks from the color columns, the More Colors dialog, the
 * style list or the width list update the selected color, style or width and the button's preview
 * images, then raise OnLineChange. Hovering over menu entries instead raises LineTracking with a
 * candidate line or a cancel flag, so listeners can preview without committing. Each time the menu
 * opens, the recent colors and the style selection are rebuilt from the current state. Setting
 * Designer registers the button in the designer's Tools, where UpdateTool drives its Enabled
 * state.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Designer.RibbonUI.Localization;


namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
	internal class LineKryptonRibbonGroupButton : KryptonRibbonGroupButton, IDesignerTool
	{
		/// <summary>
		/// Root menu given to KryptonContextMenu; it holds one item group with the color, width and
		/// style entries, in that order.
		/// </summary>
		private KryptonContextMenu _contextMenu;
		/// <summary>
		/// Raised after every committed change and, when internal click handling is off, on a
		/// button click; it carries no data, so listeners read SelectedColor, SelectedLineStyle and
		/// SelectedLineWidth.
		/// </summary>
		public event System.EventHandler OnLineChange;

		#region My Stuff
		/// <summary>
		/// Signature of the hover-preview event raised by the tracking handlers below.
		/// </summary>
		internal delegate void LineChangedEventHandler(Object Sender, LineEventArgs e);
		/// <summary>
		/// Raised while the pointer moves over color, style or width entries; the candidate line
		/// combines the hovered value with the two current selections.
		/// </summary>
		internal event LineChangedEventHandler LineTracking;

		#region LineEventArgs Class
		/// <summary>
		/// Carries either a candidate BorderLine for previewing or a request to drop the preview,
		/// never both.
		/// </summary>
		public class LineEventArgs : EventArgs
		{
			private BorderLine _line;
			private bool _cancelPreview;

			#region Properties

			public BorderLine Line
			{
				get
				{
					return this._line;
				}
			}

			public bool CancelPreview
			{
				get
				{
					return this._cancelPreview;
				}
			}
			#endregion Properties

			#region Constructor
			/// <summary>
			/// When UnDo is true the other arguments are ignored, Line stays null and CancelPreview
			/// is true; e.g. width tracking passes width -1 with UnDo true, so no BorderLine with
			/// width -1 is ever built.
			/// </summary>
			public LineEventArgs(Color color, LineStyle style, double width, bool UnDo)
			{
				if (UnDo == true)
				{
					_cancelPreview = true;
				}
				else
				{
					_line = new BorderLine(style, color, width);
					_cancelPreview = false;
				}
			}
			#endregion Constructor

		}
		#endregion LineEventArgs Class
		#endregion My Stuff

		/// <summary>
		/// True makes OnBorderClick query the designer's selection and lets UpdateTool set Enabled;
		/// false forwards clicks as OnLineChange and leaves Enabled alone.
		/// </summary>
		private bool _useInternalClickEventHandler = true;
		/// <summary>
		/// Builds the color, width and style submenus first, then wires the menu and localizes it;
		/// Designer is assigned last, so the button joins the designer's Tools only when fully
		/// built.
		/// </summary>
		public LineKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer, bool useInternalClickEventHandler)
		{
			this._useInternalClickEventHandler = useInternalClickEventHandler;
			// Split type gives a clickable main part, handled by OnBorderClick, plus the drop-down
			// that opens the context menu.
			this.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this._localizer = localizer;

			// Defaults are written to the fields, not the properties, because the SelectedColor
			// setter calls UpdateRecentColors, which reads color columns that are created further
			// down; they match the DefaultValue attributes on the properties.
			this._selectedColor = Color.Black;
			this._selectedLineStyle = LineStyle.Solid;
			this._selectedLineWidth = 1;
			/* This GroupButton object contains a Context Menu.
			 * The Context Menu itself contains items of its own but this group button is concerned
			 * only with the Context Menu. Therefore the Context Menu's items are without comment here.
			 * Only the Context Menu's items are commented.
			 */
			this._maxRecentColors = 10;
			// Recent custom colors, newest first, trimmed to _maxRecentColors by
			// UpdateRecentColors.
			this._recentColors = new List<Color>();

			//
			// LineColorItem
			//

			this._lineColorItem = new KryptonContextMenuItem();
			
			this._themeColorsHeading = new KryptonContextMenuHeading();
			// My Theme Colors
			this._themeColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
			this._standardColorsHeading = new KryptonContextMenuHeading();
			// Standard Colors
			this._standardColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
			this._recentColorsHeading = new KryptonContextMenuHeading();
			// Recently Used Colors
			this._recentColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.None);
			// Kept in a field so its visibility can follow the recent colors count, together with
			// the heading and columns.
			this._recentColorsSeparator = new KryptonContextMenuSeparator();

			this._moreColorsItems = new KryptonContextMenuItems();
			this._moreColorsItem = new KryptonContextMenuItem();
			this._moreColorsItem.Image = RibbonResources.MoreColors16;

			// Color submenu order: theme colors, separator, standard colors, separator, recent
			// colors with their own separator, then More Colors.
			this._lineColorItem.Items.Add(this._themeColorsHeading);
			this._lineColorItem.Items.Add(this._themeColorsColumns);
			this._lineColorItem.Items.Add(new KryptonContextMenuSeparator());
			this._lineColorItem.Items.Add(this._standardColorsHeading);
			this._lineColorItem.Items.Add(this._standardColorsColumns);
			this._lineColorItem.Items.Add(new KryptonContextMenuSeparator());
			this._lineColorItem.Items.Add(this._recentColorsHeading);
			this._lineColorItem.Items.Add(this._recentColorsColumns);
			this._lineColorItem.Items.Add(this._recentColorsSeparator);
			this._moreColorsItems.Items.Add(this._moreColorsItem); // _moreColorsItems is used only to add this._moreColorsItem to the context menu
			this._lineColorItem.Items.Add(this._moreColorsItems);

			this._moreColorsItem.Click += new System.EventHandler(this.OnMoreColorsClick);
			// All three columns share one commit handler, so a pick from any of them goes through
			// the SelectedColor setter the same way.
			this._themeColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._themeColorsColumns.TrackingColor += new System.EventHandler<ColorEventArgs>(_themeColorsColumns_TrackingColor);
			this._standardColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._standardColorsColumns.TrackingColor += new System.EventHandler<ColorEventArgs>(_standardColorsColumns_TrackingColor);
			this._recentColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._recentColorsColumns.TrackingColor += new System.EventHandler<ColorEventArgs>(_recentColorsColumns_TrackingColor);
			
			// 1. Get all line style names in an array
			// 2. For each "line style" create the image "line style" display.
			// 3. Paste all the images into _lineStylesImageList
			// This context menu that is created, and the set of sub menu items
			// will be stored to the group button to get attached above, and
			// the context menu item list "this._lineStyleItem" shall be added
			// to the _contextMenu.

			// Line Styles
			//
			// This context image list contains all the iamges to be assigned to
			// each context menu item contained in the _lineStylesImageSelect
			// which is the image select object which in turn is contained in
			// the _lineStyleItem context menu item.
			//
			// Each time the context menu item (nested) is clicked, then the
			// _lineStylesImageSelect (selector) is told to draw the image
			// accordingly.
			//
			this._lineStyleItem = new KryptonContextMenuItem();
			// Image select showing one preview image per LineStyle value; the image index is used
			// directly as the enum value.
			this._lineStylesImageSelect = new KryptonContextMenuImageSelect();
			this._lineStyleItem.Items.Add(this._lineStylesImageSelect);

			this._lineStylesImageSize = new Size(120, 20);
			this._lineStylesImageList = new ImageList();
			this._lineStylesImageList.ImageSize = this._lineStylesImageSize;
			// Images are added in the order of the enum values, and the handlers cast an index to
			// LineStyle and back, so this relies on the enum's numeric values running 0, 1, 2 in
			// declaration order.
			Array values = Enum.GetValues(typeof(LineStyle));
			foreach (LineStyle value in values)
			{
				// Each real style is a 2-wide black stroke across the middle: gap = 20 / 2 = 10
				// and width = 120 - 10 = 110, so the line runs from (10,10) to (110,10).
				if (value != LineStyle.None)
				{
					Bitmap bitmap = new Bitmap(this._lineStylesImageSize.Width, this._lineStylesImageSize.Height);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, this._lineStylesImageSize));
						SimpleStroke stroke = new SimpleStroke(value, Color.Black, 2);
						int gap = this._lineStylesImageSize.Height / 2;
						int width = this._lineStylesImageSize.Width - gap;
						g.DrawLine(stroke.CreatePen(), gap, gap, width, gap);
					}
					this._lineStylesImageList.Images.Add(bitmap);
				}
				else
				{
					// The None entry shows text instead of a stroke; Localize redraws this image
					// with the localized text.
					Bitmap bitmap = new Bitmap(this._lineStylesImageSize.Width, this._lineStylesImageSize.Height);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, this._lineStylesImageSize));
						int gap = this._lineStylesImageSize.Height / 2;
						g.DrawString("No Border", new Font("Verdana", 10), Brushes.Black, new Point(gap, 2));
					}
					this._lineStylesImageList.Images.Add(bitmap);
				}
			}
			this._lineStylesImageSelect.ImageList = this._lineStylesImageList;
			this._lineStylesImageSelect.ImageIndexStart = 0;
			this._lineStylesImageSelect.ImageIndexEnd = values.Length;
			// One image per row, so the styles stack as a single column.
			this._lineStylesImageSelect.LineItems = 1;
			this._lineStylesImageSelect.Padding = Padding.Empty;
			_lineStylesImageSelect.SelectedIndexChanged += new EventHandler(OnLineStylesSelectedIndexChanged);
			_lineStylesImageSelect.TrackingImage += new EventHandler<ImageSelectEventArgs>(_lineStylesImageSelect_TrackingImage);
			// End Line Styles
			//
			// What was written seem similar to the situation of the
			// the line style item context menu situation above:
			//

			// Line Widths

			this._lineWidthItem = new KryptonContextMenuItem();
			this._lineWidthsImageSelect = new KryptonContextMenuImageSelect();
			_lineWidthItem.Items.Add(_lineWidthsImageSelect);

			this._lineWidthsImageSize = new Size(120, 20);
			this._lineWidthsImageList = new ImageList();
			this._lineWidthsImageList.ImageSize = _lineWidthsImageSize;
			this._lineWidthItem.Image = RibbonResources.LineWidth;

			// 1. Get all line widths into a list of double values.
			// 2. For each "line width" create the image "line width" display.
			// 3. Paste all the images into _lineWidthsImageList

			this.lineWidths = new List<double>()
			{
			  0.5, 1.0, 1.5, 2.0, 2.5, 3.0, 4.0, 5.0, 6.0,
			};
			// Each width image carries a label such as "2.5 pt" and a sample solid line; the list
			// order fixes the index used by the width handlers.
			foreach (double lineWidth in this.lineWidths)
			{
				Bitmap bitmap = new Bitmap(this._lineWidthsImageSize.Width, this._lineWidthsImageSize.Height);
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, this._lineWidthsImageSize));
					SimpleStroke stroke = new SimpleStroke(LineStyle.Solid, Color.Black, lineWidth);
					int gap = this._lineWidthsImageSize.Height / 2;
					int width = this._lineWidthsImageSize.Width - gap;
					// ToString uses the current culture, so the label's decimal separator follows
					// the user's settings.
					g.DrawString(lineWidth.ToString() + " pt", new Font("Verdana", 10), Brushes.Black, new Point(gap, 2));
					// The line starts 45 pixels right of the label's start to leave room for the
					// text: from (55,10) to (110,10).
					g.DrawLine(stroke.CreatePen(), gap + 45, gap, width, gap);
				}
				this._lineWidthsImageList.Images.Add(bitmap);
			}
			this._lineWidthsImageSelect.ImageList = this._lineWidthsImageList;
			this._lineWidthsImageSelect.ImageIndexStart = 0;
			this._lineWidthsImageSelect.ImageIndexEnd = this.lineWidths.Count;
			this._lineWidthsImageSelect.LineItems = 1;
			// Assigned before the handler below is attached, so this initial index does not reach
			// OnLineWidthsSelectedIndexChanged or change _selectedLineWidth.
			this._lineWidthsImageSelect.SelectedIndex = 0;
			this._lineWidthsImageSelect.Padding = Padding.Empty;
			_lineWidthsImageSelect.SelectedIndexChanged += new EventHandler(OnLineWidthsSelectedIndexChanged);
			_lineWidthsImageSelect.TrackingImage += new EventHandler<ImageSelectEventArgs>(_lineWidthsImageSelect_TrackingImage);

			// End Line Widths

			// Context Menu

			this._contextMenu = new KryptonContextMenu();
			this._contextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { this._lineColorItem, this._lineWidthItem, this._lineStyleItem }));
			// Refreshes the recent colors and the style selection each time, right before the menu
			// is shown.
			this._contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
			this.KryptonContextMenu = this._contextMenu;
			this.Click += new System.EventHandler(this.OnBorderClick);

			// End Context Menu

			this.UpdateLineColorItemImage();
			this._localizer.Add(this._lineStyleItem, "Line.LineStyle", "Text", "Line St&yle");
			this._localizer.Add(this._lineWidthItem, "Line.LineWidth", "Text", "Line &Width");
			this._localizer.Add(this._lineColorItem, "Line.LineColor", "Text", "L&ine Color");
			this._localizer.Add(this._themeColorsHeading, "Line.ThemeColors", "Text", "Theme Colors");
			this._localizer.Add(this._standardColorsHeading, "Line.ThemeColors", "Text", "Standart Colors");
			this._localizer.Add(this._recentColorsHeading, "Line.RecentColors", "Text", "Recent Colors");
			this._localizer.Add(this._moreColorsItem, "Line.MoreColors", "Text", "More Colors...");
			this._localizer.Add(this._lineWidthItem, "Line.LineWidth", "Text", "Line Width");
			
			// The NoLineText property named here has a setter that passes the text to Localize,
			// which redraws the style images.
			this._localizer.Add(this, "Line.NoBorder", "NoLineText", "No Line");
			// The Designer setter adds this button to the designer's Tools collection.
			this.Designer = designer;
		}

		/* The property called "Text" has a different meaning in this object,
		 * therefore the property "NoLineText" is used instead to carry the
		 * localized "no line" text.
		 */
		public string NoLineText
		{
			// Always empty; the property exists only so its setter can receive the localized text.
			get
			{
				return "";
			}
			set
			{
				Localize(value);
			}
		}

		/// <summary>
		/// Index -1 is treated as the pointer leaving the entries and sends a cancel; otherwise the
		/// width comes from lineWidths, e.g. index 3 previews 2.0 with the current color and style.
		/// </summary>
		void _lineWidthsImageSelect_TrackingImage(object sender, ImageSelectEventArgs e)
		{
			if (e.ImageIndex != -1)
			{
				LineTracking(this, new LineEventArgs(this.SelectedColor, this.SelectedLineStyle, this.lineWidths[e.ImageIndex], false));
			}
			else
			{
				LineTracking(this, new LineEventArgs(this.SelectedColor, this.SelectedLineStyle, -1, true));
			}
		}

		/// <summary>
		/// The hovered index is cast straight to LineStyle, relying on images being in enum order;
		/// -1 sends a cancel.
		/// </summary>
		void _lineStylesImageSelect_TrackingImage(object sender, ImageSelectEventArgs e)
		{
			if (e.ImageIndex != -1)
			{
				LineTracking(this, new LineEventArgs(this.SelectedColor, (LineStyle)e.ImageIndex, this.SelectedLineWidth, false));
			}
			else
			{
				LineTracking(this, new LineEventArgs(this.SelectedColor, LineStyle.None, this.SelectedLineWidth, true));
			}
		}

		/// <summary>
		/// Color.Empty from the columns is turned into a cancel request through the UnDo argument;
		/// the theme and standard handlers below work the same way.
		/// </summary>
		void _recentColorsColumns_TrackingColor(object sender, ColorEventArgs e)
		{
			LineTracking(this, new LineEventArgs(e.Color, this.SelectedLineStyle, this.SelectedLineWidth, e.Color.IsEmpty));
		}

		void _standardColorsColumns_TrackingColor(object sender, ColorEventArgs e)
		{
			LineTracking(this, new LineEventArgs(e.Color, this.SelectedLineStyle, this.SelectedLineWidth, e.Color.IsEmpty));
		}

		void _themeColorsColumns_TrackingColor(object sender, ColorEventArgs e)
		{
			LineTracking(this, new LineEventArgs(e.Color, this.SelectedLineStyle, this.SelectedLineWidth, e.Color.IsEmpty));
		}

		/// <summary>
		/// Convenience constructor that keeps internal click handling on.
		/// </summary>
		public LineKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer)
			: this(designer, localizer, true)
		{
		}

		/// <summary>
		/// Nothing happens unless a designer with an open document is set; with internal handling
		/// off, the click is passed on as OnLineChange so the owner can read the current
		/// selections.
		/// </summary>
		private void OnBorderClick(object sender, EventArgs e)
		{
			if (sender is KryptonContextMenuItem)
			{
				this._lastClickedItem = (KryptonContextMenuItem)sender;
			}

			BorderLine border = new BorderLine(this.SelectedLineStyle, this.SelectedColor, this.SelectedLineWidth);
			if (this.Designer != null && this.Designer.Document != null)
			{
				if (_useInternalClickEventHandler)
				{
					ReportDesigner.MergablePropertyValue mergablePropertyValue =
						Designer.GetSelectionMergablePropertyValue(new BorderLine(), "Line", typeof(BorderLine));
					if (!mergablePropertyValue.IsEmpty)
					{
						Border mergedBorder = (Border)mergablePropertyValue.Value;
					}
					else
					{
						Border border1 = new Border();
					}
				}
				else
				{
					this.OnLineChange(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Writes the field directly rather than through the property, so it calls UpdateLineImages
		/// itself before notifying.
		/// </summary>
		private void OnLineStylesSelectedIndexChanged(object sender, EventArgs e)
		{
			this._selectedLineStyle = (LineStyle)this._lineStylesImageSelect.SelectedIndex;
			this.UpdateLineImages();
			this.OnLineChange(this, new EventArgs());
		}

		/// <summary>
		/// The selected image index maps into lineWidths; e.g. index 4 gives 2.5.
		/// </summary>
		private void OnLineWidthsSelectedIndexChanged(object sender, EventArgs e)
		{
			this._selectedLineWidth = this.lineWidths[this._lineWidthsImageSelect.SelectedIndex];
			this.UpdateLineImages();
			this.OnLineChange(this, new EventArgs());
		}

		private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.UpdateContextMenu();
		}

		private void UpdateContextMenu()
		{
			this.UpdateColorsContextMenu();
			this.UpdateLineStylesContextMenu();
		}

		/// <summary>
		/// Keeps the style list's highlight and the style entry's icon in step with the current
		/// style; a style not listed in the switch keeps the previous icon.
		/// </summary>
		private void UpdateLineStylesContextMenu()
		{
			this._lineStylesImageSelect.SelectedIndex = (int)this._selectedLineStyle;
			switch (this._selectedLineStyle)
			{
				case LineStyle.None:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleNone16;
					break;
				case LineStyle.Solid:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleSolid16;
					break;
				case LineStyle.Dot:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleDottedLine16;
					break;
				case LineStyle.Dash:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleDashedLine16;
					break;
				case LineStyle.DashDot:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleDashAndDotLine16;
					break;
				case LineStyle.DashDotDot:
					this._lineStyleItem.Image = RibbonResources.BorderLineStyleDashAndDoubleDotLine16;
					break;
			}
		}

		/// <summary>
		/// Goes through the SelectedColor setter so the recent colors and previews are updated
		/// before listeners are told.
		/// </summary>
		private void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
			this.SelectedColor = e.Color;
			this.OnLineChange(this, new EventArgs());
		}

		/// <summary>
		/// The dialog opens on the current color and expanded; only OK commits, a cancel changes
		/// nothing and raises no event.
		/// </summary>
		private void OnMoreColorsClick(object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			dialog.FullOpen = true;
			dialog.Color = this._selectedColor;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.SelectedColor = dialog.Color;
				this.OnLineChange(this, new EventArgs());
			}
		}

		/// <summary>
		/// The None image has its text painted into the bitmap, so a language change needs the
		/// whole style image list cleared and redrawn with the new text in the same enum order.
		/// </summary>
		public void Localize(string NoFillText)
		{
			var str = Language.CurrentLanguage;
			Array values = Enum.GetValues(typeof(LineStyle));
			this._lineStylesImageList.Images.Clear();
			foreach (LineStyle value in values)
			{
				if (value != LineStyle.None)
				{
					Bitmap bitmap = new Bitmap(this._lineStylesImageSize.Width, this._lineStylesImageSize.Height);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, this._lineStylesImageSize));
						SimpleStroke stroke = new SimpleStroke(value, Color.Black, 2);
						int gap = this._lineStylesImageSize.Height / 2;
						int width = this._lineStylesImageSize.Width - gap;
						g.DrawLine(stroke.CreatePen(), gap, gap, width, gap);
					}
					this._lineStylesImageList.Images.Add(bitmap);
				}
				else
				{
					Bitmap bitmap = new Bitmap(this._lineStylesImageSize.Width, this._lineStylesImageSize.Height);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.FillRectangle(Brushes.White, new Rectangle(Point.Empty, this._lineStylesImageSize));
						int gap = this._lineStylesImageSize.Height / 2;
						g.DrawString(NoFillText, new Font("Verdana", 10), Brushes.Black, new Point(gap, 2));
					}
					this._lineStylesImageList.Images.Add(bitmap);
				}
			}
			this.UpdateLineImages();
		}

		/// <summary>
		/// Draws a diagonal from (2,2) to (58,58) with the current style, color and width on two
		/// transparent 60x60 bitmaps drawn the same way, for the button's large and small images.
		/// </summary>
		private void UpdateLineImages()
		{
			Bitmap largeBitmap = new Bitmap(60, 60);
			Bitmap smallBitmap = new Bitmap(60, 60);
			SimpleStroke stroke = new SimpleStroke(this.SelectedLineStyle, this.SelectedColor, this.SelectedLineWidth);
			using (Graphics g = Graphics.FromImage(largeBitmap))
			{
				g.DrawLine(stroke.CreatePen(), 2, 2, largeBitmap.Width - 2, largeBitmap.Height - 2);
			}
			using (Graphics g = Graphics.FromImage(smallBitmap))
			{
				g.DrawLine(stroke.CreatePen(), 2, 2, smallBitmap.Width - 2, smallBitmap.Height - 2);
			}
			this.ImageLarge = smallBitmap;
			this.ImageSmall = largeBitmap;
		}

		/// <summary>
		/// Only colors found in neither the theme nor the standard columns are remembered; a new
		/// one is put first, and past the cap the tail is cut, e.g. with ten stored an eleventh
		/// gives RemoveRange(10, 1), dropping the oldest. A color already stored keeps its place.
		/// </summary>
		private void UpdateRecentColors(Color color)
		{
			if (!this._themeColorsColumns.ContainsColor(color) && !this._standardColorsColumns.ContainsColor(color))
			{
				bool finded = false;
				foreach (Color recentColor in this._recentColors)
				{
					// Color.Equals also compares how a color was created, so a named color and the
					// same ARGB value count as different entries.
					if (recentColor.Equals(color))
					{
						finded = true;
						if (this._recentColorsColumns.SelectedColor.Equals(recentColor))
						{
							this._recentColorsColumns.SelectedColor = recentColor;
						}
						break;
					}
				}

				if (!finded)
				{
					this._recentColors.Insert(0, color);
					if (this._recentColors.Count > this._maxRecentColors)
					{
						this._recentColors.RemoveRange(this._maxRecentColors, this._recentColors.Count - this._maxRecentColors);
					}
				}
			}
			this.UpdateLineColorItemImage();
		}

		/// <summary>
		/// Paints a 16x4 strip of the current color at y = 12 onto the resource bitmap, covering
		/// the bottom four rows of the 16-pixel icon.
		/// </summary>
		private void UpdateLineColorItemImage()
		{
			Bitmap bitmap = RibbonResources.BorderLineColor16;
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.FillRectangle(new SolidBrush(this._selectedColor), 0, 12, 16, 4);
			}
			this._lineColorItem.Image = bitmap;
		}

		private void UpdateColorsContextMenu()
		{
			// The recent heading, columns and separator are shown only when at least one recent
			// color exists.
			this._recentColorsHeading.Visible = this._recentColorsColumns.Visible = this._recentColorsSeparator.Visible = this._recentColors.Count > 0;
			if (this._recentColors.Count == 0)
			{
				this._recentColorsColumns.SetCustomColors(null);
			}
			else
			{
				// Each recent color becomes its own single-color array, newest first.
				Color[][] colors = new Color[this._recentColors.Count][];
				for (int i = 0; i < this._recentColors.Count; i++)
				{
					colors[i] = new Color[] { this._recentColors[i] };
				}
				this._recentColorsColumns.SetCustomColors(colors);
			}
			this.UpdateColumnsSelectedColor();
		}

		/// <summary>
		/// Handlers are detached while the selection is synced, so that if setting SelectedColor
		/// raises SelectedColorChanged it does not reach OnColumnsSelectedColorChanged and raise
		/// OnLineChange merely because the menu opened.
		/// </summary>
		private void UpdateColumnsSelectedColor()
		{
			this._themeColorsColumns.SelectedColorChanged -= new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._standardColorsColumns.SelectedColorChanged -= new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._recentColorsColumns.SelectedColorChanged -= new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._themeColorsColumns.SelectedColor = this._standardColorsColumns.SelectedColor = this._recentColorsColumns.SelectedColor = this._selectedColor;
			this._themeColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._standardColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
			this._recentColorsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(this.OnColumnsSelectedColorChanged);
		}


		#region IDesignerTool Members

		/// <summary>
		/// With internal handling on, the button is enabled only when the designer reports a
		/// non-empty merged Border value for the selection; this needs Designer to be set.
		/// </summary>
		public void UpdateTool(DesignerToolArgs arg)
		{
			if(_useInternalClickEventHandler)
				// There are some controls like ReportPresenter that don't need any events
				this.Enabled = !this.Designer.GetSelectionMergablePropertyValue(new Border(), "Border", typeof(Border)).IsEmpty;
		}

		/// <summary>
		/// Assigning the current value does nothing; Color.Empty is stored as White; any real
		/// change also updates the recent colors, the color icon and the previews, but raises no
		/// event.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Color), "Black")]
		public Color SelectedColor
		{
			get
			{
				return this._selectedColor;
			}
			set
			{
				if (!value.Equals(this._selectedColor))
				{
					if (value.Equals(Color.Empty))
					{
						this._selectedColor = Color.White;
					}
					else
					{
						this._selectedColor = value;
					}
					this.UpdateRecentColors(this._selectedColor);
					this.UpdateLineImages();
				}
			}
		}

		/// <summary>
		/// Updates only the preview images; OnLineChange is raised by the menu handlers, not here.
		/// </summary>
		[System.ComponentModel.DefaultValue(LineStyle.Solid)]
		public LineStyle SelectedLineStyle
		{
			get
			{
				return this._selectedLineStyle;
			}
			set
			{
				if (this._selectedLineStyle != value)
				{
					this._selectedLineStyle = value;
					this.UpdateLineImages();
				}
			}
		}

		/// <summary>
		/// Like SelectedLineStyle, only the previews change; the width menu's highlight is not
		/// synced.
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		public double SelectedLineWidth
		{
			get
			{
				return this._selectedLineWidth;
			}
			set
			{
				if (this._selectedLineWidth != value)
				{
					this._selectedLineWidth = value;
					this.UpdateLineImages();
				}
			}
		}

		/// <summary>
		/// Moves the Tools registration from the old designer to the new one; assigning the same
		/// instance again is ignored, and null only unregisters.
		/// </summary>
		public ReportDesigner Designer
		{
			get
			{
				return this._reportDesigner;
			}
			set
			{
				if (!System.Object.ReferenceEquals(value, this._reportDesigner))
				{
					if (this._reportDesigner != null)
						this._reportDesigner.Tools.Remove(this);
					this._reportDesigner = value;
					if (this._reportDesigner != null)
						this._reportDesigner.Tools.Add(this);
				}
			}
		}

		/// <summary>
		/// Required by IDesignerTool; this tool shows no status text.
		/// </summary>
		public void SetStatusText(string text)
		{
		}

		#endregion

		#region Item Data Members

		private KryptonContextMenuItem _lineStyleItem;
		private KryptonContextMenuImageSelect _lineStylesImageSelect;
		/// <summary>
		/// Rebuilt by Localize; index order must follow the LineStyle enum.
		/// </summary>
		private ImageList _lineStylesImageList;
		private Size _lineStylesImageSize;

		private KryptonContextMenuItem _lineWidthItem;
		private KryptonContextMenuImageSelect _lineWidthsImageSelect;
		private ImageList _lineWidthsImageList;
		private Size _lineWidthsImageSize;

		private KryptonContextMenuItem _lineColorItem;
		private KryptonContextMenuHeading _themeColorsHeading;
		private KryptonContextMenuColorColumns _themeColorsColumns;
		private KryptonContextMenuHeading _standardColorsHeading;
		private KryptonContextMenuColorColumns _standardColorsColumns;
		private KryptonContextMenuHeading _recentColorsHeading;
		private KryptonContextMenuColorColumns _recentColorsColumns;
		private KryptonContextMenuSeparator _recentColorsSeparator;
		private KryptonContextMenuItems _moreColorsItems;
		private KryptonContextMenuItem _moreColorsItem;

		private KryptonContextMenuItem _lastClickedItem;

		/// <summary>
		/// Cap on _recentColors, set to 10 in the constructor.
		/// </summary>
		private int _maxRecentColors;
		private List<Color> _recentColors;
		/// <summary>
		/// Index-aligned with the images in _lineWidthsImageList; the width handlers read from it
		/// by image index.
		/// </summary>
		private List<Double> lineWidths;

		/// <summary>
		/// Current selections, read by the tracking handlers, OnBorderClick and UpdateLineImages.
		/// </summary>
		private Color _selectedColor;
		private LineStyle _selectedLineStyle;
		private double _selectedLineWidth;

		#endregion

		#region Reporting classes' Data Members
		/* The following data members are used by This container
		 * class as well as all the inner containers contained in
		 * this object. Even though the containers arte contained in the
		 * current class but the containers are not linked directly
		 * to the report engine "OS" and therefore the following
		 * data members are use by the containers for the purpose of
		 * linking them directly to the report "OS".
		 */
		private ReportDesigner _reportDesigner;
		/// <summary>
		/// Used in the constructor to register the menu entries and NoLineText for localization.
		/// </summary>
		private ObjectLocalizer _localizer;

		#endregion Reporting classes' Data Members
	}
}
