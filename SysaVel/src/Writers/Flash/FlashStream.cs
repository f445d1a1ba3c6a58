/*
 * Turns the drawing calls of a GraphicStream into Flash output by forwarding them to one
 * FlashWriter, whose document is started in the constructor and ended by Flush. Each shape method
 * converts the double coordinates to float and builds a System.Drawing GraphicsPath. It wraps the
 * path in a FlashPath and passes it to DefineShape, then hands the returned ushort id to
 * PlaceObject2. Fill methods also pass a bounding rectangle and an EmptyStroke. Text and images go
 * through the writer's DrawText and DrawImage the same way, and groups, transforms and clipping
 * are passed straight through.
 */
#region using System
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Text;
using SysaVel.Framework.Utilities;
#endregion

namespace SysaVel.Writers.Flash
{
	/// <summary>
	/// График, который выводится во флеш-файл.
	/// </summary>
	public class FlashStream : GraphicStream
	{
		/// <summary>
		/// The single writer every method writes through; it is created and its document opened in
		/// the constructor, so it exists for the whole life of the stream.
		/// </summary>
		private FlashWriter writer;

		/// <summary>
		/// Возвращает экземпляр FlashWriter'а
		/// </summary>
		public FlashWriter Writer
		{
			get
			{
				return writer;
			}
		}

		/// <summary>
		/// Создает экземпляр класса FlashStream c потоком вывода и пустыми границами.
		/// </summary>
		public FlashStream(BinaryWriter binaryWriter)
			: this(binaryWriter, Vector.Empty)
		{
		}


		/// <summary>
		/// Создает экземпляр класса FlashStream c потоком вывода и границами.
		/// </summary>
		public FlashStream(BinaryWriter binaryWriter, Vector size)
		{
			writer = new FlashWriter(binaryWriter);
			// The document is opened here so that drawing calls made after construction land
			// inside it; the one-argument constructor passes Vector.Empty as the size.
			writer.StartDocument(size);
		}
		#region GraphicStream
		/// <summary>
		/// Вызывает FlashWriter.EndDocument.
		/// </summary>
		public override void Flush()
		{
			// Ends the Flash document opened in the constructor; Close does nothing, so this is
			// the only call that finishes the output.
			writer.EndDocument();
		}

		/// <summary>
		/// Начинает группу объектов
		/// </summary>
		public override void BeginGroup()
		{
			writer.BeginGroup();
		}

		/// <summary>
		/// Заканчивает группу объектов
		/// </summary>
		public override void EndGroup()
		{
			writer.EndGroup();
		}

