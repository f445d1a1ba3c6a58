using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Text editor of the screens: flat, coloured by state (normal, disabled), with the
    /// WinForms-style ScrollBars and TextAlign that the designer code sets.
    /// </summary>
    public class CALLARELTextBox : UltraTextEditor
    {
        private string strPrefToSave = string.Empty;

        public CALLARELTextBox()
        {
            this.AutoSize = false;
            this.BorderStyle = UIElementBorderStyle.None;
            this.UseOsThemes = DefaultableBoolean.False;
            this.Size = new System.Drawing.Size(155, 14);
            this.Appearance.BackColor = Constants.General.TextBoxNormalColor;
            this.Appearance.BackColorDisabled = Constants.General.TextBoxDisabledColor;
        }

        /// <summary>
        /// Name of the property saved with the user's preferences (empty: none).
        /// </summary>
        public string PrefToSave
        {
            get { return strPrefToSave; }
            set { strPrefToSave = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return this.Scrollbars; }
            set { this.Scrollbars = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get
            {
                switch (this.Appearance.TextHAlign)
                {
                    case HAlign.Right: return HorizontalAlignment.Right;
                    case HAlign.Center: return HorizontalAlignment.Center;
                    default: return HorizontalAlignment.Left;
                }
            }
            set
            {
                this.Appearance.TextHAlign = value == HorizontalAlignment.Right ? HAlign.Right
                    : value == HorizontalAlignment.Center ? HAlign.Center : HAlign.Left;
            }
        }
    }
}
