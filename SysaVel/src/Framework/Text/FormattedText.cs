using System.Collections;
using System.Drawing;
using System.Text;
using System.Web;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Text
{
	/// <summary>The look of a run of text.</summary>
	public class TextStyle
	{
		private FontDescriptor font;
		private Color textColor;
		private FontStyleMode underline;

		public TextStyle(FontDescriptor font, Color textColor)
		{
			this.font = font;
			this.textColor = textColor;
			underline = font.Underline;
		}

		public FontDescriptor Font
		{
			get { return font; }
			set { font = value; }
		}

		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}

		public FontStyleMode Underline
		{
			get { return underline; }
			set { underline = value; }
		}
	}

	/// <summary>The look of a paragraph.</summary>
	public class ParagraphStyle
	{
		private ParagraphAlignment alignment;

		public ParagraphStyle(ParagraphAlignment alignment)
		{
			this.alignment = alignment;
		}

		public ParagraphAlignment Alignment
		{
			get { return alignment; }
			set { alignment = value; }
		}
	}

	/// <summary>The measured size of a run or a line; IsBreak marks a line ended by a line break.</summary>
	public class TextMetric
	{
		private readonly Vector size;
		private readonly bool isBreak;

		public TextMetric(Vector size, bool isBreak)
		{
			this.size = size;
			this.isBreak = isBreak;
		}

		public Vector Size
		{
			get { return size; }
		}

		public bool IsBreak
		{
			get { return isBreak; }
		}
	}

	/// <summary>
	/// Text made of paragraphs of styled runs, filled through <see cref="IFormattedText"/>; it can
	/// be given back as HTML.
	/// </summary>
	public class FormattedText : IFormattedText
	{
		/// <summary>A run of text; a null text is a line break.</summary>
		public class Run
		{
			public readonly string Text;
			public readonly TextStyle Style;

			public Run(string text, TextStyle style)
			{
				Text = text;
				Style = style;
			}
		}

		/// <summary>A paragraph: its style and its runs.</summary>
		public class Paragraph
		{
			public readonly ParagraphStyle Style;
			public readonly ArrayList Runs = new ArrayList();

			public Paragraph(ParagraphStyle style)
			{
				Style = style;
			}
		}

		private readonly ArrayList paragraphs = new ArrayList();

		public ArrayList Paragraphs
		{
			get { return paragraphs; }
		}

		public void AddParagraph(ParagraphStyle style)
		{
			paragraphs.Add(new Paragraph(style));
		}

		public void AddText(string text, TextStyle style)
		{
			CurrentParagraph.Runs.Add(new Run(text, style));
		}

		public void LineBreak(TextStyle style)
		{
			CurrentParagraph.Runs.Add(new Run(null, style));
		}

		public void Clear()
		{
			paragraphs.Clear();
		}

		private Paragraph CurrentParagraph
		{
			get
			{
				if (paragraphs.Count == 0)
					AddParagraph(new ParagraphStyle(ParagraphAlignment.Left));
				return (Paragraph)paragraphs[paragraphs.Count - 1];
			}
		}

		/// <summary>The text as HTML: one p element per paragraph, one font element per run.</summary>
		public string GetHtmlText()
		{
			StringBuilder html = new StringBuilder();
			foreach (Paragraph paragraph in paragraphs)
			{
				html.Append("<p align=\"").Append(paragraph.Style.Alignment.ToString().ToLowerInvariant()).Append("\">");
				foreach (Run run in paragraph.Runs)
				{
					if (run.Text == null)
					{
						html.Append("<br/>");
						continue;
					}
					FontDescriptor font = run.Style.Font;
					html.Append("<font face=\"").Append(HttpUtility.HtmlAttributeEncode(font.FamilyName))
						.Append("\" size=\"").Append(font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture))
						.Append("\" color=\"").Append(ColorTranslator.ToHtml(run.Style.TextColor)).Append("\">");
					string text = HttpUtility.HtmlEncode(run.Text);
					if (font.Bold == FontStyleMode.On) text = "<b>" + text + "</b>";
					if (font.Italic == FontStyleMode.On) text = "<i>" + text + "</i>";
					if (run.Style.Underline == FontStyleMode.On) text = "<u>" + text + "</u>";
					html.Append(text).Append("</font>");
				}
				html.Append("</p>");
			}
			return html.ToString();
		}
	}
}
