using System.ComponentModel;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// A star: a polygon of Sides points on the circle of Radius, joined through inner corners
	/// halfway between them on the circle of InternalRadius.
	/// </summary>
	[ToolboxImage(typeof(Star))]
	[Designer(typeof(StarDesigner), typeof(ElementDesigner))]
	public class Star : Polygon
	{
		private double internalRadius = 50;

		[XSerializable]
		[DefaultValue(50d)]
		[Calculable]
		[Category("Geometry")]
		public double InternalRadius
		{
			get { return internalRadius; }
			set
			{
				if (internalRadius != value)
				{
					internalRadius = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		protected override Vector[] GetVertices()
		{
			Vector[] vertices = new Vector[Sides * 2];
			for (int i = 0; i < vertices.Length; i++)
				vertices[i] = GetVertex(i % 2 == 0 ? Radius : InternalRadius, i / 2.0);
			return vertices;
		}
	}
}
