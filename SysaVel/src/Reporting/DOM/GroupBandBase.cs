using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a base class for a group band.
    /// </summary>
    [Obsolete("The GroupBandBase is an obsoleted type. Please use the GroupBand instead.")]
    [DefaultBindingProperty("Group")]
    [ToolboxBitmap(typeof(GroupBandBase))]
    public class GroupBandBase : DetailBase
    {
        /// <summary>
        /// Group value when this band last rendered. GroupHeader compares against it to detect a
        /// group change and clears it at the first record.
        /// </summary>
        internal object lastGroup;

        private object group;
        /// <summary>
        /// Gets or sets the value, that determines the current group.
        /// </summary>
        [ReportBindable]
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "GroupBandBase.Group", "Determines the current group.")]
        [Browsable(false)]
        public object Group { get { return group; } set { group = value; } }

        protected override Color GetSectionCaptionColor()
        {
            return Color.Lavender;
        }

        public override bool IsValidParent(ReportControl c)
        {
            // Only a DataBand may contain this band.
            return (c is DataBand);
        }
    }

}
