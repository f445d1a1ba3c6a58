using System;
using System.Drawing.Design;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Represents the designer for the <see cref="Star"/>.
	/// </summary>
	[ExcludeDocumentation]
	public class StarDesigner: PolygonDesigner
	{
		/// <summary>
		/// Contains an internal radius point.
		/// </summary>
		[ControlPoint(PointMode.MovePoint, false)] 
		public Vector InternalRadiusPoint
		{
			get
			{
				// Puts the handle halfway between two outer points, half a side's angle past
				// straight up, then rotates it by the star's angle around its center.
				return
					GeometryUtilities.RotateVector(Vector.FromPolar(Star.InternalRadius,
					-Math.PI / 2.0 + Math.PI / Star.Sides), Vector.Empty, Vector.ToRadians(Star.Angle)) + Star.Center;
			}
			set
			{
				// Only the distance from the center is kept, so dragging the handle sideways
				// changes the radius but not the angle.
				Star.InternalRadius = (value - Star.Center).Abs();
			}
		}
		
		/// <summary>
		/// Modifies the initial dimensions while element is drawing.
		/// </summary>
		/// <param name="startPoint">The start point.</param>
		/// <param name="endPoint">The end point.</param>
		public override void DragNew(Vector startPoint, Vector endPoint)
		{ 
			base.DragNew (startPoint, endPoint);
			// Runs after the base drag sets Radius and starts the inner radius at a third of it.
			Star.InternalRadius = Star.Radius / 3;
		}
		
		/// <summary>
		/// Gets the <see cref="Star"/> associated with this designer.
		/// </summary>
		public Star Star
		{
			get
			{
				return Element as Star;
			}
		}
	}
}
