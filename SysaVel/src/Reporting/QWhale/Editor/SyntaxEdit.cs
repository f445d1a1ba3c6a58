// Stand-in for the QWhale syntax editor control and its helpers (border style, gutter, scrolling,
// formatted text import) that the report designer embeds: a RichTextBox that colours the tokens
// its lexer finds. It offers only what the designer calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SysaVel.Reporting.QWhale.Common;
using SysaVel.Reporting.QWhale.Syntax;

namespace SysaVel.Reporting.QWhale.Common
{
	public enum EditBorderStyle
	{
		None,
		FixedSingle,
		Fixed3D
	}

	public delegate void ReadFormattedTextEvent(object sender, ReadFormattedTextEventArgs e);

	/// <summary>A run of text read with its colours and font style.</summary>
	public class ReadFormattedTextEventArgs : EventArgs
	{
		public ReadFormattedTextEventArgs(string text, Color foreColor, Color backColor, FontStyle fontStyle, object userData)
		{
			Text = text;
			ForeColor = foreColor;
			BackColor = backColor;
			FontStyle = fontStyle;
			UserData = userData;
		}

		public string Text { get; private set; }
		public Color ForeColor { get; private set; }
		public Color BackColor { get; private set; }
		public FontStyle FontStyle { get; private set; }
		public object UserData { get; private set; }
	}

	/// <summary>Reads formatted text and reports it run by run.</summary>
	public abstract class FmtImporter
	{
		public event ReadFormattedTextEvent ReadFormattedText;

		public FontStyle DefaultStyle { get; set; }

		public abstract void Read(object owner, TextReader reader, object userData);

		protected void OnReadFormattedText(ReadFormattedTextEventArgs e)
		{
			if (ReadFormattedText != null)
				ReadFormattedText(this, e);
		}
	}

	/// <summary>Reads HTML: the text between the tags, bold, italic and underline tags, font colours and the common entities.</summary>
	public class HtmlImporter : FmtImporter
	{
		public override void Read(object owner, TextReader reader, object userData)
		{
			string html = reader.ReadToEnd();
			Stack<Color> colors = new Stack<Color>();
			Color color = Color.Black;
			FontStyle style = DefaultStyle;
			StringBuilder run = new StringBuilder();
			int i = 0;
			while (i < html.Length)
			{
				if (html[i] == '<')
				{
					int end = html.IndexOf('>', i);
					if (end < 0)
						end = html.Length - 1;
					Flush(run, color, style, userData);
					string tag = html.Substring(i + 1, end - i - 1).Trim().ToLowerInvariant();
					bool close = tag.StartsWith("/");
					string name = tag.TrimStart('/').Split(' ')[0];
					FontStyle flag = name == "b" || name == "strong" ? FontStyle.Bold : name == "i" || name == "em" ? FontStyle.Italic
						: name == "u" ? FontStyle.Underline : FontStyle.Regular;
					if (flag != FontStyle.Regular)
						style = close ? style & ~flag : style | flag;
					else if (name == "font" && close)
						color = colors.Count > 0 ? colors.Pop() : Color.Black;
					else if (name == "font")
					{
						colors.Push(color);
						int at = tag.IndexOf("color=");
						if (at >= 0)
						{
							string value = tag.Substring(at + 6).Trim('"', '\'', ' ').Split('"', '\'', ' ')[0];
							try { color = ColorTranslator.FromHtml(value); } catch (Exception) { }
						}
					}
					else if (name == "br" || name == "p" && close)
						run.Append('\n');
					i = end + 1;
				}
				else if (html[i] == '&')
				{
					int end = html.IndexOf(';', i);
					string entity = end < 0 ? "&" : html.Substring(i, end - i + 1);
					run.Append(entity == "&lt;" ? "<" : entity == "&gt;" ? ">" : entity == "&amp;" ? "&" : entity == "&quot;" ? "\"" : entity == "&nbsp;" ? " " : entity);
					i += entity.Length;
				}
				else
					run.Append(html[i++]);
			}
			Flush(run, color, style, userData);
		}

