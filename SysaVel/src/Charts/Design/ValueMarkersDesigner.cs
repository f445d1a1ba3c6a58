using SysaVel.Framework;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Implements designer for the ValueMarkers class.
    /// Class is for internal use.
	/// </summary>
    [ExcludeDocumentation]
    public class ValueMarkersDesigner : InstrumentationElementDesigner
    {
        /// <summary>
        /// Initializes the element for new design.
        /// </summary>
        public override void InitNew()
        {
            base.InitNew ();
            // The designer is attached only to ValueMarkers, so the cast is expected to succeed.
            ValueMarkers markers = Element as ValueMarkers;
            // New markers start as diamonds with no gap from the value.
            markers.Shape = new DiamondShape ();
            markers.Distance = 0;
        }
    }
}
