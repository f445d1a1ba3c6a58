#region Using directives

using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Components;

#endregion

namespace SysaVel.Reporting.DOM
{
     /// <summary>
     /// Contains information about the detail section of the report.
     /// </summary>
     [ToolboxImage(typeof(Detail))]
     public class Detail : DetailBase
     {
        /// <summary>
        /// Returns the caption color for the `Details` section header.
        /// </summary>
        /// <returns><see cref="System.Drawing.Color"/> of the `Details` section header caption.</returns>
        protected override Color GetSectionCaptionColor()
        {
            // This colour marks the Details section header caption in the designer.
            return Color.Lavender;
        }

        /// <summary>
        /// For every visible rendered instance of this section, the engine is asked to ensure its
        /// page aggregate.
        /// </summary>
        internal override void OnRenderVisibleInstance()
        {
            Engine.EnsurePageAggregate();
        }
    }
}
