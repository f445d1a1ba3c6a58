  using System;
  using System.Drawing;
  using SysaVel.Framework.Drawing;
  using SysaVel.Framework.Model;
  using System.Drawing.Drawing2D;
  using System.Security;
  using SysaVel.Framework.Model.Viewing;
  
  namespace SysaVel.Framework.Model.Viewing
  {
      /// <summary>
      /// Представление <see cref="IDocument"/>, показывающее несколько страниц.
      /// </summary>
      [ExcludeDocumentation]
      public class MultiPageView : DocumentView
      {
          /// <summary>
          /// Инициализирует новый экземпляр <see cref="MultiPageView"/> для заданного <see cref="IDocument"/>.
          /// </summary>
          /// <param name="document"><see cref="IDocument"/>, документ.</param>
          /// <param name="manager"><see cref="ViewManager"/>, который отображает это представление.</param>
          /// <param name="horizontalPageCount">Начальное значение свойства <see cref="HorizontalPageCount"/>.</param>
          /// <param name="verticalPageCount">Начальное значение свойства <see cref="VerticalPageCount"/>.</param>
          public MultiPageView(IDocument document, ViewManager manager, int horizontalPageCount, int verticalPageCount) : base(document, manager)
          {
              // The counts are assigned before groupNumber, so FirstVisiblePage and GroupCount
              // already see a positive page grid; a non-positive count throws here unless it
              // equals the field's current value, zero on first assignment.
              HorizontalPageCount = horizontalPageCount;
              VerticalPageCount = verticalPageCount;
              // Group -1 marks a document with no pages; FirstVisiblePage then reports -1, and
              // GetPageCountInRow and GetRowSize return zero and an empty size.
              if (Document.Pages.Count > 0)
                  groupNumber = 0;
              else
                  groupNumber = -1;
              // -1 means no page has focus yet; the PageNumber getter then picks the page nearest
              // the client origin on first read.
              pageNumber = -1;
              // The view subscribes to the document here and never unsubscribes in this class, so
              // the document keeps a reference to the view.
              Document.Invalidated += new PageInvalidateEventHandler(Document_Invalidated);
          }
  
          /// <summary>
          /// Получает значение "внутренней" начальной точки для преобразования координат из
          /// графического конвейера в представление (экран) (т.е. значение, добавляемое к
          /// точке на графическом конвейере).
          /// </summary>
          /// <value>Значение "внутренней" начальной точки для преобразования координат из
          /// графического конвейера в представление (экран).</value>
          protected override Vector LocationToScreen
          {
              get
              {
                  // Page placement already includes Origin in GetPageBounds, so no extra inner
                  // offset is added when converting to screen.
                  return new Vector(0, 0);
              }
          }
  
          #region Свойства, определяющие информацию о расположении страниц
          int horizontalPageCount, verticalPageCount;
          /// <summary>
          /// Возвращает или устанавливает число страниц в одном ряду страниц.
          /// </summary>
          /// <value>Число страниц в одном ряду страниц.</value>
          public int HorizontalPageCount
          {
              get
              {
                  return horizontalPageCount;
              }
              set
              {
                  if (horizontalPageCount != value)
                  {
                      if (value <= 0) throw ExceptionBuilder.ArgumentNegativeOrZero("value");
                      horizontalPageCount = value;
                      Manager.Invalidate();
                  }
              }
          }
          /// <summary>
          /// Возвращает или устанавливает число страниц в одном столбце страниц.
          /// </summary>
          /// <value>Число страниц в одном столбце страниц.</value>
          public int VerticalPageCount
          {
              get
              {
                  return verticalPageCount;
              }
              set
              {
                  if (verticalPageCount != value)
                  {
                      if (value <= 0) throw ExceptionBuilder.ArgumentNegativeOrZero("value");
                      verticalPageCount = value;
                      Manager.Invalidate();
                  }
              }
          }
  
          private int GroupCount
          {
              get
              {
                  // Ceiling division: 10 pages in a 3 x 2 grid give 10 / 6 = 1 plus one partial
                  // group, 2 groups.
                  int result = Document.Pages.Count / (HorizontalPageCount * VerticalPageCount);
                  if (Document.Pages.Count % (HorizontalPageCount * VerticalPageCount) > 0) result++;
                  return result;
              }
          }
          int groupNumber;
          private int GroupNumber
          {
              get
              {
                  return groupNumber;
              }
              set
              {
                  if (value != groupNumber)
                  {
                      // A group may start exactly at Pages.Count, so with 6 pages and a 3 x 2 grid
                      // the value 1 is accepted and leaves an empty group.
                      if (value * VerticalPageCount * HorizontalPageCount > Document.Pages.Count)
                      {
                          throw ExceptionBuilder.InvalidArgumentTogetherMultiplePropertiesState(
                              "value", new String[] { "Document.Pages.Count", "VerticalPageCount", "HorizontalPageCount"}
                              );
                      }
                      groupNumber = value;
                      Manager.Invalidate();
                  }
              }
          }
          private int FirstVisiblePage
          {
              get
              {
                  if (groupNumber >= 0)
                      return groupNumber * VerticalPageCount * HorizontalPageCount;
                  else
                      return -1;
              }
              set
              {
                  if (FirstVisiblePage != value)
                  {
                      if (value >= Document.Pages.Count || value < -1)
                          ExceptionBuilder.ArgumentOutOfEnumerableRange("value", "Document.Pages");
                      if (value == -1 && Document.Pages.Count > 0)
                          throw ExceptionBuilder.InvalidArgumentTogetherPropertyState("value", "Document.Pages.Count");
                      // Integer division picks the group containing the page, so any page of a
                      // group yields the same group.
                      GroupNumber = value / (HorizontalPageCount * VerticalPageCount);
                  }
              }
          }
          int pageNumber;
          /// <summary>
          /// Возвращает или устанавливает номер страницы на которой расположен фокус отображаемых страниц.
          /// </summary>
          /// <value>Номер страницы на которой расположен фокус отображаемых страниц.</value>
          public override int PageNumber
          {
              get
              {
                  // With no page shown there is none (-1). On first read, or while the focused
                  // page lies outside the shown group, the page nearest point (0,0) in screen
                  // space is taken.
                  if (FirstVisiblePage == -1)
                      return -1;
                  if (pageNumber == -1)
                      pageNumber = GetPageAt(new Vector(0, 0));
                  else if (pageNumber >= FirstVisiblePage && pageNumber < FirstVisiblePage + VerticalPageCount * HorizontalPageCount)
                  {
                      VectorRectangle bounds = GetPageBounds(pageNumber);
                      VectorRectangle area = new VectorRectangle(new Vector(0, 0), Manager.ClientSize);
                      // The focused page is kept while it still overlaps the client area;
                      // otherwise the loop searches for a visible page of the same group.
                      if ((bounds & area) == VectorRectangle.Empty)
                      {
                          // The loop does not stop at the first match, so pageNumber can be
                          // shifted again on later iterations.
                          for (int i = 1; i < VerticalPageCount * HorizontalPageCount; i++)
                          {
                              if (pageNumber + i >= FirstVisiblePage && pageNumber + i < FirstVisiblePage + VerticalPageCount * HorizontalPageCount &&
                                  (GetPageBounds(pageNumber + i) & area) != VectorRectangle.Empty)
                              {
                                  pageNumber += i;
                              }
                              else if (pageNumber - i >= FirstVisiblePage && pageNumber - i < FirstVisiblePage + VerticalPageCount * HorizontalPageCount &&
                                  (GetPageBounds(pageNumber - i) & area) != VectorRectangle.Empty)
                              {
                                  pageNumber -= i;
                              }
                          }
                      }
                  }
                  else
                      pageNumber = GetPageAt(new Vector(0, 0));
                  return pageNumber;
              }
              set
              {
                  if (PageNumber != value)
                  {
                      if (value >= Document.Pages.Count || value < -1)
                          throw ExceptionBuilder.ArgumentOutOfEnumerableRange("value", "Document.Pages");
                      if (value == -1 && Document.Pages.Count != 0)
                          throw ExceptionBuilder.InvalidArgumentTogetherPropertyState("value", "Document.Pages.Count");

                      // value / (grid size) is the group index of the page, compared with the
                      // shown group.
                      if (value / (HorizontalPageCount * VerticalPageCount) != GroupNumber)
                          FirstVisiblePage = value;
                      pageNumber = value;
                      // GetPageBounds requires the page to be in the shown group, so the group has
                      // to be switched before this call.
                      VectorRectangle bounds = GetPageBounds(pageNumber);
                      // Origin is moved within one BeginUpdate/EndUpdate pair so the scroll and
                      // repaint appear as a single update.
                      Manager.BeginUpdate();
                      Origin = bounds.Location;
                      Manager.Invalidate();
                      Manager.UpdateView();
                      Manager.EndUpdate();
                  }
              }
          }
          #endregion

          /// <summary>
          /// Вычисляет минимальные размеры (в пикселах), которые требуются представлению для отображения.
          /// </summary>
          /// <value>Минимальные размеры, требуемые представлению для отображения (в пикселах).</value>
          protected override Vector VisibleAreaSizeToScreen
          {
              get
              {
                  Vector result = Vector.Empty;
                  for (int i = 0; i < VerticalPageCount; i++)
                  {
                      // Rows past the last page have no pages, so the sum stops at the first empty
                      // row.
                      if (GetPageCountInRow(i) == 0) break;
                      Vector size = GetRowSize(i);
                      // Width is the widest row including gaps of minMargin between its pages;
                      // height adds each row plus a margin between rows. Two rows of 2 pages
                      // 100x150 pixels with minMargin 10 give 210 x 310.
                      result = new Vector(
                          Math.Max(result.Width, ScaleToScreen(size.Width) + minMargin * Math.Max(0, GetPageCountInRow(i) - 1)),
                          result.Height + ScaleToScreen(size.Height) + (i > 0 ? minMargin : 0)
                      );
                  }
                  return result;
              }
          }

          /// <summary>
          /// Вычисляет минимальные размеры текущей страницы (в системе измерений документа),
          /// которые требуются представлению для ее отображения.
          /// </summary>
          /// <value>Минимальные размеры текущей страницы, требуемые представлению для отображения
          /// (в системе измерений документа).</value>
          protected override Vector VisibleAreaSize
          {
              get
              {
                  Vector result = Vector.Empty;
                  for (int i = 0; i < VerticalPageCount; i++)
                  {
                      if (GetPageCountInRow(i) == 0) break;
                      Vector size = GetRowSize(i);
                      // Same sum as VisibleAreaSizeToScreen but unscaled, while minMargin is still
                      // added as it stands.
                      result = new Vector(
                          Math.Max(result.Width, size.Width + minMargin * Math.Max(0, GetPageCountInRow(i) - 1)),
                          result.Height + size.Height + (i > 0 ? minMargin : 0)
                      );
                  }
                  return result;
              }
          }

          #region Видимые функциональные возможности

          /// <summary>
          /// Возвращает область текущего <see cref="MultiPageView"/>, которую необходимо обновить по результату выполнения заданного <c>args</c> <see cref="PageInvalidateEventArgs"/>.
          /// </summary>
          /// <param name="args">Аргументы текущего события <see cref="PageInvalidateEventArgs"/>, содержашие обновляемые параметры.</param>
          /// <returns><see cref="VectorRectangle"/>, область обновляемого документа.</returns>
          protected override VectorRectangle GetVisibleRegion(PageInvalidateEventArgs args)
          {
              return default(VectorRectangle);
          }

          /// <summary>
          /// Возвращает номер страницы, расстояние от центра которой до определенной точки является наименьшим.
          /// </summary>
          /// <param name="p">Точка, относительно которой проверяется расстояние.</param>
          /// <returns>Номер страницы.</returns>
          private int GetPageAt(Vector p)
          {
              // Starts from the first page of the group and keeps the closest page; ties keep the
              // lower index.
              int result = FirstVisiblePage;
              VectorRectangle bounds = GetPageBounds(result);
              double dist = bounds.GetDistance(p);
              // The loop runs over the grid, stopping at the last page of the document.
              for (int i = FirstVisiblePage + 1; i < FirstVisiblePage + HorizontalPageCount * VerticalPageCount && i < Document.Pages.Count; i++)
              {
                  VectorRectangle r = GetPageBounds(i);
                  double d = r.GetDistance(p);
                  if (d < dist)
                  {
                      result = i;
                      dist = d;
                  }
              }
              return result;
          }

          /// <summary>
          /// Преобразует координаты заданной точки <see cref="Vector"/> из системы
          /// координат заданного элемента <see cref="IElement"/> в систему координат
          /// ту-стороннего представления <see cref="View"/>.
          /// </summary>
          /// <param name="element"><see cref="IElement"/> элемент, в системе координат и в системе
          /// координат родителя которого выполняется преобразование.</param>
          /// <param name="point"><see cref="Vector"/> точка, координаты которой выполняются.</param>
          /// <returns><see cref="Vector"/> точка с преобразованными координатами.</returns>
          public override Vector ToView(IElement element, Vector point)
          {
              // An element's page is its topmost ancestor; an element with no parent gives a null
              // root, which is not found in Pages.
              ICompositeElement root = element.Parent;
              if (root != null)
              {
                  while (root.Parent != null)
                      root = root.Parent;
              }
              int index = Document.Pages.IndexOf(root);
              if (FirstVisiblePage == -1 || index < FirstVisiblePage || index >= FirstVisiblePage + VerticalPageCount * HorizontalPageCount)
                  throw ModelExceptionBuilder.UnknownElement();

              // Page-local coordinates are scaled to pixels and shifted by the page's top-left
              // corner on screen.
              return ScaleToScreen(point) + GetPageBounds(index).Location;
          }

          private VectorRectangle GetPageBounds(int index)
          {
              // Only pages of the shown group that exist in the document have bounds.
              if (index < FirstVisiblePage || index >= FirstVisiblePage + VerticalPageCount * HorizontalPageCount ||
                  index >= Document.Pages.Count || index < 0)
                  throw ExceptionBuilder.ArgumentInvalid("index");
              // Row within the grid: with 3 pages per row, page 7 of a group starting at 6 is in
              // row 0.
              int rowNumber = (index - FirstVisiblePage) / HorizontalPageCount;
              Vector origin = Origin;
              double y = origin.Y;
              for (int i = 0; i < rowNumber; i++)
                  y += ScaleToScreen(GetRowSize(i)).Height + minMargin;
  
              Vector visibleSizeS = ScaleToScreen(GetRowSize(rowNumber)) + new Vector(minMargin * Math.Max(0, GetPageCountInRow(rowNumber) - 1), 0);
              Vector visibleSizeSt = VisibleAreaSizeToScreen;
              // Each row is centered horizontally within the widest row.
              double x = origin.X + (visibleSizeSt.Width - visibleSizeS.Width) / 2;
              // Each page is centered vertically within its row's height.
              y += (visibleSizeS.Height - ScaleToScreen((Document.Pages[index] as IPage).PageSize).Height) / 2;
              for (int i = FirstVisiblePage + rowNumber * HorizontalPageCount; i < index; i++)
                  x += ScaleToScreen((Document.Pages[i] as IPage).PageSize).Width + minMargin;
              return new VectorRectangle(
                  new Vector(x, y),
                  ScaleToScreen((Document.Pages[index] as IPage).PageSize)
              );
          }
  
          /// <summary>
          /// Возвращает IElement элемент, находящийся в заданной тчк экрана.
          /// </summary>
          /// <param name="point">Вектор x,y точки поиска.</param>
          /// <returns>Элемент IElement, где находится тчк поиска.</returns>
          public override IElement GetElementAt(Vector point)
          {
              if (FirstVisiblePage != -1)
              {
                  // Pages are tested in order, so overlapping bounds resolve to the lower index.
                  for (int i = FirstVisiblePage; i < FirstVisiblePage + HorizontalPageCount * VerticalPageCount && i < Document.Pages.Count; i++)
                  {
                      VectorRectangle elementBounds = GetPageBounds(i);
                      if (elementBounds.Contains(point))
                          return (Document.Pages[i] as IPage).GetElementAt(ScaleFromScreen(point - elementBounds.Location));
                  }
              }
              return null;
          }

          /// <summary>
          /// Отображает (перерисовывает) непосредственно представление.
          /// </summary>
          /// <param name="args"><see cref="PaintArguments"/>, аргументы отображения (перерисовки).</param>
          public override void Paint(PaintArguments args)
          {
              if (FirstVisiblePage != -1)
              {
                  Vector visibleSize = VisibleAreaSizeToScreen;
                  Vector origin = Origin;
                  double y = origin.Y;
                  for (int i = 0; i < VerticalPageCount; i++)
                  {
                      Vector visibleSizeS = ScaleToScreen(GetRowSize(i)) + new Vector(minMargin * Math.Max(0, GetPageCountInRow(i) - 1), 0);
                      double xS = origin.X + (visibleSize.Width - visibleSizeS.Width) / 2;
                      for (int j = 0; j < HorizontalPageCount; j++)
                      {
                          // Rows are filled left to right, so the first missing page ends painting
                          // of the whole grid.
                          if (FirstVisiblePage + i * HorizontalPageCount + j >= Document.Pages.Count) return;
                          IPage page = Document.Pages[FirstVisiblePage + i * HorizontalPageCount + j] as IPage;
                          Vector pageSize = ScaleToScreen(page.PageSize);
                          VectorRectangle pageBounds = new VectorRectangle(xS, y + (visibleSizeS.Height - pageSize.Height) / 2, pageSize.Width, pageSize.Height);

                          VectorRectangle visibleBounds = pageBounds & args.ClipRectangle;
                          // An empty clip rectangle means paint every page.
                          if (visibleBounds != VectorRectangle.Empty || args.ClipRectangle == VectorRectangle.Empty)
                          {
                              using (Matrix transform = new Matrix())
                              {
                                  // Translate then scale so page drawing uses document units with
                                  // its origin at the page's top-left corner.
                                  transform.Translate((float)pageBounds.X, (float)pageBounds.Y);
                                  transform.Scale((float)Zoom.Scale, (float)Zoom.Scale);
                                  args.Stream.BeginGroup();
                                  args.Stream.Transform(transform);
  
                                  args.Stream.FillRectangle(Color.White, new VectorRectangle(0, 0, page.PageSize.Width, page.PageSize.Height));
                                  // The border width is one screen pixel expressed in document
                                  // units, so it stays thin at any zoom.
                                  args.Stream.DrawRectangle(
                                      new SimpleStroke(LineStyle.Solid, Color.Black, ScaleFromScreen(1.0 * DocumentDPI / ScreenDPI)),
                                      new VectorRectangle(0, 0, page.PageSize.Width, page.PageSize.Height)
                                  );
                                  // The page clip is the visible part in page document units.
                                  page.Paint(new PaintArguments(args.Stream, args.ClipRectangle == VectorRectangle.Empty ? VectorRectangle.Empty :
                                      new VectorRectangle(ScaleFromScreen(visibleBounds.Location - pageBounds.Location), ScaleFromScreen(visibleBounds.Size))));
                                  args.Stream.EndGroup();
                              }
                          }
                          // Advances x by the page width and the gap even when the page was
                          // skipped as outside the clip.
                          xS = xS + pageSize.Width + minMargin;
                      }
                      y += visibleSizeS.Height + minMargin;
                  }
              }
          }

          public override void EnsureVisible(IElement element)
          {
              // The element's page is its topmost ancestor; elements without a parent are ignored.
              ICompositeElement root = element.Parent;
              while (root != null && root.Parent != null)
                  root = root.Parent;
              if (root != null)
              {
                  Manager.BeginUpdate();
                  int page;
                  for (page = 0; page < Document.Pages.Count; page++)
                  {
                      if (object.ReferenceEquals(Document.Pages[page], root))
                      {
                          if (PageNumber == page) break;
                          // Switching the focused page moves Origin to that page first; the
                          // adjustment below then scrolls to the element inside it.
                          PageNumber = page;
                          break;
                      }
                  }
                  Vector origin = Origin;
                  try
                  {
                      VectorRectangle visibleArea = new VectorRectangle(0, 0, Manager.ClientSize.Width, Manager.ClientSize.Height);
                      VectorRectangle bounds = ScaleToScreen(element.GetBoundedBox());
                      bounds.Location = bounds.Location + GetPageBounds(PageNumber).Location;
                      // Scrolls by the smallest shift that brings the element's far edge or near
                      // edge into the client area; the bottom and right edges take priority.
                      if (bounds.Bottom > visibleArea.Bottom)
                          origin.Y -= bounds.Bottom - visibleArea.Bottom;
                      else if (bounds.Top < visibleArea.Top)
                          origin.Y -= bounds.Top - visibleArea.Top;
                      if (bounds.Right > visibleArea.Right)
                          origin.X -= bounds.Right - visibleArea.Right;
                      else if (bounds.Left < visibleArea.Left)
                          origin.X -= bounds.Left - visibleArea.Left;
                      Origin = origin;
                  }
                  finally
                  {
                      // EndUpdate runs even if bounds lookup throws, keeping the manager's update
                      // calls paired.
                      Manager.EndUpdate();
                  }
              }

          }

          /// <summary>
          /// Пересчитывает координату в соотвествии с наличием страницы в представлении.
          /// </summary>
          /// <param name="value">Значение точки начала для пересчета.</param>
          /// <returns>Пересчитанное значение точки начала.</returns>
          protected override Vector ReCalculateOrigin(Vector value)
          {
              // With no pages the origin sits at one margin from the client corner.
              if (GroupNumber == -1)
                  return new Vector(minMargin, minMargin);
              Vector result = value;
              Vector vS = VisibleAreaSizeToScreen;
              // Content that fits, margins included, is centered; otherwise the origin is clamped
              // so no more than minMargin of empty space shows at the near edge.
              if (vS.Height <= Manager.ClientSize.Height - 2 * minMargin)
                  result.Y = (Manager.ClientSize.Height - VisibleAreaSizeToScreen.Height) / 2;
              else if (result.Y > minMargin)
                  result.Y = minMargin;
              else if (Manager.ClientSize.Height - (result.Y + VisibleAreaSizeToScreen.Height) > minMargin)
                  result.Y = Manager.ClientSize.Height - (VisibleAreaSizeToScreen.Y + minMargin);

              // The same rule on the horizontal axis.
              if (VisibleAreaSizeToScreen.Width + minMargin * 2 <= Manager.ClientSize.Width)
                  result.X = (Manager.ClientSize.Width - VisibleAreaSizeToScreen.Width) / 2;
              else if (result.X > minMargin)
                  result.X = minMargin;
              else if (Manager.ClientSize.Width - (result.X + VisibleAreaSizeToScreen.Width) > minMargin)
                  result.X = Manager.ClientSize.Width - (VisibleAreaSizeToScreen.X + minMargin);
              return result;
          }
          /// <summary>
          /// Возвращает количество страниц в заданном ряду страниц.
          /// </summary>
          /// <param name="row">Номер ряда страниц документа.</param>
          private int GetPageCountInRow(int row)
          {
              if (row < 0)
                  throw ExceptionBuilder.ArgumentNegative("row");
              if (row >= VerticalPageCount)
                  throw ExceptionBuilder.ArgumentGreaterOrEqualLimitation("row", "VerticalPageCount");
              if (FirstVisiblePage != -1)
                  return Math.Min(Math.Max(Document.Pages.Count - (FirstVisiblePage + row * HorizontalPageCount), 0), HorizontalPageCount);
              return 0;
          }
          /// <summary>
          /// Возвращает размеры заданного ряда страниц.
          /// </summary>
          /// <param name="row">Номер ряда страниц документа.</param>
          /// <returns><see cref="Vector"/> Максимальный размер ряда страниц.</returns>
          private Vector GetRowSize(int row)
          {
              if (row < 0)
                  throw ExceptionBuilder.ArgumentNegative("row");
              if (row >= VerticalPageCount)
                  throw ExceptionBuilder.ArgumentGreaterOrEqualLimitation("row", "VerticalPageCount");

              int firstPage = FirstVisiblePage;
              if (firstPage != -1)
              {
                  firstPage += row * HorizontalPageCount;
                  Vector result = Vector.Empty;
                  // Row size is the sum of page widths and the tallest page height, in document
                  // units, without gaps.
                  for (int i = firstPage; i < Document.Pages.Count && i < firstPage + HorizontalPageCount; i++)
                  {
                      result = new Vector(
                              result.Width + (Document.Pages[i] as IPage).PageSize.Width,
                              Math.Max(result.Height, (Document.Pages[i] as IPage).PageSize.Height)
                              );
                  }
                  return result;
              }
              else
                  return Vector.Empty;
          }

          #region Реализация интерфейса IRulerizedView

          /// <summary>
          /// Получает размер горизонтальной линейки.
          /// </summary>
          /// <value>Размер горизонтальной линейки (в пикселах).</value> 
          public override double HRulerViewSize
          {
              get
              {
                  // Rulers follow the focused page, so each read may recompute PageNumber.
                  if (PageNumber != -1)
                      return ScaleToScreen((Document.Pages[PageNumber] as IPage).PageSize.Width);
                  else
                      return 0;
              }
          }

          /// <summary>
          /// Получает текущее значение смещения горизонтальной линейки.
          /// </summary>
          /// <value>Значение в границах области видимости линейки (в пикселах).</value>
          public override double HRulerViewLocation
          {
              get
              {
                  if (PageNumber != -1)
                      return GetPageBounds(PageNumber).Location.X;
                  else
                      return 0;
              }
          }

          /// <summary>
          /// Получает текущее значение смещения вертикальной линейки.
          /// </summary>
          /// <value>Значение в границах области видимости линейки (в пикселах).</value>
          public override double VRulerViewLocation
          {
              get
              {
                  if (PageNumber != -1)
                      return GetPageBounds(PageNumber).Location.Y;
                  else
                      return 0;
              }
          }

          /// <summary>
          /// Получает размер вертикальной линейки.
          /// </summary>
          /// <value>Размер вертикальной линейки (в пикселах).</value> 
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

          #endregion

          #region Обработчики событий

          private void Document_Invalidated(object sender, PageInvalidateEventArgs args)
          {
          }

          #endregion
          #endregion
      }
  }
