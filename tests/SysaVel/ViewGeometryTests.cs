/*
 * Checks the rectangle and vector maths that page views rely on, then drives a one-page view
 * through zoom fitting, origin clamping, hit testing, repaint mapping, scrolling to an element and
 * bookmark search. Small private classes implement the frame, element, page and document
 * interfaces so the view runs without a window. The frame records the last rectangle it is asked
 * to repaint, the page records the last point given to its hit test, and the document raises its
 * change event on demand.
 */
using System;
using System.Collections;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Viewing;
using Xunit;

namespace CALLAREL.Tests.SysaVel
{
    public class ViewGeometryTests
    {
        [Fact]
        public void VectorRectangleRulesTheViewsRelyOn()
        {
            // A lasso dragged up and to the left has a negative size.
            var lasso = new VectorRectangle(new Vector(50, 40), new Vector(-30, -20)).GetPositiveRectangle();
            // Position (50,40) plus size (-30,-20) gives a left edge of 50-30=20 and a top of
            // 40-20=20, with a size of 30 by 20. The next two asserts show that the far edge at
            // x=50 counts as inside.
            Assert.Equal(new VectorRectangle(20, 20, 30, 20), lasso);
            Assert.True(lasso.Contains(new Vector(50, 40)));
            Assert.False(lasso.Contains(new Vector(51, 40)));

            // Rectangles that only touch or lie apart have no common part.
            Assert.Equal(VectorRectangle.Empty, new VectorRectangle(0, 0, 10, 10) & new VectorRectangle(10, 0, 5, 5));
            Assert.True((new VectorRectangle(0, 0, 10, 10) & new VectorRectangle(20, 20, 5, 5)).IsEmpty);
            // The overlap spans x 5..10 and y 5..10, so it is 5 by 5.
            Assert.Equal(new VectorRectangle(5, 5, 5, 5), new VectorRectangle(0, 0, 10, 10) & new VectorRectangle(5, 5, 10, 10));

            // The distance to a page is zero inside it and measured to the nearest edge or corner outside.
            var page = new VectorRectangle(0, 0, 100, 200);
            Assert.Equal(0, page.GetDistance(new Vector(50, 50)));
            // (-5,100) lies level with the page's side, so the distance is the 5 units to the left
            // edge.
            Assert.Equal(5, page.GetDistance(new Vector(-5, 100)), 9);
            // (103,204) lies past the corner (100,200), so the distance is the diagonal
            // sqrt(3²+4²)=5.
            Assert.Equal(5, page.GetDistance(new Vector(103, 204)), 9);

            // Grid snapping, angles in radians, unit conversion (an A4 width in document units).
            Assert.Equal(new Vector(60, 0), new Vector(61, -4).Quant(20, 10));
            // The vector points along negative y, and the expected angle is the positive 3π/2, not
            // -π/2.
            Assert.Equal(3 * Math.PI / 2, new Vector(0, -2).Rotation, 9);
            Vector turned = new Vector(2, 0).Rotate(Math.PI / 2);
            Assert.Equal(0, turned.X, 9);
            Assert.Equal(2, turned.Y, 9);
            // 210 mm at 300 units per inch is 210 / 25.4 * 300 ≈ 2480.3, which is also the width
            // of the test page below.
            Assert.Equal(2480.3, new Vector(210, 297).ConvertUnits(Unit.Millimeter, Unit.InternalUnit).X, 1);
            // Formatting and then parsing must give back an equal vector.
            Assert.Equal(new Vector(1, 2), Vector.Parse(new Vector(1, 2).ToString()));
        }

