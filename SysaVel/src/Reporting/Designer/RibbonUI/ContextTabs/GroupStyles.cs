/*
 * A ribbon group that shows the document's stylesheet as a gallery of thumbnails and applies the
 * chosen style to the selection's StyleName property. Create builds the group only when the edited
 * type exposes a browsable StyleName; otherwise it returns null. Update rebuilds the thumbnails
 * and marks the current style. Selecting a thumbnail assigns the style, and hovering applies it as
 * a preview that is reset when tracking ends. The componentInit flag keeps these handlers from
 * writing back while the gallery is changed from code. The dialog launcher and the Edit button
 * open the stylesheet editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.Windows.Forms;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
	class GroupStyles : GroupBase
	{
		/// <summary>
		/// Thumbnail i stands for StyleSheet.Styles[i]. With no styles, the gallery holds a single
		/// "No Style" placeholder instead.
		/// </summary>
		private KryptonRibbonGroupGallery  _stylesGallery;

		/// <summary>
		/// These menu items are bound to designer actions once in Create and are appended to the
		/// gallery's drop-down menu each time it opens.
		/// </summary>
		private readonly KryptonContextMenuItem _saveStyle = new KryptonContextMenuItem();
		private readonly KryptonContextMenuItem _selectSameStyleStyle = new KryptonContextMenuItem();
		private readonly KryptonContextMenuItem _useStyleOnlyStyle = new KryptonContextMenuItem();

		/// <summary>
		/// Carries the localized "No Style" label; a change to its text triggers a thumbnail
		/// rebuild.
		/// </summary>
		private Localization.LocalizationWrap _lwNoStyles;
		/// <summary>
		/// Set in Create; the group exists only when this is non-null.
		/// </summary>
		private PropertyDescriptor _stylePropertyDescriptor;

		public GroupStyles(ReportDesigner designer, Type type)
			: base(designer, type)
		{
		}

		protected override KryptonRibbonGroup Create()
		{
			KryptonRibbonGroup group = null;

			// Only browsable properties are searched, so a hidden StyleName gives no group at all.
			Attribute[] propertyFilter = new Attribute[] { new BrowsableAttribute(true) };
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(_type, propertyFilter);
			_stylePropertyDescriptor = properties.Find("StyleName", false);

			if (_stylePropertyDescriptor != null)
			{
				group = new KryptonRibbonGroup();
				group.KeyTipGroup = "X";
				group.KeyTipDialogLauncher = "XD";
				Localizer.Add(group, "Styles", "TextLine1", "Styles");
				Localizer.Add(group, "Styles", "TextLine2", "");
				group.Image = RibbonResources.StyleGallery16;
				group.AllowCollapsed = true;
				group.DialogBoxLauncher = true;
				group.DialogBoxLauncherClick += group_DialogBoxLauncherClick;
		
				_stylesGallery = new KryptonRibbonGroupGallery();
				_stylesGallery.KeyTip = "XG";
				Localizer.Add(_stylesGallery, "Styles.StylesGallery", "ToolTipBody", "");
				group.Items.Add(_stylesGallery);

				_stylesGallery.ImageLarge = RibbonResources.StyleGallery32;
				_stylesGallery.MediumItemCount = 3;
				_stylesGallery.LargeItemCount = 5;

				_stylesGallery.SelectedIndexChanged += _stylesGallery_SelectedIndexChanged;
				_stylesGallery.TrackingImage += _stylesGallery_TrackingImage;
				_stylesGallery.GalleryDropMenu += _stylesGallery_GalleryDropMenu;

				KryptonRibbonGroupTriple triple = new KryptonRibbonGroupTriple();
				group.Items.Add(triple);
				triple.MaximumSize = triple.MinimumSize = GroupItemSize.Medium;

				KryptonRibbonGroupButton editStyles = new KryptonRibbonGroupButton();
				editStyles.KeyTip = "XE";
				triple.Items.Add(editStyles);
				Localizer.Add(editStyles, "Styles.EditStyles", "TextLine1", "Edit");
				Localizer.Add(editStyles, "Styles.EditStyles", "TextLine2", "Styles");
				Localizer.Add(editStyles, "Styles.EditStyles", "ToolTipBody", "Edit document styles");
				editStyles.ImageLarge = RibbonResources.StyleEditor32;
				editStyles.ImageSmall = RibbonResources.StyleEditor16;
				editStyles.Click += group_DialogBoxLauncherClick;

				// A missing action leaves its menu item unbound. The third action is looked up
				// through ActionByItem rather than Actions.
				SysaVel.Reporting.Windows.Forms.Action action = _designer.Actions["SelectControlsWithSameStyle"];
				if (action != null)
				{
					action.Bind(new ActionBinds.KryptonContextMenuItemActionBind(_selectSameStyleStyle));
				}
				action = _designer.Actions["SaveSelectionStyle"];
				if (action != null)
				{
					action.Bind(new ActionBinds.KryptonContextMenuItemActionBind(_saveStyle));
				}
				action = _designer.ActionByItem["ResetStyleToDefaults"];
				if (action != null)
				{
					action.Bind(new ActionBinds.KryptonContextMenuItemActionBind(_useStyleOnlyStyle));
				}

				_lwNoStyles = new Localization.LocalizationWrap();
				_lwNoStyles.TextChanged += LocalizationNoChangeTextChanged;
				_localizer.Add(_lwNoStyles, "NoStyle", "Text", "No Style");
			}

			return group;
		}

		void LocalizationNoChangeTextChanged(object sender, EventArgs e)
		{
			// Thumbnails are drawn from the document's stylesheet, so there is nothing to rebuild
			// without a document.
			if (_designer != null && _designer.Document != null)
			{
				UpdateImageList();
			}
		}

		void _stylesGallery_GalleryDropMenu(object sender, GalleryDropMenuEventArgs e)
		{
			e.KryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());
			e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _saveStyle }));
			e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _selectSameStyleStyle }));
			e.KryptonContextMenu.Items.Add(new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _useStyleOnlyStyle }));
		}

		void group_DialogBoxLauncherClick(object sender, EventArgs e)
		{
			ShowDocumentStyles();
		}

		void _stylesGallery_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while componentInit is set, because the change came from code. The Count
			// check covers the placeholder-only gallery: picking the placeholder resets the
			// selection to -1. With styles A, B, C, picking index 1 sets StyleName to "B".
			if (!componentInit && _designer != null && _designer.Document != null && _designer.Document.StyleSheet.Styles.Count > 0)
			{
				SetPropertyValue(_stylePropertyDescriptor.Name, _designer.Document.StyleSheet.Styles[_stylesGallery.SelectedIndex].Name);
			}
			else if (!componentInit)
			{
				_stylesGallery.SelectedIndex = -1;
			}
		}

		private void UpdateImageList()
		{
			// Saves and restores the flag rather than clearing it, so a call from Update keeps
			// suppression on until Update finishes.
			bool tmpInit = this.componentInit;
			this.componentInit = true;
			ImageList imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			// Matches the 64x48 bitmaps made by CreateStyleImage.
			imageList.ImageSize = new Size(64, 48);
			imageList.Images.Clear();
			foreach (Style style in _designer.Document.StyleSheet.Styles)
			{
				imageList.Images.Add(CreateStyleImage(style));
			}

			if (imageList.Images.Count == 0)
			{
				imageList.Images.Add(CreateStyleImage(null));
			}
			_stylesGallery.ImageList = null;
			_stylesGallery.ImageList = imageList;
			this.componentInit = tmpInit;
		}

		public override void Update()
		{
			// Suppresses the SelectedIndexChanged handler while the index is set below.
			componentInit = true;

			if (_designer != null && _designer.Document != null)
			{
				UpdateImageList();

				object selStyle;
				// Only a non-empty string value marks a thumbnail; any other result clears the
				// selection.
				if (TryGetSimplePropertyValue(_stylePropertyDescriptor, out selStyle) && selStyle is string && !string.IsNullOrEmpty((string)selStyle))
				{
					string style = (string)selStyle;
					int index = _designer.Document.StyleSheet.Styles.IndexOf(_designer.Document.StyleSheet.Styles[style]);
					_stylesGallery.SelectedIndex = index;
				}
				else
				{
					_stylesGallery.SelectedIndex = -1;
				}
			}

			componentInit = false;
		}

		void _stylesGallery_TrackingImage(object sender, ImageSelectEventArgs e)
		{
			// Index -1 means tracking has ended, so the preview is reset and the view redrawn.
			if (e.ImageIndex == -1)
			{
				ResetPreviewCommand();
				_designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
				return;
			}

			if (!componentInit && _designer != null && _designer.Document != null && _designer.Document.StyleSheet.Styles.Count > 0)
			{
				// Called with true as a preview, paired with ResetPreviewCommand above.
				SetPropertyValue(_stylePropertyDescriptor.Name, _designer.Document.StyleSheet.Styles[e.ImageIndex].Name, true);
			}
			else
			{
				_stylesGallery.SelectedIndex = -1;
			}
		}

		private Bitmap CreateStyleImage(Style style)
		{
			// The top area (3,3,58,26) holds the fill, sample text and border; the 16-pixel strip
			// from y=32 holds the name.
			Bitmap image = new Bitmap(64, 48);
			Rectangle rect = new Rectangle(0, 0, 64, 48);
			RectangleF secondRect = new RectangleF(3, 3, 58, 26);
			RectangleF thirdRect = new RectangleF(0, 32, 64, 16);

			using (Graphics g = Graphics.FromImage(image))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
				g.FillRectangle(Brushes.White, rect);

				if (style == null)
				{
					// With no style, only the "No Style" label is drawn in the name strip.
					g.DrawString(_lwNoStyles.Text, new Font("Tahoma", 8), Brushes.Black, thirdRect, new StringFormat() { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.LineLimit, Trimming = StringTrimming.EllipsisCharacter });
				}
				else
				{
					if (!Framework.Drawing.Fill.IsNullOrEmpty(style.Fill))
					{
						Brush brush = style.Fill.CreateBrush((Framework.Drawing.VectorRectangle)secondRect);
						g.FillRectangle(brush, secondRect);
					}
					// Black is used when the style has no text fill.
					Brush textBrush = !Framework.Drawing.Fill.IsNullOrEmpty(style.TextFill) ? style.TextFill.CreateBrush((Framework.Drawing.VectorRectangle)secondRect) : Brushes.Black;

					if (style.Font != null)
					{
						// With NoWrap and no trimming, the sample text is clipped at the edge of
						// the preview area.
						g.DrawString("AaBbCcDdEeFfGgHhIi", style.Font.GetFont(), textBrush, secondRect, new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.None });
					}
					g.DrawString(style.Name, new Font("Tahoma", 8), Brushes.Black, thirdRect, new StringFormat() { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.LineLimit, Trimming = StringTrimming.EllipsisCharacter });

					if (style.Border != null)
					{
						// The border is drawn last, so it sits over the fill and the text.
						style.Border.DrawBorder(g, secondRect, Framework.Drawing.Unit.Pixel);
					}
				}
			}

			return image;
		}

		private void ShowDocumentStyles()
		{
			if (_designer != null && _designer.Document != null)
			{
				using (StyleSheetEditorForm styleSheetForm = new StyleSheetEditorForm(_designer.Document.StyleSheet, _designer))
				{
					if (styleSheetForm.ShowDialog() == DialogResult.OK)
					{
						// The new and old stylesheets are recorded in a command before the
						// document's stylesheet is replaced. The view is then refreshed with
						// DocumentChanged.
						_designer.AddCommand(new Framework.Model.CommandsModel.ChangePropertyCommand(_designer.Document, "StyleSheet", styleSheetForm.StyleSheet, _designer.Document.StyleSheet));
						_designer.Document.StyleSheet = styleSheetForm.StyleSheet;

						_designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
					}
				}
			}
		}
	}
}
