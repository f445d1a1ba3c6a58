/*
 * Turns scale-bound instrument elements into plain painter objects and draws them as a tank or as
 * a linear level bar, optionally with a thermometer bulb. A painter is built by CreateTankPainter
 * or CreateLinearLevelPainter. These resolve the element's min, max and current value through
 * GetScale and GetSmartValue, map the two ends to points with the scale, and store the filled
 * amount as a 0..1 portion. The draw methods then build GraphicsPath shapes along +X from
 * StartPoint. They emit those shapes to a GraphicStream inside a group whose matrix turns that
 * local axis onto the real StartPoint-to-EndPoint direction. Passing a whole fill collapses the
 * colored layers onto that one fill and leaves the other layers null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model
{
	#region \u0421\u041b\u0423\u0416\u0415\u0411\u041d\u042b\u0415 \u041a\u041b\u0410\u0421\u0421\u042b

	/// <summary>
	/// \u0421\u043b\u0443\u0436\u0435\u0431\u043d\u044b\u0439 \u043a\u043b\u0430\u0441\u0441, \u043e\u043f\u0440\u0435\u0434\u0435\u043b\u044f\u0435\u0442 \u043c\u0435\u0442\u043e\u0434\u044b, \u043a\u043e\u0442\u043e\u0440\u044b\u0435 \u0441\u0432\u044f\u0437\u0430\u043d\u044b \u0441 \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u043e\u0439 \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u043e\u0432.
	/// </summary>
	[ExcludeDocumentation]
	public sealed class ElementPainter
	{
		// There is not instance of ElementPainter.
		private ElementPainter()  {}

		#region \u041c\u0415\u0422\u041e\u0414\u042b PUBLIC CLASSES

		/// <summary>
		/// Builds the translucent overlay laid over a whole shape to give it a raised or lowered
		/// look. It returns null for Effect3D.Flat, and the draw methods below then pass that null
		/// overlay to the stream.
		/// </summary>
		internal static SysaVel.Framework.Drawing.Fill CreateTransparentFill(Vector startPoint, Vector endPoint,
		                                               Effect3D effect3D)
		{
			if (effect3D != Effect3D.Flat)
			{
				MultiGradientFill result = new MultiGradientFill();
				Vector diff = endPoint - startPoint;
				// Rotations in [0.785..., 3.927...), a span of π radians, get a gradient angle of
				// 270 and every other rotation gets 90, so the shading direction flips with the
				// direction the axis points.
				double angle = diff.Rotation;
				if (angle < 3.9269908169872414 && angle >= 0.7853981633974483)
					result.Angle = 270;
				else
					result.Angle = 90;
				// Lowered gets four stops: half-transparent black, half-transparent white at 0.25,
				// fully transparent at 0.5 and alpha-100 black at the end. Any other non-flat
				// effect takes the six-stop branch below.
				if (effect3D == Effect3D.Lowered)
				{
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 0, 0, 0), 0));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 255, 255, 255), 0.25));
					result.Colors.Add(new GradientColor(Color.FromArgb(0, 0, 0, 0), 0.5));
					result.Colors.Add(new GradientColor(Color.FromArgb(100, 0, 0, 0), 1));
				}
				else
				{
					// All six stops share alpha 128, so the gray bands mix evenly with whatever is
					// drawn beneath them.
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 153, 153, 153), 0));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 51, 51, 51), 0.13));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 0, 0, 0), 0.43));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 0, 0, 0), 0.55));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 178, 178, 178), 0.9));
					result.Colors.Add(new GradientColor(Color.FromArgb(128, 76, 76, 76), 1));
				}
				return result;
			}
			else
				return null;
		}

		/// <summary>
		/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0448\u043a\u0430\u043b\u0443, \u043a\u043e\u0442\u043e\u0440\u0443\u044e \u0441\u043e\u0434\u0435\u0440\u0436\u0438\u0442 \u0434\u0430\u043d\u043d\u044b\u0439 \u044d\u043b\u0435\u043c\u0435\u043d\u0442.
		/// </summary>
		public static IScale GetScale(Element element)
		{
			// Walks up the Parent chain starting with the element itself, so an element that is
			// itself an IScale is returned as its own scale. A null element, or a chain with no
			// IScale, yields null.
			Element curElement = element;
			while (curElement != null)
			{
				if (curElement is IScale)
					return (IScale)curElement;
				curElement = curElement.Parent;
			}
			return null;
		}

		/// <summary>
		/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u043c\u0438\u043d\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0435 \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u0435 \u0434\u043b\u044f \u0443\u043a\u0430\u0437\u0430\u043d\u043d\u043e\u0433\u043e \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
		/// </summary>
		public static double GetMinValue(ScaleElement element)
		{
			// Without an enclosing scale the minimum falls back to 0; otherwise MinLimit is
			// resolved with the scale's Minimum as its Auto value.
			IScale scale = GetScale(element);
			if (scale != null)
				return GetSmartValue(element.MinLimit,
					scale.Minimum, element);
			else
				return 0;
		}

		/// <summary>
		/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u043c\u0430\u043a\u0441\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0435 \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u0435 \u0434\u043b\u044f \u0443\u043a\u0430\u0437\u0430\u043d\u043d\u043e\u0433\u043e \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
		/// </summary>
		public static double GetMaxValue(ScaleElement element)
		{
			// MaxLimit resolves against the scale's Maximum, and 0 is returned when no scale
			// encloses the element.
			IScale scale = GetScale(element);
			if (scale != null)
				return GetSmartValue(element.MaxLimit,
					scale.Maximum, element);
			else
				return 0;
		}

		/// <summary>
		/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0432\u0435\u043b\u0438\u0447\u0438\u043d\u0443 \u0437\u0430\u0434\u0430\u043d\u043d\u043e\u0433\u043e \u043f\u043e\u043b\u043e\u0436\u0435\u043d\u0438\u044f \u043e\u0442\u043d\u043e\u0441\u0438\u0442\u0435\u043b\u044c\u043d\u043e \u0444\u0443\u043d\u043a\u0446\u0438\u0438 \u043f\u0440\u0435\u043e\u0431\u0440\u0430\u0437\u043e\u0432\u0430\u043d\u0438\u044f.
		/// </summary>
		public static double GetSmartValue(SmartValue value, double autoValue, ScaleElement element)
		{
			// When no scale is found, every kind, Constant included, returns autoValue.
			IScale scale = GetScale(element);
			if (scale != null)
			{
				switch (value.Kind)
				{
					case SmartValueKind.Auto:
						return autoValue;
					case SmartValueKind.Constant:
						return value.Value;
					// Percent values are held as 0..100 and divided down before conversion; for
					// example, a Value of 25 asks the scale for the value at 0.25 of its range.
					case SmartValueKind.Percent:
						return scale.PercentToValue(value.Value / 100);
				}
			}
			// Reached when there is no scale or when Kind matches none of the three cases.
			return autoValue;
		}
		#endregion

		#region ELEMENTPAINTERS

		#region \u041a\u041b\u0410\u0421\u0421 TankPainter

		/// <summary>
		/// \u0421\u043b\u0443\u0436\u0435\u0431\u043d\u044b\u0439 \u043a\u043b\u0430\u0441\u0441, \u0441\u043e\u0434\u0435\u0440\u0436\u0438\u0442 \u0438\u043d\u0444\u043e\u0440\u043c\u0430\u0446\u0438\u044e, \u043a\u043e\u0442\u043e\u0440\u0430\u044f \u043f\u043e\u0442\u0440\u0435\u0431\u0443\u0435\u0442\u0441\u044f \u0434\u043b\u044f \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u043f\u0440\u043e\u0441\u0442\u043e\u0439 \u0435\u043c\u043a\u043e\u0441\u0442\u0438-\u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
		/// </summary>
		public sealed class TankPainter
		{
			/// <summary>
			/// Horizontal extent of the elliptical ends; DrawTank also uses it, through tankLength,
			/// to size the inner liquid ellipse.
			/// </summary>
			private double depth;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0440\u043e\u0435\u043a\u0446\u0438\u044e \u043f\u0435\u0440\u0435\u0434\u043d\u0435\u0439 \u0441\u0442\u043e\u0440\u043e\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430 \u043d\u0430 \u043e\u0441\u044c X.
			/// </summary>
			public double Depth
			{
				get { return depth; }
				set { depth = value; }
			}

			private Effect3D effect3D;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0438\u043d\u0444\u043e\u0440\u043c\u0430\u0446\u0438\u044e \u043e \u0442\u043e\u043c, \u043a\u0430\u043a \u0440\u0438\u0441\u043e\u0432\u0430\u0442\u044c \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440.
			/// </summary>
			public Effect3D Effect3D
			{
				get { return effect3D; }
				set { effect3D = value; }
			}


			private Color liquidColor = Color.Lime;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0446\u0432\u0435\u0442 \u0436\u0438\u0434\u043a\u043e\u0441\u0442\u0438 \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public Color LiquidColor
			{
				get { return liquidColor; }
				set { liquidColor = value; }
			}

			private SysaVel.Framework.Drawing.Stroke stroke = SysaVel.Framework.Drawing.Stroke.Empty;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0435\u0440\u043e \u0432\u043e\u043a\u0440\u0443\u0433 \u0432\u0430\u043d\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public SysaVel.Framework.Drawing.Stroke Stroke
			{
				get { return stroke; }
				set { stroke = value; }
			}

			private Color tankColor = Color.Gainsboro;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0446\u0432\u0435\u0442 \u043a\u043e\u0440\u043f\u0443\u0441\u0430 \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public Color TankColor
			{
				get { return tankColor; }
				set { tankColor = value; }
			}

			/// <summary>
			/// Wall thickness subtracted from Width for the liquid body and the inner top ellipse;
			/// the defaults 150 and 25 leave a liquid column 125 wide.
			/// </summary>
			private double tankWidth = 25;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0432\u0435\u043b\u0438\u0447\u0438\u043d\u0443 \u043f\u0440\u043e\u0435\u043a\u0446\u0438\u0438 \u0441\u0435\u0447\u0435\u043d\u0438\u044f \u0432\u0430\u043d\u043d\u044b \u043d\u0430 \u043d\u043e\u0440\u043c\u0430\u043b\u044c \u043a \u043e\u0441\u0438 X.
			/// </summary>
			public double TankWidth
			{
				get { return tankWidth; }
				set { tankWidth = value; }
			}

			private Vector startPoint = Vector.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043d\u0430\u0447\u0430\u043b\u044c\u043d\u0443\u044e \u0442\u043e\u0447\u043a\u0443 \u043e\u0441\u0438 X \u0432\u0430\u043d\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public Vector StartPoint
			{
				get { return startPoint; }
				set { startPoint = value; }
			}

			private Vector endPoint = Vector.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043a\u043e\u043d\u0435\u0447\u043d\u0443\u044e \u0442\u043e\u0447\u043a\u0443 \u043e\u0441\u0438 X \u0432\u0430\u043d\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public Vector EndPoint
			{
				get { return endPoint; }
				set { endPoint = value; }
			}

			private double width = 150;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0448\u0438\u0440\u0438\u043d\u0443 \u0432\u0430\u043d\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public double Width
			{
				get { return width; }
				set { width = value; }
			}

			/// <summary>
			/// Filled fraction of the axis length; DrawTank multiplies the axis length by it and
			/// skips the liquid unless it is above 0.
			/// </summary>
			private double valuePortion = 0.5;

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u0435 \u0435\u043c\u043a\u043e\u0441\u0442\u0438 \u0432 \u043e\u0431\u044a\u0435\u043c\u043d\u044b\u0445 \u043f\u0440\u043e\u0446\u0435\u043d\u0442\u0430\u0445 \u043e\u0442\u043d\u043e\u0441\u043e\u0442\u0435\u043b\u044c\u043d\u043e \u0434\u043b\u0438\u043d\u044b \u0432\u0430\u043d\u043d\u044b \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public double ValuePortion
			{
				get { return valuePortion; }
				set { valuePortion = value; }
			}

			private bool smooth = true;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u0435 \u0432\u043a\u043b\u044e\u0447\u0435\u043d\u0438\u044f \u0441\u0433\u043b\u0430\u0436\u0435\u043d\u043d\u043e\u0433\u043e \u0432\u044b\u0432\u043e\u0434\u0430.
			/// </summary>
			public bool Smooth
			{
				get { return smooth; }
				set { smooth = value; }
			}

			/// <summary>
			/// \u0421\u043e\u0437\u0434\u0430\u0442\u044c \u043e\u0431\u044a\u0435\u043a\u0442 ElementPainter.TankPainter.
			/// </summary>
			/// <param name="tank">\u041e\u0431\u044a\u0435\u043a\u0442 SysaVel.Instrumentation.Model.Tank, \u0438\u0437 \u043a\u043e\u0442\u043e\u0440\u043e\u0433\u043e \u043e\u043d \u0441\u043e\u0437\u0434\u0430\u0435\u0442\u0441\u044f.</param>
			/// <returns>ElementPainter.TankPainter.</returns>
			public static TankPainter CreateTankPainter(Tank tank)
			{
				// The scale comes from tank.Scale, while the min, max and value below go through
				// GetScale; when tank.Scale is null the method returns null.
				IScale scale = tank.Scale;
				if (scale != null)
				{
					// Display settings are copied one by one; the geometry fields are filled
					// afterwards from the scale.
					TankPainter result = new TankPainter();
					result.Effect3D = tank.Effect3D;
					result.Depth = tank.Depth;
					result.LiquidColor = tank.LiquidColor;
					result.Smooth = tank.Smooth;
					result.Stroke = tank.Stroke;
					result.TankColor = tank.TankColor;
					result.TankWidth = tank.TankWidth;
					result.Width = tank.Width;

					double minValue = ElementPainter.GetMinValue(tank);
					double maxValue = ElementPainter.GetMaxValue(tank);
					// The value is capped at maxValue but not floored at minValue, so a value
					// below the minimum reaches ValueToPercent unchanged. An Auto value resolves
					// to maxValue and shows a full tank.
					double tankValue = Math.Min(maxValue, ElementPainter.GetSmartValue(tank.Value,
						maxValue, tank));

					// Both ends use the same tank.Distance, so the axis runs parallel to the scale
					// at that offset.
					result.StartPoint = scale.ValueToPoint(minValue, tank.Distance);
					result.EndPoint = scale.ValueToPoint(maxValue, tank.Distance);
					result.ValuePortion = scale.ValueToPercent(tankValue);

					return result;
				}
				else
					return null;
			}

			/// <summary>
			/// \u041d\u0430\u0440\u0438\u0441\u043e\u0432\u0430\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442.
			/// </summary>
			public void DrawTank(GraphicStream stream)
			{
				// A null whole fill selects the normal colored rendering.
				DrawTank(stream,
							 (SysaVel.Framework.Drawing.Fill)null);
			}

			/// <summary>
			/// \u041d\u0430\u0440\u0438\u0441\u043e\u0432\u0430\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442.
			/// </summary>
			public void DrawTank(GraphicStream stream,
				SysaVel.Framework.Drawing.Fill wholeFill)
			{
				// A near-zero Width would give a degenerate tank, and tankLength below divides by
				// Width, so nothing is drawn in that case.
				if (Math.Abs(Width) > 0.001)
				{
					stream.SetSmoothMode(Smooth);
					Vector startPoint = this.StartPoint;
					double angle = Math.PI / 2;
					Vector diff = this.EndPoint - this.StartPoint;

					// The matrix rotates about StartPoint by π/2 minus the axis rotation, so
					// geometry laid out along +X from StartPoint below is carried onto the real
					// axis once the stream applies it.
					using (Matrix matrix =
									 GeometryUtilities.GetTransformMatrix(startPoint, angle - diff.Rotation))
					{
						Vector linkDiff = this.StartPoint - this.EndPoint;
						double linkLength = linkDiff.Length;
						// For example, an axis 200 long at ValuePortion 0.4 gives a liquid length
						// of 80.
						double valueLength = linkLength * this.ValuePortion;



						Vector endCenter = new Vector(StartPoint.X + linkLength, StartPoint.Y);
						Vector valueEndCenter = new Vector(
							StartPoint.X + valueLength, StartPoint.Y);
						// Shrinks the depth in the same ratio as the width loses the wall. Depth
						// 20, TankWidth 25 and Width 150 give 20 - 25*20/150 ≈ 16.67, so the 16.67
						// by 125 inner ellipse keeps the outer one's 20:150 proportions.
						double tankLength = this.Depth - this.TankWidth * this.Depth / this.Width;

						Vector endEllipseSize = new Vector(this.Depth, this.Width);
						VectorRectangle endEllipseRect =
							new VectorRectangle(endCenter - endEllipseSize / 2, endEllipseSize);
						// Math.Abs keeps the height positive when TankWidth exceeds Width.
						Vector valueEndEllipseSize = new Vector(tankLength, Math.Abs(Width - TankWidth));
						VectorRectangle valueEndEllipseRect =
							new VectorRectangle(valueEndCenter - valueEndEllipseSize / 2,
																	valueEndEllipseSize);

						// With a whole fill, the body, shadow and top all use it, while the liquid
						// fills, the effect overlay and the outline become null. The tank is then
						// painted as one silhouette.
						SysaVel.Framework.Drawing.Fill tankFill = (wholeFill != null) ? wholeFill :
			                                            new SysaVel.Framework.Drawing.SolidFill(this.TankColor);
						// Non-flat tanks paint the body and top with TankColor passed through
						// ScaleColor at 0.8, and flat tanks use TankColor as is. The liquid body
						// follows the same rule with LiquidColor.
						SysaVel.Framework.Drawing.Fill shadowFill = (wholeFill != null) ? wholeFill :
						                      new SolidFill(SysaVel.Framework.Utilities.GraphicsUtilites.ScaleColor(this.TankColor, 0.8));
						SysaVel.Framework.Drawing.Fill valueFill = (wholeFill != null) ? null :
			                                            new SysaVel.Framework.Drawing.SolidFill(this.LiquidColor);
						SysaVel.Framework.Drawing.Fill valueShadowFill = (wholeFill != null) ? null :
					                              new SolidFill(SysaVel.Framework.Utilities.GraphicsUtilites.ScaleColor(this.LiquidColor, 0.8));
						SysaVel.Framework.Drawing.Fill topFill = (wholeFill != null) ? wholeFill :
						                              new SolidFill(SysaVel.Framework.Utilities.GraphicsUtilites.ScaleColor(this.TankColor, 0.8));
						// CreateTransparentFill returns null for a flat tank, so the final overlay
						// step then receives a null fill.
						SysaVel.Framework.Drawing.Fill tankEffectFill = (wholeFill != null) ? null :
																									ElementPainter.CreateTransparentFill(this.StartPoint, this.EndPoint, this.Effect3D);
                        SysaVel.Framework.Drawing.Stroke tankStroke = (wholeFill != null) ? null : this.Stroke;
			
						// The liquid path uses the inner width and depth, and the top path holds
						// an outer and an inner ellipse at the far end. All three paths are
						// disposed once drawing ends.
						using (GraphicsPath wholeTankPath = GetTankGraphicsPath(StartPoint, linkLength, Width, Depth, false))
						using (GraphicsPath valueTankPath = GetTankGraphicsPath(StartPoint, valueLength, Width - TankWidth, tankLength, false))
						using (GraphicsPath tankCoverPath = GetTankTopPath(endCenter, Depth, Width, TankWidth))
						{
							// The order matters: body, outline, liquid body, end ellipse, liquid
							// surface ellipse and top ring come first. The effect overlay is drawn
							// last, so it shades whatever was already painted inside the body
							// path.
							stream.BeginGroup();
							stream.Transform(matrix);
							if (this.Effect3D != Effect3D.Flat)
								stream.FillPath(shadowFill, wholeTankPath);
							else
								stream.FillPath(tankFill, wholeTankPath);
							stream.DrawGraphicsPath(tankStroke, wholeTankPath);
							if (this.ValuePortion > 0)
							{
								if (this.Effect3D != Effect3D.Flat)
									stream.FillPath(valueShadowFill, valueTankPath);
								else
									stream.FillPath(valueFill, valueTankPath);
							}
							stream.DrawEllipse(tankStroke, endEllipseRect);
							stream.FillEllipse(tankFill, endEllipseRect);
							// The liquid surface is the inner ellipse at the liquid's far end,
							// drawn only when some liquid is shown.
							if (this.ValuePortion > 0)
								stream.FillEllipse(valueFill, valueEndEllipseRect);
							if (this.Effect3D != Effect3D.Flat)
								stream.FillPath(topFill, tankCoverPath);
							else
								stream.FillPath(tankFill, tankCoverPath);
							stream.FillPath(tankEffectFill, wholeTankPath);
							stream.EndGroup();

						}
					}
				}
			}


			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0433\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u0432\u0430\u043d\u043d\u044b.
			/// </summary>
			/// <param name="startPoint">\u041d\u0430\u0447\u0430\u043b\u044c\u043d\u0430\u044f \u0442\u043e\u0447\u043a\u0430.</param>
			/// <param name="length">\u0414\u043b\u0438\u043d\u0430 \u043e\u0441\u0438 \u0432\u0430\u043d\u043d\u044b.</param>
			/// <param name="pathDepth">\u0413\u043b\u0443\u0431\u0438\u043d\u0430 \u0432\u0430\u043d\u043d\u044b.</param>
			/// <param name="pathWidth">\u0428\u0438\u0440\u0438\u043d\u0430 \u0432\u0430\u043d\u043d\u044b.</param>
			/// <param name="whole">\u041f\u0440\u0438\u0437\u043d\u0430\u043a, \u0441\u043e\u0437\u043d\u0430\u0447\u0430\u044e\u0449\u0438\u0439, \u0441\u043e\u0437\u0434\u0430\u0442\u044c \u043f\u043e\u043b\u043d\u044b\u0439 \u043f\u0443\u0442\u044c \u0438\u043b\u0438 \u0447\u0430\u0441\u0442\u0438\u0447\u043d\u044b\u0439.</param>
			/// <returns>\u0413\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u0432\u0430\u043d\u043d\u044b. </returns>
			public static GraphicsPath GetTankGraphicsPath(Vector startPoint, double length,
														 double pathWidth, double pathDepth, bool whole)
			{
				// The shape runs along +X. It has a straight edge on the +delta side, then a
				// half-ellipse at the far end, or a straight line when the depth is negligible.
				// The edge on the -delta side comes back, and a half-circle of diameter
				// |pathWidth| closes the start.
				GraphicsPath path = new GraphicsPath();
				Vector centerPoint = new Vector(startPoint.X + length, startPoint.Y);
				Vector delta = new Vector(0, pathWidth / 2);
				// Draw path.
				path.AddLine(startPoint + delta, centerPoint + delta);
				// A depth of 0.01 or less is treated as flat, giving a square far end instead of
				// an arc.
				if (Math.Abs(pathDepth) > 0.01)
				{
					Vector endBoundEllipseSize = new Vector(pathDepth, Math.Abs(pathWidth));
					VectorRectangle endBoundEllipseRect = new VectorRectangle(centerPoint -
							 endBoundEllipseSize / 2, endBoundEllipseSize);
					VectorRectangle endBoundPositive = endBoundEllipseRect.GetPositiveRectangle();
					// Arcs whose bounding rectangle is 0.001 or less in either size are left out,
					// so a zero width or depth adds no degenerate arc.
					if ((Math.Abs(endBoundPositive.Width) > 0.001) && (Math.Abs(endBoundPositive.Height) > 0.001))
					{
						// whole chooses the sweep, +180 or -180 from the -90 start, and so which
						// half of the ellipse is traced; DrawTank passes false.
						if (whole)
							path.AddArc(endBoundPositive, -90, 180);
						else
							path.AddArc(endBoundPositive, -90, -180);
					}
				}
				else
					path.AddLine(centerPoint + delta, centerPoint - delta);
				path.AddLine(centerPoint - delta, startPoint - delta);
				// Close path.
				Vector startBoundEllipseSize = new Vector(Math.Abs(pathWidth), Math.Abs(pathWidth));
				VectorRectangle startBoundEllipseRect = new VectorRectangle(startPoint -
						 startBoundEllipseSize / 2, startBoundEllipseSize);
				VectorRectangle startBoundPositive = startBoundEllipseRect.GetPositiveRectangle();
				if ((Math.Abs(startBoundPositive.Width) > 0.001) && (Math.Abs(startBoundPositive.Height) > 0.001))
				{
					// The start half-circle sweeps -180 from -90 whatever whole is.
					path.AddArc(startBoundPositive, -90, -180);
				}
				return path;
			}

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0433\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u0432\u0435\u0440\u0445\u0430 \u0432\u0430\u043d\u043d\u044b.
			/// </summary>
			/// <param name="endPoint">\u041a\u043e\u043d\u0435\u0447\u043d\u0430\u044f \u0442\u043e\u0447\u043a\u0430.</param>
			/// <param name="depth">\u0413\u043b\u0443\u0431\u0438\u043d\u0430.</param>
			/// <param name="width">\u0428\u0438\u0440\u0438\u043d\u0430.</param>
			/// <param name="tankWidth">\u0422\u043e\u043b\u0449\u0438\u043d\u0430 \u0441\u0442\u0435\u043d\u043a\u0438.</param>
			/// <returns>\u0413\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u0432\u0430\u043d\u043d\u044b.</returns>
			public static GraphicsPath GetTankTopPath(Vector endPoint, double depth,
														  double width, double tankWidth)
			{
				// Both ellipses sit in one path, so under GraphicsPath's default alternate fill
				// mode the inner one is cut out and the fill forms a ring. A depth of 0.01 or less
				// returns an empty path.
				GraphicsPath path = new GraphicsPath();
				// Draw main ellipse.
				if (Math.Abs(depth) > 0.01)
				{
					Vector outerEllipseSize = new Vector(depth, width);
					VectorRectangle outerEllipseRect =
						new VectorRectangle(endPoint - outerEllipseSize / 2, outerEllipseSize);
					path.AddEllipse(outerEllipseRect);
					// Draw inner ellipse.
					outerEllipseSize = new Vector(depth - tankWidth * depth / width, width - tankWidth);
					outerEllipseRect = new VectorRectangle(endPoint - outerEllipseSize / 2, outerEllipseSize);
					path.AddEllipse(outerEllipseRect);
				}
				// Return path.
				return path;
			}
		}
		#endregion

		#region \u041a\u041b\u0410\u0421\u0421 LinearLevelPainter

		/// <summary>
		/// \u0421\u043b\u0443\u0436\u0435\u0431\u043d\u044b\u0439 \u043a\u043b\u0430\u0441\u0441, \u0441\u043e\u0434\u0435\u0440\u0436\u0438\u0442 \u0438\u043d\u0444\u043e\u0440\u043c\u0430\u0446\u0438\u044e, \u043a\u043e\u0442\u043e\u0440\u0430\u044f \u043f\u043e\u0442\u0440\u0435\u0431\u0443\u0435\u0442\u0441\u044f \u0434\u043b\u044f \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u043b\u0438\u043d\u0435\u0439\u043d\u043e\u0433\u043e \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430 \u0443\u0440\u043e\u0432\u043d\u044f.
		/// </summary>
		public sealed class LinearLevelPainter
		{
			/// <summary>
			/// Number of equal steps along the whole axis; DrawDivisions places a mark at each step
			/// up to the value.
			/// </summary>
			private int divisions;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0447\u0438\u0441\u043b\u043e \u0434\u0435\u043b\u0435\u043d\u0438\u0439 \u043c\u0435\u0436\u0434\u0443 \u043c\u0438\u043d\u0438\u043c\u0430\u043b\u044c\u043d\u044b\u043c \u0438 \u043c\u0430\u043a\u0441\u0438\u043c\u0430\u043b\u044c\u043d\u044b\u043c \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u0435\u043c.
			/// </summary>
			public int Divisions
			{
				get { return divisions; }
				set { divisions = value; }
			}

			private SysaVel.Framework.Drawing.Stroke divisionsStroke;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0435\u0440\u043e \u0434\u043b\u044f \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u0434\u0435\u043b\u0435\u043d\u0438\u0439 \u0448\u043a\u0430\u043b\u044b.
			/// </summary>
			public SysaVel.Framework.Drawing.Stroke DivisionsStroke
			{
				get { return divisionsStroke; }
				set { divisionsStroke = value; }
			}

			private Effect3D effect3D;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0441\u043f\u043e\u0441\u043e\u0431 \u0440\u0438\u0441\u043e\u0432\u0430\u043d\u0438\u044f \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
			/// </summary>
			public Effect3D Effect3D
			{
				get { return effect3D; }
				set { effect3D = value; }
			}

			private CapStyle startCap = CapStyle.Rounded;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0441\u043f\u043e\u0441\u043e\u0431 \u0440\u0438\u0441\u043e\u0432\u0430\u043d\u0438\u044f \u0441\u0435\u043a\u0446\u0438\u0438 \u043f\u0440\u043e\u0444\u0438\u043b\u044f \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430 \u0434\u043b\u044f \u043c\u0438\u043d\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0433\u043e \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u044f.
			/// </summary>
			public CapStyle StartCap
			{
				get { return startCap; }
				set { startCap = value; }
			}

			private CapStyle endCap = CapStyle.Rounded;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0441\u043f\u043e\u0441\u043e\u0431 \u0440\u0438\u0441\u043e\u0432\u0430\u043d\u0438\u044f \u0441\u0435\u043a\u0446\u0438\u0438 \u043f\u0440\u043e\u0444\u0438\u043b\u044f \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430 \u0434\u043b\u044f \u043c\u0430\u043a\u0441\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0433\u043e \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u044f.
			/// </summary>
			public CapStyle EndCap
			{
				get { return endCap; }
				set { endCap = value; }
			}

			private bool showAsThermometer;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0440\u0438\u0437\u043d\u0430\u043a, \u043a\u043e\u0442\u043e\u0440\u044b\u0439 \u043e\u043f\u0440\u0435\u0434\u0435\u043b\u044f\u0435\u0442 \u043d\u0443\u0436\u043d\u043e \u043b\u0438 \u043e\u0442\u043e\u0431\u0440\u0430\u0436\u0430\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442 \u043a\u0430\u043a \u0442\u0435\u0440\u043c\u043e\u043c\u0435\u0442\u0440.
			/// </summary>
			public bool ShowAsThermometer
			{
				get { return showAsThermometer; }
				set { showAsThermometer = value; }
			}

			/// <summary>
			/// The setter below ignores negative values and keeps the previous radius.
			/// </summary>
			private double pocketRadius = 37.5;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0432\u0435\u043b\u0438\u0447\u0438\u043d\u0443 \u0440\u0430\u0434\u0438\u0443\u0441\u0430 \u043e\u043a\u043e\u043d\u0447\u0430\u043d\u0438\u044f \u0442\u0435\u0440\u043c\u043e\u043c\u0435\u0442\u0440\u0430.
			/// </summary>
			public double PocketRadius
			{
				get { return pocketRadius; }
				set
				{
					if (value >= 0)
						pocketRadius = value;
				}
			}

			private Color startColor = Color.Black;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0446\u0432\u0435\u0442 \u0443\u0440\u043e\u0432\u043d\u044f \u033c\u0438\u043d\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0433\u043e \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u044f).
			/// </summary>
			public Color StartColor
			{
				get { return startColor; }
				set { startColor = value; }
			}

			private Color endColor = Color.White;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0446\u0432\u0435\u0442 \u0443\u0440\u043e\u0432\u043d\u044f - \u033c\u0430\u043a\u0441\u0438\u043c\u0430\u043b\u044c\u043d\u043e\u0433\u043e \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u044f.
			/// </summary>
			public Color EndColor
			{
				get { return endColor; }
				set { endColor = value; }
			}

			/// <summary>
			/// Sections are placed along the gradient by their Portion of the axis. Colors has no
			/// setter, so callers clear or fill this collection in place.
			/// </summary>
			private ColorSectionCollection colors = new ColorSectionCollection();
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u043a\u043e\u043b\u043b\u0435\u043a\u0446\u0438\u044e \u0441\u0435\u043a\u0442\u0438\u043e\u043e\u043d\u043d\u044b\u0445 \u0446\u0432\u0435\u0442\u043e\u0432 \u0443\u0440\u043e\u0432\u043d\u044f \u0432\u0435\u043b\u0438\u0447\u0438\u043d.
			/// </summary>
			public ColorSectionCollection Colors
			{
				get { return colors; }
			}

			private double width = 31.25;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0448\u0438\u0440\u0438\u043d\u0443 \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430.
			/// </summary>
			public double Width
			{
				get { return width; }
				set { width = value; }
			}

			private Vector startPoint = Vector.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043d\u0430\u0447\u0430\u043b\u044c\u043d\u0443\u044e \u0442\u043e\u0447\u043a\u0443 \u043e\u0441\u0438 X \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
			/// </summary>
			public Vector StartPoint
			{
				get { return startPoint; }
				set { startPoint = value; }
			}

			private Vector endPoint = Vector.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043a\u043e\u043d\u0435\u0447\u043d\u0443\u044e \u0442\u043e\u0447\u043a\u0443 \u043e\u0441\u0438 X \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
			/// </summary>
			public Vector EndPoint
			{
				get { return endPoint; }
				set { endPoint = value; }
			}

			/// <summary>
			/// Fraction of the axis that is filled; DrawLinearLevel draws nothing when it lies
			/// outside 0..1.
			/// </summary>
			private double valuePortion;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0434\u043e\u043b\u044e \u0437\u043d\u0430\u0447\u0435\u043d\u0438\u044f \u0432 \u043e\u0431\u044a\u0435\u043c\u043d\u044b\u0445 \u043f\u0440\u043e\u0446\u0435\u043d\u0442\u0430\u0445.
			/// </summary>
			public double ValuePortion
			{
				get { return valuePortion; }
				set { valuePortion = value; }
			}

			private SysaVel.Framework.Drawing.Stroke stroke = SysaVel.Framework.Drawing.Stroke.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0435\u0440\u043e \u0434\u043b\u044f \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u043f\u0440\u043e\u0444\u0438\u043b\u044f \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
			/// </summary>
			public SysaVel.Framework.Drawing.Stroke Stroke
			{
				get { return stroke; }
				set { stroke = value; }
			}

			private SysaVel.Framework.Drawing.Fill fill = SysaVel.Framework.Drawing.Fill.Empty;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u0438\u043d\u0444\u043e\u0440\u043c\u0430\u0446\u0438\u044e \u043e \u0446\u0432\u0435\u0442\u0435 \u043b\u0438\u043d\u0435\u0439\u043d\u043e\u0433\u043e \u0438\u043d\u0434\u0438\u043a\u0430\u0442\u043e\u0440\u0430 \u0443\u0440\u043e\u0432\u043d\u044f.
			/// </summary>
			public SysaVel.Framework.Drawing.Fill Fill
			{
				get { return fill; }
				set { fill = value; }
			}

			private bool smooth = true;
			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0438\u043b\u0438 \u0443\u0441\u0442\u0430\u043d\u043e\u0432\u0438\u0442\u044c \u043f\u0440\u0438\u0437\u043d\u0430\u043a \u043f\u0440\u043e\u0438\u0437\u0432\u043e\u0434\u043b\u0435\u043d\u0438\u044f \u0441\u0433\u043b\u0430\u0436\u0438\u0432\u0430\u043d\u0438\u044f.
			/// </summary>
			public bool Smooth
			{
				get { return smooth; }
				set { smooth = value; }
			}

			#region \u041c\u0415\u0422\u041e\u0414\u042b
			private SysaVel.Framework.Drawing.Fill CreateColorsFill()
			{
				// A set Fill is used as is; only a null Fill produces the generated gradient.
				SysaVel.Framework.Drawing.Fill result = Fill;
				if (result == null)
				{
					Vector diff = this.StartPoint - EndPoint;
					double linkLength = diff.Length;
					// Rounded caps extend the bar by half the width at each end, so the gradient
					// is stretched over linkLength plus those caps.
					double startCapLength = 0;
					double endCapLength = 0;
					if (StartCap == CapStyle.Rounded)
						startCapLength = Width / 2.0;
					if (EndCap == CapStyle.Rounded)
						endCapLength = Width / 2.0;
					// For example, linkLength 200 and Width 31.25 with both caps rounded give caps
					// of 15.625 and k of 231.25. StartColor then holds from 0 to about 0.068, and
					// EndColor from about 0.932 to 1.
					double k = linkLength + startCapLength + endCapLength;
					MultiGradientFill tmp = new MultiGradientFill();
					tmp.Colors.Add(new GradientColor(StartColor, 0));
					tmp.Colors.Add(new GradientColor(StartColor, startCapLength / k));
					tmp.Colors.Add(new GradientColor(EndColor, 1));
					tmp.Colors.Add(new GradientColor(EndColor, 1 - endCapLength / k));
					tmp.Angle = 0;
					foreach (ColorSection section in this.Colors)
					{
						// Section portions are measured on the axis alone and shifted past the
						// start cap; with the numbers above, a section at 0.5 lands at (100 +
						// 15.625) / 231.25 = 0.5.
						double portion = (section.Portion * linkLength + startCapLength) / k;
						tmp.Colors.Add(new GradientColor(section.Color, portion));
					}
					result = tmp;
				}
				return result;
			}
			#endregion
			
			#region \u041c\u0415\u0422\u041e\u0414\u042b PUBLIC

			/// <summary>
			/// \u041d\u0430\u0440\u0438\u0441\u043e\u0432\u0430\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442.
			/// </summary>
			public void DrawLinearLevel(GraphicStream stream)
			{
				// A null whole fill and a null whole stroke select the normal colored rendering.
				DrawLinearLevel(stream, (SysaVel.Framework.Drawing.Fill)null,
								null as SysaVel.Framework.Drawing.Stroke);
			}

			/// <summary>
			/// \u041d\u0430\u0440\u0438\u0441\u043e\u0432\u0430\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442.
			/// </summary>
			public void DrawLinearLevel(GraphicStream stream,
				SysaVel.Framework.Drawing.Fill wholeFill,
				SysaVel.Framework.Drawing.Stroke wholeStroke)
			{
				double curve = 0.001;
				// Nothing is drawn for a portion outside 0..1 or for a width of 0.001 or less.
				if ((ValuePortion >= 0) && (ValuePortion <= 1) && (Math.Abs(Width) > curve))
				{
					Vector diff = this.StartPoint - this.EndPoint;
					double length = diff.Length * this.ValuePortion;
					// A zero-length bar is still drawn when it has a thermometer bulb, so an empty
					// thermometer still shows its pocket.
					if ((Math.Abs(length) > curve) || ShowAsThermometer)
					{
						Vector startPoint = this.StartPoint;
						double angle = Math.PI / 2;
						Vector diff2 = this.EndPoint - this.StartPoint;
						// Same rotation about StartPoint as in DrawTank, mapping the local +X axis
						// onto the level's axis.
						using (Matrix matrix =
										 GeometryUtilities.GetTransformMatrix(startPoint, angle - diff2.Rotation))
						{
							Vector linkDiff = this.StartPoint - this.EndPoint;
							double linkLength = linkDiff.Length;

							// wholePath is the filled part without a bulb arc, and it has no start
							// cap when drawn as a thermometer. valuePath is the filled part with
							// the bulb arc when shown as a thermometer, and it is used for the
							// outline. allPath spans the full axis and only supplies the bounds
							// passed with the fills.
							using (GraphicsPath wholePath = LinearLevelPainter.GetWholePath(
											PocketRadius, Width, StartPoint, length, ShowAsThermometer, false,
																StartCap, EndCap))
							using (GraphicsPath valuePath = LinearLevelPainter.GetWholePath(
											PocketRadius, Width, startPoint, length, ShowAsThermometer, ShowAsThermometer,
																StartCap, EndCap))
							using (GraphicsPath allPath = LinearLevelPainter.GetWholePath(
											PocketRadius, Width, startPoint, linkLength, ShowAsThermometer, false,
																StartCap, EndCap))
							{
                                // With a whole fill, tempFill1 and the pocket fill become that
                                // fill, while the gradient and the bulb base fill drop to null.
                                SysaVel.Framework.Drawing.Fill tempFill1 = (wholeFill == null) ? 
									ElementPainter.CreateTransparentFill(this.StartPoint, this.EndPoint, this.Effect3D)
									: wholeFill;
                                SysaVel.Framework.Drawing.Fill tempFill2 = (wholeFill == null) ?
									Fill : null;
								// Without a whole fill and without a Fill, the bulb base falls
								// back to a solid StartColor.
								if ((tempFill2 == null) && (wholeFill == null))
									tempFill2 = new SysaVel.Framework.Drawing.SolidFill(this.StartColor);
                                SysaVel.Framework.Drawing.Fill pocketFill = wholeFill;
								// Raised and Lowered swap the two colors of a spherical fill built
								// with 225 and 0.4; Flat leaves the pocket overlay null.
								if (pocketFill == null)
									switch (this.Effect3D)
									{
										case Effect3D.Raised:
				                            pocketFill = new SysaVel.Framework.Drawing.SphericalFill(System.Drawing.Color.FromArgb(128, 0, 0, 0),
											                          this.StartColor, 225, 0.4);
											break;
										case Effect3D.Lowered:
											pocketFill = new SysaVel.Framework.Drawing.SphericalFill(this.StartColor,
																													System.Drawing.Color.FromArgb(128, 0, 0, 0), 225, 0.4);
											break;
									}
								SysaVel.Framework.Drawing.Fill displayFill = (wholeFill == null) 
									? CreateColorsFill() : null;
                                SysaVel.Framework.Drawing.Stroke tempStroke = (wholeStroke == null)
									? Stroke : wholeStroke;

								if (ShowAsThermometer)
								{
									// StartPoint - EndPoint points from the end toward the start
									// and is exactly as long as the axis. Lengthening it by
									// circleOffset and adding EndPoint puts the centre
									// circleOffset beyond StartPoint, away from the end. For
									// example, PocketRadius 37.5 and Width 31.25 give sqrt(1406.25
									// - 244.14) ≈ 34.09.
									Vector circleCenter = this.StartPoint - this.EndPoint;
									double circleOffset = 0;
									// The radius is at least half the width; when it equals half
									// the width the offset is 0 and the bulb centre sits on
									// StartPoint.
									double realPocketRadius = Math.Max(this.Width / 2, this.PocketRadius);
									if (Width / 2 < realPocketRadius)
										circleOffset = Math.Sqrt(realPocketRadius * realPocketRadius - Width * Width / 4);
									circleCenter.Length += circleOffset;
									// Uses the endPoint field, which holds the same value as
									// EndPoint.
									circleCenter = circleCenter + endPoint;
									// The bulb is drawn before BeginGroup and the transform, so it
									// uses the untransformed coordinates computed above. The base
									// fill goes first and the spherical overlay on top.
									stream.FillCircle(tempFill2, circleCenter, realPocketRadius);
									stream.FillCircle(pocketFill, circleCenter, realPocketRadius);
									if ((ValuePortion < 0) || (ValuePortion > 1))
										stream.DrawCircle(tempStroke, circleCenter, realPocketRadius);
								}
								if ((ValuePortion >= 0) && (ValuePortion <= 1))
								{
									stream.BeginGroup();

									stream.Transform(matrix);
									stream.SetSmoothMode(this.Smooth);
									// allPath's bounds cover the whole bar whatever the value, and
									// both the gradient and the effect overlay are handed that
									// rectangle together with the filled path.
									VectorRectangle ClipRect = (VectorRectangle)allPath.GetBounds();
									stream.FillPath(displayFill, wholePath, ClipRect);
									stream.FillPath(tempFill1, wholePath, ClipRect);

									// Clipping to the filled path keeps division marks from
									// showing past the value. The clip is cleared before the
									// outline so the stroke itself is not clipped.
									stream.ClipPath(wholePath);
									// Divisions are skipped only when both a whole fill and a
									// whole stroke are given.
									if ((wholeFill == null) || (wholeStroke == null))
										DrawDivisions(stream);
									stream.ClipPath(null);
									stream.DrawGraphicsPath(tempStroke, valuePath);
									stream.EndGroup();
								}
							}
						}
					}
				}
			}

			private void DrawDivisions(GraphicStream stream)
			{
				// Divisions of zero makes k and the spacing infinite; the only mark then drawn, the
				// first, sits at the start point.
				double k = 1 / (double)Divisions;
				Vector diff = this.StartPoint - this.EndPoint;
				double length = diff.Length / (double)Divisions;
				// A flat start or end cap drops the mark that would sit on that end.
				int startIndex = (StartCap == CapStyle.Rounded) ? 0 : 1;
				for (int i = startIndex; i <= Divisions - ((EndCap == CapStyle.Rounded) ? 0 : 1); i++)
				{
					double curK = k * i;
					Vector delta = new Vector(0, Width / 2);
					// The i == 0 branch keeps the first mark finite even when length is infinite,
					// since 0 times infinity would give NaN.
					Vector curPoint = new Vector(this.StartPoint.X + ((i == 0) ? 0 : length * i), this.StartPoint.Y);
					// Marks are built in local coordinates along +X and rely on the caller's
					// transform and clip.
					stream.DrawLine(DivisionsStroke, curPoint - delta, curPoint + delta);
					// The loop stops after the first mark at or past ValuePortion; Divisions 10
					// and ValuePortion 0.35 draw marks 0 to 4, with mark 4 at 0.4 being the last.
					if (curK >= ValuePortion)
						break;
				}
			}

			/// <summary>
			/// \u0421\u043e\u0437\u0434\u0430\u0442\u044c \u043e\u0431\u044a\u0435\u043a\u0442 SysaVel.Instrumentation.Model.ElementPainter.LinearLevelPainter.
			/// </summary>
			/// <param name="level">\u041e\u0431\u044a\u0435\u043a\u0442 SysaVel.Instrumentation.Model.LinearLevel, \u0438\u0437 \u043a\u043e\u0442\u043e\u0440\u043e\u0433\u043e \u043e\u047d\u0438 \u0441\u043e\u0437\u0434\u0430\u0435\u0442\u0441\u044f.</param>
			/// <returns>\u041e\u0431\u044a\u0435\u043a\u0442 SysaVel.Instrumentation.Model.ElementPainter.LinearLevelPainter.</returns>
			public static LinearLevelPainter CreateLinearLevelPainter(LinearLevel level)
			{
				// Returns null without a scale; level.Scale decides this while the limits go
				// through GetScale, as in CreateTankPainter.
				IScale scale = level.Scale;
				if (scale != null)
				{
					double minValue = ElementPainter.GetMinValue(level);
					double maxValue = ElementPainter.GetMaxValue(level);
					Vector startPoint = scale.ValueToPoint(minValue, level.Distance);
					Vector endPoint = scale.ValueToPoint(maxValue, level.Distance);

					LinearLevelPainter result = new LinearLevelPainter();
					// Sections are copied one by one into the painter's own collection, so adding
					// or removing sections on the level later does not reach this painter.
					result.Colors.Clear();
					foreach (ColorSection section in level.Colors)
						result.Colors.Add(section);
					result.Divisions = level.Divisions;
					result.DivisionsStroke = level.DivisionsStroke;
					result.Effect3D = level.Effect3D;
					result.EndCap = level.EndCap;
					result.EndColor = level.EndColor;
					result.EndPoint = endPoint;
					result.Fill = level.Fill;
					result.PocketRadius = level.PocketRadius;
					result.ShowAsThermometer = level.ShowAsThermometer;
					result.Smooth = level.Smooth;
					result.StartCap = level.StartCap;
					result.StartColor = level.StartColor;
					result.StartPoint = startPoint;
					result.Stroke = level.Stroke;
					// As for the tank, the value is capped at the maximum but not floored, and an
					// Auto value shows a full level.
					result.ValuePortion = scale.ValueToPercent(Math.Min(maxValue, ElementPainter.GetSmartValue(level.Value,
																		maxValue, level)));
					result.Width = level.Width;
					return result;
				}
				else
					return null;
			}

			/// <summary>
			/// \u041f\u043e\u043b\u0443\u0447\u0438\u0442\u044c \u0433\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u043f\u043e\u043b\u043d\u043e\u043c\u0435\u0440\u043d\u043e\u0433\u043e \u0438\u043d\u0434\u0438\u043a\u0430\u0446\u0438\u043e\u043d\u043d\u043e\u0433\u043e \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.
			/// </summary>
			/// <param name="pocketRadius">\u0420\u0430\u0434\u0438\u0443\u0441 \u043e\u043a\u043e\u043d\u0435\u0447\u0430\u043d\u0438\u044f.</param>
			/// <param name="width">\u0428\u0438\u0440\u0438\u043d\u0430.</param>
			/// <param name="startPoint">\u041d\u0430\u0447\u0430\u043b\u044c\u043d\u0430\u044f \u0442\u043e\u0447\u043a\u0430.</param>
			/// <param name="length">\u0414\u043b\u0438\u043d\u0430 \u043e\u0441\u0438.</param>
			/// <param name="startCap">\u0421\u043f\u043e\u0441\u043e\u0431 \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u043d\u0430\u0447\u0430\u043b\u044c\u043d\u043e\u0433\u043e \u043a\u043e\u043d\u0446\u0430.</param>
			/// <param name="endCap">\u0421\u043f\u043e\u0441\u043e\u0431 \u043e\u0442\u0440\u0438\u0441\u043e\u0432\u043a\u0438 \u043a\u043e\u043d\u0435\u0447\u043d\u043e\u0433\u043e \u043a\u043e\u043d\u0446\u0430.</param>
			/// <returns>\u0413\u0440\u0430\u0444\u0438\u0447\u0435\u0441\u043a\u0438\u0439 \u043f\u0443\u0442\u044c \u044d\u043b\u0435\u043c\u0435\u043d\u0442\u0430.</returns>
			public static GraphicsPath GetWholePath(double pocketRadius, double width, Vector startPoint, double length,
													bool needThermometer, bool asThermometer, CapStyle startCap, CapStyle endCap)
			{
				// The bar runs along +X from startPoint for length. The path is the -delta edge,
				// the end cap, the +delta edge back, then either the bulb arc or the start cap.
				GraphicsPath path = new GraphicsPath();
				Vector endCenter = new Vector(startPoint.X + length, startPoint.Y);
				Vector delta = new Vector(0, width / 2);

				// Draw path.
				path.AddLine(startPoint - delta, endCenter - delta);
				Vector endEllipseSize = new Vector(width, width);
				VectorRectangle endEllipseRect =
					new VectorRectangle(endCenter - endEllipseSize / 2, endEllipseSize);
				if (endCap == CapStyle.Rounded)
					path.AddArc(endEllipseRect, -90, 180);
				else
					path.AddLine(endCenter - delta, endCenter + delta);
				path.AddLine(endCenter + delta, startPoint + delta);

				// needThermometer leaves the start open for a bulb unless asThermometer adds the
				// arc here; when both are false the ordinary start cap is added.
				bool needLine = !needThermometer;

				if (asThermometer)
				{
					// The bulb arc leaves a gap exactly as wide as the bar, since the sine of the
					// half-gap angle is half the width over the radius. Width 31.25 and radius
					// 37.5 give a sine of about 0.417, an angle near 24.6 degrees and a sweep near
					// 310.8 degrees.
					double sin = width / (2 * pocketRadius);
					if (Math.Abs(sin) <= 1)
					{
						double asin = Math.Asin(sin);
						double startArcAngle = Vector.ToDegrees(asin);
						// Draw circle
						Vector ellipseSize = new Vector(pocketRadius, pocketRadius) * 2;
						// x places the circle centre so that its chord of length width passes
						// through startPoint, matching the offset DrawLinearLevel uses for the
						// filled bulb.
						double x = Math.Sqrt(pocketRadius * pocketRadius - width * width / 4);
						Vector ellipseCenter = new Vector(startPoint.X - x, startPoint.Y) - ellipseSize / 2;
						VectorRectangle ellipseRect = new VectorRectangle(ellipseCenter, ellipseSize);
						path.AddArc(ellipseRect, (float)startArcAngle, (float)(360 - 2 * startArcAngle));
					}
					else
						needLine = true;
				}
				if (needLine)
				{
					// The end-cap rectangle is reused, moved so that it centres on startPoint.
					endEllipseRect.Location = startPoint - endEllipseSize / 2;
					if (startCap == CapStyle.Rounded)
						path.AddArc(endEllipseRect, 90, 180);
					else
						path.AddLine(startPoint + delta, startPoint - delta);
				}
				return path;
			}
			#endregion
		}
		#endregion

		#endregion

		#endregion
	}
}
