/*
 * Paints a bevelled, optionally rounded frame into a GraphicStream. Paint first shrinks the given
 * rectangle by Margins and by the room the shadow needs (GetDrawingBounds). It then draws the
 * shadow, an outer gradient layer, an inner window inset by Padding and UpOffset with an optional
 * inner gradient for DownOffset, the inner stroke and finally the outer stroke. Every shape goes
 * through DrawCustomRectangle, which scales the corner radii to fit and builds the outline with
 * GetGraphicPath. GetDockingBounds reports the area left inside all these insets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;

using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Overrides Paint, GetDockingBounds and Clone from Bevel, and keeps its appearance settings in
	/// the fields below.
	/// </summary>
	public class CustomBevel : Bevel
	{
		/// <summary>
		/// Width of the outer gradient band: it sets the gradient stop position in DrawBottomLayer
		/// and insets the inner window by this amount on each side.
		/// </summary>
		private double upOffset = 0;
		/// <summary>
		/// Gets or sets the upOffset.
		/// </summary>
		/// <value>The upOffset.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.UpOffset",
			"Determines the outer effect size.")]
		[TypeConverter( typeof(MeasuredDoubleConverter) )]
		[DefaultValue(0)]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public double UpOffset
		{
			get
			{
				return this.upOffset;
			}
			set
			{
				if (this.upOffset != value)
				{
					// The check runs only when the value changes, so the stored value is never
					// negative and assigning the current value again is a no-op.
					if (value < 0)
						throw ExceptionBuilder.ArgumentNegative("value");
					this.upOffset = value;
				}
			}
		}
		
		/// <summary>
		/// Width of the gradient band drawn just inside the inner window, and zero skips that band.
		/// GetDockingBounds also insets the content area by this amount.
		/// </summary>
		private double downOffset = 0;
		/// <summary>
		/// Gets or sets the downOffset.
		/// </summary>
		/// <value>The downOffset.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.DownOffset",
			"Determines the inner effect size.")]
		[TypeConverter( typeof(MeasuredDoubleConverter) )]
		[DefaultValue(0)]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public double DownOffset
		{
			get
			{
				return this.downOffset;
			}
			set
			{
				if (this.downOffset != value)
				{
					if (value < 0)
						throw ExceptionBuilder.ArgumentNegative("value");
					this.downOffset = value;
				}
			}
		}

		/// <summary>
		/// Enlarges the shadow rectangle by this amount on every side, so GetDrawingBounds takes
		/// twice this value off the width and off the height to keep the shadow inside the
		/// rectangle.
		/// </summary>
		private double shadowSize = 0;
		/// <summary>
		/// Gets or sets the shadowSize.
		/// </summary>
		/// <value>The shadowSize.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.ShadowSize",
			 "Determines the shadow size.")]
		[TypeConverter( typeof(MeasuredDoubleConverter) )]
		[DefaultValue(0)]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public double ShadowSize
		{
			get
			{
				return this.shadowSize;
			}
			set
			{
				if (this.shadowSize != value)
				{
					if (value < 0)
						throw ExceptionBuilder.ArgumentNegative("value");
					this.shadowSize = value;
				}
			}
		}

		/// <summary>
		/// Taken off the incoming rectangle first, before any shadow or bevel geometry is worked
		/// out.
		/// </summary>
		private Margins margins = new Margins(0);
		/// <summary>
		/// Gets or sets the margins.
		/// </summary>
		/// <value>The margins.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.Margins",
			"Determines indents of the сustomBevel.")]
		[DefaultValue(typeof(Margins),"0;0;0;0")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Margins Margins
		{
			get
			{
				return margins;
			}
			set
			{
				if (margins != value)	
					margins = value;
			}
		}

		/// <summary>
		/// Inset of the inner window from the bevel bounds, added to UpOffset on each side.
		/// </summary>
		private Margins padding = new Margins(0);
		/// <summary>
		/// Gets or sets the padding.
		/// </summary>
		/// <value>The padding.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.Padding",
			"Determines the inner borders padding.")]
		[DefaultValue(typeof(Margins),"0;0;0;0")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Margins Padding
		{
			get
			{
				return padding;
			}
			set
			{
				if (padding != value)	
					padding = value;
			}
		}


		/// <summary>
		/// Supplies the DX/DY offset and the Fill that DrawShadow uses.
		/// </summary>
		private Shadow bevelShadow = new Shadow();
		/// <summary>
		/// Gets or sets the bevelShadow.
		/// </summary>
		/// <value>The bevelShadow.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.BevelShadow",
			 "Determines the Shadow object that is used for bevel painting.")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Shadow BevelShadow
		{
			get
			{
				return bevelShadow;
			}
			set
			{
				// CheckMutable guards the change, and the value is stored in the form
				// Atom.GetImmutableOrNull returns. The "as" cast gives null when that result is
				// not a Shadow.
				CheckMutable();
				if (bevelShadow != value)
					bevelShadow = Atom.GetImmutableOrNull(value) as Shadow;
			}
		}

		/// <summary>
		/// When null, DrawBevel skips both the bottom layer and the inner window and draws only the
		/// outer stroke. Otherwise GetReplaceColor supplies the base color for all bevel gradients.
		/// </summary>
		Fill fill;
		/// <summary>
		/// Gets or sets the fill.
		/// </summary>
		/// <value>The fill.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.Fill",
			"Determines the Fill object that is used for painting.")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Fill Fill
		{
			get
			{
				return this.fill;
			}
			set
			{
				CheckMutable();
				if (this.fill != value)
					this.fill = Atom.GetImmutableOrNull(value) as Fill;
			}
		}

		/// <summary>
		/// Outer border, drawn after every other layer so it sits on top.
		/// </summary>
		Stroke stroke;
	
		/// <summary>
		/// Gets or sets the stroke.
		/// </summary>
		/// <value>The stroke.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.Stroke",
			 "Determines the Stroke object that is used for painting of bevel borders.")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Stroke Stroke
		{
			get
			{
				return this.stroke;
			}
			set
			{
				CheckMutable();
				if (this.stroke != value)
					this.stroke = Atom.GetImmutableOrNull(value) as Stroke;
			}
		}

		/// <summary>
		/// Outer corner radii, shared by the shadow, the bottom layer and the outer stroke.
		/// </summary>
		private CornerRadiuses radiuses = new CornerRadiuses(0,0,0,0);
		/// <summary>
		/// Gets or sets the radiuses.
		/// </summary>
		/// <value>The radiuses.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.Radiuses",
			"Determines the angles radiuses of the outer bevel borders.")]
		[DefaultValue(typeof(CornerRadiuses),"0;0;0;0")]
		[System.ComponentModel.Category("Geometry")]
		[XSerializable]
		public CornerRadiuses Radiuses
		{
			get
			{
				return radiuses;
			}
			set
			{
				if (radiuses != value)	
					radiuses = value;
			}
		}

		/// <summary>
		/// Corner radii for the inner window, its DownOffset gradient and its stroke.
		/// </summary>
		private CornerRadiuses innerRadiuses = new CornerRadiuses(0,0,0,0);
		/// <summary>
		/// Gets or sets the inner radiuses.
		/// </summary>
		/// <value>The inner radiuses.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.InnerRadiuses",
			"Determines the angels radiuses of the inner bevel borders.")]
		[DefaultValue(typeof(CornerRadiuses),"0;0;0;0")]
		[System.ComponentModel.Category("Geometry")]
		[XSerializable]
		public CornerRadiuses InnerRadiuses
		{
			get
			{
				return innerRadiuses;
			}
			set
			{
				if (innerRadiuses != value)	
					innerRadiuses = value;
			}
		}

		private Stroke innerStroke;
		/// <summary>
		/// Gets or sets the inner stroke.
		/// </summary>
		/// <value>The inner stroke.</value>
		[LocalizableDescription( "Instrumentation.Model.Description", "CustomBevel.InnerStroke",
			"Determines the Stroke object that is used for the inner bevel borders painting.")]
		[System.ComponentModel.Category("Appearance")]
		[XSerializable]
		public Stroke InnerStroke
		{
			get
			{
				return this.innerStroke;
			}
			set
			{
				CheckMutable();
				if (this.innerStroke != value)
					this.innerStroke = Atom.GetImmutableOrNull(value) as Stroke;
			}
		}


		/// <summary>
		/// Paints the specified rectangle.
		/// </summary>
		/// <param name="rectangle">The rectangle.</param>
		/// <param name="stream">The stream.</param>
		public override void Paint(VectorRectangle rectangle, GraphicStream stream)
		{
			// The shadow is drawn before the bevel so the bevel covers the overlapping part.
			VectorRectangle drawingRect = GetDrawingBounds(rectangle);

			this.DrawShadow(drawingRect, stream);
			
			this.DrawBevel(stream, drawingRect);
		}

		private void DrawBevel(GraphicStream stream, VectorRectangle bounds)
		{
			if (this.Fill != null)
			{
				Color baseColor = this.Fill.GetReplaceColor();
				// Derives a darker color (−35 per channel, floored at 0) and a lighter one (+40,
				// capped at 255). For example, base (100,200,240) gives dark (65,165,205) and
				// light (140,240,255). FromArgb(r,g,b) makes both fully opaque.
				Color color1 = Color.FromArgb(Math.Max(baseColor.R - 35, 0), Math.Max(baseColor.G - 35, 0), Math.Max(baseColor.B - 35, 0));
				Color color3 = Color.FromArgb(Math.Min(baseColor.R + 40, 255), Math.Min(baseColor.G + 40, 255), Math.Min(baseColor.B + 40, 255));

				this.DrawBottomLayer(stream, bounds, baseColor, color1, color3);
				// Arguments map by position, so inside DrawInnerWindow "color1" is the base color
				// and "color2" is the darker one.
				this.DrawInnerWindow(bounds, stream, baseColor, color1, color3);
			}
			CornerRadiuses radiuses  = this.Radiuses;
			// Passing Fill.Empty draws only the outline, over the layers already painted.
			this.DrawCustomRectangle(stream, Fill.Empty, this.Stroke, bounds, radiuses.LeftTop, radiuses.LeftBottom, radiuses.RightTop, radiuses.RightBottom);

		}

		private void DrawInnerWindow(
			VectorRectangle bounds, 
			GraphicStream stream, 
			Color color1, 
			Color color2, 
			Color color3)
		{
			
			// Example: bounds (0,0,100,60), padding 5 on every side and UpOffset 4 give inner
			// bounds (9,9,82,42).
			VectorRectangle innerBounds = new VectorRectangle(
				bounds.Left + padding.Left + this.UpOffset, bounds.Top + padding.Top + this.UpOffset,
				bounds.Width - padding.Left - padding.Right - 2 * this.UpOffset,
				bounds.Height - padding.Top - padding.Bottom - 2 * this.UpOffset);
			innerBounds = this.InvalidateDrawingArea(innerBounds);
			
			DrawCustomRectangle(stream, this.Fill, Stroke.Empty, innerBounds,
				this.InnerRadiuses.LeftTop, this.InnerRadiuses.LeftBottom, this.InnerRadiuses.RightTop,
				this.InnerRadiuses.RightBottom);

			if (this.DownOffset > 0)
			{
				// Grows the inner rectangle by 3 on each side, so (9,9,82,42) becomes (6,6,88,48),
				// and the gradient starts just outside the inner window.
				VectorRectangle shadowBounds = 
					new VectorRectangle(
					innerBounds.Left - 3, innerBounds.Top - 3,
					innerBounds.Width + 6, innerBounds.Height + 6);
				
				shadowBounds = this.InvalidateDrawingArea(shadowBounds);
				BevelPathEffectFill fill = new BevelPathEffectFill();
				fill.Path = this.GetGraphicPath(shadowBounds, 
					this.InnerRadiuses.LeftTop,this.InnerRadiuses.LeftBottom, this.InnerRadiuses.RightTop, 
					this.InnerRadiuses.RightBottom);

				// Stop position is twice DownOffset over the shorter inner side: with DownOffset 4
				// and inner size 82×42, pos = 8/42 ≈ 0.19.
				double pos = 2 * this.DownOffset / Math.Min(innerBounds.Width, innerBounds.Height);

				// The base color holds from 0 to 0.005, blends to the darker color at pos, and
				// turns transparent at pos + 0.01.
				fill.Colors.Add(new GradientColor(color1, 0));fill.Colors.Add(new GradientColor(color1, 0.005));
				fill.Colors.Add(new GradientColor(color2, pos));	
				fill.Colors.Add(new GradientColor(Color.Transparent, pos + 0.01));
				DrawCustomRectangle(stream, fill , Stroke.Empty, shadowBounds,
					this.InnerRadiuses.LeftTop, this.InnerRadiuses.LeftBottom, 
					this.InnerRadiuses.RightTop, this.InnerRadiuses.RightBottom);
			}
			// The inner stroke is drawn last in this method so it lies over the inner gradient.
			DrawCustomRectangle(stream, Fill.Empty, this.InnerStroke, innerBounds,
				this.InnerRadiuses.LeftTop, this.InnerRadiuses.LeftBottom, this.InnerRadiuses.RightTop,
				this.InnerRadiuses.RightBottom);
		}

		private void DrawBottomLayer(GraphicStream stream, VectorRectangle bounds, Color mainColor, Color color1, Color color2)
		{
			BevelPathEffectFill fill = new BevelPathEffectFill();
			fill.Path = this.GetGraphicPath(bounds, Radiuses.LeftTop, Radiuses.LeftBottom, Radiuses.RightTop, Radiuses.RightBottom);
			
			// Example: bounds 100×60 and UpOffset 6 give pos = 12/60 = 0.2. The stops go dark at
			// 0, light at 0.2, and base from 0.21 to 1.
			if(this.UpOffset > 0)
			{
				double pos = 2 * this.UpOffset / Math.Min(bounds.Width, bounds.Height);
			
				fill.Colors.Add(new GradientColor(color1, 0));
				fill.Colors.Add(new GradientColor(color2, pos));	
				fill.Colors.Add(new GradientColor(mainColor, pos + 0.01));
				fill.Colors.Add(new GradientColor(mainColor, 1));
			}
			else
			{
				// With no UpOffset, two equal stops give a flat fill in the base color.
				fill.Colors.Add(new GradientColor(mainColor,0));
				fill.Colors.Add(new GradientColor(mainColor,1));
			}
			DrawCustomRectangle(stream, fill, Stroke.Empty ,bounds, 
				Radiuses.LeftTop, Radiuses.LeftBottom, 
				Radiuses.RightTop, Radiuses.RightBottom);
		}

		private void DrawShadow(VectorRectangle rectangle, GraphicStream stream)
		{
			// Nothing is drawn when the shadow neither moves nor grows, or when it has no fill.
			if (this.BevelShadow.DX == 0 && this.BevelShadow.DY == 0 && ShadowSize == 0 )
				return;
			
			if(BevelShadow.Fill == null)
				return;

			// Shifts the rectangle by DX/DY and grows it by ShadowSize on every side:
			// (10,10,80,40) with DX = DY = 3 and size 2 gives (11,11,84,44).
			VectorRectangle bounds = new VectorRectangle(
				rectangle.X + (float)this.BevelShadow.DX - this.ShadowSize, rectangle.Y + (float)this.BevelShadow.DY - this.ShadowSize,
				rectangle.Width + 2 * this.ShadowSize, rectangle.Height + 2 * this.ShadowSize);

			bounds = this.InvalidateDrawingArea(bounds);
			
			DrawCustomRectangle(stream, this.BevelShadow.Fill, Stroke.Empty, bounds,
				Radiuses.LeftTop, Radiuses.LeftBottom, Radiuses.RightTop,
				Radiuses.RightBottom);
		}

		/// <summary>
		/// Radius order is left-top, left-bottom, right-top, right-bottom. When two radii on one
		/// side exceed that side's length, both are scaled in proportion: width 30 with 20 and 20
		/// gives 15 and 15. The checks run in sequence, so later ones see the values already
		/// scaled.
		/// </summary>
		private void DrawCustomRectangle(GraphicStream stream, Fill fill, Stroke stroke, VectorRectangle bounds,
			double rtl, double rbl, double rtr, double rbr)
		{
			double sum;
			if (bounds.Width < rtl + rtr)
			{
				sum = rtl + rtr;
				rtl = bounds.Width * rtl / sum;
				rtr = bounds.Width * rtr / sum;
			}
			if (bounds.Width < rbl + rbr)
			{
				sum = rbl + rbr;
				rbl = bounds.Width * rbl / sum;
				rbr = bounds.Width * rbr / sum;
			}
			if (bounds.Height < rtl + rbl)
			{
				sum = rtl + rbl;
				rtl = bounds.Height * rtl / sum;
				rbl = bounds.Height * rbl / sum;
			}
			if (bounds.Height < rtr + rbr)
			{
				sum = rtr + rbr;
				rtr = bounds.Height * rtr / sum;
				rbr = bounds.Height * rbr / sum;
			}

			GraphicsPath path = this.GetGraphicPath(bounds, rtl, rbl, rtr, rbr);
			// Fill goes first so the stroke lies on top of it.
			stream.FillPath(fill, path);

			stream.DrawGraphicsPath(stroke, path);
		}

		/// <summary>
		/// Traces the outline clockwise from the top edge. Each corner arc sits in a 2r square at
		/// that corner and is added only when its radius is positive, so a zero radius leaves a
		/// square corner.
		/// </summary>
		private GraphicsPath  GetGraphicPath(VectorRectangle bounds,
			double rtl, double rbl, double rtr, double rbr)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine((float)(bounds.Left + rtl), (float)bounds.Top, (float)(bounds.Right - rtr), (float)bounds.Top);

			RectangleF rect;
			if (rtr > 0)
			{
				// The initial location is replaced on the next line, and only the 2r size is kept
				// from here.
				rect = new RectangleF((float)bounds.Left, (float)bounds.Top, (float)(2 * rtr), (float)(2 * rtr));
				rect.Location = new PointF((float)(bounds.Right - 2 * rtr), (float)bounds.Top);
				path.AddArc(rect, -90, 90);
			}
			path.AddLine((float)bounds.Right, (float)(bounds.Top + rtr), (float)bounds.Right, (float)(bounds.Bottom - rbr));

			if (rbr > 0)
			{
				rect = new RectangleF((float)bounds.Left, (float)bounds.Top, (float)(2 * rbr), (float)(2 * rbr));
				rect.Location = new PointF((float)(bounds.Right - 2 * rbr), (float)(bounds.Bottom - 2 * rbr));
				path.AddArc(rect, 0, 90);
			}
			path.AddLine((float)(bounds.Right - rbr), (float)bounds.Bottom, (float)(bounds.Left + rbl), (float)bounds.Bottom);
			
			if (rbl > 0)
			{
				rect = new RectangleF((float)bounds.Left, (float)bounds.Top, (float)(2 * rbl), (float)(2 * rbl));
				rect.Location = new PointF((float)(bounds.Left), (float)(bounds.Bottom - 2 * rbl));
				path.AddArc(rect, 90, 90);
			}
			path.AddLine((float)bounds.Left, (float)(bounds.Bottom - rbl), (float)bounds.Left, (float)(bounds.Top + rtl));

			if (rtl > 0)
			{
				rect = new RectangleF((float)bounds.Left, (float)bounds.Top, (float)(2 * rtl), (float)(2 * rtl));
				// The last arc ends where the first line began, and the path is returned without
				// an explicit CloseFigure.
				path.AddArc(rect, 180, 90);
			}
			return path;
		}

		/// <summary>
		/// Applies Margins first, then reserves room so the shadow fits inside the rectangle.
		/// </summary>
		private VectorRectangle GetDrawingBounds(VectorRectangle rectangle)
		{
			rectangle.X +=  Margins.Left;
			rectangle.Y += Margins.Top;
			rectangle.Width -= (Margins.Left + Margins.Right);
			rectangle.Height -= (Margins.Top + Margins.Bottom);
			
			// A negative DX shifts the bevel right by |DX| plus ShadowSize. Example: X 0, DX −4,
			// size 2 gives X = 6 and width reduced by 8, so the shadow starts back at 0.
			rectangle.X -=  Math.Min(this.BevelShadow.DX, 0) - this.ShadowSize;
			rectangle.Y -= Math.Min(this.BevelShadow.DY, 0) - this.ShadowSize;
			rectangle.Width -= Math.Abs(this.BevelShadow.DX) + 2 * this.ShadowSize;
			rectangle.Height -= Math.Abs(this.BevelShadow.DY) + 2 * this.ShadowSize;

			// Clamped so a large margin or shadow cannot leave a non-positive size or a negative
			// origin.
			rectangle = this.InvalidateDrawingArea(rectangle);
			return rectangle;
		}

		/// <summary>
		/// Forces width and height to at least 1 and X/Y to at least 0. Moving X or Y to 0 leaves
		/// width and height unchanged.
		/// </summary>
		private VectorRectangle InvalidateDrawingArea(VectorRectangle rectangle)
		{
			rectangle.Width = Math.Max(rectangle.Width, 1);
			rectangle.Height = Math.Max(rectangle.Height, 1);
			rectangle.X = Math.Max(rectangle.X, 0);
			rectangle.Y = Math.Max(rectangle.Y, 0);
			return rectangle;
		}

		/// <summary>
		/// Content area inside both gradient bands and Padding: drawing bounds (0,0,100,60) with
		/// UpOffset 4, DownOffset 2 and padding 5 give (11,11,78,38).
		/// </summary>
		public override VectorRectangle GetDockingBounds(VectorRectangle rectangle)
		{
			VectorRectangle bounds = GetDrawingBounds(rectangle);

			VectorRectangle rect = new VectorRectangle(bounds.Left + this.UpOffset + this.downOffset + this.Padding.Left,
				bounds.Top + this.UpOffset + this.downOffset + this.Padding.Top,
				bounds.Width - 2 * (this.UpOffset + this.downOffset) - this.Padding.Left - this.Padding.Right,
				bounds.Height - 2 * (this.UpOffset + this.downOffset) - this.Padding.Top - this.Padding.Bottom);
			rect = this.InvalidateDrawingArea(rect);
			return rect;
		}
		
		/// <summary>
		/// Copies through the property setters, so each value passes the same negative checks and
		/// immutable conversion as a normal assignment.
		/// </summary>
		public override object Clone()
		{
			CustomBevel res = new CustomBevel();
			res.Fill = this.Fill;
			res.Stroke = this.Stroke;
			res.Margins = this.Margins;
			res.BevelShadow = this.BevelShadow;
			res.Radiuses = this.Radiuses;
			res.UpOffset = this.UpOffset;
			res.DownOffset = this.DownOffset;
			res.ShadowSize = this.ShadowSize;
			res.Radiuses = this.Radiuses;
			res.Padding = this.Padding;
			res.InnerRadiuses = this.InnerRadiuses;
			res.InnerStroke = this.InnerStroke;
			return res;
		}
	}
}