        [Fact]
        public void OnePageViewFitsScrollsHitsAndRepaintsThePage()
        {
            var frame = new Frame(new Vector(1000, 800));
            var element = new Element(new VectorRectangle(100, 3400, 200, 100));
            var page = new Page(new Vector(2480, 3508), element);
            var document = new Document(page);
            var view = new OnePageView(document, frame.Manager);
            frame.Manager.View = view;
            // This is a 4-unit margin scaled by 300/96, which is 12.5 document units. The expected
            // origins below keep this gap around the page.
            double margin = 4.0 * 300 / 96;

            // Whole page: the height decides the scale and the page is centred.
            view.Zoom = new Zoom(ZoomMode.WholePage);
            // (800 - 25) / 3508 ≈ 0.2209. At that scale the page is about 547.9 wide, so the
            // centred origin x is about (1000 - 547.9) / 2 ≈ 226.
            double scale = (800 - 2 * margin) / 3508;
            Assert.Equal(scale, view.Zoom.Scale, 9);
            Assert.Equal((1000 - 2480 * scale) / 2, view.Origin.X, 9);
            Assert.Equal(margin, view.Origin.Y, 9);

            // A click on the view reaches the page in page coordinates.
            view.GetElementAt(view.Origin + new Vector(100, 200) * scale);
            Assert.Equal(100, page.LastHit.X, 6);
            Assert.Equal(200, page.LastHit.Y, 6);

            // A changed region of the page is repainted where it shows, clipped to the frame.
            document.RaiseRegion(new VectorRectangle(-2000, 0, 2100, 100));
            Assert.Equal(0, frame.LastInvalidated.X);
            Assert.Equal(view.Origin.Y, frame.LastInvalidated.Y, 9);
            Assert.Equal(view.Origin.X + 100 * scale, frame.LastInvalidated.Width, 9);
            Assert.Equal(100 * scale, frame.LastInvalidated.Height, 9);

            // At full size the page no longer fits: scrolling stops a margin past its far edges.
            view.Zoom = new Zoom(1);
            view.Origin = new Vector(-5000, -5000);
            // At scale 1 the lowest origin is 1000 - 2480 - 12.5 = -1492.5 across and 800 - 3508 -
            // 12.5 = -2720.5 down.
            Assert.Equal(new Vector(1000 - 2480 - margin, 800 - 3508 - margin), view.Origin);
            view.Origin = new Vector(100, 100);
            Assert.Equal(new Vector(margin, margin), view.Origin);

            // Bringing an element near the bottom into sight scrolls just far enough.
            view.EnsureVisible(element);
            // The element's bottom is at 3400 + 100 = 3500. An origin of 800 - 3500 puts that
            // bottom exactly on the frame's lower edge, with no margin added. X stays at 12.5
            // because x 100..300 is already in sight.
            Assert.Equal(800 - 3500, view.Origin.Y, 9);
            Assert.Equal(margin, view.Origin.X, 9);

            // Page width: the width decides the scale.
            view.Zoom = new Zoom(ZoomMode.PageWidth);
            // (1000 - 25) / 2480 ≈ 0.393.
            Assert.Equal((1000 - 2 * margin) / 2480, view.Zoom.Scale, 9);
        }

        [Fact]
        public void FindBookmarkLooksIntoAPageThatIsItselfADocumentElement()
        {
            var summary = new Bookmarked(new VectorRectangle(100, 100, 200, 100), "Summary");
            var cover = new BookmarkedPage(new Vector(2480, 3508), summary, "Cover");
            var view = new OnePageView(new Document(cover), new Frame(new Vector(1000, 800)).Manager);

            // The view's search has to reach both the child's bookmark and the bookmark on the
            // page object itself.
            Assert.Same(summary, view.FindBookmark("Summary"));
            Assert.Same(cover, view.FindBookmark("Cover"));
        }

        /// <summary>
        /// Records only the last rectangle passed to Invalidate(VectorRectangle). The other calls
        /// do nothing, and GetService returns null for every type.
        /// </summary>
        private class Frame : IViewFrame
        {
            private readonly Vector clientSize;
            public readonly ViewManager Manager;
            public VectorRectangle LastInvalidated;

