using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Text;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// The drawing surface elements paint on, in document units. A stream may paint on a screen
	/// or a printer (<see cref="GDIPlusStream"/>) or write a file format (the Flash writer).
	/// BeginGroup and EndGroup bracket a transform or clip so that EndGroup restores the state.
	/// </summary>
	public abstract partial class GraphicStream
	{
		public abstract void BeginGroup();
		public abstract void EndGroup();
		public abstract void Transform(Matrix matrix);
		public abstract void ClipRectangle(VectorRectangle rectangle);
		public abstract void SetSmoothMode(bool smooth);
		public abstract void Flush();
		public abstract void Close();

		/// <summary>An open polyline through the points.</summary>
		public abstract void DrawLine(Stroke stroke, Vector[] points);
		public abstract void DrawPolygon(Stroke stroke, Vector[] points);
		public abstract void DrawRectangle(Stroke stroke, VectorRectangle rectangle);
		/// <summary>Angles are in degrees, clockwise from the X axis, as in GDI+.</summary>
		public abstract void DrawArc(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle);
		public abstract void DrawCircle(Stroke stroke, Vector center, double radius);
		public abstract void DrawEllipse(Stroke stroke, VectorRectangle rectangle);
		public abstract void DrawPie(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle);
		public abstract void DrawGraphicsPath(Stroke stroke, GraphicsPath path);

		public abstract void FillRectangle(Fill fill, VectorRectangle rectangle);
		public abstract void FillPolygon(Fill fill, Vector[] points, FillMode fillMode);
		public abstract void FillCircle(Fill fill, Vector center, double radius);
		public abstract void FillEllipse(Fill fill, VectorRectangle rectangle);
		public abstract void FillPie(Fill fill, VectorRectangle rectangle, double startAngle, double sweepAngle);
		/// <summary>fillRectangle is the area the fill's gradient is laid over.</summary>
		public abstract void FillPath(Fill fill, GraphicsPath path, VectorRectangle fillRectangle);

		public abstract void DrawImage(Image image, VectorRectangle destRectangle, VectorRectangle srcRectangle, GraphicsUnit srcUnit);
		/// <summary>One line of text centred on the point and turned by the angle in degrees.</summary>
		public abstract void DrawText(string text, Font font, Fill fill, Vector centerPoint, double angle);
		public abstract void DrawText(string text, Font font, Fill fill, VectorRectangle layoutRectangle, ContentAlignment alignment);
		public abstract void DrawHtmlText(VectorRectangle layoutRectangle, FormattedText formattedText);

		public void FillRectangle(Color color, VectorRectangle rectangle)
		{
			FillRectangle(new SolidFill(color), rectangle);
		}
	}
}
