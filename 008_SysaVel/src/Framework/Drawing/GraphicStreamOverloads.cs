using System.Drawing.Drawing2D;

namespace SysaVel.Framework.Drawing
{
	public abstract partial class GraphicStream
	{
		/// <summary>A line from one point to the other.</summary>
		public void DrawLine(Stroke stroke, Vector start, Vector end)
		{
			DrawLine(stroke, new Vector[] { start, end });
		}

		/// <summary>Fills the path with the fill's gradient laid over the path's bounds.</summary>
		public void FillPath(Fill fill, GraphicsPath path)
		{
			FillPath(fill, path, path.GetBounds());
		}

		/// <summary>
		/// Limits painting to the path (until the group ends, or ClipPath(null) removes the clip);
		/// a stream that can clip to rectangles only clips to the path's bounds.
		/// </summary>
		public virtual void ClipPath(GraphicsPath path)
		{
			ClipRectangle(path == null ? VectorRectangle.Empty : (VectorRectangle)path.GetBounds());
		}
	}
}
