/*
 * Paints a figure inside a report box. The chosen ShapeBase builds a GraphicsPath for the content
 * rectangle, the fill is painted into that path, and the stroke then draws its outline. Stroke and
 * fill values are stored through Atom.GetImmutableOrNull, and PopulateProperties hands the same
 * figure, stroke and fill instances to the control it fills.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A box drawing a figure: its outline with the line stroke, filled with the shape fill.</summary>
	[ToolboxImage(typeof(Shape))]
	public class Shape : Box
	{
		/// <summary>
		/// A new shape starts as a rectangle outlined by a solid black stroke of width 3, with no
		/// fill.
		/// </summary>
		private ShapeBase shapeStyle = new RectangleShape();
		private Stroke line = new SimpleStroke(LineStyle.Solid, Color.Black, 3);
		private Fill shapeFill;

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Shape.ShapeStyle", "Determines the figure drawn.")]
		public ShapeBase ShapeStyle
		{
			get { return shapeStyle; }
			set { shapeStyle = value; }
		}

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Shape.Line", "Determines the line the figure is drawn with.")]
		public Stroke Line
		{
			get { return line; }
			set { line = (Stroke)Atom.GetImmutableOrNull(value); }
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Shape.ShapeFill", "Determines the fill of the figure.")]
		public Fill ShapeFill
		{
			get { return shapeFill; }
			set { shapeFill = (Fill)Atom.GetImmutableOrNull(value); }
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			// Without a figure nothing is painted, neither fill nor outline.
			if (shapeStyle == null)
				return;
			// The path exists only for this paint call and is disposed afterwards.
			using (GraphicsPath path = shapeStyle.CreatePath(contentRectangle))
			{
				// Only closed figures are filled, and only with a non-empty fill. The fill is
				// painted before the outline, so the line lies on top of it.
				if (shapeStyle.IsClosed && !Fill.IsNullOrEmpty(shapeFill))
					args.Stream.FillPath(shapeFill, path, contentRectangle);
				// A null line leaves the figure unoutlined.
				if (line != null)
					args.Stream.DrawGraphicsPath(line, path);
			}
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			Shape shape = (Shape)production;
			// These are reference assignments, so both shapes share the figure, stroke and fill
			// objects.
			shape.shapeStyle = shapeStyle;
			shape.line = line;
			shape.shapeFill = shapeFill;
		}
	}
}
