/*
 * HTML export layout modes and output formatting choices.
 */
namespace SysaVel.Reporting.Export.Html
{
    public enum ExportMode
    {
        Span = 0,
        Table = 1,
        TablePerPage = 2
    }

    public enum Formatting
    {
        Readable = 0,
        Compact = 1
    }
}
