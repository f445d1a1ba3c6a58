/*
 * Builds a ribbon group with a drop-down button whose menu lists every PictureSizeMode value, but
 * only when HasProperty reports a SizeMode property. Hovering a menu item previews that mode,
 * clicking one saves it through SaveValue, and Update re-checks the item that matches the current
 * value. _sizeModeList is filled in Create and read by MarkSizeMode, so Update only marks items
 * after Create has built the menu.
 */
using System;
using System.Collections.Generic;
using SysaVel.Reporting.DOM;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Reporting.Designer.RibbonUI.Controls;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
	internal class GroupPictureSettings : GroupBase
	{
		private PictureSizeMode _sizeMode;
		/// <summary>
		/// Holds one menu item per enum value, in enum order, so checkmarks can be set without
		/// walking the menu tree.
		/// </summary>
		private List<KryptonContextMenuItem> _sizeModeList = new List<KryptonContextMenuItem>();
		public GroupPictureSettings(ReportDesigner designer, Type type)
			: base(designer, type)
		{
		}
		private string propertySizeMode = "SizeMode";

		protected override KryptonRibbonGroup Create()
		{
			// Stays null when the property is absent, so no group is created for that type.
			KryptonRibbonGroup result = null;

			if (HasProperty(propertySizeMode))
			{
				result = new KryptonRibbonGroup();
				result.KeyTipGroup = "S";
				result.Image = RibbonResources.InsertPicture16;
				Localizer.Add(result, "PictureSettings", "TextLine1", "Settings");
				Localizer.Add(result, "PictureSettings", "TextLine2", "");
				result.DialogBoxLauncher = false;

				KryptonRibbonGroupTriple tripleControl = new KryptonRibbonGroupTriple();
				tripleControl.MaximumSize = GroupItemSize.Large;
				result.Items.Add(tripleControl);

				KryptonRibbonGroupButton sizeModeButton = new KryptonRibbonGroupButton();
				sizeModeButton.ImageLarge = RibbonResources.SizeMode32;
				sizeModeButton.ImageSmall = RibbonResources.SizeMode16;
				sizeModeButton.KeyTip = "SM";
				Localizer.Add(sizeModeButton, "PictureSettings.SizeMode", "TextLine1", "Size");
				Localizer.Add(sizeModeButton, "PictureSettings.SizeMode", "TextLine2", "Mode");
				Localizer.Add(sizeModeButton, "PictureSettings.SizeMode", "ToolTipBody", "Picture Size Mode");
				sizeModeButton.ButtonType = GroupButtonType.DropDown;
				tripleControl.Items.Add(sizeModeButton);

				KryptonContextMenuP contextMenu = new KryptonContextMenuP();
				sizeModeButton.KryptonContextMenu = contextMenu;

				KryptonContextMenuItems contextMenuItems = new KryptonContextMenuItems();
				contextMenu.Items.Add(contextMenuItems);

				foreach (Object mode in Enum.GetValues(typeof(PictureSizeMode)))
				{
					KryptonContextMenuItem contextMenuItem = new KryptonContextMenuItem();
					contextMenuItems.Items.Add(contextMenuItem);
					Localizer.Add(contextMenuItem, "PictureSettings.SizeMode." + mode.ToString(), "Text", mode.ToString());
					// The boxed enum value in Tag is cast back by the hover preview, the click
					// handler and MarkSizeMode.
					contextMenuItem.Tag = mode;
					contextMenuItem.Click += new EventHandler(GroupPictureSettings_Click);
					_sizeModeList.Add(contextMenuItem);
				}

				contextMenu.TrackingMenuItem += new EventHandler<TrackingMenuItemEventArgs>(contextMenu_TrackingMenuItem);
			}

			return result;
		}

		/// <summary>
		/// Previews the size mode of the menu item under the mouse pointer.
		/// </summary>
		private void contextMenu_TrackingMenuItem(object sender, TrackingMenuItemEventArgs e)
		{
			// A null item means the pointer is on no item, so ResetPreviewCommand is called and
			// the designer is asked to redraw.
			if (e.MenuItem == null)
			{
				ResetPreviewCommand();
				_designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
				return;
			}

			PictureSizeMode sizeMode = (PictureSizeMode)e.MenuItem.Tag;
			// SizeMode is set to the hovered value, while the Size delegate returns oldValue, so
			// the size is left as it was.
			PropertyAccessor.SetPropertyValue(
				new PropertyDefinition(propertySizeMode, sizeMode),
				new PropertyDefinition("Size", null, new GetNewValueDelegate(delegate(object oldValue, object newValue, object parameters)
				{
					return oldValue;
				}), false), true);
		}

		private void GroupPictureSettings_Click(Object sender, EventArgs e)
		{
			_sizeMode = (PictureSizeMode)(sender as KryptonContextMenuItem).Tag;
			SaveValue(propertySizeMode, _sizeMode);
		}

		private void MarkSizeMode(PictureSizeMode mode, Boolean UncheckAll)
		{
			foreach (KryptonContextMenuItem item in _sizeModeList)
			{
				// Exactly the item whose tag equals mode is checked; with UncheckAll every item is
				// cleared.
				item.Checked = ((PictureSizeMode)item.Tag).Equals(mode) && !UncheckAll;
			}
		}

		public override void Update()
		{
			componentInit = true;

			Boolean isSet = false;
			Object val = GetOnlyPropertyValue(propertySizeMode, out isSet);
			if (isSet)
			{
				_sizeMode = (PictureSizeMode)val;
			}
			// If the value is not set, _sizeMode keeps its previous value but every item is
			// unchecked.
			MarkSizeMode(_sizeMode, !isSet);
			
			componentInit = false;
		}
	}
}
