/*
 * Instrument model contracts: scales map values to points, percentages and real objects,
 * trajectories map portions to points, sliders report a value and limits, scale elements take part
 * in measuring, data receivers and contexts link to named data lists, plus enums for drawing and
 * layout.
 */
using SysaVel.Framework.Drawing;

namespace SysaVel.Instrumentation.Model
{
    public enum Align
    {
        Center = 0,
        Near = 1,
        Far = 2
    }

    /// <summary>
    /// Same names as Align but different numbers: casting Align.Center (0) to AlignmentMode gives
    /// Far, so convert by name or an explicit mapping rather than a cast.
    /// </summary>
    public enum AlignmentMode
    {
        Far = 0,
        Near = 1,
        Center = 2
    }

    public enum BevelStyle
    {
        None = 0,
        Flat = 1,
        Single = 2,
        Double = 3,
        Raised = 4,
        Lowered = 5,
        DoubleRaised = 6,
        DoubleLowered = 7,
        FrameRaised = 8,
        FrameLowered = 9
    }

    public enum CapStyle
    {
        Flat = 0,
        Rounded = 1
    }

    public enum Effect3D
    {
        Raised = 0,
        Lowered = 1,
        Flat = 2
    }

    public enum EllipseBevelDrawingStyle
    {
        Sharp = 0,
        Smooth = 1
    }

    public enum GuideDirection
    {
        Free = 0,
        BottomToTop = 1,
        TopToBottom = 2,
        LeftToRight = 3,
        RightToLeft = 4
    }

    /// <summary>
    /// Data lists are found by name; GetDataListNames returns the names that can be passed to
    /// GetDataList.
    /// </summary>
    public interface IDataContext
    {
        object GetDataList(string name);
        string[] GetDataListNames();
    }

    public interface IDataReceiver
    {
        void DataSourceChanged();
    }

    public interface ILinkedSupported
    {
        double GetRadius(Vector point);
    }

    /// <summary>
    /// Values map both ways to points at a given radius and to percentages; FromRealValue and
    /// ToRealValue convert between caller objects and the double values the scale works with.
    /// </summary>
    public interface IScale
    {
        Vector ValueToPoint(double value, double radius);
        double PointToValue(Vector point);
        Drawing.Colorizer Colorizer { get; }
        double Minimum { get; set; }
        double Maximum { get; set; }
        double PercentToValue(double percent);
        double ValueToPercent(double value);
        double FromRealValue(object value);
        object ToRealValue(double value);
        bool IsDiscrete { get; }
        /// <summary>
        /// GetDiscreteValuesCount and GetDiscreteValue(index) enumerate the values of a discrete
        /// scale.
        /// </summary>
        int GetDiscreteValuesCount();
        object GetDiscreteValue(int index);
    }

    /// <summary>
    /// Each scale element reports its size, padding, docking and visibility, and takes a start
    /// distance.
    /// </summary>
    public interface IScaleElement
    {
        double GetSize();
        void SetStartDistance(double distance);
        double Padding { get; }
        ScaleDocking Dock { get; }
        bool Visible { get; }
        void ResetMeasure();
    }

    public interface ISlider
    {
        Vector GetPosition(double radius);
        double Value { get; }
        SmartValue MinLimit { get; }
        SmartValue MaxLimit { get; }
    }

    /// <summary>
    /// Maps a position given as a portion to a point at a radius, and back from a point.
    /// </summary>
    public interface ITrajectory
    {
        Vector PercentToPoint(double portion, double radius);
        double PointToPercent(Vector point);
        double StartDistance { get; }
    }

    /// <summary>
    /// None, a center, four sides and four corners: ten positions.
    /// </summary>
    public enum JointDocking
    {
        None = 0,
        Center = 1,
        Left = 2,
        Right = 3,
        Top = 4,
        Bottom = 5,
        LeftBottom = 6,
        LeftTop = 7,
        RightBottom = 8,
        RightTop = 9
    }

    public enum LabelPosition
    {
        Near = 0,
        Center = 1,
        Far = 2
    }

    public enum NotchesStyle
    {
        Raised = 0,
        Lowered = 1,
        Flat = 2
    }

    public enum PointMode
    {
        Move = 0,
        MovePoint = 1,
        SizeWE = 2,
        SizeNS = 3,
        SizeNWSE = 4,
        SizeNESW = 5,
        Rotate = 6,
        RotatePoint = 7
    }

    public enum RectangleBevelDrawingStyle
    {
        Sharp = 0,
        Smooth = 1
    }

    public enum ScaleDocking
    {
        None = 0,
        Inside = 1,
        Outside = 2,
        Center = 3
    }

    public enum ScaleKind
    {
        ExcludeMinimum = 0,
        ExcludeMaximum = 1,
        IncludeBoth = 2
    }

    public enum ShowMode
    {
        ShowBoth = 0,
        ShowLeft = 1,
        ShowRigth = 2
    }

    public enum SmartValueKind
    {
        Auto = 0,
        Constant = 1,
        Percent = 2
    }

    public enum SubTicksPosition
    {
        Near = 0,
        Center = 1,
        Far = 2
    }

    public enum TextRotationMode
    {
        Screen = 0,
        Scale = 1
    }
}
