/*
 * A split ribbon button for choosing a colour, which shows the current colour as a strip along the
 * bottom of its icon. Its drop-down menu holds the Office theme and standard palettes, a row of up
 * to ten recently chosen colours that appear in neither palette, and a More Colors item that opens
 * the Windows colour dialog. Picking from a palette, accepting the dialog or clicking the button's
 * main part raises ColorChanged. Hovering over a palette forwards the hovered colour through
 * ColorTracking. Each time the menu opens, it rebuilds the recent row and sets every palette's
 * highlight to SelectedColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Reporting.Designer.RibbonUI.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
	/// <summary>
	/// Kripton ribbon group ColorPicker control.
	/// </summary>
	internal class KriptonRibbonGroupColorPicker : KryptonRibbonGroupButton
	{
		/// <summary>
		/// Every raise site passes this picker as the sender, not the palette that fired.
		/// </summary>
		internal delegate void ColorChangedEventHandler(object Sender, ColorEventArgs e);

		/// <summary>
		/// Raised with empty EventArgs from the main-button click, from a palette selection and
		/// from an accepted colour dialog.
		/// </summary>
		private EventHandler click;

		/// <summary>
		/// Event ColorChanged.
		/// </summary>
		internal event EventHandler ColorChanged
		{
			// ColorChanged is stored in the private click field. Every raise site invokes it
			// only when a handler is attached.
			add { click += value; }
			remove { click -= value; }
		}

		/// <summary>
		/// Raised from the three palettes' TrackingColor handlers when a subscriber is
		/// attached.
		/// </summary>
		private ColorChangedEventHandler colorTracking;
		/// <summary>
		/// ColorTracking event.
		/// </summary>
		internal event ColorChangedEventHandler ColorTracking
		{
			add { colorTracking += value; }
			remove { colorTracking -= value; }
		}

		/// <summary>
		/// Gets and sets the selected color.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		public Color SelectedColor
		{
			get { return _selectedColor; }
			set
			{
				// The recent list is updated only on a real change, but the icon strip is redrawn
				// on every assignment.
				if (!value.Equals(_selectedColor))
				{
				    // Color.Empty is stored as White instead.
				    if (value.Equals(Color.Empty))
                        _selectedColor = Color.White;
                    else
                        _selectedColor = value;
					UpdateRecentColors(_selectedColor);
				}
                UpdateLineColorItemImage();
			}
		}

        #region CustomColors
        private KryptonContextMenu _contextMenu;

        private KryptonContextMenuHeading _themeColorsHeading;
        private KryptonContextMenuColorColumns _themeColorsColumns;

        private KryptonContextMenuHeading _standardColorsHeading;
        private KryptonContextMenuColorColumns _standardColorsColumns;

        private KryptonContextMenuHeading _recentColorsHeading;
        private KryptonContextMenuColorColumns _recentColorsColumns;
        private KryptonContextMenuSeparator _recentColorsSeparator;

        private KryptonContextMenuItems _moreColorsItems;
        private KryptonContextMenuItem _moreColorsItem;

        /// <summary>
        /// Upper bound on the length of _recentColors; set to 10 in the constructor.
        /// </summary>
        private int _maxRecentColors;
		private List<Color> _recentColors;
		private Color _selectedColor;
        private ObjectLocalizer _localizer;

        #endregion CustomColors

		/// <summary>
		/// Creates new object KriptonRibbonGroupColorPicker.
		/// </summary>
        public KriptonRibbonGroupColorPicker(ReportDesigner designer, ObjectLocalizer localizer)
		{
			this.ButtonType = GroupButtonType.Split;
			// This runs before the palettes and _recentColors exist. UpdateRecentColors leaves the
			// list alone here because the palette fields are still null.
			this.SelectedColor = Color.Black;
            _maxRecentColors = 10;
            _recentColors = new List<Color>();
            _localizer = localizer;

            _contextMenu = new KryptonContextMenu();

            //Установка палитры
            _themeColorsHeading = new KryptonContextMenuHeading();
            _themeColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
            _standardColorsHeading = new KryptonContextMenuHeading();
            _standardColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
            _recentColorsHeading = new KryptonContextMenuHeading();
            // Starts with no colours; it is filled from _recentColors each time the menu opens.
            _recentColorsColumns = new KryptonContextMenuColorColumns(ColorScheme.None);
            _recentColorsSeparator = new KryptonContextMenuSeparator();
            _moreColorsItems = new KryptonContextMenuItems();
            _moreColorsItem = new KryptonContextMenuItem();
            _moreColorsItem.Image = RibbonResources.MoreColors16;

            _contextMenu.Items.Add(_themeColorsHeading);
            _contextMenu.Items.Add(_themeColorsColumns);
            _contextMenu.Items.Add(new KryptonContextMenuSeparator());

            _contextMenu.Items.Add(_standardColorsHeading);
            _contextMenu.Items.Add(_standardColorsColumns);
            _contextMenu.Items.Add(new KryptonContextMenuSeparator());

            _contextMenu.Items.Add(_recentColorsHeading);
            _contextMenu.Items.Add(_recentColorsColumns);
            // The recent section's separator is kept in a field so that its visibility can follow
            // the list, unlike the other two separators.
            _contextMenu.Items.Add(_recentColorsSeparator);

            //Установка обрабоичика нажатия "More Colors"
            _moreColorsItems.Items.Add(_moreColorsItem);
            _contextMenu.Items.Add(_moreColorsItems);
            _moreColorsItem.Click += new EventHandler(OnMoreColorsClick);

            _themeColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _themeColorsColumns.TrackingColor += new EventHandler<ColorEventArgs>(_themeColorsColumns_TrackingColor);
            _standardColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _standardColorsColumns.TrackingColor += new EventHandler<ColorEventArgs>(_standardColorsColumns_TrackingColor);

            _recentColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _recentColorsColumns.TrackingColor += new EventHandler<ColorEventArgs>(_recentColorsColumns_TrackingColor);
            // Refreshing on Opening makes the recent row and highlights reflect changes made since
            // the menu last showed.
            _contextMenu.Opening += new CancelEventHandler(OnContextMenuOpening);
            this.KryptonContextMenu = _contextMenu;
            this.ImageSmall = RibbonResources.BorderLineColor16;
            this.ImageLarge = RibbonResources.BorderLineColor16;
			this.Click += new EventHandler(KriptonRibbonGroupColorPicker_Click);
            // Redraws the strip over the BorderLineColor16 icon just assigned, because the redraw
            // in the earlier SelectedColor assignment ran before this image was set.
            UpdateLineColorItemImage();
            // The headings and the More Colors item get their Text through the localizer by key
            // and target property, rather than by direct assignment.
            _localizer.Add(_themeColorsHeading, "ColorBtn.ThemeColors", "Text", "Theme Colors");
            _localizer.Add(_standardColorsHeading, "ColorBtn.StandardColors", "Text", "Standard Colors");
            _localizer.Add(_recentColorsHeading, "ColorBtn.RecentColors", "Text", "Recent Colors");
            _localizer.Add(_moreColorsItem, "ColorBtn.MoreColors", "Text", "More Colors...");
        }

        /// <summary>
        /// All three TrackingColor handlers are identical. Each re-raises the hovered colour as
        /// ColorTracking with this picker as sender.
        /// </summary>
        private void _recentColorsColumns_TrackingColor(object sender, ColorEventArgs e)
        {
            if (colorTracking != null) colorTracking(this, new ColorEventArgs(e.Color));
        }

        private void _standardColorsColumns_TrackingColor(object sender, ColorEventArgs e)
        {
            if (colorTracking != null) colorTracking(this, new ColorEventArgs(e.Color));
        }

        private void _themeColorsColumns_TrackingColor(object sender, ColorEventArgs e)
        {
            if (colorTracking != null) colorTracking(this, new ColorEventArgs(e.Color));
        }

		private void KriptonRibbonGroupColorPicker_Click(object sender, EventArgs e)
		{
			// Clicking the main part re-raises ColorChanged without changing SelectedColor, so
			// subscribers apply the current colour again.
			if (click != null) click(this, new System.EventArgs());
		}

		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			UpdateContextMenu();
		}

		private void UpdateContextMenu()
		{
			UpdateColorsContextMenu();
		}

		private void OnColumnsSelectedColorChanged(object sender, ColorEventArgs e)
		{
            // Set before raising, so handlers that read SelectedColor see the new colour.
            SelectedColor = e.Color;
			if (click != null) click(this, new System.EventArgs());
		}

		private void OnMoreColorsClick(object sender, EventArgs e)
		{
			// FullOpen shows the custom-colour section at once. Cancel leaves SelectedColor
			// unchanged and raises nothing.
			ColorDialog dialog = new ColorDialog();
            dialog.FullOpen = true;
			dialog.Color = _selectedColor;
            var result = dialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				SelectedColor = dialog.Color;
                if (click != null) click(this, new System.EventArgs());
			}
		}

		private void UpdateRecentColors(Color color)
		{
            // Colours already in the theme or standard palette are never added to the recent list.
            // The null checks cover the first SelectedColor assignment in the constructor, which
            // happens before the palettes are built.
            if (_themeColorsColumns != null && _standardColorsColumns != null &&
               !_themeColorsColumns.ContainsColor(color) && !_standardColorsColumns.ContainsColor(color))
            {
                bool recentColorsExist = false;
                foreach (Color recentColor in _recentColors)
                {
                    if (recentColor.Equals(color))
                    {
                        recentColorsExist = true;
                        if (_recentColorsColumns.SelectedColor.Equals(recentColor))
                            _recentColorsColumns.SelectedColor = recentColor;
                        break;
                    }
                }
                // A new colour goes to the front, and the list is cut back to _maxRecentColors.
                // Example: with 10 entries, an 11th insert makes RemoveRange(10, 1) drop the
                // oldest. A colour already listed keeps its position.
                if (!recentColorsExist)
                {
                    _recentColors.Insert(0, color);
                    if (_recentColors.Count > _maxRecentColors)
                        _recentColors.RemoveRange(_maxRecentColors, _recentColors.Count - _maxRecentColors);
                }
            }
            UpdateLineColorItemImage();
		}

        private void UpdateLineColorItemImage()
		{
			// Copies the current small image, which already carries the previous strip, so
			// repainting covers the old strip.
			Bitmap image = new Bitmap(ImageSmall);

            using (var gr = Graphics.FromImage(image))
            {
                // Paints rows 12 to 15 across the 16-pixel width. White goes first so that a
                // partly transparent selected colour blends over white rather than over the old
                // strip.
                gr.FillRectangle(new SolidBrush(Color.White), 0, 12, 16, 4);
                gr.FillRectangle(new SolidBrush(_selectedColor), 0, 12, 16, 4);
            }

			ImageSmall = image;
			ImageLarge = image;
		}

		private void UpdateColorsContextMenu()
		{
            // The heading, columns and separator of the recent section are hidden together while
            // the list is empty.
            _recentColorsHeading.Visible = _recentColorsColumns.Visible = _recentColorsSeparator.Visible
                = _recentColors.Count > 0;

            if (_recentColors.Count == 0)
            {
                _recentColorsColumns.SetCustomColors(null);
            }
            else
            {
                // Each recent colour becomes its own one-colour column, so they sit side by side
                // in one row, newest first.
                Color[][] recent = new Color[_recentColors.Count][];
                for (int j = 0; j < recent.Length; j++)
                    recent[j] = new Color[] { _recentColors[j] };
                _recentColorsColumns.SetCustomColors(recent);
            }
            
			UpdateColumnsSelectedColor();
		}

		private void UpdateColumnsSelectedColor()
		{
            // Handlers are detached while all three palettes are set to _selectedColor and
            // reattached afterwards. If setting a palette's colour raises SelectedColorChanged,
            // this sync therefore neither re-enters the setter nor raises ColorChanged. Removing
            // with a new delegate works because delegates with the same target and method compare
            // equal.
            _themeColorsColumns.SelectedColorChanged -= new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _standardColorsColumns.SelectedColorChanged -= new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _recentColorsColumns.SelectedColorChanged -= new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);

            _themeColorsColumns.SelectedColor = _standardColorsColumns.SelectedColor
			    = _recentColorsColumns.SelectedColor = _selectedColor;

            _themeColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _standardColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);
            _recentColorsColumns.SelectedColorChanged += new EventHandler<ColorEventArgs>(OnColumnsSelectedColorChanged);

		}
	}
}
