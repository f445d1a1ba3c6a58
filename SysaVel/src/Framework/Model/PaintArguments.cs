using System.Drawing;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model
{
	/// <summary>
	/// What an element paints with: the graphic stream, the area to repaint (Empty for all) and,
	/// when painting on a screen or a printer, the GDI+ surface behind the stream.
	/// </summary>
	public class PaintArguments
	{
		private readonly GraphicStream stream;
		private readonly VectorRectangle clipRectangle;
		private readonly Graphics graphics;

		public PaintArguments(GraphicStream stream, VectorRectangle clipRectangle)
			: this(stream, clipRectangle, null)
		{
		}

		public PaintArguments(GraphicStream stream, VectorRectangle clipRectangle, Graphics graphics)
		{
			this.stream = stream;
			this.clipRectangle = clipRectangle;
			this.graphics = graphics;
		}

		public GraphicStream Stream
		{
			get { return stream; }
		}

		public VectorRectangle ClipRectangle
		{
			get { return clipRectangle; }
		}

		public Graphics Graphics
		{
			get
			{
				if (graphics != null)
					return graphics;
				GDIPlusStream gdi = stream as GDIPlusStream;
				return gdi != null ? gdi.Graphics : null;
			}
		}
	}
}
