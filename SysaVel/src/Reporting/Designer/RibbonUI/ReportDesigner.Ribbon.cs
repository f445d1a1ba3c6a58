using System.Drawing;
using System.Windows.Forms;

namespace SysaVel.Reporting.Designer
{
    /// <summary>
    /// The members of the report designer that the ribbon designer form sets: the colours of the
    /// rulers (taken from the ribbon's palette) and the menu of the measure units (dropped from
    /// the status bar).
    /// </summary>
    public partial class ReportDesigner
    {
        /// <summary>The menu choosing the document's measure unit.</summary>
        internal ContextMenuStrip MetricUnitMenu
        {
            get { return metricUnitContextMenuStrip; }
        }

        internal Color RulerBackgroundColor
        {
            get { return hRuler.BackgroundColor; }
            set { hRuler.BackgroundColor = vRuler.BackgroundColor = value; }
        }

        internal Color RulerMarginColor
        {
            get { return hRuler.MarginColor; }
            set { hRuler.MarginColor = vRuler.MarginColor = value; }
        }

        internal Color RulerMarginBorderColor
        {
            get { return hRuler.MarginBorderColor; }
            set { hRuler.MarginBorderColor = vRuler.MarginBorderColor = value; }
        }

        internal Color RulerPageContentBorderColor
        {
            get { return hRuler.PageContentBorderColor; }
            set { hRuler.PageContentBorderColor = vRuler.PageContentBorderColor = value; }
        }

        internal Color RulerTextColor
        {
            get { return hRuler.TextColor; }
            set { hRuler.TextColor = vRuler.TextColor = value; }
        }
    }
}
