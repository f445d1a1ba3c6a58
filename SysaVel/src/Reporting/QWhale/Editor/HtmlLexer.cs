/*
 * Converts HTML text into plain text plus a per-character array of style numbers. ParseHtmlText
 * feeds the string to an HtmlImporter, whose ReadFormattedText events go to a private HtmlItem
 * that appends each text run with its style. GetStyle maps each color and font combination to a
 * scheme lex style, adding a new one when none matches, so the scheme grows as new formats appear.
 */
using System;
using System.Drawing;
using System.IO;
using SysaVel.Reporting.QWhale.Common;

namespace SysaVel.Reporting.QWhale.Editor
{
    public class HtmlLexer : Syntax.Lexer
    {
        private FmtImporter importer = null;

        public HtmlLexer()
        {
            importer = new HtmlImporter();
            importer.ReadFormattedText += new
                ReadFormattedTextEvent(this.ReadFormattedText);
        }

        /// <summary>
        /// Returns Index + 1 instead of the index itself, so the scheme's first style (Index 0)
        /// yields 1.
        /// </summary>
        protected int GetStyle(Color foreColor, Color backColor, FontStyle fontStyle)
        {
            foreach (Syntax.ILexStyle lexStyle in this.Scheme.LexStyles)
            {
                if (lexStyle.ForeColor == foreColor &&
                    lexStyle.BackColor == backColor &&
                    lexStyle.FontStyle == fontStyle)
                    return lexStyle.Index + 1;
            }

            Syntax.ILexStyle newStyle =
                this.Scheme.LexStyles.AddLexStyle();
            newStyle.ForeColor = foreColor;
            newStyle.BackColor = backColor;
            newStyle.FontStyle = fontStyle;
            return newStyle.Index + 1;
        }

        protected void ReadFormattedText(object sender, ReadFormattedTextEventArgs e)
        {
            // Runs whose user data is not an HtmlItem are dropped.
            if (e.UserData is HtmlItem)
                ((HtmlItem)e.UserData).Add(e.Text,
                    (short)GetStyle(e.ForeColor, e.BackColor, e.FontStyle));
        }

        public int ParseHtmlText(int state, FontStyle style,
            ref string s, ref short[] colorData)
        {
            StringReader sr = new StringReader(s);
            HtmlItem item = new HtmlItem(String.Empty);
            importer.DefaultStyle = style;
            importer.Read(null, sr, item);

            s = item.String;
            colorData = item.ColorData;
            // The incoming state is returned unchanged.
            return state;
        }

        private class HtmlItem : StrItem
        {
            public HtmlItem(string s)
                : base(s) { }

            public void Add(string text, short style)
            {
                // Grows the style array by the run length: three existing entries plus "ab" give
                // five, and the last two are set to this style.
                int index = this.ColorData.Length;
                short[] newData = new short[index + text.Length];
                if (index > 0)
                    ColorData.CopyTo(newData, 0);
                this.String += text;
                for (int i = 0; i < text.Length; i++)
                    newData[index + i] = style;
                this.ColorData = newData;
            }
        }
    }
}
