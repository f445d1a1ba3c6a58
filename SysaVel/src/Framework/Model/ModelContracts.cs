/*
 * Document-model contracts: elements paint themselves, report a bounding box, find elements at a
 * point and invalidate regions; composite elements hold child lists; documents expose pages and
 * raise page invalidation events; and delegates carry invalidation, mouse and property
 * notifications.
 */
using System.Collections;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model
{
    [ExcludeDocumentation]
    public delegate void BookmarkSelected(IDocumentElement element);

    [ExcludeDocumentation]
    public enum FindDirection
    {
        Up = 0,
        Down = 1
    }

    /// <summary>
    /// A composite is itself an IElement, so composites can nest inside composites.
    /// </summary>
    public interface ICompositeElement : IElement
    {
        IElementList Elements { get; }
    }

    [ExcludeDocumentation]
    public interface IContentsTree
    {
        event BookmarkSelected AfterSelect;
        void UpdateTree(ArrayList elements, string title);
    }

    /// <summary>
    /// Pages is an untyped IList, exposed next to the page invalidation event.
    /// </summary>
    [ExcludeDocumentation]
    public interface IDocument
    {
        IList Pages { get; }
        event PageInvalidateEventHandler Invalidated;
    }

    [ExcludeDocumentation]
    public interface IDocumentElement
    {
        string Tooltip { get; }
        string Bookmark { get; }
        string Hyperlink { get; }
        bool FindText(string text, FindTextOptions options);
    }

    public interface IElement
    {
        /// <summary>
        /// Paint takes a PaintArguments bundle; the two Invalidate overloads cover the whole
        /// element or one rectangle.
        /// </summary>
        void Paint(PaintArguments args);
        void Invalidate();
        void Invalidate(VectorRectangle rectangle);
        VectorRectangle GetBoundedBox();
        /// <summary>
        /// Parent links an element back up to the composite that holds it.
        /// </summary>
        ICompositeElement Parent { get; set; }
        IElement GetElementAt(Vector point);
    }

    public interface IElementList : IList, ICollection, IEnumerable
    {
        /// <summary>
        /// This indexer hides IList's object indexer with a read-only IElement one.
        /// </summary>
        new IElement this[int index] { get; }
        IElement Add(IElement element);
        void Remove(IElement element);
    }

    [ExcludeDocumentation]
    public interface IPage : IElement
    {
        Vector PageSize { get; }
        PageOrientation Orientation { get; }
    }

    public interface IRootElement
    {
        event InvalidateEventHandler Invalidated;
    }

    [ExcludeDocumentation]
    public interface ITransformElement
    {
        /// <summary>
        /// The two methods convert a point into and out of the element's own coordinates.
        /// </summary>
        Vector TransformToElement(Vector point);
        Vector TransformFromElement(Vector point);
    }

    public delegate void InvalidateEventHandler(object sender, InvalidateEventArgs args);

    public delegate void MouseEventHandler(object sender, MouseArguments e);

    [ExcludeDocumentation]
    public delegate void PageInvalidateEventHandler(object sender, PageInvalidateEventArgs args);

    [ExcludeDocumentation]
    public enum PageInvalidationMode
    {
        PageAdded = 0,
        PageRemoved = 1,
        PageSizeChanged = 2,
        RegionInvalidation = 3
    }

    [ExcludeDocumentation]
    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }

    [ExcludeDocumentation]
    public delegate void PropertyEventHandler(object sender, PropertyEventArgs args);
}
