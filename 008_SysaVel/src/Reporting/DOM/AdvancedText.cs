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

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A text box whose text carries HTML formatting: paragraphs (p with align), line breaks (br),
	/// bold, italic and underlined runs (b, i, u) and font changes (font face, size, color).
	/// </summary>
	[ToolboxImage(typeof(AdvancedText))]
	public class AdvancedText : TextBox
	{
		private bool rightToLeft;

		[XSerializable]
		[DefaultValue(false)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "AdvancedText.RightToLeft", "Indicates whether the text runs from right to left.")]
		public bool RightToLeft
		{
			get { return rightToLeft; }
			set { rightToLeft = value; }
		}

		private static readonly Regex token = new Regex(@"<(/?)(\w+)([^>]*)>|([^<]+)", RegexOptions.Compiled);
		private static readonly Regex attribute = new Regex(@"(\w+)\s*=\s*[""']?([^""'\s>]*)", RegexOptions.Compiled);

		/// <summary>The text parsed into paragraphs of styled runs.</summary>
		public FormattedText GetFormattedText()
		{
			FormattedText result = new FormattedText();
			FontDescriptor baseFont = GetActualFont();
			Fill fill = GetActualTextFill();
			Color baseColor = fill is SolidFill ? ((SolidFill)fill).Color : Color.Black;
			Stack<TextStyle> styles = new Stack<TextStyle>();
			styles.Push(new TextStyle(new FontDescriptor(baseFont), baseColor));
			result.AddParagraph(new ParagraphStyle(DefaultAlignment()));
			foreach (Match m in token.Matches(GetText()))
			{
				if (m.Groups[4].Success)
				{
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
					if (styles.Count > 1)
						styles.Pop();
					continue;
				}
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
			foreach (Match m in attribute.Matches(attributes))
				if (string.Compare(m.Groups[1].Value, name, true) == 0)
					return m.Groups[2].Value;
			return string.Empty;
		}

		private ParagraphAlignment DefaultAlignment()
		{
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
			// The PDF adapter reads the font directly, so the copy carries the one drawn.
			text.Font = GetActualFont();
		}
	}
}
