/*
 * Text contracts: HtmlToken and RtfToken list lexical tokens, an HTML parser reports tags and text
 * to a site, formatted text is built from paragraphs, styled runs and line breaks, and a builder
 * receives measured text, lines and paragraphs to output, with enums for alignment, paragraph
 * breaks and value formatting.
 */
using System;
using System.Collections;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Text
{
    /// <summary>
    /// CloseTagHandler and OpenTagHandler are internal callbacks; the opening one receives the
    /// tag's attributes as a Hashtable.
    /// </summary>
    internal delegate void CloseTagHandler();

    /// <summary>
    /// Marks how a text fragment may be split across lines.
    /// </summary>
    internal enum FragmentType
    {
        CanBreak = 0,
        NeverBreak = 1,
        AlwaysBreak = 2,
        WordsSplit = 3
    }

    [ExcludeDocumentation]
    public enum HtmlToken
    {
        OpeningTag = 0,
        ClosingTag = 1,
        Identificator = 2,
        Equality = 3,
        Value = 4,
        Text = 5,
        EndOfText = 6
    }

    /// <summary>
    /// AddParagraph, AddText and LineBreak each take a style, and Clear empties the content.
    /// </summary>
    [ExcludeDocumentation]
    public interface IFormattedText
    {
        void AddParagraph(ParagraphStyle style);
        void AddText(string text, TextStyle style);
        void LineBreak(TextStyle style);
        void Clear();
    }

    [ExcludeDocumentation]
    public interface IFormattedTextBuilder
    {
        void OutText(string text, TextStyle style, TextMetric metric, double shift);
        void OutText(string text, TextStyle style, TextMetric metric, double shift, System.Drawing.StringFormat format);
        /// <summary>
        /// A line is given by color, width and a horizontal span from startX to endX at height y.
        /// </summary>
        void OutLine(System.Drawing.Color color, double width, double startX, double endX, double y);
        void NewParagraph(ParagraphStyle style);
        void NewLine(Vector startPoint, TextMetric lineMetric);
        TextMetric GetTextMetric(string text, TextStyle style);
        /// <summary>
        /// StartBuild and EndBuild frame a whole build, StartParagraph and EndParagraph each
        /// paragraph.
        /// </summary>
        void StartParagraph();
        void EndParagraph();
        void StartBuild();
        void EndBuild();
    }

    /// <summary>
    /// Parsing and Parsed frame the tag and text callbacks reported while the input is read.
    /// </summary>
    [ExcludeDocumentation]
    public interface IHtmlParserSite
    {
        void Parsing();
        void FindOpeningTag(string tagName, Hashtable attributes);
        void FindClosingTag(string tagName);
        void FindText(string text);
        void Parsed();
    }

    internal delegate void OpenTagHandler(Hashtable attributes);

    [ExcludeDocumentation]
    public enum ParagraphAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justify = 3
    }

    /// <summary>
    /// Flag values: None = 0, Bottom = 1, Top = 2, and All = Bottom | Top = 3.
    /// </summary>
    [Flags]
    [ExcludeDocumentation]
    public enum ParagraphBreakType
    {
        None = 0,
        Bottom = 1,
        Top = 2,
        All = 3
    }

    /// <summary>
    /// Named keywords are listed together with structural tokens such as braces, semicolon, plain
    /// text and end of text.
    /// </summary>
    [ExcludeDocumentation]
    public enum RtfToken
    {
        Sl = 0,
        Sa = 1,
        Sb = 2,
        Fi = 3,
        Li = 4,
        Ri = 5,
        Slmult = 6,
        Ql = 7,
        Qr = 8,
        Qj = 9,
        Qc = 10,
        F = 11,
        Fs = 12,
        Tab = 13,
        Rtf = 14,
        Red = 15,
        Green = 16,
        Blue = 17,
        Colortbl = 18,
        Fnil = 19,
        Froman = 20,
        Fswiss = 21,
        Fmodern = 22,
        Fscript = 23,
        Fdecor = 24,
        Ftech = 25,
        Fbidi = 26,
        Fdeff = 27,
        Fonttbl = 28,
        Ul = 29,
        Ulnone = 30,
        B = 31,
        I = 32,
        Cb = 33,
        Cf = 34,
        Highlight = 35,
        Stylesheet = 36,
        Ansicpg = 37,
        U = 38,
        Par = 39,
        Pard = 40,
        Lquote = 41,
        Rquote = 42,
        AnsiSymbol = 43,
        Line = 44,
        Semicolon = 45,
        OpeningBraket = 46,
        ClosingBraket = 47,
        Unknow = 48,
        Text = 49,
        EndOfText = 50,
        Info = 51
    }

    [ExcludeDocumentation]
    public enum TextFormatStyle
    {
        General = 0,
        Number = 1,
        Currency = 2,
        Date = 3,
        Time = 4,
        Percentage = 5,
        Custom = 6
    }

    [ExcludeDocumentation]
    public enum VerticalTextAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2
    }
}
