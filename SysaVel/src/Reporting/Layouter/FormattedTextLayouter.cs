using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Text;

namespace SysaVel.Reporting.Layouter
{
	/// <summary>Lays formatted text out in lines of a width and hands the lines, runs and paragraphs to a builder.</summary>
	public static class FormattedTextLayouter
	{
		/// <summary>
		/// Builds the text in the bounds: each paragraph starts a new line, runs are split at spaces
		/// and wrapped at the width, line breaks end a line.
		/// </summary>
		public static void Build(this FormattedText text, IFormattedTextBuilder builder, VectorRectangle bounds)
		{
			builder.StartBuild();
			double y = bounds.Top;
			foreach (FormattedText.Paragraph paragraph in text.Paragraphs)
			{
				builder.StartParagraph();
				builder.NewParagraph(paragraph.Style);
				double x = 0, lineHeight = 0;
				foreach (FormattedText.Run run in paragraph.Runs)
				{
					if (run.Text == null)
					{
						TextMetric empty = builder.GetTextMetric(" ", run.Style);
						lineHeight = System.Math.Max(lineHeight, empty.Size.Height);
						builder.NewLine(new Vector(bounds.Left, y), new TextMetric(new Vector(x, lineHeight), true));
						y += lineHeight;
						x = lineHeight = 0;
						continue;
					}
					foreach (string word in SplitWords(run.Text))
					{
						TextMetric metric = builder.GetTextMetric(word, run.Style);
						if (x > 0 && x + metric.Size.Width > bounds.Width && word.Trim().Length > 0)
						{
							builder.NewLine(new Vector(bounds.Left, y), new TextMetric(new Vector(x, lineHeight), false));
							y += lineHeight;
							x = lineHeight = 0;
						}
						builder.OutText(word, run.Style, metric, 0);
						x += metric.Size.Width;
						lineHeight = System.Math.Max(lineHeight, metric.Size.Height);
					}
				}
				builder.EndParagraph();
				y += lineHeight;
			}
			builder.EndBuild();
		}

		/// <summary>The words of the text, each with the spaces that follow it.</summary>
		private static string[] SplitWords(string text)
		{
			System.Collections.Generic.List<string> words = new System.Collections.Generic.List<string>();
			int start = 0;
			for (int i = 1; i <= text.Length; i++)
				if (i == text.Length || (text[i] != ' ' && text[i - 1] == ' '))
				{
					words.Add(text.Substring(start, i - start));
					start = i;
				}
			return words.ToArray();
		}
	}

	/// <summary>Measures formatted text with GDI+ in document units.</summary>
	public class GDIPlusFormattedTextBuilder
	{
		private readonly Graphics graphics;

		public GDIPlusFormattedTextBuilder(Graphics graphics)
		{
			this.graphics = graphics;
		}

		/// <summary>
		/// The size of the text in the style, in document units. It is measured in pixels and
		/// converted, which every runtime measures alike whatever the page unit.
		/// </summary>
		public TextMetric GetTextMetric(string text, TextStyle style)
		{
			GraphicsUnit unit = graphics.PageUnit;
			float scale = graphics.PageScale;
			try
			{
				graphics.PageUnit = GraphicsUnit.Pixel;
				graphics.PageScale = 1;
				using (Font font = style.Font.GetFont())
				using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
				{
					format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
					SizeF size = graphics.MeasureString(text, font, PointF.Empty, format);
					return new TextMetric(new Vector(size.Width * 300.0 / graphics.DpiX, font.GetHeight(graphics) * 300.0 / graphics.DpiY), false);
				}
			}
			finally
			{
				graphics.PageUnit = unit;
				graphics.PageScale = scale;
			}
		}
	}
}
