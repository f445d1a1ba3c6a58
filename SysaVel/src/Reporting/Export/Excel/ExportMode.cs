/*
 * Excel export: a sheet per page or the document on one sheet.
 */
namespace SysaVel.Reporting.Export.Excel
{
    public enum ExportMode
    {
        PagePerSheet = 0,
        DocumentOnSheet = 1
    }
}
