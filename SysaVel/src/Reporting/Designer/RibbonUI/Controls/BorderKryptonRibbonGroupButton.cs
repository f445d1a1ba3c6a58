/*
 * Provides a split ribbon button for the report designer that applies border lines to the current
 * selection. Its context menu offers single sides, no border, all borders, a more-borders dialog,
 * and pickers for line color, width and style. The chosen style, color and width are combined into
 * one BorderLine when a border action runs. The most recently clicked action is remembered, so
 * clicking the main part of the button repeats it. Depending on a constructor flag, the result is
 * either written to the designer's selection or handed out through the OnBorderChange and
 * OnGetBorderValue events. Picker state is refreshed from the stored selections each time the menu
 * opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Reporting.Designer.RibbonUI.Localization;
using BorderLine=SysaVel.Framework.Drawing.BorderLine;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
	/// <summary>
	/// Represents button used in KryptonRibbon
	/// </summary>
	class BorderKryptonRibbonGroupButton : KryptonRibbonGroupButton, IDesignerTool
	{
		#region Delegates

		/// <summary>
		/// Signature of OnBorderChange, raised instead of writing to the designer when the internal
		/// click handling is turned off.
		/// </summary>
		public delegate void BoderChandedEventHandler(object sender, BorderChangedEventArgs e);
		/// <summary>
		/// Signature of OnGetBorderValue, which the more-borders action uses to ask an outside
		/// handler for the border to edit.
		/// </summary>
		public delegate void GetBorderValueEventHandler(object sender, GetBorderValueEventArgs e);

		#endregion

		#region Event Arguments

		/// <summary>
		/// Carries a changed border out to an OnBorderChange handler, plus flags that say which
		/// sides the handler should take from NewBorder.
		/// </summary>
		public class BorderChangedEventArgs : EventArgs
		{
			#region Fields

			/// <summary>
			/// One flag per side. True means that side of NewBorder is the new value; false sides
			/// hold only a blank BorderLine and should be left alone.
			/// </summary>
			private bool _leftLine;
			private bool _topLine;
			private bool _rightLine;
			private bool _BottomLine;

			/// <summary>
			/// The border to apply. For the no-border action this is null and every flag is true.
			/// </summary>
			private Border _newBorder;

			#endregion

			#region Properties

			public bool LeftLine
			{
				get { return _leftLine; }
			}

			public bool TopLine
			{
				get { return _topLine; }
			}

			public bool RightLine
			{
				get { return _rightLine; }
			}

			public bool BottomLine
			{
				get { return _BottomLine; }
			}

			public Border NewBorder
			{
				get { return _newBorder; }
			}

			#endregion

			#region Constructors

			/// <summary>
			/// Parameters come in top, bottom, left, right order, which matches the Border
			/// constructor used by the click handler.
			/// </summary>
			public BorderChangedEventArgs(bool topLine, bool BottomLine, bool leftLine, bool rightLine, Border newBorder)
			{
				_leftLine = leftLine;
				_rightLine = rightLine;
				_topLine = topLine;
				_BottomLine = BottomLine;
				_newBorder = newBorder;
			}

			/// <summary>
			/// Used for whole-border results (all borders, no border, dialog), so all four sides
			/// are marked as changed.
			/// </summary>
			public BorderChangedEventArgs(Border newBorder)
			{
				_leftLine = true;
				_rightLine = true;
				_topLine = true;
				_BottomLine = true;
				_newBorder = newBorder;
			}
			#endregion
		}

		/// <summary>
		/// Sent out by the more-borders action. It starts with a default Border, and a handler may
		/// replace Border with the selection's current value before the dialog opens.
		/// </summary>
		public class GetBorderValueEventArgs : EventArgs
		{
			public Border Border { get; set; }

			public GetBorderValueEventArgs(Border border)
			{
				Border = border;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Invoked directly when the internal handler is off, so a subscriber must be attached
		/// before any border action runs in that mode.
		/// </summary>
		public event BoderChandedEventHandler OnBorderChange;
		/// <summary>
		/// Raised only by the more-borders action, and only when the internal handler is off. It
		/// must have a subscriber in that mode.
		/// </summary>
		public event GetBorderValueEventHandler OnGetBorderValue;

		#endregion

		#region Fields

		private KryptonContextMenu _contextMenu;
		private KryptonContextMenuItem _bottomBorderItem;
		private KryptonContextMenuItem _topBorderItem;
		private KryptonContextMenuItem _leftBorderItem;
		private KryptonContextMenuItem _rightBorderItem;
		private KryptonContextMenuItem _noBorderItem;
		private KryptonContextMenuItem _allBordersItem;

		private KryptonContextMenuItem _lineStyleItem;
		private KryptonContextMenuImageSelect _lineStylesImageSelect;
		/// <summary>
		/// Holds one 120x20 preview per LineStyle value, in Enum.GetValues order. The picker's
		/// selected index is read straight back as a LineStyle, so this order must not change.
		/// </summary>
		private ImageList _lineStylesImageList;
		private Size _lineStylesImageSize;

		private KryptonContextMenuItem _lineWidthItem;
		private KryptonContextMenuImageSelect _lineWidthsImageSelect;
		private ImageList _lineWidthsImageList;
		private Size _lineWidthsImageSize;
		/// <summary>
		/// Widths offered by the width picker. The picker index maps directly into this list, so
		/// images must be added in the same order.
		/// </summary>
		private List<double> lineWidths;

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
		private KryptonContextMenuItem _moreBordersItem;

		/// <summary>
		/// The action the main part of the split button repeats. It starts as the bottom-border
		/// item and changes whenever a menu border item is clicked.
		/// </summary>
		private KryptonContextMenuItem _lastClickedItem;

		private int _maxRecentColors;
		/// <summary>
		/// Custom colors picked outside the theme and standard palettes, newest first, capped at
		/// _maxRecentColors.
		/// </summary>
		private List<Color> _recentColors;

		private Color _selectedColor;
		private LineStyle _selectedLineStyle;
		private double _selectedLineWidth;

		private ReportDesigner _reportDesigner;
		private ObjectLocalizer _localizer;

		#endregion

		#region Properties

		[System.ComponentModel.DefaultValue(typeof(Color), "Black")]
		public Color SelectedColor
		{
			get { return _selectedColor; }
			// Only real changes are handled. Color.Empty is stored as White, and every accepted
			// color goes through UpdateRecentColors, which also redraws the color strip on the
			// menu icon.
			set
			{
				if (!value.Equals(_selectedColor))
				{
                    if (value.Equals(Color.Empty))
                    {
                        _selectedColor = Color.White;
                    }
                    else
                    {
                        _selectedColor = value;
                    }
					UpdateRecentColors(_selectedColor);
				}
			}
		}

		[System.ComponentModel.DefaultValue(LineStyle.Solid)]
		public LineStyle SelectedLineStyle
		{
			get { return _selectedLineStyle; }
			// Only stores the style. The picker and its icon catch up the next time the context
			// menu opens.
			set
			{
				if (_selectedLineStyle != value)
				{
					_selectedLineStyle = value;
				}
			}
		}

		[System.ComponentModel.DefaultValue(1)]
		public double SelectedLineWidth
		{
			get { return _selectedLineWidth; }
			// Only stores the width. No code pushes this value back into the width picker.
			set
			{
				if (_selectedLineWidth != value)
				{
					_selectedLineWidth = value;
				}
			}
		}

		public ReportDesigner Designer
		{
			get { return _reportDesigner; }
			// Moves this tool from the old designer's Tools list to the new one, so this setter
			// keeps the button in at most one designer's list. Assigning null just detaches it.
			set
			{
				if (value != _reportDesigner)
				{
					if (_reportDesigner != null) _reportDesigner.Tools.Remove(this);
					_reportDesigner = value;
					if (_reportDesigner != null) _reportDesigner.Tools.Add(this);
				}
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// True writes border results straight into the designer selection. False hands them to
		/// OnBorderChange and OnGetBorderValue instead.
		/// </summary>
		private bool _useInternalClickEventHandler = true;

		public BorderKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer, bool useInternalClickEventHandler)
		{
			_useInternalClickEventHandler = useInternalClickEventHandler;
			// As a split button, the main part raises Click, which repeats the last action, and
			// the arrow part opens the context menu.
			ButtonType = GroupButtonType.Split;
			_selectedColor = Color.Black;
			_selectedLineStyle = LineStyle.Solid;
			_selectedLineWidth = 1;
			_maxRecentColors = 10;
			_recentColors = new List<Color>();

			_localizer = localizer;

			_bottomBorderItem = new KryptonContextMenuItem();
			_bottomBorderItem.Image = RibbonResources.BorderBottom16;

			_topBorderItem = new KryptonContextMenuItem();
			_topBorderItem.Image = RibbonResources.BorderTop16;

			_leftBorderItem = new KryptonContextMenuItem();
			_leftBorderItem.Image = RibbonResources.BorderLeft16;

			_rightBorderItem = new KryptonContextMenuItem();
			_rightBorderItem.Image = RibbonResources.BorderRight16;

			_bottomBorderItem.Click += OnBorderClick;
			_topBorderItem.Click += OnBorderClick;
			_leftBorderItem.Click += OnBorderClick;
			_rightBorderItem.Click += OnBorderClick;

			_noBorderItem = new KryptonContextMenuItem();
			_noBorderItem.Image = RibbonResources.BorderNone16;

			_allBordersItem = new KryptonContextMenuItem();
			_allBordersItem.Image = RibbonResources.BorderAll16;

			_noBorderItem.Click += OnBorderClick;
			_allBordersItem.Click += OnBorderClick;

			//Create line color items
			_lineColorItem = new KryptonContextMenuItem();
			_themeColorsHeading = new KryptonContextMenuHeading();
			_themeColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
			_standardColorsHeading = new KryptonContextMenuHeading();
			_standardColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
			_recentColorsHeading = new KryptonContextMenuHeading();
			_recentColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.None);
			_recentColorsSeparator = new KryptonContextMenuSeparator();
			_moreColorsItems = new KryptonContextMenuItems();
			_moreColorsItem = new KryptonContextMenuItem();
			_moreColorsItem.Image = RibbonResources.MoreColors16;

			_lineColorItem.Items.Add(_themeColorsHeading);
			_lineColorItem.Items.Add(_themeColorsColumns);
			_lineColorItem.Items.Add(new KryptonContextMenuSeparator());
			_lineColorItem.Items.Add(_standardColorsHeading);
			_lineColorItem.Items.Add(_standardColorsColumns);
			_lineColorItem.Items.Add(new KryptonContextMenuSeparator());
			_lineColorItem.Items.Add(_recentColorsHeading);
			_lineColorItem.Items.Add(_recentColorsColumns);
			_lineColorItem.Items.Add(_recentColorsSeparator);
			_moreColorsItems.Items.Add(_moreColorsItem);
			_lineColorItem.Items.Add(_moreColorsItems);

			_moreColorsItem.Click += OnMoreColorsClick;
			_themeColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_standardColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_recentColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;

			//Create line style context menu items
			_lineStyleItem = new KryptonContextMenuItem();
			_lineStylesImageSelect = new KryptonContextMenuImageSelect();
			_lineStyleItem.Items.Add(_lineStylesImageSelect);

			_lineStylesImageSize = new Size(120, 20);
			_lineStylesImageList = new ImageList();
			_lineStylesImageList.ImageSize = _lineStylesImageSize;
			// Enum.GetValues returns the values sorted by value, and the image list is filled in
			// that order. This is what lets the selected index be cast back to a LineStyle.
			Array lineStyles = Enum.GetValues(typeof(LineStyle));
			foreach (object lineStyle in lineStyles)
			{
				// Each real style is drawn as a 2px black stroke on white. With the 120x20 size,
				// xStart is 10 and xEnd is 110, so the line runs from x 10 to 110 at y 10.
				if ((LineStyle) lineStyle != LineStyle.None)
				{
					Bitmap lineStyleBitmap = new Bitmap(_lineStylesImageSize.Width, _lineStylesImageSize.Height);
					using (Graphics bitmapGraphics = Graphics.FromImage(lineStyleBitmap))
					{
						bitmapGraphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, _lineStylesImageSize));
						SimpleStroke borderLine = new SimpleStroke((LineStyle) lineStyle, Color.Black, 2f);
						int xStart = _lineStylesImageSize.Height/2;
						int xEnd = _lineStylesImageSize.Width - xStart;
						bitmapGraphics.DrawLine(borderLine.CreatePen(), xStart, xStart, xEnd, xStart);
					}
					_lineStylesImageList.Images.Add(lineStyleBitmap);
				}
				else //Create No Border image
				{
					Bitmap lineStyleBitmap = new Bitmap(_lineStylesImageSize.Width, _lineStylesImageSize.Height);
					using (Graphics bitmapGraphics = Graphics.FromImage(lineStyleBitmap))
					{
						bitmapGraphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, _lineStylesImageSize));
						int xStart = _lineStylesImageSize.Height/2;
						bitmapGraphics.DrawString("No Border", new Font("Verdana", 10f), Brushes.Black, new Point(xStart, 2));
					}
					_lineStylesImageList.Images.Add(lineStyleBitmap);
				}
			}
			_lineStylesImageSelect.ImageList = _lineStylesImageList;
			_lineStylesImageSelect.ImageIndexStart = 0;
			_lineStylesImageSelect.ImageIndexEnd = lineStyles.Length;
			_lineStylesImageSelect.LineItems = 1;
			_lineStylesImageSelect.Padding = Padding.Empty;
			_lineStylesImageSelect.SelectedIndexChanged += OnLineStylesSelectedIndexChanged;

			//Create line width context menu items
			_lineWidthItem = new KryptonContextMenuItem();
			_lineWidthsImageSelect = new KryptonContextMenuImageSelect();
			_lineWidthItem.Items.Add(_lineWidthsImageSelect);

			_lineWidthsImageSize = new Size(120, 20);
			_lineWidthsImageList = new ImageList { ImageSize = _lineWidthsImageSize };

			_lineWidthItem.Image = RibbonResources.LineWidth;

			// The values are written as floats but stored as doubles. All the listed values are
			// exact in both types.
			lineWidths = new List<double> { 0.5f, 1f, 1.5f, 2f, 2.5f, 3f, 4f, 5f, 6f };
			foreach (double lineWidth in lineWidths)
			{
				Bitmap widthBitmap = new Bitmap(_lineWidthsImageSize.Width, _lineWidthsImageSize.Height);
				using (Graphics bitmapGraphics = Graphics.FromImage(widthBitmap))
				{
					bitmapGraphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, _lineWidthsImageSize));
					SimpleStroke borderLine = new SimpleStroke(LineStyle.Solid, Color.Black, lineWidth);
					// For each width, the label "<width> px" is drawn at x 10, and the sample line
					// runs from x 55 (10 + 45) to 110 at y 10, so the label and the line do not
					// overlap.
					int xStart = _lineWidthsImageSize.Height/2;
					int xEnd = _lineWidthsImageSize.Width - xStart;
					bitmapGraphics.DrawString(lineWidth + " px", new Font("Verdana", 10f), System.Drawing.Brushes.Black, new Point(xStart, 2));
					bitmapGraphics.DrawLine(borderLine.CreatePen(), xStart + 45, xStart, xEnd, xStart);
				}
				_lineWidthsImageList.Images.Add(widthBitmap);
			}
			_lineWidthsImageSelect.ImageList = _lineWidthsImageList;
			_lineWidthsImageSelect.ImageIndexStart = 0;
			_lineWidthsImageSelect.ImageIndexEnd = lineWidths.Count;
			_lineWidthsImageSelect.LineItems = 1;
			// The index is preset before SelectedIndexChanged is hooked up, so this assignment
			// does not change _selectedLineWidth, which stays at 1.
			_lineWidthsImageSelect.SelectedIndex = 0;
			_lineWidthsImageSelect.Padding = Padding.Empty;
			_lineWidthsImageSelect.SelectedIndexChanged += OnLineWidthsSelectedIndexChanged;

			//Create the last context menu itemss
			_moreBordersItem = new KryptonContextMenuItem();
			_moreBordersItem.Image = RibbonResources.MoreBorders16;

			_moreBordersItem.Click += OnBorderClick;

			//Create main context menu
			_contextMenu = new KryptonContextMenu();
			_contextMenu.Items.Add(new KryptonContextMenuItems
			                       	{
			                       		_bottomBorderItem,
			                       		_topBorderItem,
			                       		_leftBorderItem,
			                       		_rightBorderItem,
			                       		new KryptonContextMenuSeparator(),
			                       		_noBorderItem,
			                       		_allBordersItem,
			                       		new KryptonContextMenuSeparator(),
			                       		_lineColorItem,
			                       		_lineWidthItem,
			                       		_lineStyleItem,
			                       		new KryptonContextMenuSeparator(),
			                       		_moreBordersItem
			                       	});
			// Opening the menu re-syncs the color palettes and the line-style picker with the
			// stored selections.
			_contextMenu.Opening += OnContextMenuOpening;

			KryptonContextMenu = _contextMenu;

			//Set default values
			_lastClickedItem = _bottomBorderItem;
			ImageSmall = RibbonResources.BorderBottom16;
			ImageLarge = RibbonResources.BorderBottom32;
			// Clicks on the button itself arrive with the button as sender, not a menu item, so
			// OnBorderClick keeps the current _lastClickedItem.
			Click += OnBorderClick;
			// Draws the initial black strip on the line-color icon, because no SelectedColor
			// change has happened yet to trigger it.
			UpdateLineColorItemImage();

			//Add objects to localizing set
			_localizer.Add(_lineStyleItem, "Border.LineStyle", "Text", "Line St&yle");
			_localizer.Add(_lineWidthItem, "Border.LineWidth", "Text", "Line &Width");
			_localizer.Add(_lineColorItem, "Border.LineColor", "Text", "L&ine Color");
			_localizer.Add(_bottomBorderItem, "Border.BottomBorder", "Text", "B&ottom Border");
			_localizer.Add(_topBorderItem, "Border.TopBorder", "Text", "To&p Border");
			_localizer.Add(_leftBorderItem, "Border.LeftBorder", "Text", "&Left Border");
			_localizer.Add(_rightBorderItem, "Border.RightBorder", "Text", "&Right Border");
			_localizer.Add(_noBorderItem, "Border.NoBorder", "Text", "&No Border");
			_localizer.Add(_allBordersItem, "Border.AllBorders", "Text", "&All Borders");
			_localizer.Add(_themeColorsHeading, "Border.ThemeColors", "Text", "Theme Colors");
			_localizer.Add(_standardColorsHeading, "Border.StandardColors", "Text", "Standard Colors");
			_localizer.Add(_recentColorsHeading, "Border.RecentColors", "Text", "Recent Colors");
			_localizer.Add(_moreColorsItem, "Border.MoreColors", "Text", "More Colors...");
			_localizer.Add(_moreBordersItem, "Border.MoreBorders", "Text", "&More Borders...");
			// Binds the localized no-border text to NoBorderText, whose setter redraws the
			// line-style previews.
			_localizer.Add(this, "Border.NoBorder", "NoBorderText", "No Border");

			// Assigned last so the button is registered with the designer only after its menu is
			// fully built.
			Designer = designer;
		}

		public string NoBorderText {
			get
			{
				return "";
			}
			set
			{
				// Passes the text to Localize, which rebuilds every line-style preview using this
				// text for the None entry.
				Localize(value);
			}
		}

		/// <summary>
		/// Defaults to internal handling, so border results go straight to the designer selection.
		/// </summary>
		public BorderKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer) : this(designer, localizer, true)
		{
			
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs for both menu items and the main button. A menu item updates _lastClickedItem
		/// first. Then one shared BorderLine is built from the current style, color and width, and
		/// the remembered action is applied with the button image switched to match it.
		/// </summary>
		private void OnBorderClick(object sender, System.EventArgs e)
		{
			if (sender is KryptonContextMenuItem)
			{
				_lastClickedItem = (KryptonContextMenuItem) sender;
			}

			// Example: style Dash, color Red and width 2 give one dashed red 2px line, used for
			// whichever side or sides the action targets.
			BorderLine newBorderLine = new BorderLine(SelectedLineStyle, SelectedColor, SelectedLineWidth);
			if (_lastClickedItem == _bottomBorderItem)
			{
				ImageSmall = RibbonResources.BorderBottom16;
				ImageLarge = RibbonResources.BorderBottom32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), new ReportDesigner.GetNewValueMethod((oldValue, newValue) =>
					{
						Border border = (Border)oldValue;
						if (border != null)
						{
							border = new Border(border.TopLine, (BorderLine)newValue, border.LeftLine, border.RightLine);
						}
						else
						{
							border = new Border(new BorderLine(), (BorderLine)newValue, new BorderLine(), new BorderLine());
						}
						return border;
					}), newBorderLine);
				else
					OnBorderChange(this, new BorderChangedEventArgs(false, true, false, false, new Border(new BorderLine(), newBorderLine, new BorderLine(), new BorderLine())));
			}
			else if (_lastClickedItem == _topBorderItem)
			{
				ImageSmall = RibbonResources.BorderTop16;
				ImageLarge = RibbonResources.BorderTop32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), new ReportDesigner.GetNewValueMethod((oldValue, newValue) =>
						{
							Border border = (Border)oldValue;
							if (border != null)
							{
								border = new Border((BorderLine) newValue, border.BottomLine, border.LeftLine, border.RightLine);
							}
							else
							{
								border = new Border((BorderLine) newValue, new BorderLine(), new BorderLine(), new BorderLine());
							}
							return border;
						}), newBorderLine);
				else
					OnBorderChange(this, new BorderChangedEventArgs(true, false, false, false, new Border(newBorderLine, new BorderLine(), new BorderLine(), new BorderLine())));

			}
			else if (_lastClickedItem == _leftBorderItem)
			{
				ImageSmall = RibbonResources.BorderLeft16;
				ImageLarge = RibbonResources.BorderLeft32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), new ReportDesigner.GetNewValueMethod((oldValue, newValue) =>
						{
							Border border = (Border)oldValue;
							if (border != null)
							{
								border = new Border(border.TopLine, border.BottomLine, (BorderLine) newValue, border.RightLine);
							}
							else
							{
								border = new Border(new BorderLine(), new BorderLine(), (BorderLine) newValue, new BorderLine());
							}
							return border;
						}), newBorderLine);
				else
					OnBorderChange(this, new BorderChangedEventArgs(false, false, true, false, new Border(new BorderLine(), new BorderLine(), newBorderLine, new BorderLine())));
			}
			else if (_lastClickedItem == _rightBorderItem)
			{
				ImageSmall = RibbonResources.BorderRight16;
				ImageLarge = RibbonResources.BorderRight32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), new ReportDesigner.GetNewValueMethod((oldValue, newValue) =>
						{
							Border border = (Border)oldValue;
							if (border != null)
							{
								border = new Border(border.TopLine, border.BottomLine, border.LeftLine, (BorderLine) newValue);
							}
							else
							{
								border = new Border(new BorderLine(), new BorderLine(), new BorderLine(), (BorderLine) newValue);
							}
							return border;
						}), newBorderLine);
				else
					OnBorderChange(this, new BorderChangedEventArgs(false, false, false, true, new Border(new BorderLine(), new BorderLine(), new BorderLine(), newBorderLine)));
			}
			else if (_lastClickedItem == _noBorderItem)
			{
				ImageSmall = RibbonResources.BorderNone16;
				ImageLarge = RibbonResources.BorderNone32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), null);
				else
					OnBorderChange(this, new BorderChangedEventArgs(null));
			}
			else if (_lastClickedItem == _allBordersItem)
			{
				ImageSmall = RibbonResources.BorderAll16;
				ImageLarge = RibbonResources.BorderAll32;
				if (_useInternalClickEventHandler)
					Designer.SetSelectionPropertyValue("Border", typeof(Border), new Border(newBorderLine));
				else
					OnBorderChange(this, new BorderChangedEventArgs(new Border(newBorderLine)));
			}
			else if (_lastClickedItem == _moreBordersItem)
			{
				ImageSmall = RibbonResources.MoreBorders16;
				ImageLarge = RibbonResources.MoreBorders32;
				// This action needs a designer with an open document even when results go through
				// events, because otherwise nothing happens.
				if (Designer != null && Designer.Document != null)
				{
					Border border;
					if (_useInternalClickEventHandler)
					{
						// Reads one Border shared by the selection. When the selection has no
						// common value (IsEmpty), the dialog starts from a default Border.
						var mergablePropertyValue = Designer.GetSelectionMergablePropertyValue(
							new Border(), "Border", typeof(Border));
						if (!mergablePropertyValue.IsEmpty)
						{
							border = (Border)mergablePropertyValue.Value;
						}
						else
						{
							border = new Border();
						}
					}
					else
					{
						var eventArgs = new GetBorderValueEventArgs(new Border());
						// A handler can replace eventArgs.Border. If it does not, the dialog opens
						// with the default Border created here.
						OnGetBorderValue(this, eventArgs);
						border = eventArgs.Border;
					}
					BorderForm borderForm = new BorderForm { Border = border };
					// Shown modally. Any result other than OK discards the edits, and nothing is
					// applied.
					DialogResult dialogResult = borderForm.ShowDialog();
					if (dialogResult == DialogResult.OK)
					{
						border = borderForm.Border;

						if (_useInternalClickEventHandler)
							Designer.SetSelectionPropertyValue("Border", typeof(Border), border);
						else
							OnBorderChange(this, new BorderChangedEventArgs(border));
					}
				}
			}
		}

		private void OnLineStylesSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Casts the picker index straight to LineStyle. This relies on the enum values being
			// 0, 1, 2... in the same order the preview images were added.
			_selectedLineStyle = (LineStyle) _lineStylesImageSelect.SelectedIndex;
		}

		private void OnLineWidthsSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes lineWidths with the picker position. Both were filled in the same order, so
			// index 2 gives 1.5.
			_selectedLineWidth = lineWidths[_lineWidthsImageSelect.SelectedIndex];
		}

		private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UpdateContextMenu();
		}

		private void UpdateContextMenu()
		{
			// Width is not re-synced here. Only colors and line style are refreshed when the menu
			// opens.
			UpdateColorsContextMenu();
			UpdateLineStylesContextMenu();
		}

		private void UpdateLineStylesContextMenu()
		{
			// This assignment can raise SelectedIndexChanged, which casts the index back into the
			// same style.
			_lineStylesImageSelect.SelectedIndex = (int) _selectedLineStyle;
			switch (_selectedLineStyle)
			{
				// Sets the submenu icon to the stored style. A style not listed here keeps the
				// previous icon.
				case LineStyle.None:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleNone16;
					break;
				case LineStyle.Solid:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleSolid16;
					break;
				case LineStyle.Dot:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleDottedLine16;
					break;
				case LineStyle.Dash:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleDashedLine16;
					break;
				case LineStyle.DashDot:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleDashAndDotLine16;
					break;
				case LineStyle.DashDotDot:
					_lineStyleItem.Image = RibbonResources.BorderLineStyleDashAndDoubleDotLine16;
					break;
			}
		}


		private void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
			// Palette picks go through the SelectedColor setter, so a new color also updates the
			// recent list and the icon strip.
			SelectedColor = e.Color;
		}

		private void OnMoreColorsClick(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.FullOpen = true;
			// Seeds the dialog with the current color. Cancelling leaves SelectedColor unchanged.
			colorDialog.Color = _selectedColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				SelectedColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Rebuilds the line-style image list in place, in the same order and at the same size as
		/// the constructor, so picker indices still map to LineStyle values. Only the None preview
		/// changes, showing noBorderText.
		/// </summary>
		public void Localize(string noBorderText)
		{
			var language = Framework.Localization.Language.CurrentLanguage;

			//Localize LineStyleImageSelect
			Array lineStyles = Enum.GetValues(typeof(LineStyle));
			_lineStylesImageList.Images.Clear();
			foreach (object lineStyle in lineStyles)
			{
				if ((LineStyle)lineStyle != LineStyle.None)
				{
					Bitmap lineStyleBitmap = new Bitmap(_lineStylesImageSize.Width, _lineStylesImageSize.Height);
					using (Graphics bitmapGraphics = Graphics.FromImage(lineStyleBitmap))
					{
						bitmapGraphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, _lineStylesImageSize));
						SimpleStroke borderLine = new SimpleStroke((LineStyle)lineStyle, Color.Black, 2f);
						int xStart = _lineStylesImageSize.Height / 2;
						int xEnd = _lineStylesImageSize.Width - xStart;
						bitmapGraphics.DrawLine(borderLine.CreatePen(), xStart, xStart, xEnd, xStart);
					}
					_lineStylesImageList.Images.Add(lineStyleBitmap);
				}
				else //Create No Border image
				{
					Bitmap lineStyleBitmap = new Bitmap(_lineStylesImageSize.Width, _lineStylesImageSize.Height);
					using (Graphics bitmapGraphics = Graphics.FromImage(lineStyleBitmap))
					{
						bitmapGraphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, _lineStylesImageSize));
						int xStart = _lineStylesImageSize.Height / 2;
						bitmapGraphics.DrawString(noBorderText, new Font("Verdana", 10f), Brushes.Black, new Point(xStart, 2));
					}
					_lineStylesImageList.Images.Add(lineStyleBitmap);
				}
			}
		}

		private void UpdateRecentColors(Color color)
		{
			// Colors already in the theme or standard palette are never added to the recent list,
			// but the icon is still redrawn for them.
			if (!_themeColorsColumns.ContainsColor(color) && !_standardColorsColumns.ContainsColor(color))
			{
				bool found = false;
				foreach (Color recentColor in _recentColors)
				{
					if (recentColor.Equals(color))
					{
						found = true;
						if (_recentColorsColumns.SelectedColor.Equals(recentColor))
						{
							_recentColorsColumns.SelectedColor = recentColor;
						}
						break;
					}
				}

				if (!found)
				{
					// New colors go to the front. When the list is full, the oldest falls off:
					// with the cap of 10, adding an 11th color removes the entry at index 10.
					_recentColors.Insert(0, color);
					if (_recentColors.Count > _maxRecentColors)
						_recentColors.RemoveRange(_maxRecentColors, _recentColors.Count - _maxRecentColors);
				}
			}
			// Runs on every accepted color change, even when the recent list stays the same.
			UpdateLineColorItemImage();
		}

		private void UpdateLineColorItemImage()
		{
			Bitmap lineColorBitmap = RibbonResources.BorderLineColor16;
			using (Graphics bitmapGraphics = Graphics.FromImage(lineColorBitmap))
			{
				// Paints the selected color as a 16x4 strip across rows 12 to 15 of the 16px
				// line-color icon, then uses that bitmap as the item image.
				bitmapGraphics.FillRectangle(new SolidBrush(_selectedColor), 0, 12, 16, 4);
			}
			_lineColorItem.Image = lineColorBitmap;
		}

		private void UpdateColorsContextMenu()
		{
			// The recent-colors heading, swatches and separator are shown only when there is at
			// least one recent color.
			_recentColorsHeading.Visible = _recentColorsColumns.Visible = _recentColorsSeparator.Visible = _recentColors.Count > 0;

			if (_recentColors.Count == 0)
			{
				_recentColorsColumns.SetCustomColors(null);
			}
			else
			{
				Color[][] customColors = new Color[_recentColors.Count][];
				for (int i = 0; i < _recentColors.Count; i++)
				{
					// Each recent color becomes its own one-swatch column, in newest-first order.
					customColors[i] = new Color[]{_recentColors[i]};
				}
				_recentColorsColumns.SetCustomColors(customColors);
			}

			UpdateColumnsSelectedColor();
		}

		private void UpdateColumnsSelectedColor()
		{
			//Remove handlers and add back after updating selected colors
			//That is need to prevent setting selected color before right value selected
			_themeColorsColumns.SelectedColorChanged -= OnColumnsSelectedColorChanged;
			_standardColorsColumns.SelectedColorChanged -= OnColumnsSelectedColorChanged;
			_recentColorsColumns.SelectedColorChanged -= OnColumnsSelectedColorChanged;
			// The same color is pushed into all three palettes while their handlers are detached,
			// so this sync does not feed back into SelectedColor.
			_themeColorsColumns.SelectedColor = _standardColorsColumns.SelectedColor = _recentColorsColumns.SelectedColor = _selectedColor;
			_themeColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_standardColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_recentColorsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
		}

		#endregion

        public void UpdateTool(DesignerToolArgs arg)
        {
            // The button is enabled only when the selection yields a non-empty shared Border
            // value, which means Designer must be set before this is called.
            this.Enabled = !this.Designer.GetSelectionMergablePropertyValue(new Border(), "Border", typeof(Border)).IsEmpty;
        }

        /// <summary>
        /// Required by IDesignerTool. The button shows no status text, so the call does nothing.
        /// </summary>
        public void SetStatusText(string text)
        {
        }
	}
}
