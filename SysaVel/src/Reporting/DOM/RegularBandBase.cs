using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using System.ComponentModel;
using SysaVel.Framework.Drawing;



namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a base class for a regular band.
    /// </summary>
    public class RegularBandBase : BandBase, IRegularBand
    {
        /// <summary>
        /// True for a SideBySide band itself, or for a band reached from one through a chain of
        /// RegularBandBase parents. DetailBase passes this to Engine.NewPage when a band moves to a
        /// new page.
        /// </summary>
        internal bool SydeBySide
        {
            get
            {
                if (GetType() == typeof(SideBySide))
                    return true;

                // Climbing stops at the first parent whose type is not a subclass of
                // RegularBandBase.
                return Parent.GetType().IsSubclassOf(typeof(RegularBandBase)) && ((RegularBandBase)Parent).SydeBySide;
            }
        }

        /// <summary>
        /// Gets or sets whether the band should be rendered on a new page.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "RegularBandBase.NewPageBefore", "Indicates whether the band should be rendered on a new page.")]
        public bool NewPageBefore { get; set; }

        /// <summary>
        /// Gets or sets the value which determines whether a new page should be inserted after the band's content.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "RegularBandBase.NewPageAfter", "Indicates whether a new page should be inserted after the band's content.")]
        public bool NewPageAfter { get; set; }

        /// <summary>
        /// Gets or sets the value which determines whether a new column should be started for the band's content rendering.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "RegularBandBase.NewColumnBefore", "Indicates whether a new column should be started for the band's content rendering.")]
        public bool NewColumnBefore { get; set; }

        /// <summary>
        /// Gets or sets the value which determines whether a new column should be inserted after the band's content.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "RegularBandBase.NewColumnAfter", "Indicates whether a new column should be inserted after the band's content.")]
        public bool NewColumnAfter { get; set; }

        /// <summary>
        /// Only visual controls and cross bands may be placed inside a regular band; other kinds
        /// are rejected.
        /// </summary>
        public override bool IsValidChild(ReportControl c)
        {
            return (c is VisualControl || c is CrossBand);
        }

    }
}
