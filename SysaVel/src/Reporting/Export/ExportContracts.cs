/*
 * Export contracts: compression levels, with NotCompressed at -1, and XPS settings for image
 * resolution, fill replacement, page ranges and compression.
 */
using SysaVel.Framework;

namespace SysaVel.Reporting.Export
{
    [ExcludeDocumentation]
    public enum CompressionOptions
    {
        NotCompressed = -1,
        Normal = 0,
        Maximum = 1,
        Fast = 2,
        SuperFast = 3
    }

    [ExcludeDocumentation]
    public interface IXpsExportSettings
    {
        int ImageResolution { get; set; }
        bool ReplaceFill { get; set; }
        bool KeepOriginalImageResolution { get; set; }
        string PagesRange { get; set; }
        void CompressionOptionConverter(CompressionOptions options);
    }
}
