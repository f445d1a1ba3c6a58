using System;
using System.Drawing;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using System.ComponentModel;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represents a band that contains the rendering information for a group left up on the report page.
    /// </summary>
    [ToolboxImage(typeof(GroupHeader))]
    [Obsolete("The GroupHeader is an obsoleted type. Please use the GroupBand and Header instead.")]
    public class GroupHeader : GroupBandBase
    {
        private bool repeatEveryPage = false;
        /// <summary>
        /// Gets or sets the value indicating whether the band content should be repeated at the top of every page.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "GroupHeader.RepeatEveryPage", "Indicates whether the band content should be repeated at the top of every page.")]
        public bool RepeatEveryPage { get { return repeatEveryPage; } set { repeatEveryPage = value; } }

        private bool repeatEveryColumn = false;
        /// <summary>
        /// Gets or sets the value indicating whether the band content should be repeated at the beginning of every column.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "GroupHeader.RepeatEveryColumn", "Indicates whether the band content should be repeated at the beginning of every column.")]
        public bool RepeatEveryColumn { get { return repeatEveryColumn; } set { repeatEveryColumn = value; } }

        protected override Color GetSectionCaptionColor()
        {
            return Color.Lavender;
        }

        /// <summary>
        /// Places group headers among sibling bands in GetSortedBands, where lower priorities come
        /// first.
        /// </summary>
        public override int SortPriority
        {
            get { return 200; }
        }

        [Browsable(false)]
        public override bool ProcessAggregatesAfter
        {
            get { return true; }
        }

        protected override void RenderControls()
        {
            base.RenderControls();
            // Recorded after rendering, so the next record is compared against the group that was
            // last printed.
            lastGroup = Group;
        }

        public bool checkConditions = false;
        /// <summary>
        /// Generate is raised first, so Group holds the current record's value. The band renders
        /// when the line is first or the group changed, but not at a new page or column unless a
        /// repeat flag allows it. For example, with an unchanged group, a new page and
        /// RepeatEveryPage false, the band is skipped.
        /// </summary>
        protected override bool CheckConditions()
        {

            if (MasterBand != null)
            {
                RaiseGenerate();
                if (MasterBand.IsFirstLine ||
                    !Object.Equals(lastGroup, Group))
                {
                    if (!MasterBand.NewPageRender && !MasterBand.NewColumnRender)
                    {
                        return true;
                    }
                }
                // RepeatEveryColumn also allows repetition on a new page, but RepeatEveryPage does
                // not allow it on a new column.
                return (MasterBand.NewPageRender && (RepeatEveryPage || RepeatEveryColumn) ||
                        MasterBand.NewColumnRender && RepeatEveryColumn);
            }

            return true;
        }

        public override void Render()
        {
            // Cleared at the first record so the first group is always treated as a change.
            if (MasterBand.Navigator.IsFirstRecord)
            {
                lastGroup = null;
            }
            base.Render();
        }
    }

}
