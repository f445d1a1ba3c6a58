/*
 * Lays a document's pages out as one vertical column on screen, each page scaled by the zoom,
 * centred horizontally within the widest page's width and separated by a fixed gap. Most
 * operations rebuild this layout on demand: ResetBounds puts the running page top back at Origin,
 * and each MoveNextBound call places the next page and moves that top down, so pages are walked
 * from the first in document order. The shared fields currentBound and pageTop hold the walk's
 * state, and any method that resets them restarts the walk from Origin. Coordinate mapping, hit
 * testing, painting, scrolling, ruler geometry and partial repaints are built on this walk, while
 * CalculateWholeSize caches the total and largest page sizes used for zoom and origin limits.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// Представляет отображение документа в непрерывном виде.
	/// </summary>
	[ExcludeDocumentation]
	public class ContinuedPageView : DocumentView
	{
		//Расстояние между страницами
		double pageGap; 
		//Размер всего видимого пространства 
		Vector wSize = new Vector(0, 0);
		//Максимальный размер одной страницы
		Vector mSize = new Vector(0, 0);
		//Прямоугольник текущей отображаемой страницы
		VectorRectangle currentBound = VectorRectangle.Empty; 
		//Верхняя левая координата следующей отображаемой страницы
		Vector pageTop = Vector.Empty;
		/// <summary>
		/// Инициализирует новый экземпляр <see cref="ContinuedPageView"/> заданными параметрами.
		/// </summary>
		public ContinuedPageView(IDocument document, ViewManager manager): base(document, manager)
		{
			// Page sizes are gathered before Origin is assigned so the cached total and largest
			// sizes reflect the document from the start.
			CalculateWholeSize();
			Origin = new Vector(minMargin,minMargin);
            // The gap is four screen pixels converted by the DocumentDPI / ScreenDPI ratio into
            // the view's screen units.
            pageGap = 4 * DocumentDPI / ScreenDPI; 
			// Page additions, removals, resizes and region changes all arrive through this
			// handler.
			document.Invalidated += new PageInvalidateEventHandler(document_Invalidated);
		}

		protected override Vector LocationToScreen
		{
			get
			{
				// Always empty; page placement comes from Origin through ResetBounds instead.
				return Vector.Empty;
			}
		}

		public override int PageNumber
		{
			get
			{
				//Определяем координату середины видимого пространства
				Vector point = new VectorRectangle(new Vector(0, 0), Manager.ClientSize).Center;
				// The current page is the one whose vertical span holds the middle of the client
				// area; the horizontal coordinate plays no part.
				return PageNumberByPoint(point);
			}
			set
			{
				if (PageNumber != value)
				{
					// Scrolls so that page value's top sits at minMargin by summing the scaled
					// heights of all earlier pages plus one gap after each. For example, two
					// earlier pages 100 screen units tall with a gap of 4 give y = 208, so
					// Origin.Y becomes minMargin - 208.
					double y = 0;
					for (int i = 0; i < value; i++) 	
					{
						y += ScaleToScreen((Document.Pages[i] as IPage).PageSize).Height + pageGap;
					}
					Origin = new Vector(Origin.X, -y + minMargin);
				}
			}
		}

		/// <summary>
		/// Возвращает текущий прямоугольник заполнения.
		/// </summary>
		VectorRectangle CurrentBound
		{
			get
			{
				return currentBound;
			}
		}

		public override Vector ToElement(IElement element, Vector point)
		{
			// The page offset is removed and the point is unscaled first. Element transforms then
			// apply from the outermost element inwards, which reverses the order used in ToView.
			Vector p = point;
			IElement cur = element;
			IElement tmp = element;
			// Transform elements are pushed innermost first, so popping later yields the outermost
			// first.
			Stack chain = new Stack();
			while (cur != null)
			{
				ITransformElement tr = cur as ITransformElement;
				if (tr != null)
				{
					chain.Push(tr);
				}
				tmp = cur;
				cur = cur.Parent;
			}
			// The climb ends at the root element, which must be a page of this document or
			// UnknownElement is thrown.
			IPage page = tmp as IPage; 
			
			if (!Document.Pages.Contains(page))
			{
				throw ModelExceptionBuilder.UnknownElement();
			}
			// The page offset is in screen units, so it is removed before unscaling.
			p = ScaleFromScreen(p - GetPageLocation(page));
			while (chain.Count > 0)
			{
				p = ((ITransformElement)chain.Pop()).TransformToElement(p);
			}
			return p;
		}

		public override VectorRectangle GetElementBounds(IElement element)
		{
			// Only the two mapped corners are used, and the size is their difference.
			VectorRectangle rgn = element.GetBoundedBox();
			Vector tl = ToView(element, rgn.Location);
			return new VectorRectangle(tl, ToView(element, rgn.Location + rgn.Size) - tl);
		}

		/// <summary>
		/// Возвращает координату левого верхнего угла заданной страницы.
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		Vector GetPageLocation(IPage page)
		{
			// Each call rebuilds the layout from the first page until the wanted one is reached,
			// so its cost grows with the page's index; a page not in the document gives
			// UnknownPage.
			ResetBounds();
			foreach (IPage view in Document.Pages)
			{
				MoveNextBound(view);
				if (view == page)
				{
					VectorRectangle lastBound = CurrentBound;
					return lastBound.Location;
				}
			}
			throw ModelExceptionBuilder.UnknownPage();
		}

		/// <summary>
		/// Maps a point from the element's own coordinates to screen: each transform from the
		/// element up to its page is applied innermost first, then the result is scaled and shifted
		/// by the page's location. ToElement is the inverse.
		/// </summary>
		public override Vector ToView(IElement element, Vector point)
		{
			Vector p = point;
			IElement cur = element;
			IElement tmp = element;
			while (cur != null)
			{
				ITransformElement tr = cur as ITransformElement;
				if (tr != null)
				{
					p = tr.TransformFromElement(p);
				}
				tmp = cur;
				cur = cur.Parent;
			}
			// A root that is not a page gives UnknownElement; a page that is not in the document
			// is caught by GetPageLocation.
			IPage page = tmp as IPage;
			if (page == null)
			{
				throw ModelExceptionBuilder.UnknownElement();
			}
			return ScaleToScreen(p) + GetPageLocation(page);
		}
		
		/// <summary>
		/// Рассчитывает прямоугольник, занимаемый на экране новой страницей.
		/// </summary>
		void MoveNextBound(IPage page)
		{
			// The horizontal offset centres narrower pages within the widest page: with a widest
			// width of 800 and a page width of 600, the page starts (800 - 600) / 2 = 100 document
			// units right of pageTop, scaled to screen.
			currentBound = new VectorRectangle(
				pageTop + ScaleToScreen(new Vector(((double)VisibleAreaSize.Width - (double)page.PageSize.Width) / 2, 0.0)),
				ScaleToScreen(page.PageSize));
			// The next page begins one gap below this one.
			pageTop.Y += currentBound.Height + pageGap;
		}

		/// <summary>
		/// Инициализирует текущие прямоугольники заполнения.
		/// </summary>
		void ResetBounds()
		{
			currentBound = VectorRectangle.Empty;
			// Placement starts at Origin, so changing Origin moves every page together.
			pageTop = Origin;
		}

		protected override Vector VisibleAreaSize
		{
			get
			{
				return wSize;
			}
		}

		protected override Vector VisibleAreaSizeToScreen
		{
			get
			{
				// Adds the gaps between pages, one fewer than the page count, to the scaled sum of
				// page heights, since wSize holds no gaps.
				return ScaleToScreen(wSize) + new Vector(0, (double)pageGap*(Document.Pages.Count - 1));
			}
		}

		protected override Vector MaxPageSize
		{
			get
			{
				return mSize;
			}
		}

		/// <summary>
		/// Возвращает область изменений, заданных аргументом <see cref="PageInvalidateEventHandler"/>.
		/// </summary>
		protected override VectorRectangle GetVisibleRegion(PageInvalidateEventArgs args)
		{
			// Only the client area matters; a change on a page that does not intersect it yields
			// Empty and no repaint.
			VectorRectangle area = new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
			ResetBounds();
			// Earlier pages are walked only to advance the layout up to args.PageIndex.
			for (int i = 0; i <= args.PageIndex; i++)
			{
				IPage page = (IPage)Document.Pages[i];
				MoveNextBound(page);
				VectorRectangle rgn = CurrentBound;
				VectorRectangle visible = area & rgn;
				if (!visible.IsEmpty)
				{
					// The changed region is given in page document units, so it is scaled and
					// shifted by the page's top-left.
					if (i == args.PageIndex)
					{
						return new VectorRectangle(rgn.TopLeft +
							ScaleToScreen(args.Region.TopLeft), ScaleToScreen(args.Region.Size));
					}
				}
			}

			return VectorRectangle.Empty;
		}

		/// <summary>
		/// Обрабатывает событие <see cref="IDocument.Invalidated"/>.
		/// </summary>
		void document_Invalidated(object sender, PageInvalidateEventArgs args)
		{
			// Structural changes recompute the cached sizes and repaint the whole frame, since
			// later pages may move.
			switch (args.Mode)
			{
				case PageInvalidationMode.PageAdded:
					CalculateWholeSize();
					Manager.Invalidate();
					break;
				case PageInvalidationMode.PageRemoved:
					CalculateWholeSize();					
					Manager.Invalidate();
					break;
				case PageInvalidationMode.PageSizeChanged:
					CalculateWholeSize();
					Manager.Invalidate();
					break;
				// Region changes repaint just the mapped rectangle, and nothing when that page is
				// off screen.
				case PageInvalidationMode.RegionInvalidation:
					VectorRectangle rgn = GetVisibleRegion(args);
					if (rgn != VectorRectangle.Empty)
					{
						Manager.Invalidate(rgn);
					}
					break;
			}
		}

		/// <summary>
		/// Рассчитывает размер всего видимого пространства, заполняя поля <see cref="wSize"/> и <see cref="mSize"/>.
		/// </summary>
		private void CalculateWholeSize()
		{
			// Both sizes are rebuilt from zero on each call, so removed pages leave no trace.
			wSize = new Vector(0,0);
			mSize = new Vector(0,0);
			foreach(IPage page in Document.Pages)
			{
				// wSize describes the column: widest width and summed height, without gaps. mSize
				// takes the largest width and height separately, possibly from different pages;
				// pages of 600x800 and 800x600 give wSize 800x1400 and mSize 800x800.
				wSize.X = Math.Max(wSize.X, page.PageSize.X);
				wSize.Y += page.PageSize.Y;
				mSize.X = Math.Max(mSize.X, page.PageSize.X);
				mSize.Y = Math.Max(mSize.Y, page.PageSize.Y);
			}
		}		
		
		/// <summary>
		/// Выполняет обработку события <see cref="DocumentView.Paint"/>.
		/// </summary>
		public override void Paint(PaintArguments args)
		{
			VectorRectangle clip = args.ClipRectangle;
			// Pages outside both the paint clip and the client area are skipped.
			VectorRectangle area = clip & new VectorRectangle(0, 0, Manager.ClientSize.Width,Manager.ClientSize.Height);

			ResetBounds();
			foreach (IPage page in Document.Pages)
			{
				MoveNextBound(page);
				VectorRectangle rgn = CurrentBound;
				VectorRectangle intersection = area & rgn;
				if (!intersection.IsEmpty)
				{				
					// Each visible page is drawn in its own group whose matrix moves the origin to
					// the page's screen top-left and scales by the zoom, so the page paints in its
					// own document units.
					using (Matrix m = new Matrix())
					{
						args.Stream.BeginGroup();
						m.Translate((float)rgn.X, (float)rgn.Y);
						m.Scale((float)Zoom.Scale, (float)Zoom.Scale);
						args.Stream.Transform(m);
						VectorRectangle br = page.GetBoundedBox();
						args.Stream.FillRectangle(new SolidFill(Color.White),
							new VectorRectangle(0, 0, br.Width, br.Height)); 
						// The border width is one pixel in screen units, unscaled so that the zoom
						// in the matrix brings it back to one pixel.
						args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Solid, Color.Black, ScaleFromScreen(1.0 * DocumentDPI / ScreenDPI)),
							new VectorRectangle(0, 0, br.Width, br.Height));
						// The grid is drawn only when the manager offers an IGridService, and
						// before the page content so content lies on top.
						IGridService gridService = (IGridService)(Manager.GetService(typeof(IGridService)));
						if (gridService != null)
						{
							gridService.Paint(args.Stream, new VectorRectangle(0, 0, br.Width, br.Height), DocumentDPI / ScreenDPI, Zoom.Scale);
						}
							
						// The clip is shifted into the page's coordinates and converted to document units.
						page.Paint(new PaintArguments(args.Stream,
							new VectorRectangle(ScaleFromScreen(args.ClipRectangle.Location - rgn.Location), ScaleFromScreen(args.ClipRectangle.Size))));
						args.Stream.EndGroup();
						// The current element's dotted red frame is drawn after the page group
						// closes, so the page translation does not apply to it, and only for the
						// page that holds that element.
						if ((CurrentElement != null) && (Document.Pages.IndexOf(page) == CurrentElementPage))
						{
							m.Reset();
							m.Scale((float)Zoom.Scale, (float)Zoom.Scale);
							args.Stream.BeginGroup();
							IElement el = CurrentElement as IElement;
							VectorRectangle br1 = el.GetBoundedBox();
							Vector point1 = ToView(el, br1.Location);
							Vector point2 = ToView(el, br1.Location + br1.Size);
							Stroke stroke = new SimpleStroke(LineStyle.Dot, Color.Red, 10);
							args.Stream.DrawRectangle(stroke, new VectorRectangle(point1, point2 - point1));
							args.Stream.EndGroup();
						}
					}
				}
			}
		}

		/// <summary>
		/// Возвращает масштаб отображения документа.
		/// </summary>
		protected override Zoom ReCalculateZoom(Zoom value)
		{
			Zoom newValue = value;
			switch (value.Mode)
			{
				// PageWidth fits the widest page across the client less both margins; a client
				// 1000 wide, minMargin 20 and widest page 800 give (1000 - 40) / 800 = 1.2.
				case ZoomMode.PageWidth:
					//(Размер контрола минус универсальный отступ) / Ширину страницы
					newValue = new Zoom(ZoomMode.PageWidth, (Manager.ClientSize.Width - minMargin * 2) / VisibleAreaSize.Width);
					break;
				case ZoomMode.WholePage:
					//Минимальный из масштабов, когда страница полностью умещается на экране
					double scaleX = ((Manager.ClientSize.Width - minMargin * 2) / MaxPageSize.Width);
					double scaleY = ((Manager.ClientSize.Height - minMargin * 2) / MaxPageSize.Height);
					newValue = new Zoom(ZoomMode.WholePage, Math.Min(scaleX, scaleY));
					break;
			}
			return base.ReCalculateZoom(newValue);
		}
		
		/// <summary>
		/// Позиционирует содержимое контрола в соответсвии с его общим размером и текущим масштабом.
		/// </summary>
		protected override Vector ReCalculateOrigin(Vector value)
		{
			Vector newValue = value;
			// Content size in screen units; the vertical checks add the gaps, which wSize lacks.
			Vector realWSize = ScaleToScreen(wSize);
			//Расстояние между страницами
			double pGap = pageGap * (Document.Pages.Count - 1);

			//Если вся ширина не превосходит длину контрола, центрируем по ширине
            if (realWSize.Width + 2 * minMargin <= Manager.ClientSize.Width)
			{
				// Content narrower than the client is centred: a client 1000 wide and content 600
				// wide give X = 200.
				newValue.X = (Manager.ClientSize.Width - realWSize.Width) / 2;
			}
			//иначе если отсутствует левый отступ, устанавливаем минимально 
			//возможный
			else if (newValue.X > minMargin)
			{
				// Otherwise the left edge is never allowed further right than minMargin.
				newValue.X = minMargin;
			}
			//иначе если самый левый край страницы не достигает правого края контрола, то устанавливаем 
			//максимальное смещение координаты по Х
			else if ((Manager.ClientSize.Width - (newValue.X + realWSize.Width)) > minMargin)
			{
				double width = Manager.ClientSize.Width;
				// And the right edge never leaves more than minMargin of empty client on the
				// right.
				newValue.X = width - (realWSize.X + minMargin);
			}

			//Аналогично для Y
            if (realWSize.Height + pGap + 2 * minMargin <= Manager.ClientSize.Height)
			{
				// The same rules apply vertically, with the total gap height added to the content
				// height.
				newValue.Y = (Manager.ClientSize.Height - realWSize.Height - pGap) / 2;
			}
			else if (newValue.Y > minMargin)
			{
				newValue.Y = minMargin;
			}
			else if ((Manager.ClientSize.Height - (newValue.Y + realWSize.Height + pGap)) > minMargin)
			{
				newValue.Y = Manager.ClientSize.Height - (realWSize.Y + pGap + minMargin);
			}
			return newValue;
		}

		int PageNumberByPoint(Vector point)
		{
			// A local copy of Origin is used so this walk does not disturb the shared currentBound
			// and pageTop.
			Vector pageTop = Origin;
			for (int i = 0; i < Document.Pages.Count; i++)
			{
				IPage page = (IPage)Document.Pages[i];
				VectorRectangle pageBounds = new VectorRectangle(pageTop, ScaleToScreen(page.PageSize));
				// The first page whose top lies below the point ends the search and the previous
				// page is returned; a point above the first page gives 0, one below every top
				// gives the last page, and an empty document gives -1.
				if (point.Y < pageBounds.Top)
				{
					return Math.Max(i - 1, 0);
				}
				else
				{
					pageTop.Y += pageBounds.Height + pageGap;
				}
			}
			return Document.Pages.Count - 1;
		}
		
		public override void EnsureVisible(IElement element)
		{
			Vector newOrigin = Origin;
			// The element's page is found by climbing Parent links to the root; an element with no
			// parent leaves nothing to do.
			ICompositeElement page = element.Parent;
			if (page != null)
			{
				while (page.Parent != null)
				{
					page = page.Parent;
				}
			}
			if (page != null)
			{
				// Origin changes are wrapped in BeginUpdate and EndUpdate, the latter in finally
				// so an exception cannot leave updates suspended.
				Manager.BeginUpdate();
				try
				{
					VectorRectangle visible = new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
					ResetBounds();
					foreach (IPage p in Document.Pages)
					{
						MoveNextBound(p);
						VectorRectangle bounds = CurrentBound;
						if (p == page)
						{
							VectorRectangle elementBounds = ScaleToScreen(element.GetBoundedBox());
							elementBounds.Location += bounds.Location;
							// Scrolls by the least amount that brings the element's box into the
							// client area; bottom and right are checked first, so a box larger
							// than the view ends up aligned to the bottom or right.
							if (elementBounds.Bottom > visible.Bottom)
							{
								newOrigin.Y -= elementBounds.Bottom - visible.Bottom;
							}
							else if (elementBounds.Top < visible.Top)
							{
								newOrigin.Y -= elementBounds.Top - visible.Top;
							}
							if (elementBounds.Right > visible.Right)
							{
								newOrigin.X -= elementBounds.Right - visible.Right;
							}
							else if (elementBounds.Left < visible.Left)
							{
								newOrigin.X -= elementBounds.Left - visible.Left;
							}
							Origin = newOrigin;
						}
					}
				}
				finally
				{
					Manager.EndUpdate();
				}
			}
		}

		public override IElement GetElementAt(Vector point)
		{
			VectorRectangle area = new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
			//Устанавливаем текущий прямоугольник отображения в начальный
			ResetBounds();

			foreach(IPage page in Document.Pages)
			{
				//Сдвигаем области заполнения
				MoveNextBound(page);
				VectorRectangle rgn = CurrentBound;
				// Points in the gaps or margins match no page and give null; a hit is passed to
				// the page in its own document units.
				if (rgn.Contains(point))
				{
					return page.GetElementAt(ScaleFromScreen(point - rgn.Location));
				}
			}
			return null;
		}
		protected override double GapsHeight(Vector center)
		{
			// The page under the centre has that many gaps above it, so page index 3 gives 3 *
			// pageGap.
			int i = PageNumberByPoint(center);
			return i * pageGap;
		}
		public override double HRulerViewLocation
		{
			get
			{
				if (PageNumber != -1)
				{
					Vector origin = Origin;
					// Mirrors the centring in MoveNextBound so the horizontal ruler lines up with
					// the current page's left edge; an empty document, where PageNumber is -1,
					// gives 0.
					return origin.X + (VisibleAreaSizeToScreen.Width -
						ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Width)) / 2;
				}
				return 0;
			}
		}
		public override double HRulerViewSize
		{
			get
			{
				if (PageNumber != -1)
				{
					return ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Width);
				}
				return 0;
			}
		}
		public override double VRulerViewLocation
		{
			get
			{
				if (PageNumber == -1) return 0;
				IPage page = Document.Pages[PageNumber] as IPage;
				if (page == null) return 0;
				// The layout is walked to find the current page's top; unlike GetPageLocation, a
				// miss throws PageNotFound.
				ResetBounds(); 
				foreach (IPage p in Document.Pages)
				{
					MoveNextBound(p);
					VectorRectangle rgn = CurrentBound;
					if (p == page)
					{
						return rgn.Location.Y;
					}
				}
				throw ModelExceptionBuilder.PageNotFound();
			}
		}
		/// <summary>
		/// The vertical ruler length is the current page's scaled height, or 0 with no pages.
		/// </summary>
		public override double VRulerViewSize
		{
			get
			{
				if (PageNumber != -1)
				{
					return ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Height);
				}
				return 0;
			}		}
	}
}
