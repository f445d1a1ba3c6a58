using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Geometry
{
	/// <summary>Plane geometry on vectors.</summary>
	public static partial class GeometryUtilities
	{
		/// <summary>
		/// The point of the ellipse with the centre and the radii at the angle in degrees, measured
		/// clockwise from the X axis as GDI+ arcs are (Y grows downwards).
		/// </summary>
		public static Vector GetEllipsePoint(Vector center, Vector radius, double angle)
		{
			double a = Vector.ToRadians(angle);
			return new Vector(center.X + radius.X * Math.Cos(a), center.Y + radius.Y * Math.Sin(a));
		}
	}
}
