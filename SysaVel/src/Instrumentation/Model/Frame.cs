/*
 * Draws a rectangular instrument frame as nested rings of one-line bevel edges in light and dark
 * colors. Optional outer and inner rectangles are added when their colors are not fully
 * transparent. Each color or style setter repaints only on a real change. DrawContent fills the
 * bounds and then calls PaintBevel. InternalBounds uses the same insets to report the area left
 * inside the border.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Geometry;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Represents a rectangular frame of the instrument.
	/// </summary>
	[Designer(typeof(FrameDesigner), typeof(ElementDesigner))]
	[ToolboxImage(typeof(Frame))]
	public class Frame: RectangleElement
	{
		/// <summary>
		/// These field defaults match the DefaultValue attributes, which designers compare against
		/// to decide whether a value counts as changed and is serialized.
		/// </summary>
		private Color innerColor = Color.Black;

		/// <summary>
		/// Contains a color of the inner lines.
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "Frame.InnerColor", "Indicates color of the inner lines.")]
		[DefaultValue(typeof(Color), "Black")]
		public Color InnerColor
		{
			get
			{   
				return innerColor; 
			}
			set
			{   
				// Invalidate runs only on a real change, so assigning the same color causes no
				// repaint.
				if (innerColor != value)
				{
					innerColor = value; 
					Invalidate();
				}
			}
		}

		private Color outerColor = Color.Black;

		/// <summary>
		/// Contains a color of the outer lines.
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "Frame.OuterColor", "Indicates color of the outer lines.")]
		[DefaultValue(typeof(Color), "Black")]
		public Color OuterColor
		{
			get
			{   
				return outerColor; 
			}
			set
			{   
				if (outerColor != value)
				{   
					outerColor = value; 
					Invalidate();
				}
			}
		}

		private Color darkColor = Color.Gray;

		/// <summary>
		/// Contains a dark color of the frame.
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "Frame.DarkColor", "Indicates dark color of the frame.")]
		[DefaultValue(typeof(Color), "Gray")]
		public Color DarkColor
		{
			get { return darkColor; }
			set
			{
				if (darkColor != value)
				{
					darkColor = value;
					Invalidate();
				}
			}
		}

		private Color lightColor = Color.LightGray;

		/// <summary>
		/// Contains a light color of the frame.
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "Frame.LightColor", "Indicates light color of the frame.")]
		[DefaultValue(typeof(Color), "LightGray")]
		public Color LightColor
		{
			get { return lightColor; }
			set
			{
				if (lightColor != value)
				{
					lightColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The thickness of one drawn line, counted in lines; PaintBevel scales it by Unit.Pixel.K.
		/// </summary>
		private int lineWidth = 1;

		private int GetLineWidth()
		{
			// Adds two bevel lines plus one for each visible inner or outer color. With lineWidth
			// 1 and both colors opaque this gives 4; with both transparent it gives 2.
			return lineWidth * (2 + (InnerColor.A == 0 ? 0 : 1) + (OuterColor.A == 0 ? 0 : 1));
		}

		private int Left
		{
			get { return GetLineWidth(); }
		}

		private int Top
		{
			get { return GetLineWidth(); }
		}

		/// <summary>
		/// All four sides report the same width; only Right and Bottom are read below.
		/// </summary>
		private int Right
		{
			get { return GetLineWidth(); }
		}
		
		private int Bottom
		{
			get { return GetLineWidth(); }
		}

		private BevelStyle bevelStyle;

		/// <summary>
		/// Indicates the style of the frame. 
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "Frame.BevelStyle", "Indicates style of the frame.")]
		[DefaultValue(BevelStyle.None)]
		public BevelStyle BevelStyle
		{
			get { return bevelStyle; }
			set
			{
				if (bevelStyle != value)
				{
					bevelStyle = value;
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		public VectorRectangle InternalBounds
		{   
			get 
			{
				// With no bevel nothing is drawn around the content, so the full bounds are
				// usable.
				if (BevelStyle == BevelStyle.None)
				{
					return Bounds;
				}
				
				VectorRectangle ret = Bounds;
				// Shrinks the size by the border width before the per-ring insets, matching the
				// outer rectangle used in PaintBevel.
				ret.Size -= new Vector(Right, Bottom);
				Vector topLeft = ret.TopLeft;
				Vector bottomRight = ret.BottomRight;
				// Each ring moves the top-left corner in by one unit and the bottom-right corner
				// back by one unit.
				Vector delta = new Vector(1, 1);
				topLeft += delta;
				bottomRight -= delta;

				// These styles draw a second ring, so they need one more inset.
				if (BevelStyle == BevelStyle.Double ||
					BevelStyle == BevelStyle.DoubleRaised ||
					BevelStyle == BevelStyle.DoubleLowered ||
					BevelStyle == BevelStyle.FrameLowered ||
					BevelStyle == BevelStyle.FrameRaised)
				{
					topLeft += delta;
					bottomRight -= delta;
				}

				if (InnerColor.A != 0)
				{
					topLeft += delta;
					// Example: Bounds 0,0,100,50 with FrameRaised, opaque inner and transparent
					// outer gives a width of 3 and a size of 97x47. After the insets the corners
					// are (3,3) and (93,43), so the result is 90x40.
					bottomRight -= delta * 2;
				}

				return new VectorRectangle(topLeft, bottomRight - topLeft);
			} 
		}

		/// <summary>
		/// Draws the frame.
		/// </summary>
		/// <param name="args">Represents arguments for painting.</param>
		/// <param name="fill">Represents the brush.</param>
		/// <param name="stroke">Represents the pen.</param>
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			// The fill goes first so the bevel lines are drawn over it.
			if (Fill != null)
				args.Stream.FillRectangle(fill, Bounds);
			PaintBevel(args);
		}

		private void PaintBevel(PaintArguments args)
		{
			if (BevelStyle != BevelStyle.None)
			{
				VectorRectangle outer = Bounds;
				outer.Size -= new Vector(Right, Bottom);
				// One scaled line width, the step between nested rings.
				Vector inc = new Vector(Unit.Pixel.K * lineWidth, Unit.Pixel.K * lineWidth);
				Vector topLeft = outer.TopLeft;
				Vector bottomRight = outer.BottomRight;

				// The light and dark strokes are the bevel shades. The switch may replace inner
				// and outer1 with them; Double matches no case and keeps the InnerColor and
				// OuterColor strokes.
				Stroke first = new SimpleStroke(LineStyle.Solid, LightColor, Unit.Pixel.K * lineWidth);
				Stroke second = new SimpleStroke(LineStyle.Solid, DarkColor, Unit.Pixel.K * lineWidth);
				Stroke inner = new SimpleStroke(LineStyle.Solid, InnerColor, Unit.Pixel.K * lineWidth);
				Stroke outer1 = new SimpleStroke(LineStyle.Solid, OuterColor, Unit.Pixel.K * lineWidth);

				// The outer rectangle is drawn only when its color is not fully transparent, and
				// the rings then start one step inside it.
				if (OuterColor.A != 0)
				{
					args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Solid, OuterColor, Unit.Pixel.K * lineWidth), outer);
					topLeft += inc;
					bottomRight -= inc;
				}
	        
				// Chooses the top/left stroke (inner) and the bottom/right stroke (outer1). Raised
				// puts light on top/left, Lowered puts dark there, and Flat uses dark on all
				// edges.
				switch (BevelStyle)
				{
					case BevelStyle.Flat:
						inner = second;
						outer1 = second;							
						break;
					case BevelStyle.Lowered:
					case BevelStyle.DoubleLowered:
					case BevelStyle.FrameLowered:
						inner = second;
						outer1 = first;
						break;
					case BevelStyle.Raised:
					case BevelStyle.DoubleRaised:
					case BevelStyle.FrameRaised:
						inner = first;
						outer1 = second;
						break;
				}

				// Top and left edges use inner; bottom and right edges use outer1.
				args.Stream.DrawLine(inner, new Vector(topLeft.X, topLeft.Y), new Vector(topLeft.X, bottomRight.Y));
				args.Stream.DrawLine(inner, new Vector(topLeft.X, topLeft.Y), new Vector(bottomRight.X, topLeft.Y));
				args.Stream.DrawLine(outer1, new Vector(topLeft.X, bottomRight.Y), new Vector(bottomRight.X, bottomRight.Y));
				args.Stream.DrawLine(outer1, new Vector(bottomRight.X, topLeft.Y), new Vector(bottomRight.X, bottomRight.Y));

				if (BevelStyle == BevelStyle.Double ||
					BevelStyle == BevelStyle.DoubleRaised ||
					BevelStyle == BevelStyle.DoubleLowered ||
					BevelStyle == BevelStyle.FrameLowered ||
					BevelStyle == BevelStyle.FrameRaised)
				{
					// Frame styles swap the shades, so the second ring is shaded opposite to the
					// first, while Double styles repeat the same shading.
					if (BevelStyle == BevelStyle.FrameLowered ||
						BevelStyle == BevelStyle.FrameRaised)
					{
						Stroke temp = inner;
						inner = outer1;
						outer1 = temp;
					}

					topLeft += inc;
					bottomRight -= inc;
					args.Stream.DrawLine(inner, new Vector(topLeft.X, topLeft.Y), new Vector(topLeft.X, bottomRight.Y));
					args.Stream.DrawLine(inner, new Vector(topLeft.X, topLeft.Y), new Vector(bottomRight.X, topLeft.Y));
					args.Stream.DrawLine(outer1, new Vector(topLeft.X, bottomRight.Y), new Vector(bottomRight.X, bottomRight.Y));
					args.Stream.DrawLine(outer1, new Vector(bottomRight.X, topLeft.Y), new Vector(bottomRight.X, bottomRight.Y));
				}

				if (InnerColor.A != 0)
				{
					// Sits one line width inside the last ring's corners, so its width and height
					// are reduced by two line widths.
					VectorRectangle lastBounds = new VectorRectangle(topLeft.X + Unit.Pixel.K * lineWidth, topLeft.Y + Unit.Pixel.K * lineWidth, bottomRight.X - topLeft.X - Unit.Pixel.K * 2 * lineWidth, bottomRight.Y - topLeft.Y - Unit.Pixel.K * 2 * lineWidth);
					args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Solid, InnerColor, Unit.Pixel.K * lineWidth), lastBounds);
				}
			}
		}
	}
}
