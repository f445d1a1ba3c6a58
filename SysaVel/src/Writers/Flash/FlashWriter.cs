/*
 * Builds a one-frame SWF movie in memory and writes it in one go. DefineShape, DrawText and
 * DrawImage each add a definition tag and return a new character id, which the caller passes to
 * PlaceObject2 to put the object on the next depth under the current transform. BeginGroup and
 * EndGroup save and restore the transform and the clip list. Clip places a mask whose depth range
 * is known only when its group ends, so placements stay PlaceTag objects until EndDocument
 * serializes them. StartDocument must come first, since it sets the stage rectangle the header
 * needs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using SysaVel.Framework.Drawing;

namespace SysaVel.Writers.Flash
{
	/// <summary>
	/// Writes a one-frame Flash (SWF 6) movie: shapes, device-font texts and bitmaps, each
	/// defined once and placed on its own depth with the current transform. Groups keep the
	/// transform and end the clips set inside them. The tags are gathered and written with the
	/// header, which holds the file length, at <see cref="EndDocument"/>.
	/// </summary>
	public class FlashWriter
	{
		private const byte SwfVersion = 6;
		private const int TagEnd = 0, TagShowFrame = 1, TagSetBackgroundColor = 9, TagPlaceObject2 = 26,
			TagDefineShape3 = 32, TagDefineBitsLossless2 = 36, TagDefineEditText = 37, TagDefineFont2 = 48;

		private readonly BinaryWriter output;
		/// <summary>
		/// Holds finished tags as byte arrays and placements as PlaceTag objects, both in output
		/// order.
		/// </summary>
		private readonly ArrayList tags = new ArrayList();
		/// <summary>
		/// Each entry is an object[] holding the saved transform and the saved clip list.
		/// </summary>
		private readonly Stack groups = new Stack();
		/// <summary>
		/// Maps "name|bold|italic" to the id of that font's definition, so each face is defined
		/// only once.
		/// </summary>
		private readonly Hashtable fonts = new Hashtable();
		private Matrix transform = new Matrix();
		/// <summary>
		/// The clip placements of the current group, whose ClipDepth is still open.
		/// </summary>
		private ArrayList clips = new ArrayList();
		private FlashVectorRectangle frame;
		/// <summary>
		/// Character ids start at 1 and are shared by shapes, fonts, texts and bitmaps.
		/// </summary>
		private ushort nextId = 1;
		/// <summary>
		/// The last depth used. Each placement takes the next one, so the first object sits at
		/// depth 1 and no two objects share a depth.
		/// </summary>
		private ushort depth;

		public FlashWriter(BinaryWriter output)
		{
			this.output = output;
		}

		#region document
		/// <summary>Starts the movie with a stage of the given size (document units) and a white background.</summary>
		public void StartDocument(Vector size)
		{
			frame = new FlashVectorRectangle(Vector.Empty, size);
			tags.Clear();
			tags.Add(Tag(TagSetBackgroundColor, new byte[] { 255, 255, 255 }));
		}

		/// <summary>Ends the frame and writes the header and all tags.</summary>
		public void EndDocument()
		{
			// Open groups are closed first so their clips get final depths; then the top-level
			// clips are closed over everything placed.
			while (groups.Count > 0)
				EndGroup();
			CloseClips();
			tags.Add(Tag(TagShowFrame, new byte[0]));
			tags.Add(Tag(TagEnd, new byte[0]));

			MemoryStream body = new MemoryStream();
			foreach (object tag in tags)
			{
				// PlaceTags are turned into bytes only now, once every ClipDepth is settled.
				byte[] bytes = tag is PlaceTag ? ((PlaceTag)tag).ToBytes() : (byte[])tag;
				body.Write(bytes, 0, bytes.Length);
			}
			BitArrayList bits = new BitArrayList();
			AddRect(bits, frame);
			byte[] rect = bits.Compound();
			// 8 bytes cover the signature, the version and the length field itself; then come the
			// stage rectangle, 4 bytes of frame rate and frame count, and the tags.
			uint length = (uint)(8 + rect.Length + 4 + body.Length);

			output.Write(Encoding.ASCII.GetBytes("FWS"));
			output.Write(SwfVersion);
			output.Write(length);
			output.Write(rect);
			// The frame rate is an 8.8 fixed number, here 12 per second; the frame count of 1
			// follows.
			output.Write((ushort)(12 << 8));
			output.Write((ushort)1);
			output.Write(body.ToArray());
			output.Flush();
		}
		#endregion

		#region groups, transform and clip
		public void BeginGroup()
		{
			// The transform is cloned so later Transform calls leave the saved copy alone; the
			// group's clips start in a fresh list.
			groups.Push(new object[] { transform.Clone(), clips });
			clips = new ArrayList();
		}

		public void EndGroup()
		{
			if (groups.Count == 0)
				return;
			// Clips set inside the group are closed at the current depth before the outer state
			// returns.
			CloseClips();
			object[] state = (object[])groups.Pop();
			// The group's own matrix is disposed and replaced by the saved clone.
			transform.Dispose();
			transform = (Matrix)state[0];
			clips = (ArrayList)state[1];
		}

		/// <summary>Applies the matrix before the current transform, as GDI+ does.</summary>
		public void Transform(Matrix matrix)
		{
			// Prepend makes the new matrix act on coordinates first, before the existing
			// transform.
			transform.Multiply(matrix, MatrixOrder.Prepend);
		}

		/// <summary>Masks what is placed after it, up to the end of the current group.</summary>
		public void Clip(VectorRectangle rectangle)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle((RectangleF)rectangle.GetPositiveRectangle());
			ushort id = DefineShape(rectangle.GetPositiveRectangle(), new EmptyStroke(), new SolidFill(Color.Black), new FlashPath(path));
			// The mask is a black-filled rectangle shape. Its ClipDepth is a placeholder until
			// CloseClips sets it.
			PlaceTag clip = new PlaceTag(id, ++depth, transform);
			clip.ClipDepth = ushort.MaxValue;
			tags.Add(clip);
			clips.Add(clip);
		}

		private void CloseClips()
		{
			// For example, a clip placed at depth 3 followed by objects at depths 4 to 6 gets
			// ClipDepth 6 when its group ends, so it masks depths 4 through 6.
			foreach (PlaceTag clip in clips)
				clip.ClipDepth = depth;
			clips.Clear();
		}
		#endregion

		#region placing
		public void PlaceObject2(ushort id)
		{
			tags.Add(new PlaceTag(id, ++depth, transform));
		}

		/// <summary>Places the object with the matrix applied before the current transform.</summary>
		public void PlaceObject2(ushort id, Matrix matrix)
		{
			using (Matrix m = transform.Clone())
			{
				// Works on a copy so the shared transform stays unchanged; PlaceTag reads the
				// copy's elements before it is disposed.
				m.Multiply(matrix, MatrixOrder.Prepend);
				tags.Add(new PlaceTag(id, ++depth, m));
			}
		}
		#endregion

		#region shapes
		/// <summary>Defines the outline of the path drawn with the stroke.</summary>
		public ushort DefineShape(Stroke stroke, FlashPath path)
		{
			SimpleStroke line = stroke as SimpleStroke;
			// Half the stroke width in twips widens the bounds on every side so the stroke is not
			// cut off. A stroke that is not a SimpleStroke adds nothing.
			long width = line == null ? 0 : FlashVector.ConvertToTwips(line.Width);
			return DefineShape(PathBounds(path, width / 2), stroke, null, path);
		}

		/// <summary>Defines the path filled with the fill and outlined with the stroke.</summary>
		public ushort DefineShape(VectorRectangle bounds, Stroke stroke, Fill fill, FlashPath path)
		{
			return DefineShape(new FlashVectorRectangle(bounds), stroke, fill, path);
		}

		private ushort DefineShape(FlashVectorRectangle bounds, Stroke stroke, Fill fill, FlashPath path)
		{
			// A DefineShape3 body holds the id, the bounds, the fill style array, the line style
			// array and then the shape records.
			ushort id = nextId++;
			MemoryStream data = new MemoryStream();
			BinaryWriter w = new BinaryWriter(data);
			w.Write(id);
			BitArrayList rect = new BitArrayList();
			AddRect(rect, bounds);
			w.Write(rect.Compound());

			bool hasFill = !Fill.IsNullOrEmpty(fill);
			SimpleStroke line = stroke as SimpleStroke;
			bool hasLine = line != null && line.Style != LineStyle.None;
			// Each style count is 0 or 1. A fill is always written as a solid fill, type 0x00,
			// using the fill's replace color in RGBA.
			w.Write((byte)(hasFill ? 1 : 0));
			if (hasFill)
			{
				w.Write((byte)0x00);
				WriteRgba(w, fill.GetReplaceColor());
			}
			w.Write((byte)(hasLine ? 1 : 0));
			if (hasLine)
			{
				// Widths below one twip are raised to 1.
				w.Write((ushort)Math.Max(1, FlashVector.ConvertToTwips(line.Width)));
				WriteRgba(w, line.Color);
			}
			// The style counts double as bit widths for the style indices; this works because the
			// only index ever selected is 1, which fits in one bit.
			WriteShapeRecords(w, path, hasFill ? 1 : 0, hasLine ? 1 : 0);
			tags.Add(Tag(TagDefineShape3, data.ToArray()));
			return id;
		}

		/// <summary>
		/// The edges of the path. Fill style 0 lies left of an edge and fill style 1 right of it, so
		/// a figure turning clockwise on the page has the fill as style 1 and one turning the other
		/// way as style 0.
		/// </summary>
		private static void WriteShapeRecords(BinaryWriter w, FlashPath path, int fill, int line)
		{
			BitArrayList bits = new BitArrayList();
			AddUB(bits, fill, 4);
			AddUB(bits, line, 4);
			int count = path.PathLength;
			for (int i = 0; i < count; i++)
			{
				FlashPathPoint point = path.Get(i);
				switch (point.Type)
				{
					case FlashPointType.MovePoint:
						bool clockwise = SignedArea(path, i) >= 0;
						// TypeFlag, StateNewStyles, StateLineStyle, StateFillStyle1, StateFillStyle0, StateMoveTo
						bits.Add(false, false, i == 0 && line > 0, fill > 0, fill > 0, true);
						// The move-to position is absolute, and both coordinates use the bit width
						// of the larger one.
						int moveBits = Math.Max(SignedBits(point.Point.X), SignedBits(point.Point.Y));
						AddUB(bits, moveBits, 5);
						AddSB(bits, point.Point.X, moveBits);
						AddSB(bits, point.Point.Y, moveBits);
						// FillStyle0 and then FillStyle1 follow, one bit each: a clockwise figure
						// gets 0 and 1, any other gets 1 and 0.
						if (fill > 0)
						{
							AddUB(bits, clockwise ? 0 : 1, 1);
							AddUB(bits, clockwise ? 1 : 0, 1);
						}
						// The line style is selected only at the first move; later figures keep
						// it.
						if (i == 0 && line > 0)
							AddUB(bits, 1, 1);
						break;
					case FlashPointType.LinePoint:
						AddStraightEdge(bits, point.Point.X, point.Point.Y);
						break;
					case FlashPointType.Bezier:
						FlashVector control = point.Point;
						// A Bezier entry is followed by its anchor point, so i is advanced past
						// it. The control and anchor are both relative deltas.
						FlashVector anchor = path.Get(++i).Point;
						// The record stores the bit count minus 2 in four bits, hence the minimum
						// of 2.
						int n = Math.Max(2, Math.Max(Math.Max(SignedBits(control.X), SignedBits(control.Y)), Math.Max(SignedBits(anchor.X), SignedBits(anchor.Y))));
						bits.Add(true, false);
						AddUB(bits, n - 2, 4);
						AddSB(bits, control.X, n);
						AddSB(bits, control.Y, n);
						AddSB(bits, anchor.X, n);
						AddSB(bits, anchor.Y, n);
						break;
				}
			}
			// Six zero bits form the end-of-shape record.
			AddUB(bits, 0, 6);
			w.Write(bits.Compound());
		}

		/// <summary>The area of the figure starting at index, positive when it turns clockwise on the page.</summary>
		private static double SignedArea(FlashPath path, int start)
		{
			double area = 0;
			FlashVector current = path.Get(start).Point;
			// Points after the move are relative, so they are summed into absolute corners. The
			// figure ends at the next move or at the end of the path.
			for (int i = start + 1; i < path.PathLength && path.Get(i).Type != FlashPointType.MovePoint; i++)
			{
				FlashVector next = current + path.Get(i).Point;
				// Shoelace terms. For the square (0,0),(10,0),(10,10),(0,10) they are 0, 100 and
				// 100, giving 200; that is positive, which is clockwise when y points down the
				// page.
				area += (double)current.X * next.Y - (double)next.X * current.Y;
				current = next;
			}
			return area;
		}

		private static void AddStraightEdge(BitArrayList bits, long dx, long dy)
		{
			const long limit = 65535;
			// The edge record stores its bit count minus 2 in four bits, so at most 17 bits,
			// enough for ±65535. Longer edges are halved recursively, so dx 100000 becomes two
			// edges of 50000.
			if (Math.Abs(dx) > limit || Math.Abs(dy) > limit)
			{
				AddStraightEdge(bits, dx / 2, dy / 2);
				AddStraightEdge(bits, dx - dx / 2, dy - dy / 2);
				return;
			}
			int n = Math.Max(2, Math.Max(SignedBits(dx), SignedBits(dy)));
			// The edge and straight flags come first, then the general-line flag, so both deltas
			// are always written.
			bits.Add(true, true);
			AddUB(bits, n - 2, 4);
			bits.Add(true);
			AddSB(bits, dx, n);
			AddSB(bits, dy, n);
		}

		private static FlashVectorRectangle PathBounds(FlashPath path, long border)
		{
			long xMin = long.MaxValue, yMin = long.MaxValue, xMax = long.MinValue, yMax = long.MinValue;
			FlashVector current = FlashVector.Empty;
			for (int i = 0; i < path.PathLength; i++)
			{
				FlashPathPoint point = path.Get(i);
				// Move points are absolute and the others relative, so the running position gives
				// each point's absolute place.
				current = point.Type == FlashPointType.MovePoint ? point.Point : current + point.Point;
				xMin = Math.Min(xMin, current.X);
				yMin = Math.Min(yMin, current.Y);
				xMax = Math.Max(xMax, current.X);
				yMax = Math.Max(yMax, current.Y);
			}
			// A path with no points leaves the minimum above the maximum, which gives an empty
			// rectangle.
			if (xMin > xMax)
				return FlashVectorRectangle.Empty;
			// Divided by TwipsPerUnit so FlashVectorRectangle receives document units, the same
			// form the public DefineShape overload gives it.
			double k = FlashVector.TwipsPerUnit;
			return new FlashVectorRectangle(new VectorRectangle((xMin - border) / k, (yMin - border) / k,
				(xMax - xMin + 2 * border) / k, (yMax - yMin + 2 * border) / k));
		}
		#endregion

		#region text and images
		/// <summary>Defines a read-only text field showing the text in a device font.</summary>
		public ushort DrawText(VectorRectangle rectangle, string text, Font font, Color color, StringAlignment alignment)
		{
			FlashVectorRectangle bounds = new FlashVectorRectangle(rectangle);
			bounds.ValidateForText();
			// Defining the font first gives it a lower id than the text. A font found in fonts
			// adds no tag.
			ushort fontId = DefineFont(font);
			ushort id = nextId++;
			MemoryStream data = new MemoryStream();
			BinaryWriter w = new BinaryWriter(data);
			w.Write(id);
			BitArrayList rect = new BitArrayList();
			AddRect(rect, bounds);
			w.Write(rect.Compound());
			// HasText, WordWrap, Multiline, Password, ReadOnly, HasTextColor, HasMaxLength, HasFont
			w.Write((byte)0xCD);
			// HasFontClass, AutoSize, HasLayout, NoSelect, Border, WasStatic, HTML, UseOutlines
			w.Write((byte)0x30);
			w.Write(fontId);
			// The height is the point size scaled by 300/72 and then converted to twips.
			w.Write((ushort)FlashVector.ConvertToTwips(font.SizeInPoints * 300.0 / 72.0));
			WriteRgba(w, color);
			// The alignment code is 0 for Near, 1 for Far and 2 for anything else.
			w.Write((byte)(alignment == StringAlignment.Near ? 0 : alignment == StringAlignment.Far ? 1 : 2));
			// Left margin, right margin, indent and leading are all zero. They must be present
			// because the flag byte sets HasLayout.
			w.Write((ushort)0);
			w.Write((ushort)0);
			w.Write((ushort)0);
			w.Write((short)0);
			// The variable name is empty; the shown text follows it, and both end with a zero
			// byte.
			WriteString(w, string.Empty);
			WriteString(w, text);
			tags.Add(Tag(TagDefineEditText, data.ToArray()));
			return id;
		}

		private ushort DefineFont(Font font)
		{
			// Size is not part of the key; the text tag carries the height, so one definition
			// serves every size of a face.
			string key = font.Name + "|" + font.Bold + "|" + font.Italic;
			object known = fonts[key];
			if (known != null)
				return (ushort)known;
			ushort id = nextId++;
			MemoryStream data = new MemoryStream();
			BinaryWriter w = new BinaryWriter(data);
			w.Write(id);
			// WideCodes, Italic, Bold
			w.Write((byte)(0x04 | (font.Italic ? 0x02 : 0) | (font.Bold ? 0x01 : 0)));
			// Language code 0 comes first, then the name's length as one byte, then the UTF-8
			// name.
			w.Write((byte)0);
			byte[] name = Encoding.UTF8.GetBytes(font.Name);
			w.Write((byte)name.Length);
			w.Write(name);
			// No glyphs are embedded. Since the text field does not set UseOutlines, the device
			// font of that name is used.
			w.Write((ushort)0);
			w.Write((ushort)2);
			tags.Add(Tag(TagDefineFont2, data.ToArray()));
			fonts[key] = id;
			return id;
		}

		/// <summary>Defines the image as a bitmap and a rectangle filled with it; gives the rectangle's id.</summary>
		public ushort DrawImage(Image image, Vector location, Vector size)
		{
			int width = image.Width, height = image.Height;
			ushort bitmapId = nextId++;
			MemoryStream data = new MemoryStream();
			BinaryWriter w = new BinaryWriter(data);
			w.Write(bitmapId);
			// Format code 5 is the 32-bit ARGB form of DefineBitsLossless2, whose pixel data is
			// premultiplied and zlib-compressed.
			w.Write((byte)5);
			w.Write((ushort)width);
			w.Write((ushort)height);
			w.Write(ZlibCompress(GetPremultipliedArgb(image)));
			tags.Add(Tag(TagDefineBitsLossless2, data.ToArray()));

			FlashVectorRectangle bounds = new FlashVectorRectangle(location, size);
			ushort id = nextId++;
			data = new MemoryStream();
			w = new BinaryWriter(data);
			w.Write(id);
			BitArrayList rect = new BitArrayList();
			AddRect(rect, bounds);
			w.Write(rect.Compound());
			w.Write((byte)1);
			// Fill type 0x41 is a clipped bitmap fill. It is followed by the bitmap's id and the
			// matrix that maps the bitmap's pixels into the shape.
			w.Write((byte)0x41);
			w.Write(bitmapId);
			BitArrayList bitmapMatrix = new BitArrayList();
			// The bitmap fill matrix is in twips per pixel. For example, a 100-pixel-wide image in
			// bounds 2000 twips wide gets an x scale of 20. The translation puts pixel (0,0) at
			// the top-left corner of the bounds.
			AddMatrix(bitmapMatrix, (double)bounds.Width / width, 0, 0, (double)bounds.Height / height, bounds.XMin, bounds.YMin);
			w.Write(bitmapMatrix.Compound());
			// There are no line styles; the records select fill style 1 only.
			w.Write((byte)0);
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(new RectangleF((float)location.X, (float)location.Y, (float)size.X, (float)size.Y));
			WriteShapeRecords(w, new FlashPath(path), 1, 0);
			tags.Add(Tag(TagDefineShape3, data.ToArray()));
			return id;
		}

		private static byte[] GetPremultipliedArgb(Image image)
		{
			// The image is copied into a new Bitmap so any Image can be read pixel by pixel with
			// GetPixel.
			using (Bitmap bitmap = new Bitmap(image))
			{
				byte[] pixels = new byte[bitmap.Width * bitmap.Height * 4];
				int p = 0;
				for (int y = 0; y < bitmap.Height; y++)
					for (int x = 0; x < bitmap.Width; x++)
					{
						Color c = bitmap.GetPixel(x, y);
						pixels[p++] = c.A;
						// Premultiplying by alpha uses integer division: R 200 at A 128 gives
						// 200*128/255 = 100.
						pixels[p++] = (byte)(c.R * c.A / 255);
						pixels[p++] = (byte)(c.G * c.A / 255);
						pixels[p++] = (byte)(c.B * c.A / 255);
					}
				return pixels;
			}
		}

		/// <summary>The data in the zlib format: a header, the deflated data and the Adler-32 sum.</summary>
		private static byte[] ZlibCompress(byte[] data)
		{
			MemoryStream result = new MemoryStream();
			// 0x78 0x9C is the standard zlib header for deflate at default compression.
			result.WriteByte(0x78);
			result.WriteByte(0x9C);
			// leaveOpen is true, so disposing the DeflateStream flushes its data without closing
			// result, which still has to take the checksum.
			using (DeflateStream deflate = new DeflateStream(result, CompressionMode.Compress, true))
				deflate.Write(data, 0, data.Length);
			uint a = 1, b = 0;
			foreach (byte d in data)
			{
				// Adler-32 is taken over the uncompressed data, modulo 65521, and is stored
				// big-endian after the deflated bytes.
				a = (a + d) % 65521;
				b = (b + a) % 65521;
			}
			uint adler = (b << 16) | a;
			result.WriteByte((byte)(adler >> 24));
			result.WriteByte((byte)(adler >> 16));
			result.WriteByte((byte)(adler >> 8));
			result.WriteByte((byte)adler);
			return result.ToArray();
		}
		#endregion

		#region records
		private static byte[] Tag(int code, byte[] data)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter w = new BinaryWriter(stream);
			// In the short form, code and length share 16 bits when the length is under 0x3F.
			// Otherwise 0x3F marks the long form and a 32-bit length follows. DefineBitsLossless2
			// always takes the long form.
			if (data.Length < 0x3F && code != TagDefineBitsLossless2)
				w.Write((ushort)((code << 6) | data.Length));
			else
			{
				w.Write((ushort)((code << 6) | 0x3F));
				w.Write(data.Length);
			}
			w.Write(data);
			return stream.ToArray();
		}

		private static void WriteRgba(BinaryWriter w, Color color)
		{
			w.Write(color.R);
			w.Write(color.G);
			w.Write(color.B);
			w.Write(color.A);
		}

		private static void WriteString(BinaryWriter w, string text)
		{
			// The text is written as UTF-8 followed by a terminating zero byte.
			w.Write(Encoding.UTF8.GetBytes(text));
			w.Write((byte)0);
		}

		private static void AddRect(BitArrayList bits, FlashVectorRectangle rect)
		{
			// One bit count, stored in five bits, is shared by all four values, so the widest
			// value sets it.
			int n = Math.Max(Math.Max(SignedBits(rect.XMin), SignedBits(rect.XMax)), Math.Max(SignedBits(rect.YMin), SignedBits(rect.YMax)));
			AddUB(bits, n, 5);
			AddSB(bits, rect.XMin, n);
			AddSB(bits, rect.XMax, n);
			AddSB(bits, rect.YMin, n);
			AddSB(bits, rect.YMax, n);
		}

		/// <summary>A MATRIX record: scale and rotate-skew parts as 16.16 fixed numbers, translation in twips.</summary>
		private static void AddMatrix(BitArrayList bits, double scaleX, double rotateSkew0, double rotateSkew1, double scaleY, long translateX, long translateY)
		{
			// Scale and skew are 16.16 fixed numbers, so 1.0 becomes 65536, which needs 18 signed
			// bits.
			long sx = (long)Math.Round(scaleX * 65536), sy = (long)Math.Round(scaleY * 65536);
			long r0 = (long)Math.Round(rotateSkew0 * 65536), r1 = (long)Math.Round(rotateSkew1 * 65536);
			// HasScale is always set, even when the scale is 1.
			bits.Add(true);
			int n = Math.Max(SignedBits(sx), SignedBits(sy));
			AddUB(bits, n, 5);
			AddSB(bits, sx, n);
			AddSB(bits, sy, n);
			bool rotate = r0 != 0 || r1 != 0;
			// The rotate part is left out when both skew terms are zero.
			bits.Add(rotate);
			if (rotate)
			{
				n = Math.Max(SignedBits(r0), SignedBits(r1));
				AddUB(bits, n, 5);
				AddSB(bits, r0, n);
				AddSB(bits, r1, n);
			}
			n = Math.Max(SignedBits(translateX), SignedBits(translateY));
			AddUB(bits, n, 5);
			AddSB(bits, translateX, n);
			AddSB(bits, translateY, n);
		}

		private static int SignedBits(long value)
		{
			// A negative value is complemented so the loop counts magnitude bits; the starting bit
			// is the sign. For example, 5 needs 4 bits (0101), while 0 and -1 need 1 bit.
			if (value < 0)
				value = ~value;
			int n = 1;
			while (value > 0)
			{
				n++;
				value >>= 1;
			}
			return n;
		}

		private static void AddUB(BitArrayList bits, long value, int count)
		{
			bool[] b = new bool[count];
			for (int i = 0; i < count; i++)
				b[i] = ((value >> (count - 1 - i)) & 1) != 0;
			bits.Add(b);
		}

		private static void AddSB(BitArrayList bits, long value, int count)
		{
			// Masking keeps the low count bits of the two's complement form, so -1 in 4 bits
			// becomes 1111.
			AddUB(bits, value & ((1L << count) - 1), count);
		}

		/// <summary>A PlaceObject2 tag; a clip's depth range is settled when its group ends.</summary>
		private class PlaceTag
		{
			private readonly ushort id;
			private readonly ushort depth;
			/// <summary>
			/// Taken from the transform's Elements when the tag is made, so later changes to the
			/// writer's transform leave this placement alone.
			/// </summary>
			private readonly float[] matrix;
			/// <summary>
			/// Zero means a plain placement. Clip sets ushort.MaxValue here until CloseClips puts
			/// in the real last depth.
			/// </summary>
			public ushort ClipDepth;

			public PlaceTag(ushort id, ushort depth, Matrix transform)
			{
				this.id = id;
				this.depth = depth;
				matrix = transform.Elements;
			}

			public byte[] ToBytes()
			{
				MemoryStream data = new MemoryStream();
				BinaryWriter w = new BinaryWriter(data);
				// HasClipDepth, HasMatrix, HasCharacter
				w.Write((byte)((ClipDepth != 0 ? 0x40 : 0) | 0x04 | 0x02));
				w.Write(depth);
				w.Write(id);
				BitArrayList bits = new BitArrayList();
				// Elements 0 to 3 are the scale and skew parts, used as they stand. Elements 4 and
				// 5 are the translation in document units, converted to twips.
				AddMatrix(bits, matrix[0], matrix[1], matrix[2], matrix[3],
					FlashVector.ConvertToTwips(matrix[4]), FlashVector.ConvertToTwips(matrix[5]));
				w.Write(bits.Compound());
				if (ClipDepth != 0)
					w.Write(ClipDepth);
				return Tag(TagPlaceObject2, data.ToArray());
			}
		}
		#endregion
	}
}
