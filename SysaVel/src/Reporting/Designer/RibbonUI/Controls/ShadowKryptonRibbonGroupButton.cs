/*
 * A ribbon split button for picking a shadow. It offers a 3×3 grid of direction previews, a Fill
 * submenu (theme, standard and recent colours, No Fill, More Fills) and a Custom Shadow dialog.
 * Every choice ends in the SelectedShadow setter, which refreshes the recent-fills list, the Fill
 * item icon and the button image; most paths then call PerformClick so the button's Click handlers
 * can apply the shadow. Hovering raises ShadowPreview with a candidate shadow, or null when
 * hovering ends, and picking a direction also raises ShadowChange. Each time the menu opens, its
 * state is resynchronised from SelectedShadow, with selection handlers detached meanwhile.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using FrameworkDrawing = SysaVel.Framework.Drawing;
using Localizer = SysaVel.Framework.Localization;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Reporting.Designer.RibbonUI.Localization;


namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
	internal class ShadowKryptonRibbonGroupButton : KryptonRibbonGroupButton
	{
		/// <summary>
		/// Default offset magnitude per axis, used when there is no selected shadow or when an axis
		/// of it is zero; the direction handlers multiply it by -1, 0 or 1.
		/// </summary>
		private const double defaultDX = 50;
		private const double defaultDY = 50;

		private ReportDesigner _designer;

		private FrameworkDrawing.Shadow _selectedShadow;

		public FrameworkDrawing.Shadow SelectedShadow
		{
			get { return _selectedShadow; }
			set
			{
				// Only a value that differs by != triggers the refresh: the fill goes to
				// UpdateRecentFills, with Fill.Empty used for a null shadow so the recent list is
				// left alone, then both icons are redrawn.
				if (value != _selectedShadow)
				{
					if (value == null)	
						_selectedShadow = null;
					else
						_selectedShadow = value;
					UpdateRecentFills(_selectedShadow == null ? FrameworkDrawing.Fill.Empty : _selectedShadow.Fill);
					UpdateFillItemImage();
					UpdateButtonImage();
				}
				
			}
		}

		/// <summary>
		/// Raised while the pointer tracks a direction cell, colour or recent fill; the shadow is
		/// null when tracking leaves those items, which the overloads below signal through
		/// CancelPreview.
		/// </summary>
		public event System.EventHandler<ShadowEventArgs> ShadowPreview;

		private void OnShadowPreview(FrameworkDrawing.Shadow shadow)
		{
			if (ShadowPreview != null)
				ShadowPreview(this, new ShadowEventArgs(shadow));
		}

		/// <summary>
		/// Previews a fill at the current offsets, or at 50,50 when nothing is selected; with
		/// CancelPreview set the fill is ignored and null is sent.
		/// </summary>
		private void OnShadowPreview(FrameworkDrawing.Fill fill, bool CancelPreview)
		{
			if (CancelPreview)
				OnShadowPreview((FrameworkDrawing.Shadow) null);
			else
				if (SelectedShadow != null)
					OnShadowPreview(new FrameworkDrawing.Shadow(SelectedShadow.DX, SelectedShadow.DY, fill));
				else
					OnShadowPreview(new FrameworkDrawing.Shadow(defaultDX, defaultDY, fill));
		}

		/// <summary>
		/// Previews a direction: each axis keeps the magnitude of the selected offset, or 50 if
		/// that offset is zero, and takes its sign from the -1/0/1 direction. A selected shadow at
		/// DX -20, DY 0 with direction (1, -1) previews DX 20, DY -50 in the selected fill.
		/// </summary>
		private void OnShadowPreview(int directionX, int directionY, bool CancelPreview)
		{
			if (CancelPreview)
				OnShadowPreview((FrameworkDrawing.Shadow) null);
			else
				if (SelectedShadow != null)
					OnShadowPreview(new FrameworkDrawing.Shadow(System.Math.Abs(SelectedShadow.DX == 0 ? defaultDX : SelectedShadow.DX) * directionX,
								System.Math.Abs(SelectedShadow.DY == 0 ? defaultDY : SelectedShadow.DY) * directionY,
								SelectedShadow.Fill));
				else
					OnShadowPreview(new FrameworkDrawing.Shadow(defaultDX * directionX,defaultDY * directionY,defaultFill));
		}

		/// <summary>
		/// Raised from the direction grid's selection handler, including when the custom dialog
		/// moves the grid selection; other changes reach listeners only through PerformClick.
		/// </summary>
		public event System.EventHandler<ShadowEventArgs> ShadowChange;

		private void OnShadowChange(FrameworkDrawing.Shadow shadow)
		{
			if (ShadowChange != null)
				ShadowChange(this, new ShadowEventArgs(shadow));
		}

		/// <summary>
		/// Fill of the selected shadow, or Fill.Empty when there is none. Setting it builds a new
		/// Shadow that keeps the current offsets (or 50,50) and assigns it through SelectedShadow.
		/// </summary>
		private FrameworkDrawing.Fill SelectedFill
		{
			get
			{
				if (SelectedShadow != null)
					return SelectedShadow.Fill;
				else
					return FrameworkDrawing.Fill.Empty;
			}
			set
			{
				if (SelectedShadow == null)
					SelectedShadow = new FrameworkDrawing.Shadow(defaultDX, defaultDY, value);
				else
					SelectedShadow = new FrameworkDrawing.Shadow(SelectedShadow.DX, SelectedShadow.DY, value);
			}
		}

		/// <summary>
		/// Light gray fill used for new shadows and whenever a direction is picked while the
		/// current fill is Empty.
		/// </summary>
		FrameworkDrawing.Fill defaultFill = new FrameworkDrawing.SolidFill(System.Drawing.Color.LightGray);

		public ShadowKryptonRibbonGroupButton(ReportDesigner designer, ObjectLocalizer localizer)
		{
			ButtonType = GroupButtonType.Split;
			_designer = designer;
			// The field is still null here, so this assignment does not pass the setter's change
			// check; the refresh methods the setter calls use menu controls created below.
			SelectedShadow = null;
			_maxRecentFills = 10;
			_localizer = localizer;
			//shadows imageselect
			_shadowsImageSelect = new KryptonContextMenuImageSelect();
			_shadowsImageSelect.ButtonStyle = ButtonStyle.CalendarDay;
			_shadowsImageSelect.Padding = new Padding(0, 1, 0, 1);
			_shadowsImageSelect.ImageIndexStart = 0;
			_shadowsImageList = new ImageList();
			_shadowsImageList.ImageSize = new Size(48, 48);
			_shadowsImageList.ColorDepth = ColorDepth.Depth32Bit;
			_shadowsImageSelect.ImageList = _shadowsImageList;
			// Three items per row turns the nine images into a 3×3 grid.
			_shadowsImageSelect.LineItems = 3;
			_shadowsImageSelect.SelectedIndexChanged += new System.EventHandler(_shadowsImageSelect_SelectedIndexChanged);
			_shadowsImageSelect.TrackingImage += new System.EventHandler<ImageSelectEventArgs>(_shadowsImageSelect_TrackingImage);
			// Images are added row by row: rows are DY -10, 0, 10 and columns DX -10, 0, 10, so
			// index = (sign(DY)+1)*3 + sign(DX)+1. Index 4 is the centred, no-offset cell, and the
			// handlers below encode and decode directions with this layout.
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(-10, -10, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(0, -10, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(10, -10, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(-10, 0, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(0, 0, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(10, 0, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(-10, 10, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(0, 10, new FrameworkDrawing.SolidFill(Color.LightGray))));
			_shadowsImageList.Images.Add(DrawShadowImage(new FrameworkDrawing.Shadow(10, 10, new FrameworkDrawing.SolidFill(Color.LightGray))));

			//fill headings
			_shadowDirectionHeading = new KryptonContextMenuHeading();
			_themeFillsHeading = new KryptonContextMenuHeading();
			_themeFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
			_standardFillsHeading = new KryptonContextMenuHeading();
			_standardFillsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
			_themeFillsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_themeFillsColumns.TrackingColor += new System.EventHandler<ColorEventArgs>(OnColumnsTrackingColor);
			_standardFillsColumns.TrackingColor += new System.EventHandler<ColorEventArgs>(OnColumnsTrackingColor);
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
			// One row of up to ten swatches.
			_recentFillsImageSelect.LineItems = _maxRecentFills;
			_recentFillsImageSelect.SelectedIndexChanged += new System.EventHandler(OnRecentFillsSelectedIndexChanged);
			_recentFillsImageSelect.TrackingImage += new System.EventHandler<ImageSelectEventArgs>(OnRecentFillsTrackingImage);
			// Capacity is one above the limit because UpdateRecentFills inserts before trimming.
			_recentFills = new System.Collections.Generic.List<FrameworkDrawing.Fill>(11);
			_recentFillsSeparator = new KryptonContextMenuSeparator();
			_noFillItem = new KryptonContextMenuItem();
			_noFillItem.Image = RibbonResources.NoColor16;
			// With AutoClose off the menu stays open on click; OnNoFillClick closes it itself with
			// ItemClicked so the close handler applies the fill.
			_noFillItem.AutoClose = false;
			_noFillItem.Click += new System.EventHandler(OnNoFillClick);
			_moreFillsItem = new KryptonContextMenuItem();
			_moreFillsItem.Image = RibbonResources.MoreColors16;
			_moreFillsItem.AutoClose = false;
			_moreFillsItem.Click += new System.EventHandler(OnMoreFillsClick);
			_fillContextMenu = new KryptonContextMenuItem();
			_fillContextMenu.Items.AddRange(new KryptonContextMenuItemBase[]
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
				new KryptonContextMenuItems
				(
					new KryptonContextMenuItemBase[]
					{
						_noFillItem
					}
				),
				new KryptonContextMenuSeparator(),
				new KryptonContextMenuItems
				(
					new KryptonContextMenuItemBase[]
					{
						_moreFillsItem
					}
				)
			});
			_customShadow = new KryptonContextMenuItem();
			_customShadow.Image = RibbonResources.MoreColors16;
			_customShadow.AutoClose = false;
			_customShadow.Click += new System.EventHandler(_customShadow_Click);
			//context
			KryptonContextMenu kryptonContextMenu = new KryptonContextMenu();
			kryptonContextMenu = new KryptonContextMenuP();
			kryptonContextMenu.Items.Add(_shadowDirectionHeading);
			kryptonContextMenu.Items.Add(_shadowsImageSelect);
			kryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());
			kryptonContextMenu.Items.Add(new KryptonContextMenuItems (new KryptonContextMenuItemBase[] {_fillContextMenu, _customShadow}));

			// Opening resynchronises the items from the current shadow, and Closed may apply the
			// choice.
			KryptonContextMenu = kryptonContextMenu;
			kryptonContextMenu.Opening += new CancelEventHandler(OnContextMenuOpening);
			kryptonContextMenu.Closed += new ToolStripDropDownClosedEventHandler(_contextMenu_Closed);
			// Covers all nine images. Each assignment that changes the index runs the selection
			// handler, which sets SelectedShadow, raises ShadowChange and calls PerformClick; the
			// final index 8 is the down-right cell, matching the positive default offsets set
			// next.
			_shadowsImageSelect.ImageIndexEnd = 8;
			_shadowsImageSelect.SelectedIndex = 0;
			_shadowsImageSelect.SelectedIndex = 8;
			SelectedShadow = new FrameworkDrawing.Shadow(defaultDX, defaultDY, defaultFill);
			UpdateFillItemImage();
			//localizer
			_localizer.Add(_themeFillsHeading, "Fill.ThemeFills", "Text", "Theme Fills");
			_localizer.Add(_standardFillsHeading, "Fill.StandardFills", "Text", "Standard Fills");
			_localizer.Add(_recentFillsHeading, "Fill.RecentFills", "Text", "Recent Fills");
			_localizer.Add(_noFillItem, "Fill.NoFill", "Text", "No Fill");
			_localizer.Add(_moreFillsItem, "Fill.MoreFills", "Text", "More Fills...");
			_localizer.Add(_shadowDirectionHeading, "Shadow.ShadowDirection", "Text", "Shadow Direction");
			_localizer.Add(_fillContextMenu, "Shadow.Fill", "Text", "Fill");
			_localizer.Add(_customShadow, "Fill.CustomShadow", "Text", "Custom Shadow...");
		}

		void _customShadow_Click(object sender, System.EventArgs e)
		{
			// The dialog edits a clone, so cancelling leaves SelectedShadow untouched.
			ShadowEditor shadowEditor = new ShadowEditor(_designer);
			shadowEditor.Shadow = (FrameworkDrawing.Shadow)SelectedShadow.Clone();
			shadowEditor.UnitName = _designer.Document.MetricUnit.ShortName;
			if (shadowEditor.ShowDialog() == DialogResult.OK)
			{
				SelectedShadow = shadowEditor.Shadow;
				// Moves the grid to the cell for the new signs: DX -3, DY 7 gives (1+1)*3 + (-1)+1
				// = 6, bottom-left. If the index changes, the selection handler rebuilds the
				// shadow with the same signed offsets, swaps an Empty fill for the default fill,
				// raises ShadowChange and clicks; AssignSelectedShadow then clicks again.
				_shadowsImageSelect.SelectedIndex = (System.Math.Sign(SelectedShadow.DY) + 1) * 3 + System.Math.Sign(SelectedShadow.DX) + 1;
				AssignSelectedShadow();
			}
		}

		void _shadowsImageSelect_TrackingImage(object sender, ImageSelectEventArgs e)
		{
			// A negative index means the pointer left the grid, so the preview is cancelled.
			if (e.ImageIndex < 0)
				OnShadowPreview((FrameworkDrawing.Shadow)null);
			else
			{
				//direction shadows
				int dx = 0;
				int dy = 0;

				// Decodes the grid position into -1/0/1 directions; index 5, for example, gives dx
				// 1, dy 0.
				dx = e.ImageIndex % 3 - 1;
				dy = System.Convert.ToInt32(e.ImageIndex / 3) - 1;

				OnShadowPreview(dx, dy, false);

			}
		}

		void _shadowsImageSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores the cleared state (-1).
			if (_shadowsImageSelect.SelectedIndex < 0)
				return;
			int dx = 0;
			int dy = 0;

			dx = _shadowsImageSelect.SelectedIndex % 3 - 1;
			dy = System.Convert.ToInt32(_shadowsImageSelect.SelectedIndex / 3) - 1;

			double _defaultDx = defaultDX;
			double _defaultDy = defaultDY;
			FrameworkDrawing.Fill _defaultFill = defaultFill;

			// Keeps the current magnitudes and fill so that only the direction changes; zero axes
			// fall back to 50 and an Empty fill to light gray. A red shadow at DX -20, DY 0 with
			// index 2 becomes DX 20, DY -50 in red.
			if (SelectedShadow != null)
			{
				if (SelectedShadow.DX != 0)
					_defaultDx = System.Math.Abs(SelectedShadow.DX);
				if (SelectedShadow.DY != 0)
					_defaultDy = System.Math.Abs(SelectedShadow.DY);
				if (SelectedShadow.Fill != FrameworkDrawing.Fill.Empty)
					_defaultFill = SelectedShadow.Fill;
			}

			SelectedShadow = new FrameworkDrawing.Shadow(_defaultDx*dx, _defaultDy*dy, _defaultFill);
			// ShadowChange is raised before PerformClick, and both see the new shadow already
			// stored.
			OnShadowChange(SelectedShadow);
			AssignSelectedShadow();
		}

		void OnRecentFillsTrackingImage(object sender, ImageSelectEventArgs e)
		{
			// Index -1 means tracking left the swatches; any other index maps straight into
			// _recentFills because the images are rebuilt in list order.
			if (e.ImageIndex != -1)
				OnShadowPreview(_recentFills[e.ImageIndex], false);
			else
				OnShadowPreview(FrameworkDrawing.Fill.Empty, true);
		}

		void OnColumnsTrackingColor(object sender, ColorEventArgs e)
		{
			// An empty colour is reported when the pointer leaves the columns.
			if (!e.Color.IsEmpty)
				OnShadowPreview(new FrameworkDrawing.SolidFill(e.Color), false);
			else
			   OnShadowPreview(FrameworkDrawing.Fill.Empty, true);
		}

		/// <summary>
		/// PerformClick raises the button's Click so its handlers apply SelectedShadow; any
		/// exception they throw is discarded here.
		/// </summary>
		private void AssignSelectedShadow()
		{
			try
			{
				PerformClick();
			}
			catch
			{
			}
		}

		void _contextMenu_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			// _performClick is set when the menu opens and cleared by More Fills, so closing by an
			// item click applies the choice unless the More Fills dialog was opened in this
			// session.
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && _performClick)
			{
				AssignSelectedShadow();
			}
		}

		private void OnRecentFillsSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A negative index is the cleared state that UpdateColumnsSelectedFill sets while
			// syncing.
			if (_recentFillsImageSelect.SelectedIndex >= 0)
			{
				SelectedFill = _recentFills[_recentFillsImageSelect.SelectedIndex];
				AssignSelectedShadow();
			}
		}

		private void OnMoreFillsClick(object sender, System.EventArgs e)
		{
			// Stops the close handler from clicking again; the dialog's OK path below applies the
			// fill itself.
			_performClick = false;
			FillEditorForm fillEditor = new FillEditorForm { Fill = SelectedFill };
			if (fillEditor.ShowDialog() == DialogResult.OK)
			{
				SelectedFill = fillEditor.Fill;
				AssignSelectedShadow();

			}
		}

		private void OnNoFillClick(object sender, System.EventArgs e)
		{
			SelectedFill = FrameworkDrawing.Fill.Empty;
			KryptonContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);
		}

		private void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
			// Only stores the fill; unlike the recent-fills handler it does not call
			// AssignSelectedShadow.
			SelectedFill = new FrameworkDrawing.SolidFill(e.Color);
		}

		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			UpdateContextMenu();
		}

		private void UpdateContextMenu()
		{
			_performClick = true;
			// The recent section is hidden while the list is empty.
			_recentFillsHeading.Visible = 
			_recentFillsImageSelect.Visible = 
			_recentFillsSeparator.Visible = _recentFills.Count > 0;
			_noFillItem.Checked = FrameworkDrawing.Fill.IsNullOrEmpty(SelectedFill);
			UpdateColumnsSelectedFill();
		}

		private void UpdateColumnsSelectedFill()
		{
			// Detaches the selection handlers while selections are set in code, since they would
			// otherwise store a fill or click the button.
			_themeFillsColumns.SelectedColorChanged -= new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged -= new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_recentFillsImageSelect.SelectedIndexChanged -= new System.EventHandler(OnRecentFillsSelectedIndexChanged);

			// Only a solid fill can be shown in the colour columns; other or empty fills set
			// Transparent as the selection.
			if (!FrameworkDrawing.Fill.IsNullOrEmpty(SelectedFill) && SelectedFill is FrameworkDrawing.SolidFill)
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = ((FrameworkDrawing.SolidFill) SelectedFill).Color;
			else
				_themeFillsColumns.SelectedColor = _standardFillsColumns.SelectedColor = System.Drawing.Color.Transparent;
			
			// Clears the selection, then selects the first recent fill equal to the current one,
			// if any.
			_recentFillsImageSelect.SelectedIndex = -1;
			foreach (FrameworkDrawing.Fill fill in _recentFills)
			{
				if (fill.Equals(SelectedFill))
				{
					_recentFillsImageSelect.SelectedIndex = _recentFills.IndexOf(fill);
					break;
				}
			}

			_themeFillsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_standardFillsColumns.SelectedColorChanged += new System.EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
			_recentFillsImageSelect.SelectedIndexChanged += new System.EventHandler(OnRecentFillsSelectedIndexChanged);
		}

		private void UpdateFillItemImage()
		{
			// Paints the bottom four pixel rows (y 12 to 15) of the 16×16 Fill icon with the
			// fill's brush, or a dark gray outline of that strip when there is no fill.
			Bitmap bitmap = RibbonResources.BorderFill16;
			using(Graphics g = Graphics.FromImage(bitmap))
			{
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 12, 16, 4);
				System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(0, 12, 15, 3);
				if (!FrameworkDrawing.Fill.IsNullOrEmpty(SelectedFill))
					g.FillRectangle(SelectedFill.CreateBrush(rect), rect);
				else
					g.DrawRectangle(Pens.DarkGray, rect2);
			}
			_fillContextMenu.Image = bitmap;
		}

		public void Localize()
		{
			var l = Localizer.Language.CurrentLanguage;
		}

		private void UpdateRecentFills(FrameworkDrawing.Fill fill)
		{
			// findAsStandard ends true when the fill needs no new entry: either it is a solid
			// colour present in either column set, or it is already in the list.
			bool findAsStandard = false;
			// Null or empty fills leave the list alone; only the Fill icon is redrawn.
			if (!FrameworkDrawing.Fill.IsNullOrEmpty(fill))
			{
				if (fill is FrameworkDrawing.SolidFill)
				{
					System.Drawing.Color color = ((FrameworkDrawing.SolidFill) fill).Color;
					findAsStandard = (_themeFillsColumns.ContainsColor(color) ||
									  _standardFillsColumns.ContainsColor(color));
				}
				if (!findAsStandard)
				{
					foreach (FrameworkDrawing.Fill recentFill in _recentFills)
					{
						if (recentFill.Equals(fill))
						{
							findAsStandard = true;
							int current = _recentFills.IndexOf(recentFill);
							// Setting the index only when it differs keeps
							// OnRecentFillsSelectedIndexChanged, which reassigns SelectedFill and
							// clicks the button, from running for an unchanged selection.
							if (_recentFillsImageSelect.SelectedIndex != current)
								_recentFillsImageSelect.SelectedIndex = current;
							break;
						}
					}
				}
				if (!findAsStandard)
				{
					// New fills go to the front, and the oldest ones beyond ten are dropped: with
					// ten entries, inserting makes eleven and RemoveRange(10, 1) trims the list
					// back.
					_recentFills.Insert(0, fill);

					if (_recentFills.Count > _maxRecentFills)
						_recentFills.RemoveRange(_maxRecentFills, _recentFills.Count - _maxRecentFills);

					// Rebuilt in list order so image indices keep matching _recentFills. Each
					// 15×15 swatch has a translucent black 12×12 border at (1,1) and the fill in
					// an 11×11 area at (2,2).
					_recentFillsImageList.Images.Clear();
					foreach (FrameworkDrawing.Fill recentFill2 in _recentFills)
					{
						Bitmap bitmap = new Bitmap(_recentFillsImageSize.Width, _recentFillsImageSize.Height);
						using (Graphics g = Graphics.FromImage(bitmap))
						{
							g.DrawRectangle(new Pen(Color.FromArgb(110, 0, 0, 0)), new System.Drawing.Rectangle(1, 1, _recentFillsImageSize.Width - 3, _recentFillsImageSize.Height - 3));
							System.Drawing.Rectangle rect = new System.Drawing.Rectangle(2, 2, _recentFillsImageSize.Width - 4, _recentFillsImageSize.Height - 4);
							g.FillRectangle(recentFill2.CreateBrush(rect), rect);
						}
						_recentFillsImageList.Images.Add(bitmap);
					}
					_recentFillsImageSelect.ImageIndexEnd = _recentFills.Count - 1;
					// Selecting the new front entry runs the recent-fills selection handler when
					// the index changes, which reassigns the same fill and clicks the button.
					_recentFillsImageSelect.SelectedIndex = 0;
				}
			}
			UpdateFillItemImage();
		}

		
		private System.Drawing.Bitmap DrawShadowImage(FrameworkDrawing.Shadow shadow)
		{
			Bitmap bitmap = new Bitmap(32, 32);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				int dx = 6;
				int dy = 6;

				// With no shadow or an Empty fill both squares stay centred, so no offset is shown.
				if (shadow != null && shadow.Fill != FrameworkDrawing.Fill.Empty)
				{
					// Offsets are scaled so the larger axis is ±1, then each square moves at most
					// 5 pixels. DX 10, DY -10 puts the front at (1, 11) and the shadow at (11, 1),
					// up and to the right. DX 50, DY 25 gives 5*0.5 = 2.5, which Convert.ToInt32
					// rounds to even, giving 2.
					double max =	System.Math.Max(System.Math.Abs(shadow.DX), System.Math.Abs(shadow.DY));
					double maxdx = System.Math.Sign(shadow.DX) * System.Math.Abs(shadow.DX / (max > 0? max:1));
					double maxdy = System.Math.Sign(shadow.DY) * System.Math.Abs(shadow.DY / (max > 0 ? max : 1));
					dx -= System.Convert.ToInt32(5*maxdx);
					dy -= System.Convert.ToInt32(5*maxdy);
				}
				// The 20×20 front square sits at (dx, dy) and the shadow square mirrors it at
				// (12-dx, 12-dy); at 6,6 both are centred in the 32×32 bitmap.
				int bx = 12 - dx;
				int by = 12 - dy; 
				System.Drawing.Rectangle shadowrect = new System.Drawing.Rectangle(bx, by, 20, 20);
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(dx, dy, 20, 20);

                g.FillRectangle(new SolidBrush(System.Drawing.Color.White), rect);
				// The shadow is painted over the white base, so where the squares overlap it shows
				// through the translucent gradient then drawn on the front square.
				if (shadow != null && !FrameworkDrawing.Fill.IsNullOrEmpty(shadow.Fill))
    				g.FillRectangle(shadow.Fill.CreateBrush(shadowrect), shadowrect);
    		     
				g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.Color.FromArgb(200, 227, 234, 240), System.Drawing.Color.FromArgb(200, 252, 253, 254), 90f), rect);
				g.DrawRectangle(new Pen(System.Drawing.Color.FromArgb(120, 137, 157)), rect);
				g.DrawRectangle(new Pen(System.Drawing.Color.White), rect.X + 1, rect.Y + 1, rect.Width-2, rect.Height-2);
				g.DrawRectangle(new Pen(System.Drawing.Color.Black), rect);
			}

			return bitmap;
		}

		private void UpdateButtonImage()
		{
			// The same 32×32 preview serves both button sizes.
			ImageSmall = DrawShadowImage(SelectedShadow);
			ImageLarge = ImageSmall;
		}
		
		private KryptonContextMenuItem _fillContextMenu;

		private KryptonContextMenuHeading _shadowDirectionHeading;

		private KryptonContextMenuHeading _themeFillsHeading;

		private KryptonContextMenuColorColumns _themeFillsColumns;

		private KryptonContextMenuHeading _standardFillsHeading;

		private KryptonContextMenuColorColumns _standardFillsColumns;

		private KryptonContextMenuHeading _recentFillsHeading;

		private KryptonContextMenuImageSelect _recentFillsImageSelect;

		private ImageList _recentFillsImageList;

		private Size _recentFillsImageSize;

		private KryptonContextMenuSeparator _recentFillsSeparator;

		private KryptonContextMenuItem _noFillItem;

		private KryptonContextMenuItem _moreFillsItem;

		private KryptonContextMenuItem _customShadow;

		/// <summary>
		/// The selected index encodes the shadow direction, using the layout described where the
		/// images are added.
		/// </summary>
		private KryptonContextMenuImageSelect _shadowsImageSelect;

		private ImageList _shadowsImageList;

		private int _maxRecentFills;

		/// <summary>
		/// Holds at most _maxRecentFills fills, newest first, in step with the images in
		/// _recentFillsImageList.
		/// </summary>
		private List<FrameworkDrawing.Fill> _recentFills;

		/// <summary>
		/// Gates the close handler: UpdateContextMenu sets it, and OnMoreFillsClick clears it.
		/// </summary>
		private bool _performClick;

		private ObjectLocalizer _localizer;
	}
}