		private void Flush(StringBuilder run, Color color, FontStyle style, object userData)
		{
			if (run.Length == 0)
				return;
			OnReadFormattedText(new ReadFormattedTextEventArgs(run.ToString(), color, Color.Empty, style, userData));
			run.Length = 0;
		}
	}

	/// <summary>A line of text with the style of each character.</summary>
	public class StrItem
	{
		public StrItem(string s)
		{
			String = s;
			ColorData = new short[s.Length];
		}

		public string String { get; set; }
		public short[] ColorData { get; set; }
	}
}

namespace SysaVel.Reporting.QWhale.Editor
{
	/// <summary>The strip left of the text (line numbers, marks); here it has only its width.</summary>
	public class Gutter
	{
		public int Width { get; set; }
	}

	/// <summary>The scroll bars of the editor.</summary>
	public class Scrolling
	{
		private readonly RichTextBox owner;

		internal Scrolling(RichTextBox owner)
		{
			this.owner = owner;
		}

		public RichTextBoxScrollBars ScrollBars
		{
			get { return owner.ScrollBars; }
			set { owner.ScrollBars = value; }
		}
	}

	/// <summary>A text with its lines.</summary>
	public class TextSource
	{
		public string Text { get; set; }

		public string[] Lines
		{
			get { return (Text ?? string.Empty).Replace("\r\n", "\n").Split('\n'); }
		}
	}

	/// <summary>How a line is marked (the type the designer's converters describe).</summary>
	[TypeConverter(typeof(SysaVel.Reporting.QWhale.Design.LineStyleConverter))]
	public class LineStyle
	{
		public LineStyle()
		{
		}

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	/// <summary>A button at the end of a scroll bar (the type the designer's converters describe).</summary>
	[TypeConverter(typeof(SysaVel.Reporting.QWhale.Design.ScrollingButtonConverter))]
	public class ScrollingButton
	{
		public ScrollingButton()
		{
		}

		public string Hint { get; set; }
	}

	/// <summary>A text editor that colours the tokens its lexer finds (keywords, strings, comments).</summary>
	[ToolboxItem(false)]
	public class SyntaxEdit : RichTextBox
	{
		private readonly Gutter gutter = new Gutter();
		private readonly Scrolling scrolling;
		private Lexer lexer;
		private EditBorderStyle borderStyle = EditBorderStyle.Fixed3D;
		private bool coloring;

		public SyntaxEdit()
		{
			scrolling = new Scrolling(this);
			DetectUrls = false;
			WordWrap = false;
			AcceptsTab = true;
		}

		public SyntaxEdit(IContainer container)
			: this()
		{
			if (container != null)
				container.Add(this);
		}

		public Gutter Gutter
		{
			get { return gutter; }
		}

		public Scrolling Scrolling
		{
			get { return scrolling; }
		}

		/// <summary>One line only: Enter does not break the line.</summary>
		public bool SingleLineMode
		{
			get { return !Multiline; }
			set { Multiline = !value; }
		}

		public new EditBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == EditBorderStyle.None ? System.Windows.Forms.BorderStyle.None
					: value == EditBorderStyle.FixedSingle ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}

		[DefaultValue(null)]
		public Lexer Lexer
		{
			get { return lexer; }
			set { lexer = value; Colorize(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Colorize();
		}

		/// <summary>Colours the text after the lexer's tokens.</summary>
		private void Colorize()
		{
			if (coloring || lexer == null || !IsHandleCreated)
				return;
			coloring = true;
			int start = SelectionStart, length = SelectionLength;
			try
			{
				string text = Text;
				SelectAll();
				SelectionColor = ForeColor;
				foreach (LexToken token in lexer.ParseText(text))
				{
					if (token.Style <= 0 || token.Style > lexer.Scheme.LexStyles.Count)
						continue;
					Select(token.Start, token.Length);
					SelectionColor = lexer.Scheme.LexStyles[token.Style - 1].ForeColor;
				}
			}
			finally
			{
				Select(start, length);
				coloring = false;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Colorize();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (SingleLineMode && e.KeyCode == Keys.Enter)
				e.SuppressKeyPress = true;
			base.OnKeyDown(e);
		}
	}
}
