using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A visual control drawn as a box: a fill, a border and a content area inside its margins,
	/// which the subclasses fill (text, pictures, shapes). The fill and border fall back to the
	/// control's style.
	/// </summary>
	public class Box : VisualControl
	{
		private Margins margins = new Margins();
		private int angle;
		private Fill fill;
		private Border border;
		private bool growToBottom;

		public Box()
		{
			Size = DefaultSize;
		}

		/// <summary>The size a new control gets.</summary>
		public override Vector DefaultSize
		{
			get { return new Vector(300, 60); }
		}

		[XSerializable]
		[Category("Layout")]
		[LocalizableDescription("Reporting.Descriptions", "Box.Margins", "Determines the space between the object's edges and its content.")]
		public Margins Margins
		{
			get { return margins; }
			set { margins = value ?? new Margins(); }
		}

		public bool ShouldSerializeMargins()
		{
			return !margins.IsEmpty;
		}

		/// <summary>The rotation of the content in degrees (0, 90, 180 or 270).</summary>
		[XSerializable]
		[DefaultValue(0)]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "Box.Angle", "Determines the rotation angle of the content.")]
		public int Angle
		{
			get { return angle; }
			set { angle = value; }
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Box.Fill", "Determines the background fill of the object.")]
		public Fill Fill
		{
			get { return fill; }
			set { fill = (Fill)Atom.GetImmutableOrNull(value); }
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Box.Border", "Determines the border of the object.")]
		public Border Border
		{
			get { return border; }
			set { border = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Render")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "Box.GrowToBottom", "Indicates whether the object reaches down to the bottom of its band when the band is rendered.")]
		public bool GrowToBottom
		{
			get { return growToBottom; }
			set { growToBottom = value; }
		}

		/// <summary>With GrowToBottom the control reaches down to the bottom of its band.</summary>
		protected internal override void GrowRenderHeight(double bandHeight)
		{
			if (growToBottom && bandHeight - Location.Y > RenderHeight)
				RenderHeight = bandHeight - Location.Y;
		}

		/// <summary>The fill drawn: the style's when the control has a style with one, else its own.</summary>
		protected internal Fill GetActualFill()
		{
			Style style = GetStyle();
			return style != null && style.Fill != null ? style.Fill : fill;
		}

		/// <summary>The border drawn: the style's when the control has a style with one, else its own.</summary>
		protected internal Border GetActualBorder()
		{
			Style style = GetStyle();
			return style != null && style.Border != null ? style.Border : border;
		}

		/// <summary>The area inside the margins, in the control's own coordinates.</summary>
		[Browsable(false)]
		public VectorRectangle ContentRectangle
		{
			get
			{
				return new VectorRectangle(margins.Left, margins.Top,
					Size.Width - margins.Left - margins.Right, Size.Height - margins.Top - margins.Bottom);
			}
		}

		protected override void OnPaint(PaintArguments args)
		{
			VectorRectangle bounds = new VectorRectangle(Vector.Empty, Size);
			Fill actualFill = GetActualFill();
			if (!Fill.IsNullOrEmpty(actualFill))
				args.Stream.FillRectangle(actualFill, bounds);
			PaintContent(args, (RectangleF)ContentRectangle);
			PaintBorder(args.Stream, GetActualBorder(), bounds);
			base.OnPaint(args);
		}

		/// <summary>Draws each side of the border that has a line.</summary>
		internal static void PaintBorder(GraphicStream stream, Border border, VectorRectangle r)
		{
			if (border == null)
				return;
			PaintLine(stream, border.TopLine, r.TopLeft, r.TopRight);
			PaintLine(stream, border.BottomLine, r.BottomLeft, r.BottomRight);
			PaintLine(stream, border.LeftLine, r.TopLeft, r.BottomLeft);
			PaintLine(stream, border.RightLine, r.TopRight, r.BottomRight);
		}

		private static void PaintLine(GraphicStream stream, BorderLine line, Vector from, Vector to)
		{
			if (line == null || line.Style == LineStyle.None || line.Width <= 0)
				return;
			stream.DrawLine(new SimpleStroke(line.Style, line.Color, line.Width), new Vector[] { from, to });
		}

		/// <summary>Paints the content alone, in the control's own coordinates (for exports that draw the box themselves).</summary>
		internal void PaintContentTo(PaintArguments args)
		{
			PaintContent(args, (RectangleF)ContentRectangle);
		}

		/// <summary>Paints the content in the content rectangle.</summary>
		protected virtual void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			Box box = (Box)production;
			box.margins = margins;
			box.angle = angle;
			box.fill = fill;
			box.border = border;
		}

		/// <summary>Adds a production copy of the control to the production page.</summary>
		public override void Render()
		{
			ReportControl production = CreateBlankControl();
			PopulateProperties(production);
			RenderLocation(production);
			Engine.ProductionPage.Controls.Add(production);
		}
	}
}
