/*
 * Declares shared contracts for the report object model: numeric enums for aggregate type, search
 * direction and scope, render-length handling, page bands, paper, orientation, picture sizing and
 * script language, plus interfaces for breakable, container, data and regular bands and a delegate
 * for sub-report parameter events. Every enum member has an explicit value starting at zero, so
 * its number stays fixed if members are reordered.
 */
namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Numeric type used for aggregate results.
    /// </summary>
    public enum AggregateDataType
    {
        Integer = 0,
        Double = 1,
        Decimal = 2
    }

    public delegate void CalculateSubReportParameterEventHandler(object sender, CalculateSubReportParameterEventArgs e);

    /// <summary>
    /// Separate from the Framework.Model enum of the same name, with the same values.
    /// </summary>
    public enum FindDirection
    {
        Up = 0,
        Down = 1
    }

    public enum FindScope
    {
        FromBegin = 0,
        FromCurrent = 1,
        FromEnd = 2
    }

    public interface IBreakable
    {
        bool CanBreak { get; }
        /// <summary>
        /// Takes a height limit and the render engine and returns a ReportControl; CanBreak sits
        /// beside it so the ability to break can be read before Break is called.
        /// </summary>
        ReportControl Break(double maxHeight, Rendering.RenderEngine engine);
    }

    public interface IContainerControl
    {
        ReportControlCollection Controls { get; }
        /// <summary>
        /// Lets a container reject a child before it is added to Controls.
        /// </summary>
        bool IsValidChild(ReportControl c);
    }

    public interface IDataBand
    {
        object DataItem { get; }
        object Source { get; }
    }

    public interface IRegularBand
    {
        int SortPriority { get; }
        bool ProcessAggregatesAfter { get; }
        void Render();
    }

    public enum InvalidRenderLength
    {
        ThrowException = 0,
        Ignore = 1
    }

    public enum PageBandMode
    {
        AllPages = 0,
        OddPages = 1,
        EvenPages = 2
    }

    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }

    public enum PaperKind
    {
        A2 = 0,
        A3 = 1,
        A4 = 2,
        A5 = 3,
        A6 = 4,
        B4 = 5,
        B5 = 6,
        Legal = 7,
        Letter = 8,
        Folio = 9,
        /// <summary>
        /// Custom is the highest member at 10, so stored integers for this enum fall between 0 and
        /// 10.
        /// </summary>
        Custom = 10
    }

    public enum PictureSizeMode
    {
        Normal = 0,
        Stretch = 1,
        AutoSize = 2,
        Uniform = 3,
        Clip = 4
    }

    public enum ScriptLanguage
    {
        VisualBasicNET = 0,
        CSharp = 1,
        Custom = 2
    }
}
