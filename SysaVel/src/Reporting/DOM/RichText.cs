/*
 * Turns a text box's stored rich text into plain text for display. GetText uses the RTF only when
 * it begins with an RTF header, and otherwise falls back to the text box's own text. ToPlainText
 * reads the RTF once, counting brace depth and remembering the depth of the outermost group being
 * skipped. Everything nested inside a skipped destination is dropped until that group closes.
 * PopulateProperties copies the RTF after the base has copied its own properties.
 */
using System.ComponentModel;
using System.Globalization;
using System.Text;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A text box holding rich text (RTF); it shows the text of the document in its own font.</summary>
	[ToolboxImage(typeof(RichText))]
	public class RichText : TextBox
	{
		/// <summary>
		/// Never null, because the setter turns null into the empty string; GetText can therefore
		/// call TrimStart on it without a check.
		/// </summary>
		private string rtf = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "RichText.Rtf", "Determines the rich text (RTF) shown.")]
		public string Rtf
		{
			get { return rtf; }
			set { rtf = value ?? string.Empty; }
		}

		/// <summary>The text of the RTF document; without RTF, the text box's own text.</summary>
		public override string GetText()
		{
			// Leading whitespace is ignored, so "  {\rtf1 Hi}" goes through ToPlainText, while
			// "Hello" returns the base text unchanged.
			return rtf.TrimStart().StartsWith("{\\rtf") ? ToPlainText(rtf) : base.GetText();
		}

		/// <summary>The text of an RTF document: groups of destinations are skipped, paragraph and line marks become line breaks.</summary>
		internal static string ToPlainText(string rtf)
		{
			StringBuilder text = new StringBuilder();
			// A skipDepth of int.MaxValue means nothing is being skipped; otherwise a character is
			// kept only while depth < skipDepth.
			int skipDepth = int.MaxValue, depth = 0;
			for (int i = 0; i < rtf.Length; i++)
			{
				char c = rtf[i];
				if (c == '{') { depth++; continue; }
				// Compares before decrementing. For "{\rtf1{\fonttbl{\f0 Arial;}}Hi}", \fonttbl
				// sets skipDepth to 2, the inner '}' takes depth from 3 to 2 and the next one, at
				// 2, ends the skipping, so only "Hi" is kept.
				if (c == '}') { if (depth-- == skipDepth) skipDepth = int.MaxValue; continue; }
				if (c == '\r' || c == '\n')
					continue;
				if (c != '\\')
				{
					if (depth < skipDepth) text.Append(c);
					continue;
				}
				if (i + 1 >= rtf.Length)
					break;
				char next = rtf[i + 1];
				if (next == '\\' || next == '{' || next == '}')
				{
					if (depth < skipDepth) text.Append(next);
					i++;
					continue;
				}
				// A \'hh escape is decoded as one byte of code page 1252. Adding 3 leaves i on the
				// last hex digit, and the loop's increment moves past it.
				if (next == '\'' && i + 3 < rtf.Length)
				{
					if (depth < skipDepth)
						text.Append(Encoding.GetEncoding(1252).GetString(new byte[] { byte.Parse(rtf.Substring(i + 2, 2), NumberStyles.HexNumber) }));
					i += 3;
					continue;
				}
				if (next == '*')
				{
					skipDepth = System.Math.Min(skipDepth, depth);
					i++;
					continue;
				}
				// A control word is its letters, then an optional signed number, then one
				// delimiting space that is consumed. i becomes end - 1 because the loop increments
				// it. A backslash before a non-letter gives an empty word, so that character is
				// read as text on the next pass.
				int start = i + 1, end = start;
				while (end < rtf.Length && char.IsLetter(rtf[end])) end++;
				string word = rtf.Substring(start, end - start);
				int numberStart = end;
				if (end < rtf.Length && rtf[end] == '-') end++;
				while (end < rtf.Length && char.IsDigit(rtf[end])) end++;
				string number = rtf.Substring(numberStart, end - numberStart);
				if (end < rtf.Length && rtf[end] == ' ') end++;
				i = end - 1;
				if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")
					skipDepth = System.Math.Min(skipDepth, depth);
				else if (depth < skipDepth && (word == "par" || word == "line"))
					text.Append('\n');
				else if (depth < skipDepth && word == "tab")
					text.Append('\t');
				else if (depth < skipDepth && word == "u" && number.Length > 0)
				{
					text.Append((char)(short)int.Parse(number, CultureInfo.InvariantCulture));
					if (i + 1 < rtf.Length && rtf[i + 1] == '?') i++;
				}
			}
			// Drops the line breaks left by trailing \par marks.
			return text.ToString().TrimEnd('\n');
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			((RichText)production).rtf = rtf;
		}
	}
}
