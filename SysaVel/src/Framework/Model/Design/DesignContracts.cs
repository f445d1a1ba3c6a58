/*
 * Design-surface service contracts: a host maps elements to their designers, grid and snap
 * services paint a grid and adjust points, an edit service starts in-place editing, and a
 * selection service whose SelectionMode decides how given objects combine with the current
 * selection.
 */
using System;
using System.Collections;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Design
{
    [ExcludeDocumentation]
    public interface IElementDesignerHost
    {
        ElementDesigner GetDesigner(IElement element);
        void RemoveDesigner(IElement element);
    }

    [ExcludeDocumentation]
    public interface IGridService
    {
        double Step { get; }
        bool SnapToGrid { get; }
        void Paint(GraphicStream stream, VectorRectangle region, double dpiFactor, double scale);
    }

    [ExcludeDocumentation]
    public interface IInplaceEditService
    {
        void Edit(IElement element);
        void Edit(IElement element, InplaceEditor editor);
    }

    [ExcludeDocumentation]
    public interface ISelection
    {
        object Primary { get; }
        IList SelectedObjects { get; }
        /// <summary>
        /// Both overloads take the same SelectionMode, for one object or an array of objects.
        /// </summary>
        void Select(object obj, SelectionMode mode);
        void Select(object[] objs, SelectionMode mode);
        void Clear();
        event EventHandler SelectionChanged;
    }

    [ExcludeDocumentation]
    public interface ISelectionDesignerService
    {
        SelectionDesigner GetSelectionDesigner();
    }

    [ExcludeDocumentation]
    public interface ISnapService
    {
        Vector Snap(Vector point);
        Vector SnapX(Vector point);
        Vector SnapY(Vector point);
    }

    [ExcludeDocumentation]
    public delegate void NewElementToolEventHandler(object sender, NewElementToolEventArgs e);

    /// <summary>
    /// Passed to ISelection.Select to say how the given objects combine with the existing
    /// selection.
    /// </summary>
    [ExcludeDocumentation]
    public enum SelectionMode
    {
        Add = 0,
        Remove = 1,
        Replace = 2,
        Xor = 3
    }
}
