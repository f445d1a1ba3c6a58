/*
 * Report text and shapes are written to PDF with iTextSharp. The writer's FontFactory turns a
 * family and style into a BaseFont. It finds the TrueType or OpenType file through an index of the
 * font folders, which is built once per process and then shared. FontUtilities adds a cache of
 * sized, styled and coloured Fonts on top. TextBoxPdfAdapter lays a text box's paragraph into a
 * one-cell table clipped to the box. ShapePdfAdapter flattens the outline into PDF path operators
 * and falls back to the base box rendering for fills and lines it can't express.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf.Writer;
using Font = iTextSharp.text.Font;
using PdfWriter = SysaVel.Reporting.Export.Pdf.Writer.PdfWriter;
using Rectangle = iTextSharp.text.Rectangle;
using FontFactory = SysaVel.Reporting.Export.Pdf.Writer.FontFactory;

namespace SysaVel.Reporting.Export.Pdf.Writer
{
	/// <summary>
	/// Finds the TrueType file of a font family and style. The folders searched are those of the
	/// application setting "SysaVel.FontFolders" (separated by the path separator); without it,
	/// the system's fonts folder and the font folders of the XDG data folders (XDG_DATA_HOME,
	/// XDG_DATA_DIRS), where Linux distributions keep their fonts. A family that is not found is
	/// replaced by the family GDI+ substitutes for it, else by the setting "SysaVel.DefaultFont"
	/// (DejaVu Sans when not set).
	/// </summary>
	internal class FontFactory
	{
		/// <summary>
		/// Maps a style key built by Key to a file path; it is null until GetFiles first runs and
		/// is then shared by every instance.
		/// </summary>
		private static Dictionary<string, string> files;
		/// <summary>
		/// Guards the one-time build so that concurrent calls neither scan the folders twice nor
		/// read a half-filled index.
		/// </summary>
		private static readonly object sync = new object();
		/// <summary>
		/// Per-instance BaseFonts by style key, so each font is created once per factory.
		/// </summary>
		private readonly Dictionary<string, BaseFont> fonts = new Dictionary<string, BaseFont>();

		/// <summary>The folders fonts are looked for in.</summary>
		internal static string[] GetFontFolders()
		{
			// A non-empty setting replaces the default list entirely; empty parts between
			// separators are dropped.
			string setting = ConfigurationManager.AppSettings["SysaVel.FontFolders"];
			if (!string.IsNullOrEmpty(setting))
				return setting.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
			List<string> folders = new List<string>();
			// The system fonts folder is added only when GetFolderPath returns a non-empty path.
			string system = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
			if (system.Length > 0)
				folders.Add(system);
			string home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			// An unset XDG_DATA_HOME falls back to ~/.local/share; ~/.fonts is searched as well.
			if (string.IsNullOrEmpty(home))
				home = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local"), "share");
			folders.Add(Path.Combine(home, "fonts"));
			folders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"));
			string dirs = Environment.GetEnvironmentVariable("XDG_DATA_DIRS");
			// The default the XDG base directory specification gives for XDG_DATA_DIRS.
			if (string.IsNullOrEmpty(dirs))
				dirs = "/usr/local/share/:/usr/share/";
			// Split on ':', the XDG list separator, rather than the platform path separator; empty
			// entries are skipped.
			foreach (string dir in dirs.Split(':'))
				if (dir.Length > 0)
					folders.Add(Path.Combine(dir, "fonts"));
			return folders.ToArray();
		}

		private static string Key(string family, bool bold, bool italic)
		{
			// The family is lower-cased so lookups ignore case; for example, Arial bold italic
			// gives "arial|bi" and plain Arial gives "arial|".
			return family.ToLowerInvariant() + (bold ? "|b" : "|") + (italic ? "i" : "");
		}

		/// <summary>The font files found, by family and style (read once).</summary>
		private static Dictionary<string, string> GetFiles()
		{
			lock (sync)
			{
				// Built once; later calls reuse it even if the settings or folders have changed.
				if (files != null)
					return files;
				files = new Dictionary<string, string>();
				foreach (string folder in GetFontFolders())
				{
					if (!Directory.Exists(folder))
						continue;
					// Subfolders are scanned too; only .ttf and .otf files are read.
					foreach (string file in Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories))
					{
						string extension = Path.GetExtension(file).ToLowerInvariant();
						if (extension != ".ttf" && extension != ".otf")
							continue;
						try
						{
							// Element 1 of GetAllFontNames is the family name table; item 3 of
							// each entry is the name itself, so one file can be indexed under
							// several family names.
							string[][] names = (string[][])BaseFont.GetAllFontNames(file, BaseFont.IDENTITY_H, null)[1];
							string style = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
							// Style comes from the file name: DejaVuSans-BoldOblique.ttf, for
							// example, counts as bold and italic.
							bool bold = style.Contains("bold");
							bool italic = style.Contains("italic") || style.Contains("oblique");
							// Light, condensed or narrow files fill a key only while it is empty,
							// and a plain file overwrites them; so DejaVuSans.ttf wins over
							// DejaVuSansCondensed.ttf for "dejavu sans|".
							bool plain = !style.Contains("light") && !style.Contains("condensed") && !style.Contains("narrow");
							foreach (string[] name in names)
							{
								string key = Key(name[3], bold, italic);
								if (!files.ContainsKey(key) || plain)
									files[key] = file;
							}
						}
						catch (Exception)
						{
							// A file that is no readable font is passed over.
						}
					}
				}
				return files;
			}
		}

		/// <summary>The file of the family and style, with the nearest style or the substitute family when it lacks.</summary>
		internal static string FindFile(string family, bool bold, bool italic)
		{
			Dictionary<string, string> known = GetFiles();
			List<string> families = new List<string>();
			families.Add(family);
			try
			{
				// A family that GDI+ rejects throws ArgumentException and adds no substitute name.
				using (FontFamily substitute = new FontFamily(family))
					families.Add(substitute.Name);
			}
			catch (ArgumentException)
			{
			}
			string setting = ConfigurationManager.AppSettings["SysaVel.DefaultFont"];
			families.Add(string.IsNullOrEmpty(setting) ? "DejaVu Sans" : setting);
			string file;
			// Each family is tried in turn, first with the exact style, then with the same weight
			// without italic, then regular. Example: with no bold italic Arial, the keys "arial|b"
			// and then "arial|" are tried.
			foreach (string name in families)
				if (known.TryGetValue(Key(name, bold, italic), out file) || known.TryGetValue(Key(name, bold, false), out file)
					|| known.TryGetValue(Key(name, false, false), out file))
					return file;
			// When nothing matches, any indexed file is used; only an empty index throws.
			foreach (string any in known.Values)
				return any;
			throw new FileNotFoundException(SysaVel.Framework.Localization.Language.CurrentLanguage.GetString(
				"Reporting.Export.Pdf", "NoFontFound", "No TrueType font was found in {0}.", string.Join(", ", GetFontFolders())));
		}

		/// <summary>The PDF font of the family and style.</summary>
		public BaseFont GetBaseFont(string family, bool bold, bool italic, bool embed)
		{
			// Uses the same case-insensitive key as the file index, so "Arial" and "arial" share
			// one BaseFont.
			string key = Key(family, bold, italic);
			BaseFont font;
			if (!fonts.TryGetValue(key, out font))
				fonts[key] = font = BaseFont.CreateFont(FindFile(family, bold, italic), BaseFont.IDENTITY_H, embed);
			return font;
		}
	}
}

namespace SysaVel.Reporting.Export.Pdf
{
	/// <summary>The PDF fonts of GDI+ fonts: the file of the family, the size and style, the colour.</summary>
	public class FontUtilities
	{
		private readonly PdfExportOptions options;
		private readonly FontFactory factory;
		private readonly Dictionary<string, Font> cache = new Dictionary<string, Font>();

		internal FontUtilities(PdfExportOptions options, FontFactory factory)
		{
			this.options = options;
			this.factory = factory;
		}

		public void ClearFontCache()
		{
			cache.Clear();
		}

		public Font GetFont(string familyName, float size, FontStyle style, BaseColor color)
		{
			// Colour and style are part of the key because each Font carries both; for example, a
			// size-10 Arial, bold and black, gives "Arial|10|1|-16777216".
			string key = familyName + "|" + size + "|" + (int)style + "|" + color.ToArgb();
			Font font;
			if (cache.TryGetValue(key, out font))
				return font;
			// Bold and italic choose the font file; underline and strikeout have no file of their
			// own, so they become Font style flags.
			BaseFont baseFont = factory.GetBaseFont(familyName, (style & FontStyle.Bold) != 0, (style & FontStyle.Italic) != 0, options.EmbedFonts);
			int pdfStyle = Font.NORMAL;
			if ((style & FontStyle.Underline) != 0)
				pdfStyle |= Font.UNDERLINE;
			if ((style & FontStyle.Strikeout) != 0)
				pdfStyle |= Font.STRIKETHRU;
			font = new Font(baseFont, size, pdfStyle, color);
			cache[key] = font;
			return font;
		}

		/// <summary>The text as a phrase in the font.</summary>
		public Phrase GetPhrases(string text, System.Drawing.Font font, BaseColor color)
		{
			Phrase phrase = new Phrase();
			// SizeInPoints converts from whatever unit the GDI+ font uses, so the PDF size matches
			// the font's point size.
			phrase.Add(new Chunk(text, GetFont(font.FontFamily.Name, font.SizeInPoints, font.Style, color)));
			return phrase;
		}
	}
}

namespace SysaVel.Reporting.Export.Pdf.Adapters
{
	/// <summary>Writes a text box: its text as PDF text in the box's font, aligned as in the box.</summary>
	public class TextBoxPdfAdapter : BoxPdfAdapter
	{
		public TextBoxPdfAdapter(ReportControl control)
			: base(control)
		{
		}

		protected override void RenderBoxContent(PdfWriter writer, Box box, PdfExportOptions options)
		{
			DOM.TextBox textBox = (DOM.TextBox)box;
			string text = textBox.GetText();
			// Empty text writes nothing.
			if (text.Length == 0)
				return;
			PdfContentByte cb = writer.Writer.DirectContent;
			Rectangle r = GetPdfRectangle(cb, textBox.ContentRectangle);
			FontDescriptor descriptor = textBox.GetActualFont();
			Fill fill = textBox.GetActualTextFill();
			// Only a solid text fill gives a colour; any other fill writes the text black.
			System.Drawing.Color color = fill is SolidFill ? ((SolidFill)fill).Color : System.Drawing.Color.Black;
			// A new FontUtilities per box keeps its Font cache only for this box, while BaseFonts
			// are still shared through the writer's factory.
			FontUtilities fonts = new FontUtilities(options, writer.FontFactory);
			Font font = fonts.GetFont(descriptor.FamilyName, (float)descriptor.Size, descriptor.Style, new BaseColor(color.R, color.G, color.B));

			Paragraph paragraph = new Paragraph(text, font);
			// Leading is 1.15 times the font size, with no fixed part.
			paragraph.SetLeading(0, 1.15f);
			ContentAlignment align = textBox.TextAlign;
			paragraph.Alignment = IsCenter(align) ? Element.ALIGN_CENTER : IsRight(align) ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT;
			PdfPCell cell = new PdfPCell();
			cell.AddElement(paragraph);
			cell.Border = Rectangle.NO_BORDER;
			cell.Padding = 0;
			cell.UseAscender = true;
			cell.UseDescender = true;
			cell.NoWrap = !textBox.WordWrap;
			// The angle is folded into 0 to 359; for example, -90 gives 270 and 450 gives 90.
			cell.Rotation = ((textBox.Angle % 360) + 360) % 360;
			// Vertical placement follows the row of the ContentAlignment, and is top unless the
			// alignment is a bottom or middle one.
			cell.VerticalAlignment = align == ContentAlignment.BottomLeft || align == ContentAlignment.BottomCenter || align == ContentAlignment.BottomRight
				? Element.ALIGN_BOTTOM : align == ContentAlignment.MiddleLeft || align == ContentAlignment.MiddleCenter || align == ContentAlignment.MiddleRight
				? Element.ALIGN_MIDDLE : Element.ALIGN_TOP;
			// The cell has the box's height and the table has its width, so alignment inside the
			// cell follows the box; float.Epsilon keeps a zero-sized box from giving a zero size.
			cell.FixedHeight = Math.Max(r.Height, float.Epsilon);
			PdfPTable table = new PdfPTable(1);
			table.TotalWidth = Math.Max(r.Width, float.Epsilon);
			table.LockedWidth = true;
			table.AddCell(cell);
			// The clip to the box sits between SaveState and RestoreState, so it cuts overflowing
			// text without affecting later drawing; NewPath ends the clip path without painting
			// it.
			cb.SaveState();
			cb.Rectangle(r.Left, r.Bottom, r.Width, r.Height);
			cb.Clip();
			cb.NewPath();
			// All rows are written with the table's top-left corner at the box's top-left corner.
			table.WriteSelectedRows(0, -1, r.Left, r.Top, cb);
			cb.RestoreState();
		}

		private static bool IsCenter(ContentAlignment a)
		{
			return a == ContentAlignment.TopCenter || a == ContentAlignment.MiddleCenter || a == ContentAlignment.BottomCenter;
		}

		private static bool IsRight(ContentAlignment a)
		{
			return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight;
		}
	}

	/// <summary>Writes a shape: its outline as a PDF path, stroked and filled.</summary>
	public class ShapePdfAdapter : BoxPdfAdapter
	{
		public ShapePdfAdapter(ReportControl control)
			: base(control)
		{
		}

		protected override void RenderBoxContent(PdfWriter writer, Box box, PdfExportOptions options)
		{
			Shape shape = (Shape)box;
			SolidFill fill = shape.ShapeFill as SolidFill;
			SimpleStroke line = shape.Line as SimpleStroke;
			// Falls back to the base rendering when there is no shape style, when there is neither
			// a solid fill nor a simple line, or when a non-empty fill is not solid.
			if (shape.ShapeStyle == null || (fill == null && line == null) || (!Fill.IsNullOrEmpty(shape.ShapeFill) && fill == null))
			{
				base.RenderBoxContent(writer, box, options);
				return;
			}
			PdfContentByte cb = writer.Writer.DirectContent;
			// PDF y grows upward, so each y is mirrored against the page height.
			float pageHeight = cb.PdfDocument.PageSize.Height;
			// Flatten turns curves into line segments, so only MoveTo and LineTo are needed below.
			using (GraphicsPath path = shape.ShapeStyle.CreatePath((RectangleF)shape.ContentRectangle))
			{
				path.Flatten();
				PointF[] points = path.PathPoints;
				byte[] types = path.PathTypes;
				cb.SaveState();
				for (int i = 0; i < points.Length; i++)
				{
					// Path points are relative to the shape; adding Location gives page positions
					// in internal units, which are then converted to points.
					float x = (float)Unit.Convert(shape.Location.X + points[i].X, Unit.InternalUnit, Unit.Point);
					float y = pageHeight - (float)Unit.Convert(shape.Location.Y + points[i].Y, Unit.InternalUnit, Unit.Point);
					// The masked type tells whether a point is Start, which begins a subpath;
					// every other point continues it with a line.
					if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
						cb.MoveTo(x, y);
					else
						cb.LineTo(x, y);
					// The CloseSubpath flag on a point closes its subpath after that point's
					// segment.
					if ((types[i] & (byte)PathPointType.CloseSubpath) != 0)
						cb.ClosePath();
				}
				if (fill != null)
					SetFillColor(cb, fill.Color);
				if (line != null)
					SetStroke(cb, line.Style, line.Color, line.Width);
				// Open shapes are never filled: an open shape with a line only gets the stroke,
				// and one with only a fill draws nothing.
				if (fill != null && line != null && shape.ShapeStyle.IsClosed)
					cb.FillStroke();
				else if (fill != null && shape.ShapeStyle.IsClosed)
					cb.Fill();
				else if (line != null)
					cb.Stroke();
				else
					cb.NewPath();
				cb.RestoreState();
			}
		}
	}
}
