/*
 * Sets up a new Frame in the designer: after base initialization it gets a raised frame bevel and
 * transparent inner and outer line colors.
 */
using System.Drawing;
using System.Xml.Serialization;

using SysaVel.Framework;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Represents the designer for the <see cref="Frame"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class FrameDesigner: SpecificRecangleDesigner
	{
		private Frame Frame
		{
			get
			{
				return Element as Frame;
			}
		}

		public override void InitNew()
		{
			base.InitNew();
			Frame.BevelStyle = BevelStyle.FrameRaised;
			// Transparent has zero alpha, so Frame skips the inner and outer rectangles and uses a
			// thinner border.
			Frame.InnerColor = Color.Transparent;
			Frame.OuterColor = Color.Transparent;
		}
	}
}
