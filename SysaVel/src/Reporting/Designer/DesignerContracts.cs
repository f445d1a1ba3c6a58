/*
 * Declares designer contracts: enums for alignment actions and bounds, an internal drag-mode enum,
 * delegates for mouse, element-add and page-order events, and interfaces for tools and the report
 * designer service. IReportDesignerService extends IServiceProvider and IMeasureUnitService, so an
 * implementation must also supply GetService and the measure-unit members.
 */
using System;
using SysaVel.Framework.Drawing.Design;

namespace SysaVel.Reporting.Designer
{
    public enum AlignAction
    {
        None = 0,
        Near = 1,
        Center = 2,
        Far = 3,
        Justify = 4
    }

    public enum AlignBoundKind
    {
        Page = 0,
        Selection = 1,
        Band = 2
    }

    public delegate void DesignerMouseEventHandler(object sender, DesignerMouseEventArgs args);

    /// <summary>
    /// Internal, so drag modes are visible only inside this assembly; values run from None at 0
    /// through Rectangle at 11.
    /// </summary>
    internal enum DragMode
    {
        None = 0,
        Move = 1,
        Copy = 2,
        ReSizeT = 3,
        ReSizeL = 4,
        ReSizeR = 5,
        ReSizeB = 6,
        ReSizeTL = 7,
        ReSizeTR = 8,
        ReSizeBL = 9,
        ReSizeBR = 10,
        Rectangle = 11
    }

    /// <summary>
    /// Handlers raised around adding an element: before (Adding) and after (Added).
    /// </summary>
    public delegate void ElementAddedEventHandler(object sender, ElementAddedEventArgs args);

    public delegate void ElementAddingEventHandler(object sender, ElementAddingEventArgs args);

    public interface IDesignerTool
    {
        void UpdateTool(DesignerToolArgs arg);
        void SetStatusText(string text);
    }

    public interface IReportDesignerService : IServiceProvider, IMeasureUnitService
    {
        DOM.Document Document { get; }
        /// <summary>
        /// DataSourceManager is the only settable property here; the other four are read-only.
        /// </summary>
        Data.IDataSourceManager DataSourceManager { get; set; }
        Components.IReportSource ReportSource { get; }
        DOM.ReportControl ReportControl { get; }
        DOM.Page CurrentPage { get; }
        /// <summary>
        /// Binding changes carry string values, unlike property changes, which carry objects.
        /// </summary>
        void ObjectBindingChanged(object component, string name, string oldValue, string newValue);
        void ObjectPropertyChanged(object component, string name, object oldValue, object newValue);
        void AddCommand(Framework.Model.CommandsModel.Command command);
    }

    /// <summary>
    /// Internal like DragMode, so page-order events can be handled only inside this assembly.
    /// </summary>
    internal delegate void PageOrderEventHandler(object sender, PageOrderEventArgs args);
}
