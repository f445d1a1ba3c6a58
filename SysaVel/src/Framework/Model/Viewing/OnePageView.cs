/*
 * Displays a single page of a document, chosen by PageNumber, where -1 means there is no page. The
 * stored page number can go stale as pages change, so the getter clamps it into range before use.
 * Screen and element coordinates are converted through Origin, the zoom scale and the chain of
 * ITransformElement ancestors up to the page, which must be the current page. Origin and zoom are
 * re-fitted to the client area and minMargin. A subscription to Document.Invalidated turns page
 * additions, removals and region changes into repaint requests.
 */
using System;
using System.Collections;
using SysaVel.Framework.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Model.Design;

namespace SysaVel.Framework.Model.Viewing
{
	[ExcludeDocumentation]
	public class OnePageView : DocumentView
	{
		public OnePageView(IDocument document, ViewManager manager)
			: base(document, manager)
		{
			// Starts on the first page when one exists, otherwise on -1.
			pageNumber = -1;
			if (document.Pages.Count != 0)
				pageNumber = 0;
			Document.Invalidated += new PageInvalidateEventHandler(document_Invalidated);
		}
		protected override Vector VisibleAreaSizeToScreen
		{
			get { return ScaleToScreen(VisibleAreaSize); }
		}
		protected override Vector LocationToScreen
		{
			get { return Vector.Empty; }
		}
		private int pageNumber;
		/// <summary>
		/// The getter writes back a corrected value. An index past the end moves to the last page
		/// and any other out-of-range value moves to page 0. For example, 3 pages and a stored 5
		/// give 2, and a stored -1 with pages present gives 0. With no pages it returns -1.
		/// </summary>
		public override int PageNumber
		{
			get
			{
				if (pageNumber < 0 || pageNumber >= Document.Pages.Count)
				{
					if (Document.Pages.Count > 0)
					{
						if (Document.Pages.Count <= pageNumber)
							pageNumber = Document.Pages.Count - 1;
						else
							pageNumber = 0;
					}
					else
						pageNumber = -1;
				}
				return pageNumber;
			}
			set
			{
				if (value != pageNumber)
				{
					if (value >= 0 && value < Document.Pages.Count)
					{
						Vector newOrigin = Vector.Empty;
						Vector newViewAreaSize = ScaleToScreen((Document.Pages[value] as IPage).PageSize);
						// A later page is shown with its top edge minMargin below the window top.
						// An earlier page is shown with its bottom edge minMargin above the window
						// bottom. Zoom is recomputed because the PageWidth and WholePage modes
						// depend on page size.
						if (value > pageNumber)
						{
							newOrigin = new Vector(Origin.X, minMargin);
						}
						else
						{
							newOrigin = new Vector(
								Origin.X,
								Manager.ClientSize.Height - newViewAreaSize.Height - minMargin
							);
						}
						pageNumber = value;
						Origin = newOrigin;
						zoom = ReCalculateZoom(zoom);
					}
					else if (Document.Pages.Count != 0 || value != -1)
						throw ExceptionBuilder.InvalidArgumentTogetherPropertyState("value", "Document.Pages.Count");
					else
						pageNumber = value;
					Manager.Invalidate();
					Manager.UpdateView();
				}
			}
		}
		protected override Vector VisibleAreaSize
		{
			get
			{
				if (PageNumber != -1)
					return (Document.Pages[PageNumber] as IPage).PageSize;
				else
					return Vector.Empty;
			}
		}
		public override IElementCollection GetIncludingElements(VectorRectangle bounds)
		{
			IElementCollection collection = new IElementCollection();
			if (PageNumber >= 0)
				FindIntersectingElements(collection, bounds, Document.Pages[PageNumber] as IElement);
			return collection;
		}
		/// <summary>
		/// Converts a screen point to element coordinates. Origin is removed and the zoom is undone
		/// first. Transforms are then applied from the page downwards, because Insert(0) reverses
		/// the child-to-root walk.
		/// </summary>
		public override Vector ToElement(IElement element, Vector point)
		{
			Vector result = ScaleFromScreen(point - Origin);
			IElement el = element;
			IElement prevEl = element;
			ArrayList transforms = new ArrayList();
			while (el != null)
			{
				if (el is ITransformElement)
					transforms.Insert(0, el);
				prevEl = el;
				el = el.Parent;
			}
			// The root reached by the walk must be the page currently shown, otherwise the element
			// is treated as unknown.
			if (PageNumber == -1 || !ReferenceEquals(prevEl as IPage, Document.Pages[PageNumber]))
				throw ModelExceptionBuilder.UnknownElement();
			foreach (ITransformElement t in transforms)
				result = t.TransformToElement(result);
			return result;
		}
		/// <summary>
		/// Reverses ToElement by applying each transform while walking up from the element, which
		/// is innermost first, and only then scaling to the screen.
		/// </summary>
		public override Vector ToView(IElement element, Vector point)
		{
			Vector result = point;
			IElement el = element;
			IElement prevEl = element;
			while (el != null)
			{
				if (el is ITransformElement)
					result = (el as ITransformElement).TransformFromElement(result);
				prevEl = el;
				el = el.Parent;
			}
			if (PageNumber == -1 || !ReferenceEquals(prevEl as IPage, Document.Pages[PageNumber]))
				throw ModelExceptionBuilder.UnknownElement();
			// ScaleToScreen should stand in front of 'result'
			return ScaleToScreen(result) + Origin;
		}
		/// <summary>
		/// Switches to the element's page if needed, then shifts Origin by the amount the element's
		/// screen box overhangs the client area. Example: with a client height of 600 and a box
		/// bottom at 650, Origin.Y drops by 50. Bottom and right overhang are checked before top
		/// and left.
		/// </summary>
		public override void EnsureVisible(IElement element)
		{
			ICompositeElement elementPage = element.Parent;
			while (elementPage.Parent != null)
				elementPage = elementPage.Parent;
			if (elementPage != null)
			{
				Manager.BeginUpdate();
				int i;
				for (i = 0; i < Document.Pages.Count; i++)
					if (ReferenceEquals(Document.Pages[i], elementPage))
					{
						if (PageNumber == i)
							break;
						else
						{
							PageNumber = i;
							break;
						}
					}
				Vector o = Origin;
				try
				{
					VectorRectangle clientArea = new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
					VectorRectangle elBox = ScaleToScreen(element.GetBoundedBox());
					elBox.Location = elBox.Location + Origin;
					if (elBox.Bottom > clientArea.Bottom)
						o.Y -= elBox.Bottom - clientArea.Bottom;
					else if (elBox.Top < clientArea.Top)
						o.Y -= elBox.Top - clientArea.Top;
					if (elBox.Right > clientArea.Right)
						o.X -= elBox.Right - clientArea.Right;
					else if (elBox.Left < clientArea.Left)
						o.X -= elBox.Left - clientArea.Left;
					Origin = o;
				}
				finally
				{
					Manager.EndUpdate();
				}
			}
		}
		public override IElement GetElementAt(Vector point)
		{
			if (PageNumber == -1)
				return null;
			// Page hit testing takes page coordinates, so Origin is removed and the result is
			// divided by the zoom scale.
			return (Document.Pages[PageNumber] as IPage).GetElementAt((point - Origin) / Zoom.Scale);
		}
		public override void Paint(PaintArguments args)
		{
			using (Matrix matrix = new Matrix())
			{
				// Translating and then scaling maps a page point p to Origin + p × scale, the same
				// mapping ToView ends with.
				matrix.Translate((float)Origin.X, (float)Origin.Y);
				matrix.Scale((float)Zoom.Scale, (float)Zoom.Scale);
				args.Stream.BeginGroup();
				args.Stream.Transform(matrix);
				args.Stream.FillRectangle(new SolidFill(System.Drawing.Color.White), new VectorRectangle(new Vector(0, 0), VisibleAreaSize));
				// The border width 1 × DocumentDPI / ScreenDPI is passed through ScaleFromScreen,
				// so it follows both the DPI ratio and the zoom.
				args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Solid, System.Drawing.Color.Black, ScaleFromScreen(1 * (double)DocumentDPI / (double)ScreenDPI)), new VectorRectangle(new Vector(0, 0), VisibleAreaSize));
				IGridService gridService = (IGridService)Manager.GetService(typeof(IGridService));
				if (gridService != null)
					gridService.Paint(args.Stream, new VectorRectangle(new Vector(0, 0), VisibleAreaSize), (double)DocumentDPI / (double)ScreenDPI, Zoom.Scale);
				if (PageNumber != -1)
					(Document.Pages[PageNumber] as IPage).Paint(new PaintArguments(args.Stream, new VectorRectangle(ScaleFromScreen(args.ClipRectangle.Location - Origin), ScaleFromScreen(args.ClipRectangle.Size))));
				args.Stream.EndGroup();
				if (CurrentElement != null && PageNumber == CurrentElementPage)
				{
					matrix.Reset();
					matrix.Scale((float)Zoom.Scale, (float)Zoom.Scale);
					args.Stream.BeginGroup();
					// В мировых координатах CurrentElement будет 
					// находиться за границам страницы.
					// Поэтому делаем отображение элемента
					// непосредственно в координатах экранного представления страницы
					IElement e = (IElement)CurrentElement;
					VectorRectangle br = e.GetBoundedBox();
					Vector v1 = ToView(e, br.Location);
					Vector v2 = ToView(e, br.Location + br.Size);
					Stroke stroke = new SimpleStroke(LineStyle.Dot, System.Drawing.Color.Red, 10.0);
					args.Stream.DrawRectangle(stroke, new VectorRectangle(v1, v2 - v1));
					args.Stream.EndGroup();
				}
			}
		}
		protected override VectorRectangle GetVisibleRegion(PageInvalidateEventArgs args)
		{
			// Maps a page-space region to the screen and clips it to the client area. Regions on
			// other pages give Empty, which the event handler skips.
			if (args.PageIndex == pageNumber)
				return new VectorRectangle(Origin + ScaleToScreen(args.Region.Location),
					ScaleToScreen(args.Region.Size))
					& new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
			else
				return VectorRectangle.Empty;
		}
		public override bool IsVisible(IElement e)
		{
			if (PageNumber >= 0)
			{
				IElement parent = e;
				while (parent.Parent != null)
					parent = parent.Parent;
				if ((object)parent == Document.Pages[PageNumber])
					return true;
			}
			return false;
		}
		/// <summary>
		/// A page that fits within the margins is centred. Otherwise the origin is clamped so that
		/// no gap wider than minMargin appears. Example: a client height of 800, a page height of
		/// 600 and a margin of 20 give 600 ≤ 760, so Y = 100.
		/// </summary>
		protected override Vector ReCalculateOrigin(Vector value)
		{
			if (PageNumber == -1)
				return new Vector(minMargin,minMargin);
			Vector result = value;
			if (VisibleAreaSizeToScreen.Height <= Manager.ClientSize.Height - 2.0 * minMargin)
				result.Y = (Manager.ClientSize.Height - VisibleAreaSizeToScreen.Height) / 2.0;
			else if (result.Y > minMargin)
				result.Y = minMargin;
			else if (Manager.ClientSize.Height - (result.Y + VisibleAreaSizeToScreen.Height) > minMargin)
				result.Y = Manager.ClientSize.Height - (VisibleAreaSizeToScreen .Y + minMargin);
			if (VisibleAreaSizeToScreen.Width + minMargin * 2.0 <= Manager.ClientSize.Width)
				result.X = (Manager.ClientSize.Width - VisibleAreaSizeToScreen.Width) / 2.0;
			else if (result.X > minMargin)
				result.X = minMargin;
			else if (Manager.ClientSize.Width - (result.X + VisibleAreaSizeToScreen.Width) > minMargin)
				result.X = Manager.ClientSize.Width - (VisibleAreaSizeToScreen.X + minMargin);
			return result;
		}
		/// <summary>
		/// PageWidth fits the width within both margins. For example, a client width of 1000, a
		/// margin of 20 and a page width of 800 give 960/800 = 1.2. WholePage takes the smaller of
		/// the width and height fits, and other modes pass unchanged to the base.
		/// </summary>
		protected override Zoom ReCalculateZoom(Zoom value)
		{
			Zoom result = value;
			switch (value.Mode)
			{
				case ZoomMode.PageWidth:
					result = new Zoom(
						ZoomMode.PageWidth,
						(Manager.ClientSize.Width - minMargin * 2.0) / VisibleAreaSize.Width
					);
					break;
				case ZoomMode.WholePage:
					result = new Zoom(
						ZoomMode.WholePage,
						Math.Min(
							(Manager.ClientSize.Width - minMargin * 2.0) / VisibleAreaSize.Width,
							(Manager.ClientSize.Height - minMargin * 2.0) / VisibleAreaSize.Height
						)
					);
					break;
			}
			return base.ReCalculateZoom(result);
		}
		/// <summary>
		/// The rulers span the current page on screen, and their size is 0 when there is no page.
		/// </summary>
		public override double HRulerViewLocation
		{
			get { return Origin.X; }
		}
		public override double HRulerViewSize
		{
			get
			{
				if (PageNumber != -1)
					return ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Width);
				else
					return 0;
			}
		}
		public override double VRulerViewLocation
		{
			get { return Origin.Y; }
		}
		public override double VRulerViewSize
		{
			get
			{
				if (PageNumber != -1)
					return ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Height);
				else
					return 0;
			}
		}
		private void document_Invalidated(object sender, PageInvalidateEventArgs args)
		{
			switch (args.Mode)
			{
				// Adding the first page to an empty document selects it.
				case PageInvalidationMode.PageAdded:
					if (PageNumber == -1)
						PageNumber = 0;
					if (PageNumber == args.PageIndex)
						Manager.Invalidate();
					break;
				// Removing the last page returns to -1, which the setter allows only because the
				// page count is zero. Removal always repaints, since indexes after the removed
				// page shift.
				case PageInvalidationMode.PageRemoved:
					if (Document.Pages.Count == 0)
						PageNumber = -1;
					Manager.Invalidate();
					break;
				case PageInvalidationMode.PageSizeChanged:
					if (PageNumber == args.PageIndex)
						Manager.Invalidate();
					break;
				// Only the part of the changed region that is on the current page and inside the
				// client area is repainted.
				case PageInvalidationMode.RegionInvalidation:
					VectorRectangle visibleRegion = GetVisibleRegion(args);
					if (visibleRegion != VectorRectangle.Empty)
						Manager.Invalidate(visibleRegion);
					break;
			}
		}

	}
}
