using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using System.Drawing;
using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represents band with report header.
    /// </summary>
    /// <remarks>
    /// This band can only be inserted within <see cref="DataBandBase"/>.
    /// </remarks>
    [ToolboxImage(typeof(Header))]
    public class Header : DetailBase 
    {
        /// <summary>
        /// Both flags default to false, matching their DefaultValue attributes, so a default band
        /// is not repeated.
        /// </summary>
        private bool repeatEveryPage = false;
        private bool repeatEveryColumn = false;

        /// <summary>
        /// Indicates whether the band content should be repeated at the top of every page.
        /// </summary>
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "Header.RepeatEveryPage", "Indicates whether the band content should be repeated at the top of every page.")]
        [XSerializable]
        [DefaultValue(false)]
        public bool RepeatEveryPage
        {
            get { return repeatEveryPage; }
            set { repeatEveryPage = value; }
        }

        /// <summary>
        /// Indicates sets where the band content should be repeated at the beginning of every column.
        /// </summary>
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "Header.RepeatEveryColumn", "Indicates sets where the band content should be repeated at the beginning of every column.")]
        [XSerializable]
        [DefaultValue(false)]
        public bool RepeatEveryColumn
        {
            get { return repeatEveryColumn; }
            set { repeatEveryColumn = value; }
        }

        /// <summary>
        /// Fixed caption color that sets header sections apart in the designer.
        /// </summary>
        protected override Color GetSectionCaptionColor()
        {
            return Color.Lavender;
        }

        /// <summary>
        /// Gets the sort priority value.
        /// </summary>
        /// <remarks>
        /// This priority used to sort the band in the designer when it is inserted into parent band.
        /// </remarks>
        public override int SortPriority
        {
            // Fixed at 100 for every header; the designer orders child bands by this value when
            // inserting into a parent band.
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Always true for headers: aggregates are processed after this band.
        /// </summary>
        public override bool ProcessAggregatesAfter
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only data bands may host a header; any other parent is rejected.
        /// </summary>
        public override bool IsValidParent(ReportControl c)
        {
            return c is DataBandBase;
        }
    }
}
