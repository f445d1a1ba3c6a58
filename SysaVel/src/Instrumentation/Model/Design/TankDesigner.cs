/*
 * Draws the designer highlight of a Tank by redrawing it through a tank painter with the highlight
 * fill only, with no stroke. When highlight is off, this override draws nothing.
 */
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;

namespace SysaVel.Instrumentation.Model.Design
{	
	using ElementPainter = SysaVel.Instrumentation.Model.ElementPainter; 

	/// <summary>
	/// Represents the designer for the <see cref="Tank"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class TankDesigner: ScaleElementDesigner
	{
		private Tank Tank
		{
			get
			{
				return Element as Tank;
			}
		}

		protected override void PaintContent(PaintArguments args, bool highlight)
		{
			if (highlight)
			{
				Fill highlightFill = GetHighlightFill();
				ElementPainter.TankPainter painter = ElementPainter.TankPainter.CreateTankPainter(Tank);
				// When the factory yields no painter, the highlight is skipped.
				if (painter != null)
				{
					painter.DrawTank(args.Stream, highlightFill);
				}
			}
		}
	}
}
