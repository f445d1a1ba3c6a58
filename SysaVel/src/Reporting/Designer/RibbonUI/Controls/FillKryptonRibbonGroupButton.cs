/*
 * A split ribbon button that picks a Fill for the report designer's current selection. Its
 * drop-down menu offers theme and standard color columns, a strip of recent fills, a No Fill item
 * and a dialog for more fills. Each choice sets SelectedFill, which records the fill among the
 * recent fills and repaints a colored bar on the button images. Hovering over menu entries raises
 * TrackingFill with the fill under the pointer, or Fill.Empty when there is none. With the
 * internal click handler, clicking the button writes the selected fill to the property named by
 * FillPropertyName, and UpdateTool enables the button from the selection's value for that
 * property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using SysaVel.Reporting.Designer.RibbonUI.Localization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
	internal class FillKryptonRibbonGroupButton : KryptonRibbonGroupButton, IDesignerTool
	{
		#region Fields

		private KryptonContextMenuP _contextMenu;
		private KryptonContextMenuHeading _themeFillsHeading, _standardFillsHeading, _recentFillsHeading;
		private KryptonContextMenuColorColumns _themeFillsColumns, _standardFillsColumns;
		private KryptonContextMenuImageSelect _recentFillsImageSelect;
		private KryptonContextMenuSeparator _recentFillsSeparator;
		private KryptonContextMenuItem _noFillItem, _moreFillsItem;
		private ImageList _recentFillsImageList;
		private Size _recentFillsImageSize;
		private int _maxRecentFills;
		/// <summary>
		/// Newest fill first, at most _maxRecentFills entries; its indices match the images in
		/// _recentFillsImageList and the indices of _recentFillsImageSelect.
		/// </summary>
		private List<Fill> _recentFills;
		/// <summary>
		/// _performClick is set on every menu open and cleared by More Fills, which calls
		/// PerformClick itself only when its dialog returns OK.
		/// </summary>
		private bool _performClick, _useInternalClickEventHandler;

		private Fill _selectedFill;
		private ReportDesigner _reportDesigner;
		private string _fillPropertyName;

		private Image _imageLarge;
		private Image _imageSmall;

		private ObjectLocalizer _localizer;

		#endregion

		#region Properties

		public Fill SelectedFill
		{
			get { return _selectedFill; }
			set 
			{
				// The comparison is by reference, so an equal but distinct Fill instance still
				// goes through UpdateRecentFills; null is stored as Fill.Empty.
				if (!ReferenceEquals(value, _selectedFill))
				{
					if (value == null)
						_selectedFill = Fill.Empty;
					else
						_selectedFill = value;

					UpdateRecentFills(_selectedFill);
				}
			}
		}

		public ReportDesigner Designer
		{
			get { return _reportDesigner; }
			set 
			{
				// Moves the registration from the old designer's Tools to the new one, so only the
				// current designer holds this tool.
				if (!ReferenceEquals(value, _reportDesigner))
				{
					if (_reportDesigner != null)
						_reportDesigner.Tools.Remove(this);
					_reportDesigner = value;
					if (_reportDesigner != null)
						_reportDesigner.Tools.Add(this);
				}
			}
		}

		public string FillPropertyName
		{
			get { return _fillPropertyName; }
			set { _fillPropertyName = value; }
		}

		public Image ImageLarge
		{
			get { return _imageLarge; }
			set 
			{ 
				_imageLarge = value;
				// The untouched image is kept in this field while the base property receives a
				// copy with the fill bar, so each repaint starts from a clean image.
				UpdateFillItemImage();
			}
		}

		public Image ImageSmall
		{
			get { return _imageSmall; }
			set 
			{
				_imageSmall = value;
				UpdateFillItemImage();
			}
		}

		#endregion

		#region Events

		internal event EventHandler<TrackingFillEventArgs> TrackingFill;
		/// <summary>
		/// Copying the delegate to a local before the null check keeps a concurrent unsubscribe
		/// from leaving a null handler between the check and the call.
		/// </summary>
		private void OnTrackingIndex(TrackingFillEventArgs e)
		{
			EventHandler<TrackingFillEventArgs> handler = TrackingFill;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		public FillKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer,bool useInternalClickEventHandler)
		{
			_useInternalClickEventHandler = useInternalClickEventHandler;
			// Split type separates the part that applies the current fill from the arrow that
			// opens the menu.
			ButtonType = GroupButtonType.Split;

			_maxRecentFills = 10;
			_selectedFill = Fill.Empty;
			_localizer = localizer;

			_themeFillsHeading = new KryptonContextMenuHeading();
			_themeFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
			_standardFillsHeading = new KryptonContextMenuHeading();
			_standardFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);

			_themeFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_standardFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_themeFillsColumns.TrackingColor += new EventHandler<ColorEventArgs>(OnColumnsTrackingColor);
			_standardFillsColumns.TrackingColor += new EventHandler<ColorEventArgs>(OnColumnsTrackingColor);

			_recentFillsHeading = new KryptonContextMenuHeading();
			_recentFillsImageSelect = new KryptonContextMenuImageSelect();
			_recentFillsImageSelect.ButtonStyle = ButtonStyle.CalendarDay;
			_recentFillsImageSelect.Padding = new Padding(0, 1, 0, 1);
			_recentFillsImageSelect.ImageIndexStart = 0;
			_recentFillsImageSize = new Size(15, 15);
			_recentFillsImageList = new ImageList();
			_recentFillsImageList.ImageSize = _recentFillsImageSize;
			_recentFillsImageList.ColorDepth = ColorDepth.Depth32Bit;
			_recentFillsImageSelect.ImageList = _recentFillsImageList;
			// Ten items per line, matching the cap of recent fills, so the recent fills fit on one
			// line.
			_recentFillsImageSelect.LineItems = _maxRecentFills;
			_recentFillsImageSelect.SelectedIndexChanged += new EventHandler(OnRecentFillsSelectedIndexChanged);
			_recentFillsImageSelect.TrackingImage += new EventHandler<ImageSelectEventArgs>(OnRecentFillsTrackingImage);
			// Capacity 11 holds the temporary eleventh entry that UpdateRecentFills inserts before
			// trimming back to 10.
			_recentFills = new List<Fill>(11);
			_recentFillsSeparator = new KryptonContextMenuSeparator();

			_noFillItem = new KryptonContextMenuItem();
			_noFillItem.Image = RibbonResources.NoColor16;
			// The menu stays open on this click; OnNoFillClick closes it with ItemClicked itself
			// so that _contextMenu_Closed applies the fill.
			_noFillItem.AutoClose = false;
			_noFillItem.Click += new EventHandler(OnNoFillClick);

			_moreFillsItem = new KryptonContextMenuItem();
			_moreFillsItem.Image = RibbonResources.MoreColors16;
			_moreFillsItem.AutoClose = false;
			_moreFillsItem.Click += new EventHandler(OnMoreFillsClick);

			_contextMenu = new KryptonContextMenuP();
			_contextMenu.Items.AddRange(new KryptonContextMenuItemBase[] {
				_themeFillsHeading,
				_themeFillsColumns,
				new KryptonContextMenuSeparator(),
				_standardFillsHeading,
				_standardFillsColumns,
				new KryptonContextMenuSeparator(),
				_recentFillsHeading,
				_recentFillsImageSelect,
				_recentFillsSeparator,
				new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _noFillItem }),
				new KryptonContextMenuSeparator(),
				new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _moreFillsItem })
			});
			_contextMenu.Opening += new CancelEventHandler(OnContextMenuOpening);
			_contextMenu.TrackingMenuItem += new EventHandler<TrackingMenuItemEventArgs>(_contextMenu_TrackingMenuItem);
			_contextMenu.Closed += new ToolStripDropDownClosedEventHandler(_contextMenu_Closed);

			this.KryptonContextMenu = _contextMenu;

			// Without the internal handler the owner must handle Click, and UpdateTool keeps the
			// button enabled.
			if (useInternalClickEventHandler)
			{
				this.Click += OnFillButtonClick;
			}

			UpdateFillItemImage();

			// Localized text
			_localizer.Add(_themeFillsHeading, "Fill.ThemeFills", "Text", "Theme Fills");
			_localizer.Add(_standardFillsHeading, "Fill.StandardFills", "Text", "Standart Fills");
			_localizer.Add(_recentFillsHeading, "Fill.RecentFills", "Text", "Recent Fills");
			_localizer.Add(_noFillItem, "Fill.NoFill", "Text", "No Fill");
			_localizer.Add(_moreFillsItem, "Fill.MoreFills", "Text", "More Fills");

			// The property setter is used so the button is added to the designer's Tools.
			this.Designer = designer;
		}

		private void _contextMenu_TrackingMenuItem(object sender, TrackingMenuItemEventArgs e)
		{
			// Hovering No Fill previews a transparent solid fill; hovering any other menu item
			// reports Fill.Empty.
			if (e.MenuItem == _noFillItem)
				OnTrackingIndex(new TrackingFillEventArgs(new SolidFill(Color.Transparent)));
			else
				OnTrackingIndex(new TrackingFillEventArgs(Fill.Empty));
		}

		private void OnRecentFillsTrackingImage(object sender, ImageSelectEventArgs e)
		{
			// Index -1 means no image is under the pointer; other indices map straight to
			// _recentFills because ImageIndexStart is 0.
			if (e.ImageIndex != -1)
				OnTrackingIndex(new TrackingFillEventArgs(_recentFills[e.ImageIndex]));
			else
				OnTrackingIndex(new TrackingFillEventArgs(Fill.Empty));
		}

		private void OnColumnsTrackingColor(object sender, ColorEventArgs e)
		{
			if (!e.Color.IsEmpty)
				OnTrackingIndex(new TrackingFillEventArgs(new SolidFill(e.Color)));
			else
				OnTrackingIndex(new TrackingFillEventArgs(Fill.Empty));
		}


		#region Event Handlers

		public FillKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer) : this(designer,localizer,true)
		{
		}
		private void _contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Applies the chosen fill as if the main button were clicked: picking a swatch sets
			// SelectedFill, the menu closes with ItemClicked, and PerformClick runs
			// OnFillButtonClick.
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && _performClick)
				PerformClick();
		}

		private void OnFillButtonClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_fillPropertyName))
			{
				this.Designer.SetSelectionPropertyValue(_fillPropertyName, typeof(Fill), _selectedFill);
			}
		}

		private void OnRecentFillsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (_recentFillsImageSelect.SelectedIndex >= 0)
				SelectedFill = _recentFills[_recentFillsImageSelect.SelectedIndex];
		}

		private void OnMoreFillsClick(object sender, EventArgs e)
		{
			_performClick = false;
			// The dialog starts from the current fill; only OK commits the result and applies it.
			FillEditorForm fillEditor = new FillEditorForm { Fill = _selectedFill };
			if (fillEditor.ShowDialog() == DialogResult.OK)
			{
				SelectedFill = fillEditor.Fill;
				PerformClick();
			}
		}

		private void OnNoFillClick(object sender, EventArgs e)
		{
			SelectedFill = Fill.Empty;
			_contextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);
		}

		private void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
			SelectedFill = new SolidFill(e.Color);
		}

		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			UpdateContextMenu();
		}

		#endregion

		#region Other Methods

		private void UpdateContextMenu()
		{
			_performClick = true;
			// The whole recent section is hidden while no recent fill exists.
			_recentFillsHeading.Visible = _recentFillsImageSelect.Visible = _recentFillsSeparator.Visible = (_recentFills.Count > 0);
			_noFillItem.Checked = Fill.IsNullOrEmpty(_selectedFill);
			UpdateColumnsSelectedFill();
		}

		private void UpdateColumnsSelectedFill()
		{
			// Handlers are detached so that showing the current fill in the columns and strip does
			// not run the SelectedFill setter and reshuffle the recent fills.
			_themeFillsColumns.SelectedColorChanged -= this.OnColumnsSelectedColorChanged;
			_standardFillsColumns.SelectedColorChanged -= this.OnColumnsSelectedColorChanged;
			_recentFillsImageSelect.SelectedIndexChanged -= this.OnRecentFillsSelectedIndexChanged;
			// Only a non-empty SolidFill can be shown in the columns; any other fill sets both
			// columns to Transparent.
			if (!Fill.IsNullOrEmpty(_selectedFill) && _selectedFill is SolidFill)
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = ((SolidFill)_selectedFill).Color;
			else
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = Color.Transparent;
			// Cleared first so nothing stays highlighted when the current fill is not among the
			// recent fills.
			_recentFillsImageSelect.SelectedIndex = -1;
			foreach (Fill fill in _recentFills)
				if (fill.Equals(_selectedFill))
				{
					_recentFillsImageSelect.SelectedIndex = _recentFills.IndexOf(fill);
					break;
				}

			_themeFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_standardFillsColumns.SelectedColorChanged += OnColumnsSelectedColorChanged;
			_recentFillsImageSelect.SelectedIndexChanged += OnRecentFillsSelectedIndexChanged;
		}

		private void UpdateFillItemImage()
		{
			if (ImageSmall != null)
			{
				// The bar covers the bottom 4 of 16 rows. The empty outline is 15 by 3 because
				// DrawRectangle paints one pixel past its width and height, so it stays inside the
				// same 16 by 4 area.
				Bitmap image = (Bitmap)ImageSmall.Clone();
				using (Graphics g = Graphics.FromImage(image))
				{
					Rectangle rect1 = new Rectangle(0, 12, 16, 4), rect2 = new Rectangle(0, 12, 15, 3);
					if (!Fill.IsNullOrEmpty(_selectedFill))
						g.FillRectangle(_selectedFill.CreateBrush(rect1), rect1);
					else
						g.DrawRectangle(Pens.DarkGray, rect2);
				}
				base.ImageSmall = image;
			}
			if (ImageLarge != null)
			{
				Bitmap image = (Bitmap)ImageLarge.Clone();
				using (Graphics g = Graphics.FromImage(image))
				{
					// The same bar for the 32-pixel image: the bottom 8 rows, or a 31 by 7
					// outline.
					Rectangle rect1 = new Rectangle(0, 24, 32, 8), rect2 = new Rectangle(0, 24, 31, 7);
					if (!Fill.IsNullOrEmpty(_selectedFill))
						g.FillRectangle(_selectedFill.CreateBrush(rect1), rect1);
					else
						g.DrawRectangle(Pens.DarkGray, rect2);
				}
				base.ImageLarge = image;
			}
		}

		private void UpdateRecentFills(Fill fill)
		{
			bool exist = false;
			if (!Fill.IsNullOrEmpty(fill))
			{
				#region Check Color In DropDowns

				// A solid color already offered in either column set is not added to the recent
				// fills.
				if (fill is SolidFill)
				{
					Color color = ((SolidFill)fill).Color;
					exist = _themeFillsColumns.ContainsColor(color) || _standardFillsColumns.ContainsColor(color);
				}

				#endregion

				#region Check In Recent

				if (!exist)
				{
					// A fill that is already recent is only selected and keeps its place in the
					// order.
					foreach (Fill recentFill in _recentFills)
						if (recentFill.Equals(fill))
						{
							exist = true;
							int index = _recentFills.IndexOf(recentFill);
							if (_recentFillsImageSelect.SelectedIndex != index)
								_recentFillsImageSelect.SelectedIndex = index;
							break;
						}
				}

				#endregion

				#region Insert New

				if (!exist)
				{
					// Insert new fill into first place
					_recentFills.Insert(0, fill);
					// For example, with 10 recent fills the insert makes 11, and RemoveRange(10,
					// 1) drops the oldest.
					if (_recentFills.Count > _maxRecentFills)
						_recentFills.RemoveRange(_maxRecentFills, _recentFills.Count - _maxRecentFills);

					// Update image select images
					_recentFillsImageList.Images.Clear();
					foreach (Fill createFill in _recentFills)
					{
						Bitmap bitmap = new Bitmap(_recentFillsImageSize.Width, _recentFillsImageSize.Height);
						using (Graphics g = Graphics.FromImage(bitmap))
						{
							// In a 15 by 15 image the border at (1,1) with size 12 spans pixels 1
							// to 13, and the fill at (2,2) with size 11 spans pixels 2 to 12, just
							// inside the border.
							g.DrawRectangle(new Pen(Color.FromArgb(110, 0, 0, 0)), new Rectangle(1, 1, _recentFillsImageSize.Width - 3, _recentFillsImageSize.Height - 3));
							Rectangle rect = new Rectangle(2, 2, _recentFillsImageSize.Width - 4, _recentFillsImageSize.Height - 4);
							g.FillRectangle(createFill.CreateBrush(rect), rect);
						}
						_recentFillsImageList.Images.Add(bitmap);
					}
					// Limits the strip to the images that exist.
					_recentFillsImageSelect.ImageIndexEnd = _recentFills.Count - 1;

					// Select first item
					_recentFillsImageSelect.SelectedIndex = 0;
				}

				#endregion
			}

			// Update button image
			UpdateFillItemImage();
		}
		#endregion

		#region IDesignerTool Members

		public void UpdateTool(DesignerToolArgs arg)
		{
			// Without the internal handler the button is always enabled. Otherwise it needs a
			// property name, and the value the designer returns for the selection, with Fill.Empty
			// as the default, must not be empty.
			Enabled = !_useInternalClickEventHandler || (!string.IsNullOrEmpty(_fillPropertyName)
				&& !this.Designer.GetSelectionMergablePropertyValue(Fill.Empty, _fillPropertyName, typeof(Fill)).IsEmpty);
		}

		/// <summary>
		/// Status text is ignored by this tool.
		/// </summary>
		public void SetStatusText(string text)
		{
		}

		#endregion
	}

	/// <summary>
	/// Carries the fill being previewed while the pointer moves over the menu; Fill.Empty means
	/// that no fill is under the pointer.
	/// </summary>
	internal class TrackingFillEventArgs : EventArgs
	{
		#region Fields

		private Fill _fill;
		#endregion

		#region Properties

		public Fill Fill
		{
			get { return _fill; }
			set { _fill = value; }
		}

		#endregion

		public TrackingFillEventArgs(Fill fill)
		{
			_fill = fill;
		}
	}
}
