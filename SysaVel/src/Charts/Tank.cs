/*
 * A chart element that draws a tank along the axis from StartPoint to EndPoint, with a liquid
 * level set by ValuePortion. Its geometry and colours are kept as plain properties. Each paint
 * copies them into a new TankPainter, which does the drawing. Hit testing rebuilds the tank
 * outline as a GraphicsPath, using the start–end distance as the radius. It then checks the point
 * against that path after undoing the axis rotation.
 */
using System;
using System.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Instrumentation.Model;
using static SysaVel.Instrumentation.Model.ElementPainter;

namespace SysaVel.Charts
{
	internal class Tank : SysaVel.Instrumentation.Model.Element
	{

		private double depth;
		private double width;
		private double tankWidth;
		private Vector startPoint = Vector.Empty;
		private Vector endPoint = Vector.Empty;
		private Color tankColor = Color.Gainsboro;
		private Color liquidColor = Color.Lime;
		private Effect3D effect3D;
		private double valuePortion = 0;

		public Tank()
		{

		}

		public Vector StartPoint
		{
			get{return startPoint;}
			set{startPoint = value;}
		}
		public Vector EndPoint
		{
			get{return endPoint;}
			set{endPoint = value;}
		}
		public double Depth
		{get{return depth;}set{depth = value;}}
		public double Width
		{get{return width;}set{width = value;}}
		public double TankWidth
		{get{return tankWidth;}set{tankWidth = value;}}
		public Color TankColor
		{get{return tankColor;}set{tankColor = value;}}
		public Color LiquidColor
		{get{return liquidColor;}set{liquidColor = value;}}
		public Effect3D Effect3D
		{get{return effect3D;}set{effect3D = value;}}
		public double ValuePortion
		{get{return valuePortion;}set{valuePortion = value;}}

		public override void OnPaint(PaintArguments args)
		{
			// The painter is rebuilt on every paint, so it always reflects the current property
			// values.
			TankPainter painter = new TankPainter();

			painter.Effect3D = Effect3D;
			painter.Depth = Depth;
			painter.LiquidColor = LiquidColor;
			painter.Stroke = Stroke;
			painter.TankColor = TankColor;
			painter.TankWidth = TankWidth;
			painter.Width = Width;
			painter.StartPoint = StartPoint;
			painter.EndPoint = EndPoint;
			painter.ValuePortion = this.ValuePortion;
			painter.DrawTank(args.Stream);
		}

		public override bool GetHitTest(Vector point)
		{
			Vector rad = StartPoint - EndPoint;
			double	radius = rad.Length;
			// A start and end closer than 0.0001 give no usable axis, so nothing is hit.
			if (Math.Abs(radius) <= 0.0001 )
				return false;
			using (System.Drawing.Drawing2D.GraphicsPath path = TankPainter.GetTankGraphicsPath(
					   startPoint, radius, Width, Depth, true))
			{
				// The point is rotated about StartPoint by the negative of the axis angle. This
				// puts it in the unrotated frame the path was built in before the containment
				// test.
				return path.IsVisible ((PointF)GeometryUtilities.RotateVector (point, this.StartPoint, -(this.EndPoint - this.StartPoint).Rotation));
			}
		}
	}
}
