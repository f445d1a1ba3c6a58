/*
 * Axis arrow that takes up no space and draws nothing: GetSize returns Vector.Empty for every
 * direction and Paint is empty.
 */
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// This type arrow do nothing
	/// </summary>
	public class EmptyAxisArrow : AxisArrow
	{
		public EmptyAxisArrow ()
		{
		}

		public override Vector GetSize (AxisDirection direction)
		{
			return Vector.Empty;
		}

		public override void Paint (GraphicStream g, Vector startPoint, AxisDirection direction, Stroke stroke, bool reverse)
		{
		}
	}
}
