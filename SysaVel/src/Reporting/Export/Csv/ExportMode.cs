/*
 * CSV export choice between the whole document and page by page.
 */
namespace SysaVel.Reporting.Export.Csv
{
    public enum ExportMode
    {
        WholeDocument = 0,
        PageByPage = 1
    }
}
