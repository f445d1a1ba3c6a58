/*
 * Parses a small subset of HTML in the text into a FormattedText of paragraphs and styled runs,
 * which both painting and page breaking use. GetFormattedText walks regex tokens and keeps a stack
 * of styles for nested b, i, u and font tags. Break lays the text out into a LineSplitter, which
 * collects the laid-out lines instead of drawing them and sorts them into a part that fits and a
 * remainder. Both parts go back to HTML: this control keeps the first, and a copy made through
 * PopulateProperties carries the second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Text;
using SysaVel.Reporting.Layouter;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A text box whose text carries HTML formatting: paragraphs (p with align), line breaks (br),
	/// bold, italic and underlined runs (b, i, u) and font changes (font face, size, color).
	/// </summary>
	[ToolboxImage(typeof(AdvancedText))]
	public class AdvancedText : TextBox, IBreakable
	{
		private bool rightToLeft;
		private bool canBreak;

		[XSerializable]
		[DefaultValue(false)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "AdvancedText.RightToLeft", "Indicates whether the text runs from right to left.")]
		public bool RightToLeft
		{
			get { return rightToLeft; }
			set { rightToLeft = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Render")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "AdvancedText.CanBreak", "Indicates whether the text breaks across pages when its band lets breakable elements break.")]
		public bool CanBreak
		{
			get { return canBreak; }
			set { canBreak = value; }
		}

		/// <summary>
		/// Keeps the lines that end within maxHeight and gives the rest in a copy at the top of its
		/// part (placed on the next page); null when no line is left over.
		/// </summary>
		public ReportControl Break(double maxHeight, RenderEngine engine)
		{
			double height = Size.Height;
			LineSplitter splitter;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// Measuring needs a Graphics, so a 1x1 bitmap provides one; the space for lines is
				// maxHeight less the top margin.
				splitter = new LineSplitter(maxHeight - Margins.Top, new GDIPlusFormattedTextBuilder(graphics));
				GetFormattedText().Build(splitter, ContentRectangle);
			}
			Size = new Vector(Size.Width, maxHeight);
			if (splitter.Rest.Paragraphs.Count == 0)
				return null;
			Value = null;
			Text = splitter.Kept.GetHtmlText();
			AdvancedText rest = (AdvancedText)CreateBlankControl();
			PopulateProperties(rest);
			rest.Text = splitter.Rest.GetHtmlText();
			// The remainder starts at y 0 of its part and takes the larger of the height left over
			// and its lines plus both margins: height 500, maxHeight 300, RestHeight 150 and
			// margins of 10 give max(200, 170) = 200.
			rest.Bounds = new VectorRectangle(Location.X, 0, Size.Width, Math.Max(height - maxHeight, splitter.RestHeight + Margins.Top + Margins.Bottom));
			return rest;
		}

		/// <summary>Takes the lines the text is laid out in, the lines that end within the height into Kept, the others into Rest.</summary>
		private class LineSplitter : IFormattedTextBuilder
		{
			public readonly FormattedText Kept = new FormattedText();
			public readonly FormattedText Rest = new FormattedText();
			public double RestHeight;
			private readonly double height;
			private readonly GDIPlusFormattedTextBuilder measure;
			private readonly List<KeyValuePair<string, TextStyle>> line = new List<KeyValuePair<string, TextStyle>>();
			private ParagraphStyle paragraph;
			private FormattedText paragraphIn;
			private double y, lineHeight;

			public LineSplitter(double height, GDIPlusFormattedTextBuilder measure)
			{
				this.height = height;
				this.measure = measure;
			}

			public void OutText(string text, TextStyle style, TextMetric metric, double shift)
			{
				// Consecutive pieces in the same style merge into one run, and the line height
				// grows to the tallest piece.
				if (line.Count > 0 && line[line.Count - 1].Value == style)
					line[line.Count - 1] = new KeyValuePair<string, TextStyle>(line[line.Count - 1].Key + text, style);
				else
					line.Add(new KeyValuePair<string, TextStyle>(text, style));
				lineHeight = Math.Max(lineHeight, metric.Size.Height);
			}

			public void OutText(string text, TextStyle style, TextMetric metric, double shift, StringFormat format)
			{
				OutText(text, style, metric, shift);
			}

			public void OutLine(Color color, double width, double startX, double endX, double y)
			{
			}

			public void NewParagraph(ParagraphStyle style)
			{
				paragraph = style;
				paragraphIn = null;
			}

			public void NewLine(Vector startPoint, TextMetric lineMetric)
			{
				// The builder's line metric gives the height here; the accumulated lineHeight is
				// used only for a last line that EndParagraph closes.
				EndLine(lineMetric.Size.Height, lineMetric.IsBreak);
			}

			/// <summary>Puts the line into its part: Kept while the lines end within the height, then Rest.</summary>
			private void EndLine(double lineHeight, bool isBreak)
			{
				// Once one line goes to Rest, every later line goes there too, so the text keeps
				// its order: with height 100 and lines of 40, lines ending at 40 and 80 stay, and
				// the one ending at 120 moves.
				FormattedText part = Rest.Paragraphs.Count == 0 && y + lineHeight <= height ? Kept : Rest;
				if (part == Rest)
					RestHeight += lineHeight;
				// A paragraph split between the parts is opened again in Rest with the same style,
				// so its alignment carries over.
				if (paragraphIn != part)
					part.AddParagraph(paragraph);
				paragraphIn = part;
				foreach (KeyValuePair<string, TextStyle> run in line)
					part.AddText(run.Key, run.Value);
				if (isBreak)
					part.LineBreak(line.Count > 0 ? line[line.Count - 1].Value : null);
				line.Clear();
				y += lineHeight;
				this.lineHeight = 0;
			}

			public TextMetric GetTextMetric(string text, TextStyle style)
			{
				return measure.GetTextMetric(text, style);
			}

			public void StartParagraph()
			{
			}

			public void EndParagraph()
			{
				if (line.Count > 0)
					EndLine(lineHeight, false);
			}

			public void StartBuild()
			{
			}

			public void EndBuild()
			{
			}
		}

		/// <summary>
		/// Group 1 is the closing slash, group 2 the tag name, group 3 the attributes and group 4
		/// the text between tags.
		/// </summary>
		private static readonly Regex token = new Regex(@"<(/?)(\w+)([^>]*)>|([^<]+)", RegexOptions.Compiled);
		private static readonly Regex attribute = new Regex(@"(\w+)\s*=\s*[""']?([^""'\s>]*)", RegexOptions.Compiled);

		/// <summary>The text parsed into paragraphs of styled runs.</summary>
		public FormattedText GetFormattedText()
		{
			FormattedText result = new FormattedText();
			FontDescriptor baseFont = GetActualFont();
			Fill fill = GetActualTextFill();
			// The base colour comes from a solid text fill; any other fill gives black.
			Color baseColor = fill is SolidFill ? ((SolidFill)fill).Color : Color.Black;
			Stack<TextStyle> styles = new Stack<TextStyle>();
			styles.Push(new TextStyle(new FontDescriptor(baseFont), baseColor));
			// A first paragraph always exists, so text before any p tag has one; each opening p
			// starts another, and closing p is ignored.
			result.AddParagraph(new ParagraphStyle(DefaultAlignment()));
			foreach (Match m in token.Matches(GetText()))
			{
				if (m.Groups[4].Success)
				{
					// Carriage returns are dropped and newlines become spaces, so only br and p
					// break lines; entities are then decoded.
					string text = HttpUtility.HtmlDecode(m.Groups[4].Value.Replace("\r", "").Replace("\n", " "));
					if (text.Length > 0)
						result.AddText(text, styles.Peek());
					continue;
				}
				bool closing = m.Groups[1].Value == "/";
				string tag = m.Groups[2].Value.ToLowerInvariant();
				if (tag == "br")
				{
					result.LineBreak(styles.Peek());
					continue;
				}
				if (tag == "p")
				{
					if (!closing)
					{
						string align = GetAttribute(m.Groups[3].Value, "align").ToLowerInvariant();
						result.AddParagraph(new ParagraphStyle(align == "center" ? ParagraphAlignment.Center
							: align == "right" ? ParagraphAlignment.Right : align == "justify" ? ParagraphAlignment.Justify
							: align == "left" ? ParagraphAlignment.Left : DefaultAlignment()));
					}
					continue;
				}
				if (tag != "b" && tag != "i" && tag != "u" && tag != "font")
					continue;
				if (closing)
				{
					// A closing tag pops the newest style whatever its name, and the base style is
					// never popped: in <b>A<i>B</i></b>C, A is bold, B bold italic and C plain.
					if (styles.Count > 1)
						styles.Pop();
					continue;
				}
				// Each new style copies the current font, colour and underline and changes one
				// thing, so nested tags add up.
				TextStyle current = styles.Peek();
				FontDescriptor font = new FontDescriptor(current.Font);
				TextStyle style = new TextStyle(font, current.TextColor);
				style.Underline = current.Underline;
				if (tag == "b")
					font.Bold = FontStyleMode.On;
				else if (tag == "i")
					font.Italic = FontStyleMode.On;
				else if (tag == "u")
					style.Underline = FontStyleMode.On;
				else
				{
					string face = GetAttribute(m.Groups[3].Value, "face");
					string size = GetAttribute(m.Groups[3].Value, "size");
					string color = GetAttribute(m.Groups[3].Value, "color");
					double points;
					if (face.Length > 0)
						font.FamilyName = face;
					// The size is parsed in the invariant culture, so 12.5 works under any locale;
					// a missing or invalid size leaves the font size as it is.
					if (double.TryParse(size, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out points))
						font.Size = points;
					if (color.Length > 0)
						style.TextColor = ColorTranslator.FromHtml(color);
				}
				styles.Push(style);
			}
			return result;
		}

		private static string GetAttribute(string attributes, string name)
		{
			// Attribute names match without regard to case; an absent attribute gives an empty
			// string, which for align falls back to DefaultAlignment.
			foreach (Match m in attribute.Matches(attributes))
				if (string.Compare(m.Groups[1].Value, name, true) == 0)
					return m.Groups[2].Value;
			return string.Empty;
		}

		private ParagraphAlignment DefaultAlignment()
		{
			// Only the horizontal part of TextAlign counts; left columns and any other value give
			// Left.
			switch (TextAlign)
			{
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					return ParagraphAlignment.Center;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					return ParagraphAlignment.Right;
				default:
					return ParagraphAlignment.Left;
			}
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			args.Stream.DrawHtmlText(contentRectangle, GetFormattedText());
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			AdvancedText text = (AdvancedText)production;
			text.rightToLeft = rightToLeft;
			text.canBreak = canBreak;
			// The PDF adapter reads the font directly, so the copy carries the one drawn.
			text.Font = GetActualFont();
		}
	}
}
