using SysaVel.Framework;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Charts.Design
{
    /// <summary>
    /// Implements designer for the Series class.
    /// Class is for internal use.
    /// </summary>
    [ExcludeDocumentation]
    public class SeriesDesigner : CompositeDesigner
    {
        /// <summary>
        /// Initializes the element for new design.
        /// </summary>
        public override void InitNew()
        {
            base.InitNew ();
            // The designer is attached only to Series, so the cast is expected to succeed.
            Series series = Element as Series;
            // New series default to a bar view.
            series.View = new BarSeriesView();
        }
    }
}
