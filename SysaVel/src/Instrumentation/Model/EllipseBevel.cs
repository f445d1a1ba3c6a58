using System;
using System.Drawing;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Model;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using System.Drawing.Drawing2D;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Represents the object that determines a line portou of the layout part paint (a border and a shadow)
	/// in the form of the ellipse.
	/// </summary>
	public class EllipseBevel : Bevel
	{
		#region Fields

		/// <summary>
		/// A value determining bevel drawing style.
		/// </summary>
		private EllipseBevelDrawingStyle drawingStyle = EllipseBevelDrawingStyle.Sharp;
		/// <summary>
		/// A value determining the outer effect size.
		/// </summary>
		private double upOffset = 0;
		/// <summary>
		/// A value determining the inner effect size.
		/// </summary>
		private double downOffset = 0;
		/// <summary>
		/// The Margins object containing indents of the borders.
		/// </summary>
		private Margins margins = new Margins(0);
		/// <summary>
		/// The Fill object that is used for bevel painting.
		/// </summary>
		private Fill fill;
		/// <summary>
		/// The Stroke object that is used for bevel painting.
		/// </summary>
		private Stroke stroke;
		/// <summary>
		/// The Shadow object that is used for bevel painting.
		/// </summary>
		private Shadow bevelShadow = new Shadow();

		#endregion

		#region Properties

	    /// <summary>
	    /// Gets or sets the bevel drawing style.
	    /// </summary>
	    [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.DrawingStyle", "Determines bevel drawing style.")]
        [XSerializable] 
        [DefaultValue(EllipseBevelDrawingStyle.Sharp)]
        [Category("Appearance")]
		public EllipseBevelDrawingStyle DrawingStyle
		{
			get
			{
                return drawingStyle;
			}
			set
			{
                if (drawingStyle != value)
				{
                    drawingStyle = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the outer effect size.
		/// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.UpOffset", "Determines the outer effect size.")]
        [XSerializable] 
        [DefaultValue(0)]
        [TypeConverter(typeof(MeasuredDoubleConverter))]
		public double UpOffset
		{
			get
			{
                return upOffset;
			}
			set
			{
                if (upOffset != value)
				{
                    // Negative sizes are rejected. When UpOffset + DownOffset is zero,
                    // DrawEllipseBevel skips the rim effect.
                    if (value < 0)
                        throw ExceptionBuilder.ArgumentNegative("value");

					upOffset = value;
				}
			}
		}


		/// <summary>
		/// Gets or sets the inner effect size.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.DownOffset", "Determines the inner effect size.")]
        [XSerializable] 
        [DefaultValue(0)]
        [Category("Appearance")]
        [TypeConverter(typeof(MeasuredDoubleConverter))] 
		public double DownOffset
		{
			get
			{
                return downOffset;
			}
			set
			{
                if (downOffset != value)
				{
                    // Same rule as UpOffset: a negative value throws, and a zero sum of both
                    // offsets turns the rim effect off.
                    if (value < 0)
                        throw ExceptionBuilder.ArgumentNegative("value");

					downOffset = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Fill"/> object that is used for bevel painting.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.Fill", "The Fill object that is used for bevel painting.")]
        [XSerializable] 
        [Category("Appearance")]
		public Fill Fill
		{
			get
			{
				return fill;
			}
			set
			{
				// CheckMutable runs before the comparison, so even assigning the current value is
				// checked. The stored value is what GetImmutableOrNull returns, cast with 'as', so
				// a result that is not a Fill is kept as null.
				CheckMutable();
				if (fill != value)
				{
					fill = Atom.GetImmutableOrNull(value) as Fill;
				}
			}
		}


		/// <summary>
		/// Gets or sets the <see cref="Stroke"/> object that is used for bevel painting.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.Stroke", "Determines the Stroke object that is used for bevel painting.")]
        [XSerializable] 
        [Category("Appearance")]
		public Stroke Stroke
		{
			get
			{
				return stroke;
			}
			set
			{
				// Same pattern as Fill: mutability is checked first, and the value is stored
				// through GetImmutableOrNull.
				CheckMutable();
				if (stroke != value)
				{
					stroke = Atom.GetImmutableOrNull(value) as Stroke;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Margins"/> object containing indents of the borders.
		/// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.Margins", "Determines indents of the bevel.")]
        [XSerializable] 
        [DefaultValue(typeof(Margins), "0;0;0;0")]
        [Category("Appearance")]
		public Margins Margins
		{
			get
			{
				return margins;
			}
			set
			{
				if (margins != value)
				{
					margins = value;
				}
			}
		}

        #region Shadow

        /// <summary>
        /// Gets or sets the <see cref="Shadow"/> object that is used for bevel painting.
        /// </summary>
        [LocalizableDescription("Instrumentation.Model.Description", "EllipseBevel.BevelShadow", "Determines the Shadow object that is used for bevel painting.")]
        [XSerializable] 
        [Category("Appearance")]
        public Shadow BevelShadow
        {
            get
            {
                return bevelShadow;
            }
            set
            {
                // Same pattern as Fill. DX and DY feed both the drawing bounds and the docking
                // bounds, so a change here moves both.
                CheckMutable();
                if (bevelShadow != value)
                {
                    bevelShadow = Atom.GetImmutableOrNull(value) as Shadow;
                }
            }
        }

        #endregion

		#endregion

		#region Methods

        /// <summary>
		/// Paints the bevel with its shadow.
		/// </summary>
		/// <param name="rectangle">A region that defines the location of the bevel.</param>
        /// <param name="stream">An interface that directs graphics commands to a text drawing surface or to an output metafile.</param>
		public override void Paint(VectorRectangle rectangle, GraphicStream stream)
		{
			// The bounds already exclude margins and shadow offset. The shadow is painted first so
			// the bevel covers the part where they overlap.
			VectorRectangle bounds = GetDrawingBounds(rectangle);
            DrawShadow(bounds, stream);
			DrawEllipseBevel(stream, bounds);
		}



		/// <summary>
        /// Draws the bevel in the form of ellipse.
		/// </summary>
		/// <param name="stream">An interface that directs graphics commands to a drawing surface.</param>
		/// <param name="bounds">Display region of the bevel.</param>
		private void DrawEllipseBevel(GraphicStream stream, VectorRectangle bounds)
		{
			// Layer order: the base fill without an outline, then the rim gradient, then the
			// outline alone on top so the gradient never hides it.
			DrawEllipse(stream, Fill, Stroke.Empty, bounds);
			// The rim needs a base colour, so it is skipped without a Fill, and also when both
			// offsets are zero.
			if (UpOffset + DownOffset != 0 && Fill != null)
			{
				Color color = Fill.GetReplaceColor();
				// FromArgb with three components gives an opaque colour, so the fill's alpha is
				// dropped. 'lightColor' subtracts 35 per channel and 'darkColor' adds 40, both
				// clamped to 0..255: (20, 100, 250) gives (0, 65, 215) and (60, 140, 255).
				Color lightColor = Color.FromArgb(Math.Max(color.R - 35, 0), Math.Max(color.G - 35, 0), Math.Max(color.B - 35, 0));
				Color darkColor = Color.FromArgb(Math.Min(color.R + 40, 255), Math.Min(color.G + 40, 255), Math.Min(color.B + 40, 255));
				//UpOffset
				double o1 = 2 * UpOffset / Math.Min(bounds.Width, bounds.Height);
				//DownOffset
				double o2 = 2 * DownOffset / Math.Min(bounds.Width, bounds.Height);
                // o1 and o2 are the offsets as fractions of half the smaller side.
                // InvalidateDrawingArea keeps that side at least 1, so the division is never by
                // zero. With 200×100 bounds, UpOffset 10 and DownOffset 5 give o1 = 0.2 and o2 =
                // 0.1, and the stops fall at 0, 0.2, 0.205, 0.3 and 0.31.
                BevelPathEffectFill pathEffectFill = new BevelPathEffectFill();
                pathEffectFill.Path = GetGraphicPath(bounds);
                pathEffectFill.Colors.Add(new GradientColor(lightColor, 0));
                pathEffectFill.Colors.Add(new GradientColor(darkColor, o1));
				// Sharp adds a base-colour stop 0.005 after o1, so the rim turns to the base
				// colour almost at once. Without it the colour blends from o1 to o1 + o2.
				if (DrawingStyle == EllipseBevelDrawingStyle.Sharp)
				{
					//middle
                    pathEffectFill.Colors.Add(new GradientColor(color, o1 + 0.005));
				}
                // The final stop fades to transparent 0.01 past o1 + o2, ending the rim over the
                // base fill drawn beneath.
                pathEffectFill.Colors.Add(new GradientColor(lightColor, o1 + o2));
				//transparent border
                pathEffectFill.Colors.Add(new GradientColor(Color.Transparent, o1 + o2 + 0.01));

				DrawEllipse(stream, pathEffectFill, Stroke.Empty, bounds);
			}
			DrawEllipse(stream, Fill.Empty, Stroke, bounds);
		}

		/// <summary>
		/// Fills and outlines the ellipse inscribed in the specified rectangle.
		/// </summary>
		/// <param name="stream">An interface that directs graphics commands to a drawing surface.</param>
		/// <param name="fill">A <see cref="Fill"/> object used to paint the ellipse.</param>
		/// <param name="stroke">A <see cref="Stroke"/> object used to outline the ellipse.</param>
		/// <param name="bounds">Rectangle in which the ellipse is inscribed.</param>
		private void DrawEllipse(GraphicStream stream, Fill fill, Stroke stroke, VectorRectangle bounds)
		{
            GraphicsPath path = GetGraphicPath(bounds);
            stream.FillPath(fill, path);
            stream.DrawGraphicsPath(stroke, path);
		}
        #region GetGraphicPath


        /// <summary>
        /// Represents <see cref="GraphicsPath"/>, related to the specified rectangle.
        /// </summary>
        /// <param name="bounds">Rectangle on the boundary of which is built the path.</param>
        /// <returns>Path related to the ellipse, which is inscribed in the specified rectangle.</returns>
        private GraphicsPath GetGraphicPath(VectorRectangle bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // Coordinates are narrowed to float, so very large or very fine values lose precision.
            path.AddEllipse((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height);
            return path;
        }

        #endregion

		/// <summary>
		/// Returns the docking region.
		/// </summary>
		/// <param name="rectangle">The region of layout part to which belongs the bevel.</param>
		/// <returns>Calculated region of the docking.</returns>
		public override VectorRectangle GetDockingBounds(VectorRectangle rectangle)
		{
			// This mirrors GetDrawingBounds and also removes the rim: each side loses UpOffset +
			// DownOffset. Example: a 200×100 part at (0,0) with margins 10, shadow DX 5 and DY -4,
			// and offsets 3 and 2 gives width 200 - (10 + 5 + 20) = 165, height 100 - (10 + 4 +
			// 20) = 66, X 10 + 5 = 15 and Y 10 + 4 + 5 = 19.
			VectorRectangle dockingRectangle = new VectorRectangle(rectangle.Location, rectangle.Size);
			dockingRectangle.Width -= (2 * (UpOffset + DownOffset) + Math.Abs(BevelShadow.DX) + Margins.Left + Margins.Right); 
			dockingRectangle.Height -= (2 * (UpOffset + DownOffset) + Math.Abs(BevelShadow.DY)+ Margins.Bottom + Margins.Top); 
			dockingRectangle.X += (Margins.Left - Math.Min(0, BevelShadow.DX) + (UpOffset + DownOffset));
			dockingRectangle.Y += (Margins.Top - Math.Min(0, BevelShadow.DY) + (UpOffset + DownOffset));
			// Clamped like the drawing bounds, so a bevel larger than its part still yields at
			// least 1×1 at a non-negative origin.
			dockingRectangle = InvalidateDrawingArea(dockingRectangle);
			return dockingRectangle;
		}

		#region Helpers

		/// <summary>
		/// Determines region of the bevel display depending on the offsets from the margins.
		/// </summary>
		/// <param name="rectangle">Bevel region considering offsets from the margins.</param>
		/// <returns>Bevel region including offsets from the margins.</returns>
		private VectorRectangle GetDrawingBounds(VectorRectangle rectangle)
		{
			// The ellipse gets only the space left after margins and shadow. A negative shadow
			// offset moves the ellipse right or down by its size, so a shadow cast up or left
			// stays inside the rectangle. A positive offset only shrinks the width or height.
			rectangle.X += Margins.Left;
			rectangle.Y += Margins.Top;
			rectangle.Width -= (Margins.Left + Margins.Right);
			rectangle.Height -= (Margins.Top + Margins.Bottom);
			rectangle.X -= Math.Min(BevelShadow.DX, 0);
			rectangle.Y -= Math.Min(BevelShadow.DY, 0);
			rectangle.Width -= Math.Abs(BevelShadow.DX);
			rectangle.Height -= Math.Abs(BevelShadow.DY);
			rectangle = InvalidateDrawingArea(rectangle);
			return rectangle;
		}
		/// <summary>
		/// Validates the bevel region properties to conform it with the rules:
		/// <list type="bullet">
		/// <item><description>Width and Height must not be less than 1 (one) pixel.</description></item>
		/// <item><description>X and Y must not be less than 0 (zero).</description></item>
		/// </list>
		/// </summary>
		/// <param name="rectangle">Bevel region.</param>
		/// <returns>Valid bevel region.</returns>
		private VectorRectangle InvalidateDrawingArea(VectorRectangle rectangle)
		{
			// Raising X or Y to 0 does not shrink Width or Height, so a clamped rectangle can
			// extend past the original right or bottom edge.
			rectangle.Width = Math.Max(rectangle.Width, 1);
			rectangle.Height = Math.Max(rectangle.Height, 1);
			rectangle.X = Math.Max(rectangle.X, 0);
			rectangle.Y = Math.Max(rectangle.Y, 0);
			return rectangle;
		}
        #region Shadow

        /// <summary>
        /// Draws the object shadow.
        /// </summary>
        /// <param name="rectangle">Part of the layout, the shadow of which will be painted.</param>
        /// <param name="stream">An interface that directs graphics commands to a drawing surface.</param>
        private void DrawShadow(VectorRectangle rectangle, GraphicStream stream)
        {
            // A shadow with no offset would lie entirely under the bevel, and without a Fill there
            // is nothing to paint.
            if ((BevelShadow.DX == 0 && BevelShadow.DY == 0) || BevelShadow.Fill == null)
                return;

            // The shadow is the bevel's ellipse moved by DX and DY. Because GetDrawingBounds
            // already shifted the bevel away from negative offsets, the moved ellipse never starts
            // before the left or top margin.
            VectorRectangle shadowBounds = new VectorRectangle(rectangle.X + (float)BevelShadow.DX, rectangle.Y + (float)BevelShadow.DY, rectangle.Width, rectangle.Height);
            shadowBounds = InvalidateDrawingArea(shadowBounds);
            DrawEllipse(stream, BevelShadow.Fill, Stroke.Empty, shadowBounds);
        }

        #endregion

		#endregion

		#endregion

        #region Atom

        /// <summary>
        /// Values are copied through the setters, so Fill, Stroke and BevelShadow pass through
        /// CheckMutable and GetImmutableOrNull on the new instance.
        /// </summary>
        public override object Clone()
        {
            EllipseBevel clone = new EllipseBevel();
            clone.Fill = this.Fill;
            clone.Stroke = this.Stroke;
            clone.Margins = this.Margins;
            clone.BevelShadow = this.BevelShadow;
            clone.UpOffset = this.UpOffset;
            clone.DownOffset = this.DownOffset;
            clone.DrawingStyle = this.DrawingStyle;

            return clone;
        }

        #endregion
	}
}
