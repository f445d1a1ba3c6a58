/*
 * Builds a ribbon group for bar code settings. It has a label-position combo box whose first
 * entry, "None", means the label is hidden, plus three color pickers for back, bar and text color.
 * Create returns null unless the edited type has all five properties. Tracking events apply
 * temporary preview values, and an index of -1 or an empty color clears the preview. Committed
 * choices clear the preview and save through SaveValue. Update reads the stored values back into
 * the controls, and doNotUpdate makes it return early while two related properties are saved
 * together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ComponentFactory.Krypton.Ribbon;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.Designer.RibbonUI.Controls;
using SysaVel.Reporting.Designer.RibbonUI.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    internal class GroupBarCodeSettings : GroupBase
    {
        /// <summary>
        /// Property names used as keys for HasProperty, GetOnlyPropertyValue, SetPropertyValue and
        /// SaveValue.
        /// </summary>
        string propertyShowLabel = "ShowLabel";
        string propertyLabelPosition = "LabelPosition";
        string propertyBackColor = "BackColor";
        string propertyBarColor = "BarColor";
        string propertyTextColor = "TextColor";

        bool _showLabel;
        BarCodeLabelPosition _labelPosition;
        Color _backColor;
        Color _barColor;
        Color _textColor;

        /// <summary>
        /// Runs parallel to the combo items: index 0 holds null for "None", and index k holds the
        /// k-th BarCodeLabelPosition value. A combo index therefore maps straight into this list.
        /// </summary>
        List<object> _labelPositionList = new List<object>();

        KryptonRibbonGroupComboBoxP _cbLabelPosition;

        KriptonRibbonGroupColorPicker _btBackColor;
        KriptonRibbonGroupColorPicker _btColor;
        KriptonRibbonGroupColorPicker _btTextColor;

        /// <summary>
        /// Set only while ShowLabel and LabelPosition are being saved together, and checked at the
        /// top of Update.
        /// </summary>
        bool doNotUpdate;

        public GroupBarCodeSettings(ReportDesigner designer, Type type)
            : base(designer, type)
        {
        }

        protected override KryptonRibbonGroup Create()
        {
            KryptonRibbonGroup kryptonRibbonGroup = null;
            // Every one of the five properties must exist, or no group is built and null is
            // returned.
            if (HasProperty(propertyBackColor) && HasProperty(propertyBarColor) && HasProperty(propertyLabelPosition) && HasProperty(propertyShowLabel) && HasProperty(propertyTextColor))
            {
                kryptonRibbonGroup = new KryptonRibbonGroup();
                kryptonRibbonGroup.KeyTipGroup = "S";
                kryptonRibbonGroup.Image = RibbonResources.BarCodeSettings16;
                Localizer.Add(kryptonRibbonGroup, "BarCodeSettings", "TextLine1", "BarCode");
                Localizer.Add(kryptonRibbonGroup, "BarCodeSettings", "TextLine2", "Settings");
                kryptonRibbonGroup.DialogBoxLauncher = false;


                KryptonRibbonGroupTriple kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
                kryptonRibbonGroupTriple1.MaximumSize = GroupItemSize.Small;

                kryptonRibbonGroup.Items.Add(kryptonRibbonGroupTriple1);

                KryptonRibbonGroupLabel kryptonRibbonGroupLabel1 = new KryptonRibbonGroupLabel();
                Localizer.Add(kryptonRibbonGroupLabel1, "BarCodeSettings.LabelPosition", "TextLine1", "Label Position");
                Localizer.Add(kryptonRibbonGroupLabel1, "BarCodeSettings.LabelPosition", "ToolTipBody", "");

                kryptonRibbonGroupTriple1.Items.Add(kryptonRibbonGroupLabel1);


                _cbLabelPosition = new KryptonRibbonGroupComboBoxP();
                _cbLabelPosition.KeyTip = "SL";

                kryptonRibbonGroupTriple1.Items.Add(_cbLabelPosition);

                // "None" is added first and paired with the null added to _labelPositionList
                // below, which keeps the two lists aligned from index 0.
                LocalizationWrap locNone = new LocalizationWrap();
                _cbLabelPosition.Items.Add(locNone);

                Localizer.Add(locNone, "BarCodeSettings.LabelPosition.None", "Text", "None");
                _cbLabelPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                _cbLabelPosition.SelectedIndexChanged += new EventHandler(_cbLabelPosition_SelectedIndexChanged);
                _cbLabelPosition.TrackingIndex += _cbLabelPosition_TrackingIndex;

                _labelPositionList.Add(null);
                LocalizationWrap locWrap;

                // Enum.GetValues order decides the combo order. Each entry gets a TextChanged
                // handler, and the "None" entry does not.
                foreach (BarCodeLabelPosition push in Enum.GetValues(typeof(BarCodeLabelPosition)))
                {
                    locWrap = new LocalizationWrap();
                    locWrap.TextChanged += new EventHandler(owItem_TextChanged);

                    Localizer.Add(locWrap, "BarCodeSettings.LabelPosition." + push.ToString(), "Text", push.ToString());

                    _cbLabelPosition.Items.Add(locWrap);

                    _labelPositionList.Add(push);
                }


                kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
                kryptonRibbonGroupTriple1.MaximumSize = GroupItemSize.Medium;

                kryptonRibbonGroup.Items.Add(kryptonRibbonGroupTriple1);

                _btBackColor = new KriptonRibbonGroupColorPicker(this._designer, Localizer);
                _btBackColor.KeyTip = "SB";
                _btBackColor.ImageSmall = RibbonResources.BorderFill16;
                _btBackColor.ImageLarge = RibbonResources.BorderFill32;
                // Starting colors only; Update replaces them with the edited values.
                _btBackColor.SelectedColor = Color.Transparent;
                _btBackColor.ColorChanged += new EventHandler(_btBackColor_ColorChanged);
                _btBackColor.ColorTracking += new KriptonRibbonGroupColorPicker.ColorChangedEventHandler(_btBackColor_ColorTracking);
                Localizer.Add(_btBackColor, "BarCodeSettings.BackColor", "TextLine1", "Back");
                Localizer.Add(_btBackColor, "BarCodeSettings.BackColor", "TextLine2", "Color");
                Localizer.Add(_btBackColor, "BarCodeSettings.BackColor", "ToolTipBody", "Back Color");


                kryptonRibbonGroupTriple1.Items.Add(_btBackColor);



                _btColor = new KriptonRibbonGroupColorPicker(this._designer, Localizer);
                _btColor.KeyTip = "SC";
                _btColor.ImageSmall = RibbonResources.BarColor16;
                _btColor.ImageLarge = RibbonResources.BarColor32;
                _btColor.SelectedColor = Color.Black;
                _btColor.ColorChanged += new EventHandler(_btColor_ColorChanged);
                _btColor.ColorTracking += new KriptonRibbonGroupColorPicker.ColorChangedEventHandler(_btColor_ColorTracking);

                Localizer.Add(_btColor, "BarCodeSettings.BarColor", "TextLine1", "Bar");
                Localizer.Add(_btColor, "BarCodeSettings.BarColor", "TextLine2", "Color");
                Localizer.Add(_btColor, "BarCodeSettings.BarColor", "ToolTipBody", "Bar Color");

                kryptonRibbonGroupTriple1.Items.Add(_btColor);


                _btTextColor = new KriptonRibbonGroupColorPicker(this._designer, Localizer);

                _btTextColor.KeyTip = "ST";
                _btTextColor.ImageSmall = RibbonResources.FontTextColor16;
                _btTextColor.SelectedColor = Color.Black;
                _btTextColor.ColorChanged += new EventHandler(_btTextColor_ColorChanged);
                _btTextColor.ColorTracking += new KriptonRibbonGroupColorPicker.ColorChangedEventHandler(_btTextColor_ColorTracking);

                Localizer.Add(_btTextColor, "BarCodeSettings.TextColor", "TextLine1", "Text");
                Localizer.Add(_btTextColor, "BarCodeSettings.TextColor", "TextLine2", "Color");
                Localizer.Add(_btTextColor, "BarCodeSettings.TextColor", "ToolTipBody", "Text Color");

                kryptonRibbonGroupTriple1.Items.Add(_btTextColor);
            }

            return kryptonRibbonGroup;
        }

        /// <summary>
        /// Assigns the item back into its own slot so the combo box picks up the wrap's changed
        /// localized text.
        /// </summary>
        void owItem_TextChanged(object sender, EventArgs e)
        {
            _cbLabelPosition.Items[_cbLabelPosition.Items.IndexOf(sender)] = _cbLabelPosition.Items[_cbLabelPosition.Items.IndexOf(sender)];
        }

        /// <summary>
        /// Index -1 ends the preview and refreshes the view. Index 0 previews a hidden label. Any
        /// other index previews that position together with ShowLabel=true in one call, so index 1,
        /// for example, previews the first enum value.
        /// </summary>
        void _cbLabelPosition_TrackingIndex(object sender, TrackingIndexEventArgs e)
        {
            if (e.Index == -1)
            {
                ResetPreviewCommand();
                _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                return;
            }
            else if (e.Index == 0)
            {
                SetPropertyValue(propertyShowLabel, false, true);
            }
            else
            {
                PropertyAccessor.SetPropertyValue(new PropertyDefinition(propertyLabelPosition, _labelPositionList[e.Index]), new PropertyDefinition(propertyShowLabel, true, false), true);
            }
        }


        /// <summary>
        /// An empty color means tracking has ended, so the preview is cleared and the view
        /// refreshed. Any other color is previewed with the third argument set to true.
        /// </summary>
        void _btTextColor_ColorTracking(object Sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            if (e.Color.IsEmpty)
            {
                ResetPreviewCommand();
                _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                return;
            }
            SetPropertyValue(propertyTextColor, e.Color, true);

        }

       /// <summary>
       /// Same pattern as text color tracking, applied to the bar color property.
       /// </summary>
       void _btColor_ColorTracking(object Sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
       {

           if (e.Color.IsEmpty)
           {
               ResetPreviewCommand();
               _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
               return;
           }

           SetPropertyValue(propertyBarColor, e.Color, true);
           
       }


       /// <summary>
       /// Same pattern again, applied to the back color property.
       /// </summary>
       void _btBackColor_ColorTracking(object Sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            if (e.Color.IsEmpty)
            {
                ResetPreviewCommand();
                _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                return;
            }

            SetPropertyValue(propertyBackColor, e.Color, true);
           
        }


        /// <summary>
        /// The bounds check covers the -1 that Update sets when the label position is not defined.
        /// </summary>
        void _cbLabelPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cbLabelPosition.SelectedIndex < 0 || _cbLabelPosition.SelectedIndex >= _labelPositionList.Count)
            {
                return;
            }

            object temp = _labelPositionList[_cbLabelPosition.SelectedIndex];

            // "None" saves only ShowLabel=false and leaves the stored position as it was.
            if (temp == null)
            {
                _showLabel = false;

                SaveValue(propertyShowLabel, _showLabel);
            }
            else
            {
                _showLabel = true;
                _labelPosition = (BarCodeLabelPosition)temp;
                // Update returns early while this is set. No refresh between the two saves can
                // therefore rebuild the combo from a state where ShowLabel is saved but
                // LabelPosition is not yet.
                doNotUpdate = true;
                SaveValue(propertyShowLabel, _showLabel);
                SaveValue(propertyLabelPosition, _labelPosition);
                doNotUpdate = false;
            }
        }

        /// <summary>
        /// A committed color first clears any preview left by tracking and then saves the picker's
        /// color.
        /// </summary>
        void _btTextColor_ColorChanged(object sender, EventArgs e)
        {
            ResetPreviewCommand();

            _textColor = _btTextColor.SelectedColor;
            SaveValue(propertyTextColor, _textColor);
        }

        void _btColor_ColorChanged(object Sender, EventArgs e)
        {
            ResetPreviewCommand();

            _barColor = _btColor.SelectedColor;
            SaveValue(propertyBarColor, _barColor);
        }


        void _btBackColor_ColorChanged(object Sender, EventArgs e)
        {
            ResetPreviewCommand();

            _backColor = _btBackColor.SelectedColor;
            SaveValue(propertyBackColor, _backColor);
        }

        /// <summary>
        /// componentInit is true while the controls are set from the properties, so the handlers
        /// those changes raise can tell they are not user edits.
        /// </summary>
        public override void Update()
        {
            if (doNotUpdate)
            {
                return;
            }

            componentInit = true;
            bool defined = false;
            bool showDefined = false;

            object oValue = GetOnlyPropertyValue(propertyLabelPosition, out defined);
            object oShowValue = GetOnlyPropertyValue(propertyShowLabel, out showDefined);

            // The label state depends on LabelPosition's defined flag; showDefined is read but not
            // checked.
            if (defined)
            {
                _labelPosition = (BarCodeLabelPosition)oValue;
                _showLabel = (bool)oShowValue;
                if (!_showLabel)
                {
                    // A hidden label selects "None" whatever the stored position is.
                    _cbLabelPosition.SelectedIndex = 0;
                }
                else
                {
                    // IndexOf compares with Equals, so the boxed enum finds its entry. The first
                    // enum value lands at index 1 because of the leading null.
                    _cbLabelPosition.SelectedIndex = _labelPositionList.IndexOf(_labelPosition);
                }
            }
            else
            {
                // With no defined position the combo shows no selection.
                _cbLabelPosition.SelectedIndex = -1;
            }

            defined = false;

            oValue = GetOnlyPropertyValue(propertyBarColor, out defined);
            if (defined)
            {
                _barColor = (Color)oValue;
            }
            else
            {
                // Undefined colors fall back to black. This includes the back color, even though
                // its picker started out transparent.
                _barColor = Color.Black;
            }

            defined = false;
            oValue = GetOnlyPropertyValue(propertyBackColor, out defined);
            if (defined)
            {
                _backColor = (Color)oValue;
            }
            else
            {
                _backColor = Color.Black;
            }

            defined = false;
            oValue = GetOnlyPropertyValue(propertyTextColor, out defined);
            if (defined)
            {
                _textColor = (Color)oValue;
            }
            else
            {
                _textColor = Color.Black;
            }

            // The pickers are updated only after all values are read, while componentInit is still
            // true.
            _btColor.SelectedColor = _barColor;
            _btBackColor.SelectedColor = _backColor;
            _btTextColor.SelectedColor = _textColor;

            componentInit = false;
        }
    }
}
