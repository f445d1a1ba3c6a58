/*
 * Draws the designer highlight of a LinearLevel by redrawing the level through its own painter
 * with the designer's highlight fill and stroke. When highlight is off, this override draws
 * nothing.
 */
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;

namespace SysaVel.Instrumentation.Model.Design
{
	using ElementPainter = SysaVel.Instrumentation.Model.ElementPainter; 

	/// <summary>
	/// Represents the designer for the <see cref="LinearLevel"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class LinearLevelDesigner: ScaleElementDesigner
	{
		private LinearLevel LinearLevel
		{
			get
			{
				// Null when the element is not a LinearLevel.
				return Element as LinearLevel;
			}
		}

		protected override void PaintContent(PaintArguments args, bool highlight)
		{
			if (highlight)
			{
				Fill highlightFill = GetHighlightFill();
				Stroke highlightStroke = GetHighlightStroke();
				ElementPainter.LinearLevelPainter painter = ElementPainter.LinearLevelPainter.CreateLinearLevelPainter(LinearLevel);
				// When the factory yields no painter, no highlight is drawn.
				if (painter != null)
				{
					painter.DrawLinearLevel(args.Stream, highlightFill, highlightStroke);
				}
			}
		}
	}
}