            public Frame(Vector clientSize)
            {
                this.clientSize = clientSize;
                // The manager is built from this frame inside the constructor, so Manager is set
                // before any test code can use it.
                Manager = new ViewManager(this);
            }

            public Vector ClientSize { get { return clientSize; } }
            ViewManager IViewFrame.Manager { get { return Manager; } }
            public object GetService(Type serviceType) { return null; }
            public void Invalidate(VectorRectangle rectangle) { LastInvalidated = rectangle; }
            public void Invalidate() { }
            public void UpdateView() { }
        }

        private class Element : IElement
        {
            private readonly VectorRectangle bounds;
            public Element(VectorRectangle bounds) { this.bounds = bounds; }
            public void Paint(PaintArguments args) { }
            public void Invalidate() { }
            public void Invalidate(VectorRectangle rectangle) { }
            public VectorRectangle GetBoundedBox() { return bounds; }
            public ICompositeElement Parent { get; set; }
            public IElement GetElementAt(Vector point) { return bounds.Contains(point) ? this : null; }
        }

        private class Page : Element, IPage, ICompositeElement
        {
            private readonly Vector size;
            private readonly IElementList elements;
            public Vector LastHit;

            /// <summary>
            /// The page's own bounds run from the origin to its size. The child gets this page as
            /// its parent so the element tree links both ways.
            /// </summary>
            public Page(Vector size, Element child) : base(new VectorRectangle(Vector.Empty, size))
            {
                this.size = size;
                elements = new ElementList { child };
                child.Parent = this;
            }

            public Vector PageSize { get { return size; } }
            public PageOrientation Orientation { get { return PageOrientation.Portrait; } }
            public IElementList Elements { get { return elements; } }
            /// <summary>
            /// Hides Element's version, so every point is recorded and the page always reports
            /// itself as hit.
            /// </summary>
            public new IElement GetElementAt(Vector point) { LastHit = point; return this; }
            /// <summary>
            /// Re-implementing the interface member sends calls made through IElement to the
            /// recording version above instead of Element's.
            /// </summary>
            IElement IElement.GetElementAt(Vector point) { return GetElementAt(point); }
        }

        private class Bookmarked : Element, IDocumentElement
        {
            public Bookmarked(VectorRectangle bounds, string bookmark) : base(bounds) { Bookmark = bookmark; }
            public string Tooltip { get { return null; } }
            public string Bookmark { get; private set; }
            public string Hyperlink { get { return null; } }
            public bool FindText(string text, FindTextOptions options) { return false; }
        }

        /// <summary>
        /// Inherits the page behaviour and adds the document-element interface, so one object acts
        /// both as the page and as a bookmarked element.
        /// </summary>
        private class BookmarkedPage : Page, IDocumentElement
        {
            public BookmarkedPage(Vector size, Element child, string bookmark) : base(size, child) { Bookmark = bookmark; }
            public string Tooltip { get { return null; } }
            public string Bookmark { get; private set; }
            public string Hyperlink { get { return null; } }
            public bool FindText(string text, FindTextOptions options) { return false; }
        }

        private class ElementList : ArrayList, IElementList
        {
            /// <summary>
            /// Hides the untyped indexer and casts each item, so an item that is not an IElement
            /// fails at the cast.
            /// </summary>
            public new IElement this[int index] { get { return (IElement)base[index]; } }
            public IElement Add(IElement element) { base.Add(element); return element; }
            public void Remove(IElement element) { base.Remove(element); }
        }

        private class Document : IDocument
        {
            private readonly ArrayList pages = new ArrayList();
            public Document(IPage page) { pages.Add(page); }
            public IList Pages { get { return pages; } }
            public event PageInvalidateEventHandler Invalidated;
            /// <summary>
            /// Reports the region against page index 0, the only page the constructor adds.
            /// </summary>
            public void RaiseRegion(VectorRectangle region) { Invalidated(this, new PageInvalidateEventArgs(0, region)); }
        }
    }
}
