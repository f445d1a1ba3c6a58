using System;

namespace SysaVel.Reporting.Designer.RibbonUI.Localization
{
    /// <summary>
    /// Carries a localized text that is not a property of a control (an entry of a combo box, a
    /// caption drawn by hand): the localizer sets Text, and TextChanged tells the owner to show
    /// it again. It shows as its text in a list.
    /// </summary>
    public class LocalizationWrap
    {
        private string text = string.Empty;

        public event EventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? string.Empty;
                if (text == value)
                    return;
                text = value;
                if (TextChanged != null)
                    TextChanged(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
