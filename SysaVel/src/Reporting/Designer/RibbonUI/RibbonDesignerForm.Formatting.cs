/*
 * Connects the ribbon's formatting controls to the report designer: font name, size and style, the
 * font dialog, the nine-cell content alignment grid, the rotation menu and the style gallery.
 * Update*View methods read a merged property value from the current selection through
 * Designer.GetSelectionMergablePropertyValue and set the controls' text, check state and
 * enablement from it. SetNew* methods go the other way: they read a control's state and write it
 * through Designer.SetSelectionPropertyValue, often with a delegate that builds a new
 * FontDescriptor. The gallery's image list and the _styles name list are filled in the same order,
 * so a name's index in _styles is also the index of its preview image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.Designer.RibbonUI.Forms;
using ContainerControl = SysaVel.Reporting.DOM.ContainerControl;
using SysaVel.Reporting.Designer;
namespace SysaVel.Reporting.Designer.RibbonUI
{
    public partial class RibbonDesignerForm : ComponentFactory.Krypton.Toolkit.KryptonForm, IDesignerTool
    {
        #region FontName

        /// <summary>
        /// Install font name
        /// </summary>
        private void SetNewFontName()
        {
            // Trimmed text is the requested family. Empty input writes nothing and puts the combo
            // back to the selection's current font name.
            string fontName = _rgCbFontName.Text.Trim();
            if (fontName.Length == 0)
            {
                UpdateFontNameView();
                return;
            }

            // A name typed in that is not one of the combo's items asks for confirmation first; OK
            // goes on and writes the name anyway, Cancel restores the view.
            if (!_rgCbFontName.Items.Contains(fontName))
            {
                string message =
                    Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "FontIsNotInstaled", "The '{0}' font is not installed in the system. Still want to use it?", fontName);

                if (MessageBox.Show(message, FormCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    UpdateFontNameView();
                    return;
                }
            }

            // The delegate is given the current FontDescriptor and the requested family name. It
            // returns a modified copy only when the family differs, and otherwise returns the old
            // instance, so the other font fields are kept and an unchanged font is handed back as
            // is.
            Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                delegate(object oldValue, object newValue)
                {
                    if (((FontDescriptor)oldValue).FamilyName != (string)newValue)
                    {
                        FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                        tmpValue.FamilyName = (string)newValue;
                        return tmpValue;
                    }

                    return oldValue;
                }, fontName);
        }


        private void _rgCbFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontName();
        }

        private void _rgCbFontName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Enter commits; Enter with Shift, Ctrl or Alt gives a different KeyData
            // and is ignored. Marking the key as handled stops it from being processed any
            // further.
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
                SetNewFontName();
            }
        }

        #endregion

        #region FontSize
        /// <summary>
        /// Установка размеров шрифтов по умолчанию
        /// </summary>
        private void InitializeFontSizeView()
        {
            // The sizes must stay in ascending order and stay boxed ints: SetNewFontIncSize and
            // SetNewFontDecSize cast each item to int and scan the list in order to find the next
            // step.
            _rgCbFontSize.Items.Clear();
            _rgCbFontSize.Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });
        }
        /// <summary>
        /// Установка размера шрифта на комбинированный бокс
        /// </summary>
        private void UpdateFontSizeView()
        {
            // Reads the Size sub-property of Font across the selection. When the merged result is
            // empty, the size box and both step buttons are disabled together.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "Size", typeof(double));

            _rgCbFontSize.Text = propertyValue.Value.ToString();
            _rgBtnFontDecSize.Enabled = _rgBtnFontIncSize.Enabled = _rgCbFontSize.Enabled = !propertyValue.IsEmpty;
        }
        /// <summary>
        /// Установка нового размера шрифта
        /// </summary>
        private void SetNewFontSize()
        {
            double fontSize = 0.0;
            // double.TryParse uses the current culture. Text that does not parse shows a warning
            // and restores the box from the selection instead of writing a value.
            if (!double.TryParse(_rgCbFontSize.Text, out fontSize))
            {
                string message =
                    Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "WrongNumberSpecifiedMassage",
                                                       "The wrong number is specified.");

                MessageBox.Show(message, FormCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UpdateFontSizeView();
                return;
            }

            // Same copy-on-change delegate as for the family name, here comparing and replacing
            // only Size.
            Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                               delegate(object oldValue, object newValue)
                                               {
                                                   if (((FontDescriptor)oldValue).Size != (double)newValue)
                                                   {
                                                       FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                       tmpValue.Size = (double)newValue;
                                                       return tmpValue;
                                                   }

                                                   return oldValue;
                                               }, fontSize);
            // Refreshing afterwards rewrites the box from the stored value, so whatever was typed
            // is replaced by the value the selection now holds.
            UpdateFontSizeView();
        }
        /// <summary>
        /// Увеличение размен шрифт на один пункт
        /// </summary>
        private void SetNewFontIncSize()
        {
            double fontSize = 0.0;
            // Text that does not parse is ignored without any message, unlike SetNewFontSize.
            if (double.TryParse(_rgCbFontSize.Text, out fontSize))
            {
                // Takes the first listed size strictly greater than the current one. For 13 the
                // scan passes 8 through 12 and stops at 14; for 12 it gives 14. At 72 or above
                // nothing is larger, so the size stays the same and the delegate returns the old
                // font.
                for (int i = 0; i < _rgCbFontSize.Items.Count; i++)
                {
                    double e = (int)_rgCbFontSize.Items[i] - fontSize;
                    if (e > 0)
                    {
                        fontSize = (int)_rgCbFontSize.Items[i];
                        break;
                    }
                }
                Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                                   delegate(object oldValue, object newValue)
                                                                 {
                                                                     if (((FontDescriptor)oldValue).Size != (double)newValue)
                                                                     {
                                                                         FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                                         tmpValue.Size = (double)newValue;
                                                                         return tmpValue;
                                                                     }

                                                                     return oldValue;
                                                                 }, fontSize);
                UpdateFontSizeView();
            }
        }
        /// <summary>
        /// Уменьшение размер шрифта на один пункт
        /// </summary>
        private void SetNewFontDecSize()
        {
            double fontSize = 0.0;
            if (double.TryParse(_rgCbFontSize.Text, out fontSize))
            {
                // Scans from the end for the first listed size strictly smaller than the current
                // one. For 13 that is 12; for 14 it is 12. At 8 or below nothing is smaller, so
                // the value is left as it is.
                for (int i = _rgCbFontSize.Items.Count - 1; i >= 0; i--)
                {
                    double e = (int)_rgCbFontSize.Items[i] - fontSize;
                    if (e < 0)
                    {
                        fontSize = (int)_rgCbFontSize.Items[i];
                        break;
                    }
                }
                Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                                   delegate(object oldValue, object newValue)
                                                   {
                                                       if (((FontDescriptor)oldValue).Size != (double)newValue)
                                                       {
                                                           FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                           tmpValue.Size = (double)newValue;
                                                           return tmpValue;
                                                       }

                                                       return oldValue;
                                                   }, fontSize);
                UpdateFontSizeView();
            }
        }

        private void _rgCbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontSize();
        }

        private void _rgCbFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
                SetNewFontSize();
            }
        }

        private void _rgBtnFontIncSize_Click(object sender, EventArgs e)
        {
            SetNewFontIncSize();
        }

        private void _rgBtnFontDecSize_Click(object sender, EventArgs e)
        {
            SetNewFontDecSize();
        }
        #endregion

        #region FontBold
        /// <summary>
        /// Установка значения жирного шрифта на кнопке
        /// </summary>
        private void UpdateFontBoldView()
        {
            // Reads the Bold sub-property. The button is checked only when the merged value is
            // exactly FontStyleMode.On, so any other merged value shows as unchecked. It is
            // disabled when the merged value is empty.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(FontStyleMode.Off, "Font", typeof(FontDescriptor), "Bold", typeof(FontStyleMode));

            _rgBtnFontBold.Checked = (FontStyleMode)propertyValue.Value == FontStyleMode.On;
            _rgBtnFontBold.Enabled = !propertyValue.IsEmpty;
        }

        private void SetNewFontBold()
        {
            // The new mode comes from the button's Checked state at the moment of the click,
            // mapped through GetFontStyleMode, and only Bold is replaced in the copied descriptor.
            Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                               delegate(object oldValue, object newValue)
                                                                 {
                                                                     if (((FontDescriptor)oldValue).Bold != (FontStyleMode)newValue)
                                                                     {
                                                                         FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                                         tmpValue.Bold = (FontStyleMode)newValue;
                                                                         return tmpValue;
                                                                     }

                                                                     return oldValue;
                                                                 }, GetFontStyleMode(_rgBtnFontBold.Checked));
        }

        private void _rgBtnFontBold_Click(object sender, EventArgs e)
        {
            SetNewFontBold();
        }
        #endregion

        #region FontItalic
        /// <summary>
        /// Установка значения курсива шрифта на кнопке
        /// </summary>
        private void UpdateFontItalicView()
        {
            // Same mapping as the bold button, for the Italic sub-property.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(FontStyleMode.Off, "Font", typeof(FontDescriptor), "Italic", typeof(FontStyleMode));

            _rgBtnFontItalic.Checked = (FontStyleMode)propertyValue.Value == FontStyleMode.On;
            _rgBtnFontItalic.Enabled = !propertyValue.IsEmpty;
        }

        private void SetNewFontItalic()
        {
            // Writes On or Off for Italic from the button's Checked state, copying the descriptor
            // only when the mode changes.
            Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                               delegate(object oldValue, object newValue)
                                                                 {
                                                                     if (((FontDescriptor)oldValue).Italic != (FontStyleMode)newValue)
                                                                     {
                                                                         FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                                         tmpValue.Italic = (FontStyleMode)newValue;
                                                                         return tmpValue;
                                                                     }

                                                                     return oldValue;
                                                                 }, GetFontStyleMode(_rgBtnFontItalic.Checked));
        }

        private void _rgBtnFontItalic_Click(object sender, EventArgs e)
        {
            SetNewFontItalic();
        }
        #endregion

        #region FontUnderline
        /// <summary>
        /// Установка значения подчеркивания шрифта на кнопке
        /// </summary>
        private void UpdateFontUnderlineView()
        {
            // Same mapping as the bold button, for the Underline sub-property.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(FontStyleMode.Off, "Font", typeof(FontDescriptor), "Underline", typeof(FontStyleMode));

            _rgBtnFontUnderline.Checked = (FontStyleMode)propertyValue.Value == FontStyleMode.On;
            _rgBtnFontUnderline.Enabled = !propertyValue.IsEmpty;
        }

        private void SetNewFontUnderline()
        {
            // Writes On or Off for Underline from the button's Checked state, copying the
            // descriptor only when the mode changes.
            Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor),
                                               delegate(object oldValue, object newValue)
                                               {
                                                   if (((FontDescriptor)oldValue).Underline != (FontStyleMode)newValue)
                                                   {
                                                       FontDescriptor tmpValue = new FontDescriptor((FontDescriptor)oldValue);
                                                       tmpValue.Underline = (FontStyleMode)newValue;
                                                       return tmpValue;
                                                   }

                                                   return oldValue;
                                               }, GetFontStyleMode(_rgBtnFontUnderline.Checked));
        }

        private void _rgBtnFontUnderline_Click(object sender, EventArgs e)
        {
            SetNewFontUnderline();
        }
        #endregion

        //Метод преобразования check-состояния в значения FontStyleMode
        private FontStyleMode GetFontStyleMode(bool chekState)
        {
            // Checked maps to On and unchecked to Off; no other FontStyleMode value is ever
            // produced here.
            return chekState ? FontStyleMode.On : FontStyleMode.Off;
        }

        private void _rgFont_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            // Without an open document the launcher does nothing.
            if (Designer.Document != null)
            {
                FontDialog fontDialog = new FontDialog();
                // Reads the whole Font property rather than a sub-property. An empty result means
                // the dialog is not shown at all.
                ReportDesigner.MergablePropertyValue propertyValue =
                    Designer.GetSelectionMergablePropertyValue(null, "Font", typeof(FontDescriptor));

                if (!propertyValue.IsEmpty)
                {
                    // A null merged value still opens the dialog, just with its default font
                    // instead of one taken from the selection.
                    if (propertyValue.Value != null)
                    {
                        fontDialog.Font = ((FontDescriptor)propertyValue.Value).GetFont();
                        
                    }

                    if (fontDialog.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the entire FontDescriptor is replaced with one built from the
                        // dialog's font, unlike the ribbon buttons, which change one field at a
                        // time.
                        Designer.SetSelectionPropertyValue("Font", typeof(FontDescriptor), new FontDescriptor(fontDialog.Font));
                    }
                }
            }
        }

        #region ContentAlign

        private void UpdateContentAlignView()
        {
            // TextAlign and ImageAlign are read separately because a selection may expose only one
            // of them; the grid shows whichever is present.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(null, "TextAlign", typeof(ContentAlignment));

            ReportDesigner.MergablePropertyValue propertyValueImage =
                Designer.GetSelectionMergablePropertyValue(null, "ImageAlign", typeof(ContentAlignment));

            // All buttons are cleared and re-enabled first, so each path below only needs to check
            // one button or disable the grid.
            ResetContentAlignView();
            SetContentAlignViewEnabled(true);

            if (propertyValue.IsEmpty && propertyValueImage.IsEmpty)
            {
                SetContentAlignViewEnabled(false);
            }
            else
            {
                // When both properties are present, a button is checked only if they hold the same
                // alignment. For example, TextAlign TopLeft with ImageAlign MiddleCenter leaves no
                // button checked.
                if (!propertyValue.IsEmpty && !propertyValueImage.IsEmpty)
                {
                    if (propertyValue.Value != null && propertyValueImage.Value != null &&
                       (ContentAlignment)propertyValue.Value == (ContentAlignment)propertyValueImage.Value)
                    {
                        ContentAlignment align = (ContentAlignment)propertyValue.Value;
                        SetContentAlignmentView(align);
                    }
                }
                else
                {
                    // When only one of the two properties is present, its value alone chooses the
                    // checked button.
                    if (!propertyValue.IsEmpty && propertyValue.Value != null)
                    {
                        ContentAlignment align = (ContentAlignment)propertyValue.Value;
                        SetContentAlignmentView(align);
                    }
                    else if (!propertyValueImage.IsEmpty && propertyValueImage.Value != null)
                    {
                        ContentAlignment align = (ContentAlignment)propertyValueImage.Value;
                        SetContentAlignmentView(align);
                    }
                }
            }
        }

        private void SetNewContentAlign()
        {
            // The first checked button in grid order, top-left to bottom-right, decides the value.
            // The MiddleCenter default is written only if some button is checked.
            ContentAlignment align = ContentAlignment.MiddleCenter;

            bool setNewContentAlign = true;

            if (_rgBtnAlignTL.Checked)
                align = ContentAlignment.TopLeft;
            else
                if (_rgBtnAlignTC.Checked)
                    align = ContentAlignment.TopCenter;
                else
                    if (_rgBtnAlignTR.Checked)
                        align = ContentAlignment.TopRight;
                    else
                        if (_rgBtnAlignML.Checked)
                            align = ContentAlignment.MiddleLeft;
                        else
                            if (_rgBtnAlignMC.Checked)
                                align = ContentAlignment.MiddleCenter;
                            else
                                if (_rgBtnAlignMR.Checked)
                                    align = ContentAlignment.MiddleRight;
                                else
                                    if (_rgBtnAlignBL.Checked)
                                        align = ContentAlignment.BottomLeft;
                                    else
                                        if (_rgBtnAlignBC.Checked)
                                            align = ContentAlignment.BottomCenter;
                                        else
                                            if (_rgBtnAlignBR.Checked)
                                                align = ContentAlignment.BottomRight;
                                            else
                                                setNewContentAlign = false;

            // Both properties get the same value, so text and image alignment always move together
            // from the ribbon.
            if (setNewContentAlign)
            {
                Designer.SetSelectionPropertyValue("TextAlign", typeof(ContentAlignment), align);
                Designer.SetSelectionPropertyValue("ImageAlign", typeof(ContentAlignment), align);
            }

            // The view is refreshed even when no button was checked and nothing was written.
            Designer.UpdateView();
        }

        private void SetContentAlignViewEnabled(bool enabled)
        {
            _rgBtnAlignTL.Enabled = _rgBtnAlignTC.Enabled = _rgBtnAlignTR.Enabled = _rgBtnAlignML.Enabled = _rgBtnAlignMC.Enabled =
            _rgBtnAlignMR.Enabled = _rgBtnAlignBL.Enabled = _rgBtnAlignBC.Enabled = _rgBtnAlignBR.Enabled = enabled;
        }

        private void SetContentAlignmentView(ContentAlignment align)
        {
            // Each ContentAlignment value maps to one grid button. The caller clears the others
            // first, so at most one stays checked.
            switch (align)
            {
                case ContentAlignment.TopLeft:
                    _rgBtnAlignTL.Checked = true;
                    break;
                case ContentAlignment.TopCenter:
                    _rgBtnAlignTC.Checked = true;
                    break;
                case ContentAlignment.TopRight:
                    _rgBtnAlignTR.Checked = true;
                    break;
                case ContentAlignment.MiddleLeft:
                    _rgBtnAlignML.Checked = true;
                    break;
                case ContentAlignment.MiddleCenter:
                    _rgBtnAlignMC.Checked = true;
                    break;
                case ContentAlignment.MiddleRight:
                    _rgBtnAlignMR.Checked = true;
                    break;
                case ContentAlignment.BottomLeft:
                    _rgBtnAlignBL.Checked = true;
                    break;
                case ContentAlignment.BottomCenter:
                    _rgBtnAlignBC.Checked = true;
                    break;
                case ContentAlignment.BottomRight:
                    _rgBtnAlignBR.Checked = true;
                    break;
            }
        }

        private void ResetContentAlignView()
        {
            _rgBtnAlignTL.Checked = _rgBtnAlignTC.Checked = _rgBtnAlignTR.Checked = _rgBtnAlignML.Checked = _rgBtnAlignMC.Checked =
            _rgBtnAlignMR.Checked = _rgBtnAlignBL.Checked = _rgBtnAlignBC.Checked = _rgBtnAlignBR.Checked = false;
        }

        private void _rgBtnAlign_Click(object sender, EventArgs e)
        {
            // Clicks from any other sender type are ignored.
            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = sender as ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton;
            if (button != null)
            {
                // Clearing every button and then checking the clicked one makes the nine buttons
                // act as a single choice before the value is written.
                ResetContentAlignView();
                if (button == _rgBtnAlignTL)
                    _rgBtnAlignTL.Checked = true;
                else if (button == _rgBtnAlignTC)
                    _rgBtnAlignTC.Checked = true;
                else if (button == _rgBtnAlignTR)
                    _rgBtnAlignTR.Checked = true;
                else if (button == _rgBtnAlignML)
                    _rgBtnAlignML.Checked = true;
                else if (button == _rgBtnAlignMC)
                    _rgBtnAlignMC.Checked = true;
                else if (button == _rgBtnAlignMR)
                    _rgBtnAlignMR.Checked = true;
                else if (button == _rgBtnAlignBL)
                    _rgBtnAlignBL.Checked = true;
                else if (button == _rgBtnAlignBC)
                    _rgBtnAlignBC.Checked = true;
                else if (button == _rgBtnAlignBR)
                    _rgBtnAlignBR.Checked = true;
                SetNewContentAlign();
            }
        }
        #endregion 

        #region ContectMenuRotate
        private void UpdateAngle()
        {
            // Enablement follows IsEmpty, while the checked menu item depends only on a non-null
            // value.
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(null, "Angle", typeof(Int32));
            _rgBtnRotate.Enabled = !propertyValue.IsEmpty;
            ResetAngleCheck();
            // Only 0, 90, 180 and 270 have menu items. Any other angle, such as 45, leaves all
            // four unchecked.
            if (propertyValue.Value != null)
            {
                if ((int)propertyValue.Value == 0)
                    _contextMenuItem0.Checked = true;
                else
                    if ((int)propertyValue.Value == 90)
                        _contextMenuItem90.Checked = true;
                    else
                        if ((int)propertyValue.Value == 180)
                            _contextMenuItem180.Checked = true;
                        else
                            if ((int)propertyValue.Value == 270)
                                _contextMenuItem270.Checked = true;
            }
        }

        private void ResetAngleCheck()
        {
            _contextMenuItem0.Checked = _contextMenuItem90.Checked =
            _contextMenuItem180.Checked = _contextMenuItem270.Checked = false;
        }

        private void SetNewAngle()
        {
            // The first checked item wins. If none is checked the angle written is 0.
            int i = 0;
            if (_contextMenuItem0.Checked)
                i = 0;
            else
                if (_contextMenuItem90.Checked)
                    i = 90;
                else
                    if (_contextMenuItem180.Checked)
                        i = 180;
                    else
                        if (_contextMenuItem270.Checked)
                            i = 270;
            // ResetPreview is called before the Angle property is written.
            ResetPreview();
            Designer.SetSelectionPropertyValue("Angle", typeof(int), i);
        }

        private void _contextMenuItemRotate_Click(object sender, EventArgs e)
        {
            // Clearing all four items and checking only the clicked one gives a single choice. The
            // sender is cast directly, so this handler is meant only for the four rotate items.
            ResetAngleCheck();
            ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Checked = true;
            SetNewAngle();
        }
        #endregion 

        #region StyleStrip

        private void InitializeStyleNameView()
        {
            // A fresh list is built on every call. The 64x48 image size matches the bitmaps made
            // by CreateStyleImage.
            _imageListStyles = new ImageList();
            _imageListStyles.ColorDepth = ColorDepth.Depth32Bit;
            _imageListStyles.ImageSize = new Size(64, 48);

            // _styles and the image list are added to in lockstep from here on, which keeps a
            // name's index equal to its image index.
            _styles.Clear();

            if (Designer.Document != null)
            {
                foreach (Style style in Designer.Document.StyleSheet.Styles)
                {
                    Bitmap image = CreateStyleImage(style);
                    _imageListStyles.Images.Add(image);
                    _styles.Add(style.Name);
                }

                // Styles from the sub-report template are added after the document's own. Names
                // that are empty or already listed are skipped, so a document style hides a
                // template style with the same name.
                if (Designer.reportSlot != null && Designer.reportSlot.Manager != null)
                {
                    Document templateDocument = Designer.reportSlot.Manager.GetSubReportTemplate(Designer.Document.MasterReport);
                    if (templateDocument != null && templateDocument.StyleSheet != null)
                    {
                        foreach (Style style in templateDocument.StyleSheet.Styles)
                        {
                            if (style.Name.Length != 0 && !this._styles.Contains(style.Name))
                            {
                                Bitmap image = CreateStyleImage(style);
                                _imageListStyles.Images.Add(image);
                                _styles.Add(style.Name);
                            }
                        }
                    }
                }
            }

            // With no styles at all, a single placeholder image is shown, but _styles stays empty,
            // so no name lines up with that image.
            if (_styles.Count == 0)
            {
                Bitmap image = CreateStyleImage(null);
                _imageListStyles.Images.Add(image);
            }

            // Clearing ImageList before assigning it makes the gallery take up the new list even
            // when a list was already attached.
            _rgGalleryStyle.ImageList = null;
            _rgGalleryStyle.ImageList = _imageListStyles;
        }

        private void CreateSelectionStyle()
        {
            if (Designer != null && !Designer.Selection.IsEmpty)
            {
                // The new style's fields are gathered from the selected controls by
                // GetSelectionStyle.
                Style style = GetSelectionStyle(Designer.Selection.Selection);

                // Tries "New Style 0", "New Style 1" and so on, stopping at the first name the
                // style collection returns null for. With 0 and 1 already taken, the new style is
                // named "New Style 2".
                string rawNewStyleName = "New Style {0}";
                int i = 0;
                while (Designer.Document.StyleSheet.Styles[String.Format(rawNewStyleName, i)] != null)
                    i++;

                style.Name = String.Format(rawNewStyleName, i);

                CreateStyleForm newStyleForm = new CreateStyleForm(style);
                // Only on OK is the style added to the sheet. The gallery is then rebuilt so the
                // style has an index, the selection's StyleName is set with a delegate that always
                // returns the new name, and the gallery selection is refreshed.
                if (newStyleForm.ShowDialog() == DialogResult.OK)
                {
                    Designer.Document.StyleSheet.Styles.Add(style);
                    InitializeStyleNameView();
                    Designer.SetSelectionPropertyValue("StyleName", typeof(string), (_oldValue, _newValue) => _newValue, style.Name);
                    UpdateStyleNameView();
                }
            }
        }

        /// <summary>
        /// Only browsable properties of each control are read. Controls without a given property
        /// add nothing for it.
        /// </summary>
        private Style GetSelectionStyle(ReportControlCollection selection)
        {
            Style result = new Style();
            bool isFirstFont = true;
            bool isFirstTextAlign = true;

            foreach (ReportControl control in selection)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control, new Attribute[] { BrowsableAttribute.Yes });
                PropertyDescriptor property;

                // Border, Fill and TextFill are taken from the first control whose value is not
                // null; a null value leaves the field open for later controls. For example, if the
                // first control has no Fill but the second does, the second's Fill is used.
                if (result.Border == null)
                {
                    property = properties["Border"];
                    if (property != null) result.Border = (Border)property.GetValue(control);
                }

                if (result.Fill == null)
                {
                    property = properties["Fill"];
                    if (property != null) result.Fill = (Fill)property.GetValue(control);
                }

                if (result.TextFill == null)
                {
                    property = properties["TextFill"];
                    if (property != null) result.TextFill = (Fill)property.GetValue(control);
                }

                // Font and TextAlign are taken from the first control that has the property at
                // all, even if that value is null, and are never overwritten after that.
                if (isFirstFont)
                {
                    property = properties["Font"];
                    if (property != null)
                    {
                        result.Font = (FontDescriptor)property.GetValue(control);
                        isFirstFont  = false;
                    }
                }

                if (isFirstTextAlign)
                {
                    property = properties["TextAlign"];
                    if (property != null)
                    {
                        result.TextAlign = (ContentAlignment)property.GetValue(control);
                        isFirstTextAlign = false;
                    }
                }
            }

            return result;
        }

        private Bitmap CreateStyleImage(Style style)
        {
            // Preview layout: the top 64x32 area holds a 58x26 sample box with a 3-pixel margin,
            // and the bottom 16 pixels hold the caption.
            Bitmap image = new Bitmap(64, 48);
            Rectangle rect = new Rectangle(0, 0, 64, 48);
            RectangleF itemRect = new RectangleF(3, 3, 58, 26);
            RectangleF titleRect = new RectangleF(0, 32, 64, 16);

            using (Graphics gr = Graphics.FromImage(image))
            {
                gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                gr.FillRectangle(Brushes.White, rect);
                // A null style draws only the _lwNoStyles text as the caption, producing the
                // placeholder used when no styles exist.
                if (style == null)
                    gr.DrawString(this._lwNoStyles.Text, new Font("Tahoma", 8), Brushes.Black, titleRect, new StringFormat() { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.LineLimit, Trimming = StringTrimming.EllipsisCharacter});
                else
                {
                    // Drawing order matters: fill first, then sample text over it, then the name,
                    // and the border last so it stays on top of the fill.
                    if (!Fill.IsNullOrEmpty(style.Fill))
                    {
                        Brush backBrush = style.Fill.CreateBrush(itemRect);
                        gr.FillRectangle(backBrush, itemRect);
                    }

                    // The text fill's brush falls back to black when the style has no text fill,
                    // so the sample text is always visible.
                    Brush textBrush = (!Fill.IsNullOrEmpty(style.TextFill)) ? style.TextFill.CreateBrush(itemRect) : Brushes.Black;
                    // A style without a font shows no sample text, only its fill, border and name.
                    if (style.Font != null)
                        gr.DrawString("AaBbCcDdEeFfGgHhIi", style.Font.GetFont(), textBrush, itemRect,
                            new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center,
                                                 FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.None });

                    gr.DrawString(style.Name, new Font("Tahoma", 8), Brushes.Black, titleRect, new StringFormat() { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.LineLimit, Trimming = StringTrimming.EllipsisCharacter});

                    if (style.Border != null)
                        style.Border.DrawBorder(gr, itemRect, Unit.Pixel);
                }
            }

            return image;
        }

        private void SelectControlsWithSameStyle(ContainerControl containerControl, string styleName)
        {
            if (Designer != null && Designer.Document != null)
            {
                foreach (ReportControl control in containerControl.Controls)
                {
                    // Names are compared case-insensitively. Matches are added to the current
                    // selection, which is not cleared, so earlier selected controls stay selected.
                    if (string.Compare(control.StyleName, styleName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Designer.Selection.Selection.Add(control);
                    }

                    // Nested containers are searched recursively. Only the children of the passed
                    // container are compared, never the container itself.
                    if (control is ContainerControl)
                    {
                        SelectControlsWithSameStyle((ContainerControl)control, styleName);
                    }
                }
            }
            // This runs after each level of the recursion as well as the outermost call.
            Designer.UpdateView();
        }

        private void UpdateStyleNameView()
        {
            ReportDesigner.MergablePropertyValue propertyValue =
                Designer.GetSelectionMergablePropertyValue(string.Empty, "StyleName", typeof(string));

            // _styles.IndexOf returns -1 when the merged name is not in the list, for example when
            // nothing is selected or the name is not a known style.
            _rgGalleryStyle.SelectedIndex = _styles.IndexOf((string)propertyValue.Value);
        }

        private void UpdateDocumentStylesView()
        {
            // The style editor button is enabled only while a document is open.
            _rgBtnStyleEditor.Enabled = Designer.Document != null;
        }

        private void ShowDocumentStyles()
        {
            // The editor works on the current sheet and hands back a sheet in its StyleSheet
            // property; nothing is applied unless the dialog returns OK.
            using (var editor = new StyleSheetEditorForm(Designer.Document.StyleSheet, Designer))
            {
                if (editor.ShowDialog() == DialogResult.OK)
                {
                    // The command is recorded with the new sheet and the current one before the
                    // document's sheet is replaced, so the old sheet is captured while it is still
                    // in place.
                    Designer.AddCommand(new ChangePropertyCommand(Designer.Document, "StyleSheet", editor.StyleSheet, Designer.Document.StyleSheet));
                    Designer.Document.StyleSheet = editor.StyleSheet;
                    InitializeStyleNameView();

                    // DocumentChanged is set so that the view update receives the sheet
                    // replacement as a document change.
                    DesignerToolArgs ega = new DesignerToolArgs();
                    ega.DocumentChanged = true;
                    InitializeStyleNameView();
             
                    Designer.UpdateView(ega);
                }
            }
        }
        #endregion 
    }
}
