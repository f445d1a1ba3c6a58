/*
 * Draws an open arrowhead at an axis end as three stroked lines: a shaft from the start point to
 * the tip, and two barbs from points half of Size.Y to either side of the start back to the tip.
 * The shape is built for an X axis and then rotated to suit the direction and reversal.
 */
using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Charts
{
	public class SharpAngleAxisArrow : AxisArrow
	{
		#region override 	
		public override Vector GetSize(AxisDirection direction)
		{
			return Size;
		}

		public override void Paint(GraphicStream g, Vector startPoint, AxisDirection direction, Stroke stroke, bool reverse)
		{
			Vector releativePosition = new Vector (Size.X, 0);
			Vector point1 = new Vector( 0, - Size.Y / 2);
			Vector point2 = new Vector( 0,   Size.Y / 2);
			double rotateAngle = 0;
			// Y axes are turned by -π/2, and reverse adds π. With size (30,20) on an unreversed X
			// axis, the tip is start+(30,0) and the barbs start at start+(0,±10).
			if (direction == AxisDirection.Y)
				rotateAngle = -Math.PI/2;
			if (reverse)
				rotateAngle += Math.PI;

			releativePosition = releativePosition.Rotate(rotateAngle);
			point1 = point1.Rotate(rotateAngle);
			point2 = point2.Rotate(rotateAngle);

			releativePosition = releativePosition + startPoint;
			point1 = point1 + startPoint;
			point2 = point2 + startPoint;

			g.DrawLine (stroke, startPoint, releativePosition);
			g.DrawLine (stroke, point1, releativePosition);
			g.DrawLine (stroke, point2, releativePosition);
		}
		#endregion

		Vector size = new Vector (30, 20);

		[LocalizableDescription("Charts.Description", "SharpAngleAxisArrow.Size", "Determines arrow shape size.")]
		[XSerializable]
		[System.ComponentModel.DefaultValueAttribute(typeof(SysaVel.Framework.Drawing.Vector), "30;20")]
		[System.ComponentModel.Category("Geometry")]
		public Vector Size
		{
			get { return size; }
			// Negative components are stored as their absolute values, so (-30,20) becomes
			// (30,20).
			set { size = new Vector (Math.Abs (value.X), Math.Abs (value.Y)); }
		}
	}
}