		#region Базовые фигуры
		/// <summary>
		/// Builds an open polyline: n points give n-1 segments, so (0,0),(10,0),(10,5) yields two
		/// lines. points must hold at least one element because points[0] is read unconditionally,
		/// and a single point gives a path with no segments.
		/// </summary>
		public override void DrawLine(Stroke stroke, Vector[] points)
		{
			int n = points.Length;
			GraphicsPath path = new GraphicsPath();
			PointF p1, p2;
			p1 = new PointF((float)points[0].X, (float)points[0].Y);
			for (int i = 1; i < n; i++)
			{
				p2 = new PointF((float)points[i].X, (float)points[i].Y);
				path.AddLine(p1, p2);
				p1 = p2;
			}
			// Outline shapes pass no bounds rectangle to DefineShape, unlike the fill methods
			// below.
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Рисует замкнутую ломаную линию
		/// </summary>
		public override void DrawPolygon(Stroke stroke, Vector[] points)
		{
			int n = points.Length;
			GraphicsPath path = new GraphicsPath();
			PointF p1, p2;
			p1 = new PointF((float)points[0].X, (float)points[0].Y);
			for (int i = 1; i < n; i++)
			{
				p2 = new PointF((float)points[i].X, (float)points[i].Y);
				path.AddLine(p1, p2);
				p1 = p2;
			}
			// Adds the closing segment from the last point back to the first, so three points give
			// three segments instead of two.
			path.AddLine(p1, new PointF((float)points[0].X, (float)points[0].Y));
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Рисует прямоугольник
		/// </summary>
		public override void DrawRectangle(Stroke stroke, VectorRectangle rectangle)
		{
			GraphicsPath path = new GraphicsPath();
			// Only three edges are added; CloseFigure then supplies the fourth, from bottom-left
			// back to top-left.
			path.AddLine((float)rectangle.Left, (float)rectangle.Top, (float)rectangle.Right, (float)rectangle.Top);
			path.AddLine((float)rectangle.Right, (float)rectangle.Top, (float)rectangle.Right, (float)rectangle.Bottom);
			path.AddLine((float)rectangle.Right, (float)rectangle.Bottom, (float)rectangle.Left, (float)rectangle.Bottom);
			path.CloseFigure();
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Закрашивает замкнутую ломаную линию
		/// </summary>
		public override void FillPolygon(Fill fill, Vector[] points, FillMode fillMode)
		{
			int n = points.Length;
			GraphicsPath path = new GraphicsPath();
			PointF p1, p2;
			p1 = new PointF((float)points[0].X, (float)points[0].Y);
			// The bounds start at the first point and are widened by each later point in the loop,
			// using the float-converted coordinates.
			double xMin = p1.X, xMax = p1.X, yMin = p1.Y, yMax = p1.Y;
			for (int i = 1; i < n; i++)
			{
				p2 = new PointF((float)points[i].X, (float)points[i].Y);
				path.AddLine(p1, p2);
				xMin = Math.Min(xMin, p2.X);
				xMax = Math.Max(xMax, p2.X);
				yMin = Math.Min(yMin, p2.Y);
				yMax = Math.Max(yMax, p2.Y);
				p1 = p2;
			}
			path.AddLine(p1, new PointF((float)points[0].X, (float)points[0].Y));
			// For points (2,8),(6,1),(4,5) this gives xMin 2, xMax 6, yMin 1, yMax 8, so the
			// rectangle is (2,1) with size 4 by 7.
			VectorRectangle rect = new VectorRectangle(xMin, yMin, xMax - xMin, yMax - yMin);
			ushort id = writer.DefineShape(rect.GetPositiveRectangle(), new EmptyStroke(), fill, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Закрашивает прямоугольник
		/// </summary>
		public override void FillRectangle(Fill fill, VectorRectangle rect)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine((float)rect.Left, (float)rect.Top, (float)rect.Right, (float)rect.Top);
			path.AddLine((float)rect.Right, (float)rect.Top, (float)rect.Right, (float)rect.Bottom);
			path.AddLine((float)rect.Right, (float)rect.Bottom, (float)rect.Left, (float)rect.Bottom);
			path.CloseFigure();
			// The input rectangle itself serves as the fill bounds, normalised through
			// GetPositiveRectangle.
			ushort id = writer.DefineShape(rect.GetPositiveRectangle(), new EmptyStroke(), fill, new FlashPath(path));
			writer.PlaceObject2(id);
		}
		#endregion

		#region Закругленные фигуры
		/// <summary>
		/// Рисует кривую незамкнутую
		/// </summary>
		public override void DrawArc(Stroke stroke, VectorRectangle rect, double startAngle, double sweepAngle)
		{
			GraphicsPath path = new GraphicsPath();
			// GraphicsPath.AddArc takes angles in degrees, measured clockwise from the x-axis, and
			// draws the arc of the ellipse inscribed in rect.
			path.AddArc((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height, (float)startAngle, (float)sweepAngle);
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Рисует круг
		/// </summary>
		public override void DrawCircle(Stroke stroke, Vector center, double radius)
		{
			GraphicsPath path = new GraphicsPath();
			// The circle becomes its bounding square: centre (5,5) and radius 2 give x=3, y=3 and
			// width and height 4.
			float x = (float)(center.X - radius);
			float y = (float)(center.Y - radius);
			float w = (float)(radius * 2);
			float h = (float)(radius * 2);
			path.AddEllipse(x, y, w, h);
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Рисует эллипс
		/// </summary>
		public override void DrawEllipse(Stroke stroke, VectorRectangle rect)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Рисует контур сектора
		/// </summary>
		public override void DrawPie(Stroke stroke, VectorRectangle rect, double startAngle, double sweepAngle)
		{
			GraphicsPath path = new GraphicsPath();
			PointF rectCenter = new PointF((float)rect.CenterX, (float)rect.CenterY);
			// The arc's end point at startAngle+sweepAngle on the ellipse with semi-axes
			// rect.Size/2 starts the line to the centre, and CloseFigure then joins the centre
			// back to the arc's start, giving a closed wedge.
			Vector arcPointE = GeometryUtilities.GetEllipsePoint(rect.Center, rect.Size / 2, startAngle + sweepAngle);
			path.AddArc((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height, (float)startAngle, (float)sweepAngle);
			path.AddLine(new PointF((float)arcPointE.X, (float)arcPointE.Y), rectCenter);
			path.CloseFigure();
			ushort id = writer.DefineShape(stroke, new FlashPath(path));
			writer.PlaceObject2(id);

		}

		/// <summary>
		/// Закрашивает круг
		/// </summary>
		public override void FillCircle(Fill fill, Vector center, double radius)
		{
			// Delegates to FillEllipse with the circle's bounding square, so circles and ellipses
			// share one fill path.
			FillEllipse(fill, new VectorRectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2));
		}



		/// <summary>
		/// Закрашивает эллипс
		/// </summary>
		public override void FillEllipse(Fill fill, VectorRectangle rectangle)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse((float)rectangle.Left, (float)rectangle.Top, (float)rectangle.Width, (float)rectangle.Height);
			// The bounds come from the built path, not from the input rectangle.
			VectorRectangle r = (VectorRectangle)path.GetBounds();
			ushort id = writer.DefineShape(r.GetPositiveRectangle(), new EmptyStroke(), fill, new FlashPath(path));

			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Закрашивает сектор
		/// </summary>
		public override void FillPie(Fill fill, VectorRectangle rect, double startAngle, double sweepAngle)
		{
			GraphicsPath path = new GraphicsPath();
			PointF rectCenter = new PointF((float)rect.CenterX, (float)rect.CenterY);
			Vector arcPointE = GeometryUtilities.GetEllipsePoint(rect.Center, rect.Size / 2, startAngle + sweepAngle);
			path.AddArc((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height, (float)startAngle, (float)sweepAngle);
			path.AddLine(new PointF((float)arcPointE.X, (float)arcPointE.Y), rectCenter);
			path.CloseFigure();
			// As in FillEllipse, the bounds come from the wedge path itself, so a quarter pie gets
			// a rectangle about a quarter the size of rect.
			VectorRectangle r = (VectorRectangle)path.GetBounds();
			ushort id = writer.DefineShape(r.GetPositiveRectangle(), new EmptyStroke(), fill, new FlashPath(path));
			writer.PlaceObject2(id);
		}

		#endregion


		#region Render
		/// <summary>
		/// Выводит  изображение
		/// </summary>
		public override void DrawImage(Image image, VectorRectangle destRect, VectorRectangle srcRect, GraphicsUnit srcUnit)
		{
			// k converts srcUnit into the internal unit; any unit not listed, such as World or
			// Display, throws.
			double k = 0;
			switch (srcUnit)
			{
				case GraphicsUnit.Document:
					k = Unit.InternalUnit.K;
					break;
				case GraphicsUnit.Pixel:
					k = Unit.Pixel.K;
					break;
				case GraphicsUnit.Inch:
					k = Unit.Inch.K;
					break;
				case GraphicsUnit.Millimeter:
					k = Unit.Millimeter.K;
					break;
				case GraphicsUnit.Point:
					k = Unit.Point.K;
					break;
				default:
					throw ExceptionBuilder.ArgumentEqual("srcUnit", srcUnit);
			}
			// srcRect is scaled into internal units so it can be trimmed by the same amounts as
			// destRect. If destRect.X is -10 and srcRect spans X 0 with width 100, the source
			// becomes X 10 with width 90, and the destination starts at 0 with width equal to its
			// old Right edge.
			srcRect *= k;
			if (destRect.X < 0)
			{
				srcRect = new VectorRectangle(srcRect.X - destRect.X, srcRect.Y, srcRect.Width + destRect.X, srcRect.Height);
				destRect = new VectorRectangle(0, destRect.Y, destRect.Right, destRect.Height);
			}
			if (destRect.Y < 0)
			{
				srcRect = new VectorRectangle(srcRect.X, srcRect.Y - destRect.Y, srcRect.Width, srcRect.Height + destRect.Y);
				destRect = new VectorRectangle(destRect.X, 0, destRect.Width, destRect.Bottom);
			}
			// The pixel size is taken after clipping, so the temporary bitmap holds only the
			// visible part.
			Vector pixelSize = srcRect.Size / Unit.Pixel.K;
			// srcRect goes back to srcUnit because Graphics.DrawImage below is called with that
			// unit.
			srcRect /= k;
			// The bitmap size truncates the source size in pixels to whole pixels. A fully clipped
			// image gives zero or negative width, and Bitmap rejects that with an exception.
			Image imgTmp = new Bitmap((int)pixelSize.Width, (int)pixelSize.Height);
			Graphics gImg = Graphics.FromImage(imgTmp);
			// Copies the clipped source region into the temporary bitmap, scaled to fill it
			// exactly.
			gImg.DrawImage(image,
				new Rectangle(0, 0, (int)pixelSize.Width, (int)pixelSize.Height),
				(RectangleF)srcRect,
				srcUnit);
			// The writer gets the rendered bitmap together with the clipped destination position
			// and size.
			ushort id = writer.DrawImage(imgTmp, new Vector(destRect.X, destRect.Y), new Vector(destRect.Width, destRect.Height));
			writer.PlaceObject2(id);
			gImg.Dispose();
		}

		/// <summary>
		/// Вывод текста
		/// </summary>
		public override void DrawText(string str, Font font, Fill fill, Vector centerPoint, double angle)
		{
			// The measured size is enlarged by 10 percent, so a 100 by 20 measurement gives a 110
			// by 22 box. Centred on (200,50), that box becomes the rectangle (145,39,110,22).
			Vector textSize = GraphicsUtilites.MeasureText(str, font) * 1.1;
			double width = textSize.Width;
			double height = textSize.Height;
            VectorRectangle rect = new VectorRectangle(centerPoint.X - width / 2, centerPoint.Y - height / 2, width, height);
			// Clamping moves the box rather than shrinking it, so with a centre X of 30 and width
			// 110 the left edge moves from -25 to 0 and the text no longer centres on centerPoint.
			rect = new VectorRectangle(Math.Max(0, rect.X), Math.Max(0, rect.Y), rect.Width, rect.Height); // для Flash x и y не могут быть меньше 0
			ushort id = writer.DrawText(rect, str, font, fill.GetReplaceColor(), StringAlignment.Center);
		    // The matrix rotates the text by angle around the centre of its defined rectangle.
		    Matrix m = new Matrix();
		    // Matrix.RotateAt takes degrees, and the pivot is the clamped rectangle's centre
		    // rather than centerPoint.
		    m.RotateAt((float)angle, new PointF((float)rect.CenterX, (float)rect.CenterY));
			writer.PlaceObject2(id, m);
		}

		/// <summary>
		/// Вывод текста
		/// </summary>
        public override void DrawText(string str, Font font, Fill fill, VectorRectangle layoutRect, ContentAlignment align)
		{
		    Vector textSize = GraphicsUtilites.MeasureText(str, font);
			// factor estimates how many lines the text wraps into: text 250 wide in a box 100 wide
			// gives 3, and the box height then becomes three text heights.
			int factor = (int)Math.Ceiling(textSize.Width / layoutRect.Width);
			switch (align)
			{
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					// Bottom alignments keep the box's bottom edge and shrink its height to the
					// wrapped text height; Top alignments fall through both cases and keep
					// layoutRect unchanged.
					layoutRect = new VectorRectangle(layoutRect.Left, layoutRect.Bottom - textSize.Height * factor, layoutRect.Width, textSize.Height * factor);
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					// Middle alignments centre a box of the wrapped text height on the original
					// vertical centre.
					layoutRect = new VectorRectangle(layoutRect.Left, layoutRect.CenterY - textSize.Height * factor / 2, layoutRect.Width, textSize.Height * factor);
					break;
			}
			// Horizontal placement is mapped to the writer's StringAlignment; any value not listed
			// stays Near.
			StringAlignment adjust = StringAlignment.Near;
			switch (align)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					adjust = StringAlignment.Near;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					adjust = StringAlignment.Center;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					adjust = StringAlignment.Far;
					break;
			}
			// Clamping here happens after the vertical adjustment, so a box pushed above zero
			// keeps its height but moves down.
			layoutRect = new VectorRectangle(Math.Max(0, layoutRect.X), Math.Max(0, layoutRect.Y), layoutRect.Width, layoutRect.Height); // для Flash x и y не могут быть меньше 0
			ushort id = writer.DrawText(layoutRect, str, font, fill.GetReplaceColor(), adjust);
			writer.PlaceObject2(id);
		}

	    /// <summary>
	    /// Выводит форматированный текст
	    /// </summary>
	    public override void DrawHtmlText(VectorRectangle layoutRect, FormattedText formatedText)
	    {

	        // The string from GetHtmlText is drawn as plain text in Arial 12, black, centred in
	        // layoutRect, through the rectangle overload of DrawText.
	        DrawText(formatedText.GetHtmlText(), new Font("Arial", 12.0f), new SolidFill(Color.Black), layoutRect, ContentAlignment.MiddleCenter);

	    }
		#endregion

		#region Path and Clip
		/// <summary>
		/// Выводит контур сложной фигуры
		/// </summary>
		public override void DrawGraphicsPath(Stroke stroke, GraphicsPath path)
		{
			// The path is cloned, so later changes the caller makes to its own path do not alter
			// the one handed to the writer.
			ushort id = writer.DefineShape(stroke, new FlashPath((GraphicsPath)path.Clone()));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Закрашивает сложную фигуру
		/// </summary>
		public override void FillPath(Fill fill, GraphicsPath path, VectorRectangle fillRect)
		{
			// Unlike FillPolygon and FillEllipse, the bounds come from the caller's fillRect and
			// are not computed from the path.
			ushort id = writer.DefineShape(fillRect.GetPositiveRectangle(), new EmptyStroke(), fill, new FlashPath((GraphicsPath)path.Clone()));
			writer.PlaceObject2(id);
		}

		/// <summary>
		/// Has no effect on the Flash output.
		/// </summary>
		public override void SetSmoothMode(bool smooth)
		{
		}

		/// <summary>
		/// Устанавливает трансформацию для всех тэгов после текущей позиции
		/// до тех пор, пока блок GSave/GRestore, в котором данный тэг используется, не закончится.
		/// </summary>
		public override void Transform(System.Drawing.Drawing2D.Matrix m)
		{
			writer.Transform(m);
		}

		/// <summary>
		/// Устанавливает прямоугольник для обрезки графических объектов
		/// </summary>
		public override void ClipRectangle(VectorRectangle rectangle)
		{
			// Clipping is handed to the writer as a rectangle only.
			writer.Clip(rectangle);
		}
		#endregion
		/// <summary>
		/// Releases nothing and writes nothing; the document is finished only by Flush.
		/// </summary>
		public override void Close()
		{
		}
		#endregion
	}
}
