/*
 * A ribbon split button that lets the user pick a fill for the designer's selection and writes it
 * to a named property. Its drop-down holds theme and standard color columns, a strip of recent
 * fills, a No Fill item and a More Fills dialog. Every pick goes through SelectedFill, which
 * updates the recent strip and redraws a bar of the fill on the button's icon. Hovering over
 * colors or swatches raises TrackingFill. When the menu closes after an item click the button
 * clicks itself, and with the internal handler that click writes the fill to the selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SysaVel.Reporting;
using SysaVel.Reporting.Designer.RibbonUI;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Framework.Localization;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using System.Drawing;
using SysaVel.Framework.Drawing.Design;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
	/// <summary>
	/// Split button for selection fill.
	/// </summary>
	class FillKryptonRibbonGroupClusterButton : KryptonRibbonGroupClusterButton, IDesignerTool
	{
		#region Fileds

		private KryptonContextMenu _contextMenu = null;
		private KryptonContextMenuHeading _themeFillsHeading = null;
		private KryptonContextMenuColorColumns _themeFillsColumns = null;
		private KryptonContextMenuHeading _standardFillsHeading = null;
		private KryptonContextMenuColorColumns _standardFillsColumns = null;
		private KryptonContextMenuHeading _recentFillsHeading = null;
		private KryptonContextMenuImageSelect _recentFillsImageSelect = null;
		private ImageList _recentFillsImageList = null;
		private Size _recentFillsImageSize = Size.Empty;
		private KryptonContextMenuSeparator _recentFillsSeparator = null;
		private KryptonContextMenuItem _noFillItem = null;
		private KryptonContextMenuItem _moreFillsItem = null;
		/// <summary>
		/// Caps the recent list and also sets how many swatches the recent strip shows per line.
		/// </summary>
		private int _maxRecentFills = 10;
		private List<Fill> _recentFills = null;
		private Image _imageSmall = null;
		/// <summary>
		/// Set on every menu opening and cleared by More Fills, so a menu close only clicks the
		/// button when the dialog path has not already done so.
		/// </summary>
		private bool _performClick = false;

		/// <summary>
		/// Never null: the SelectedFill setter maps null to Fill.Empty.
		/// </summary>
		private Fill _selectedFill = Fill.Empty;

		private ReportDesigner _reportDesigner = null;

		private string _fillPropertyName = null;

		#endregion Fileds

		#region Properties

		/// <summary>
		/// Setting a new value only updates the recent list and the icon; the fill reaches the
		/// selection only through a button click.
		/// </summary>
		public Fill SelectedFill
		{
			get { return _selectedFill; }
			set
			{
				if (value != _selectedFill)
				{
					if (value == null)
						_selectedFill = Fill.Empty;
					else 
						_selectedFill = value;

					UpdateRecentFills(_selectedFill);
				}					
			}
		}

		/// <summary>
		/// Moves this button from the old designer's Tools collection to the new one; null leaves
		/// it registered nowhere.
		/// </summary>
		public ReportDesigner Designer
		{
			get { return _reportDesigner; }
			set
			{
				if (value != _reportDesigner)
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

		/// <summary>
		/// Hides the base property: the plain icon is kept here and only a copy with the fill bar
		/// drawn on it is handed to the base.
		/// </summary>
		public new Image ImageSmall
		{
			get { return _imageSmall; }
			set
			{
				_imageSmall = value;
				UpdateFillItemImage();
			}
		}

		#endregion Properties

		#region Events

		/// <summary>
		/// Carries the fill under the pointer, or Fill.Empty when the pointer is over no color or
		/// swatch.
		/// </summary>
		internal event EventHandler<TrackingFillEventArgs> TrackingFill;

		void OnTrackingIndex(TrackingFillEventArgs e)
		{
			if (TrackingFill != null)
				TrackingFill(this, e);
		}

		#endregion Events
		#region Constructors

		/// <summary>
		/// With useInternalClickEventHandler false, clicks do not apply the fill here, so the owner
		/// must handle Click itself. The designer is assigned last, after the menu is built.
		/// </summary>
		public FillKryptonRibbonGroupClusterButton(ReportDesigner designer,
			bool useInternalClickEventHandler)
		{
			ButtonType = GroupButtonType.Split;

			//KryptonContextMenuItems.
			_themeFillsHeading = new KryptonContextMenuHeading();
			_themeFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);			
			_standardFillsHeading = new KryptonContextMenuHeading();
			_standardFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
			// Both color columns share the same handlers, so a pick in either is treated alike.
			_themeFillsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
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
			_recentFillsImageSelect.LineItems = _maxRecentFills;
			_recentFillsImageSelect.SelectedIndexChanged += new EventHandler(OnRecentFillsSelectedIndexChanged);
			_recentFillsImageSelect.TrackingImage += new EventHandler<ImageSelectEventArgs>(OnRecentFillsTrackingImage);
			// One spare slot because a new fill is inserted before the list is trimmed back to the
			// cap.
			_recentFills = new List<Fill>(_maxRecentFills + 1);
			_recentFillsSeparator = new KryptonContextMenuSeparator();
			_noFillItem = new KryptonContextMenuItem();
			_noFillItem.Image = RibbonResources.NoColor16;
			// The item does not close the menu on its own; OnNoFillClick closes it with
			// ItemClicked so that the close handler clicks the button.
			_noFillItem.AutoClose = false;
			_noFillItem.Click += new EventHandler(OnNoFillClick);
			_moreFillsItem = new KryptonContextMenuItem();
			_moreFillsItem.Image = RibbonResources.MoreColors16;
			_moreFillsItem.AutoClose = false;
			_moreFillsItem.Click += new EventHandler(OnMoreFillsClick);
			_contextMenu = new KryptonContextMenu();
			_contextMenu.Items.AddRange(
				new KryptonContextMenuItemBase[]
				{
					_themeFillsHeading, 
						_themeFillsColumns, 
						new KryptonContextMenuSeparator(), 
						_standardFillsHeading, 
						_standardFillsColumns, 
						new KryptonContextMenuSeparator(), 
						_recentFillsHeading, 
						_recentFillsImageSelect,
						_recentFillsSeparator,
						new KryptonContextMenuItems(
						new KryptonContextMenuItemBase[]
						{
							_noFillItem
						}),
						new KryptonContextMenuSeparator(),
						new KryptonContextMenuItems(
						new KryptonContextMenuItemBase[]
						{
							_moreFillsItem
						}),
				});
			_contextMenu.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
			_contextMenu.Closed += new ToolStripDropDownClosedEventHandler(_contextMenu_Closed);
			KryptonContextMenu = _contextMenu;

			if (useInternalClickEventHandler)
				Click += new EventHandler(OnFillButtonClick);

			UpdateFillItemImage();
			Localize();

			this.Designer = designer;
		}

		void OnRecentFillsTrackingImage(object sender, ImageSelectEventArgs e)
		{
			// An index of -1 means no swatch is under the pointer.
			if (e.ImageIndex != -1)
				OnTrackingIndex(new TrackingFillEventArgs(_recentFills[e.ImageIndex]));
			else
				OnTrackingIndex(new TrackingFillEventArgs(Fill.Empty));
		}

		void OnColumnsTrackingColor(object sender, ColorEventArgs e)
		{
			if (!e.Color.IsEmpty)
				OnTrackingIndex(new TrackingFillEventArgs(new SolidFill(e.Color)));
			else
				OnTrackingIndex(new TrackingFillEventArgs(Fill.Empty));

		}

		void _contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Only a close caused by an item click applies the fill; a close for any other reason
			// leaves the selection unchanged.
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked &&
				_performClick)
				PerformClick();
				
		}

		/// <summary>
		/// Uses the internal click handler, so a click writes SelectedFill to the selection.
		/// </summary>
		public FillKryptonRibbonGroupClusterButton(ReportDesigner designer) : this(designer, true)
		{
		}

		#endregion Constructors

		#region Event Handlers

		void OnFillButtonClick(object sender, EventArgs e)
		{
			// Needs Designer to be set whenever a property name is set; an empty SelectedFill is
			// written as well, which is how No Fill clears a fill.
			if (!String.IsNullOrEmpty(_fillPropertyName))
				this.Designer.SetSelectionPropertyValue(_fillPropertyName, typeof(Fill), _selectedFill);
		}

		void OnRecentFillsSelectedIndexChanged(object sender, EventArgs e)
		{
			// A negative index means the strip has no selection and leaves SelectedFill alone.
			if (_recentFillsImageSelect.SelectedIndex >= 0)
				SelectedFill = _recentFills[_recentFillsImageSelect.SelectedIndex];
		}

		void OnMoreFillsClick(object sender, EventArgs e)
		{
			// Cleared first so closing the menu does not click again; the fill is applied below
			// only when the dialog returns OK, and Cancel applies nothing.
			_performClick = false;
			Fill fill = _selectedFill;
			FillEditorForm dlg = new FillEditorForm { Fill = fill };
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				SelectedFill = dlg.Fill;
				PerformClick();
			}
		}

		void OnNoFillClick(object sender, EventArgs e)
		{
			SelectedFill = Fill.Empty;
			_contextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);
		}

		void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
			SelectedFill = new SolidFill(e.Color);
		}

		void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UpdateContextMenu();
		}

		#endregion Event Handlers	

		#region Methods
		/// <summary>
		/// Runs on each opening, which re-arms the close-click and syncs the controls with
		/// SelectedFill.
		/// </summary>
		void UpdateContextMenu()
		{
			_performClick = true;
			// The recent heading, strip and separator are hidden while no fill has been recorded.
			_recentFillsHeading.Visible = _recentFillsImageSelect.Visible = _recentFillsSeparator.Visible = _recentFills.Count > 0;
			_noFillItem.Checked  = Fill.IsNullOrEmpty(_selectedFill);
			UpdateColumnsSelectedFill();
		}

		/// <summary>
		/// Change handlers are detached while the controls are set from code, so these assignments
		/// do not loop back into SelectedFill and the recent list. Non-solid or empty fills show
		/// Transparent in both columns, and the strip highlights the first equal recent fill or
		/// none.
		/// </summary>
		void UpdateColumnsSelectedFill()
		{
			_themeFillsColumns.SelectedColorChanged -= new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged -= new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_recentFillsImageSelect.SelectedIndexChanged -= new EventHandler(OnRecentFillsSelectedIndexChanged);
			if (!Fill.IsNullOrEmpty(_selectedFill) && _selectedFill is SolidFill)
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = ((SolidFill)_selectedFill).Color;
			else
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = Color.Transparent;
			_recentFillsImageSelect.SelectedIndex = -1;
			foreach (Fill fill in _recentFills)
				if (fill.Equals(_selectedFill))
				{
					_recentFillsImageSelect.SelectedIndex = _recentFills.IndexOf(fill);
					break;
				}

			_themeFillsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_recentFillsImageSelect.SelectedIndexChanged += new EventHandler(OnRecentFillsSelectedIndexChanged);
		}

		/// <summary>
		/// Paints the selected fill into the bottom 4 rows (y 12 to 15) of a 16-pixel-wide copy of
		/// the icon, or a dark gray outline when the fill is empty. Painting a clone keeps the
		/// stored icon unchanged, so repeated calls never stack bars; ImageSmall must be a Bitmap
		/// for the cast.
		/// </summary>
		void UpdateFillItemImage()
		{
			if (ImageSmall != null)
			{
				Bitmap image = (Bitmap)ImageSmall.Clone();
				using (Graphics g = Graphics.FromImage(image))
				{
					Rectangle fillRect = new Rectangle(0, 12, 16, 4);
					// DrawRectangle covers width plus one pixel, so 15 by 3 outlines the same 16
					// by 4 area that the fill covers.
					Rectangle drawRect = new Rectangle(0, 12, 15, 3);

					if (!Fill.IsNullOrEmpty(_selectedFill))
						g.FillRectangle(_selectedFill.CreateBrush(fillRect), fillRect);
					else
						g.DrawRectangle(Pens.DarkGray, drawRect);
				}
				base.ImageSmall = image;
			}
		}

		#endregion Methods

		#region IMultiLanguageSupport Members

		/// <summary>
		/// Each text is looked up under the ribbon designer form's key, with the English text as
		/// fallback.
		/// </summary>
		public void Localize()
		{
			ILanguage lan = Language.CurrentLanguage;

			_themeFillsHeading.Text = lan.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextThemeFills", "Theme Fills");
			_standardFillsHeading.Text = lan.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextStandardFills", "Standard Fills");
			_recentFillsHeading.Text = lan.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextRecentFills", "Recent Fills");
			_noFillItem.Text = lan.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextNoFill", "No Fill");
			_moreFillsItem.Text = lan.GetString("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextMoreFills", "More Fills...");
		}

		/// <summary>
		/// Empty fills are never recorded, and solid colors already in either column are not
		/// recorded either. A fill already in the list keeps its place and is only selected; any
		/// other fill goes to the front and every swatch is redrawn. Example: with 10 entries a new
		/// fill makes 11, and RemoveRange(10, 1) drops the oldest.
		/// </summary>
		void UpdateRecentFills(Fill fill)
		{
			bool inTheme = false;

			if (!Fill.IsNullOrEmpty(fill))
			{
				if (fill is SolidFill)
				{
					Color color = ((SolidFill)fill).Color;
					inTheme = _themeFillsColumns.ContainsColor(color) ||
						_standardFillsColumns.ContainsColor(color);
				}
				if (!inTheme)
				{
					foreach (Fill f in _recentFills)
					{
						if (f.Equals(fill))
						{
							inTheme = true;
							int index = _recentFills.IndexOf(f);
							if (_recentFillsImageSelect.SelectedIndex != index)
								_recentFillsImageSelect.SelectedIndex = index;
							break;
						}
					}
				}
				if (!inTheme)
				{
					_recentFills.Insert(0, fill);
					if (_recentFills.Count > _maxRecentFills)
						_recentFills.RemoveRange(_maxRecentFills, _recentFills.Count - _maxRecentFills);
					_recentFillsImageList.Images.Clear();
					foreach (Fill f in _recentFills)
					{
						// Each 15 by 15 swatch gets a translucent black border over pixels 1 to 13
						// and the fill inside it over pixels 2 to 12.
						Bitmap image = new Bitmap(_recentFillsImageSize.Width, _recentFillsImageSize.Height);
						using (Graphics g = Graphics.FromImage(image))
						{
							g.DrawRectangle(new Pen(Color.FromArgb(110, 0, 0, 0)),
								new Rectangle(1, 1, _recentFillsImageSize.Width - 3, _recentFillsImageSize.Height - 3));

							Rectangle rect = new Rectangle(2, 2, _recentFillsImageSize.Width - 4, _recentFillsImageSize.Height - 4);
							g.FillRectangle(f.CreateBrush(rect), rect);
						}
						_recentFillsImageList.Images.Add(image);
					}
					// Limits the strip to the images that exist now.
					_recentFillsImageSelect.ImageIndexEnd = _recentFills.Count - 1;
					// This fires OnRecentFillsSelectedIndexChanged, but the entry at 0 is the fill
					// just set, so SelectedFill sees no change and returns.
					_recentFillsImageSelect.SelectedIndex = 0;
				}
			}

			UpdateFillItemImage();
		}

		#endregion		

		#region IDesignerTool Members

		public void UpdateTool(DesignerToolArgs arg)
		{
			// Disabled when no property name is set or when the designer's merged value for that
			// property, queried with Fill.Empty as the default, is empty; Designer must not be
			// null.
			Enabled = !String.IsNullOrEmpty(_fillPropertyName) &&
				!Designer.GetSelectionMergablePropertyValue(Fill.Empty, _fillPropertyName, typeof(Fill)).IsEmpty;
		}

		/// <summary>
		/// Status text is not shown by this button.
		/// </summary>
		public void SetStatusText(string text)
		{
		}

		#endregion
	}
}
