using System.Collections;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>
	/// Represents a visible area of document. 
	/// </summary>
	[ExcludeDocumentation]
	public abstract class DocumentView : View
	{
		private IDocument document;
		/// <summary>
		/// Keyed by the element's top Y in view coordinates; hits at the same Y keep their insertion order.
		/// </summary>
		SortedList currentPageElements = new SortedList(new TopComparer());

		private class TopComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				int result = Comparer.Default.Compare(x, y);
				return result != 0 ? result : -1;
			}
		}
		/// <summary>
		/// -1 means no search has run; FindNext requires FindFirst first.
		/// </summary>
		int currentElementPage = -1;
		IDocumentElement currentElement;

		/// <summary>
		/// Creates a new instance of the DocumentView
		/// </summary>
		/// <param name="document">The document displayed in the View</param>
		/// <param name="manager">The object being the part of the MVC pattern</param>
		protected DocumentView(IDocument document, ViewManager manager)
			: base(manager)
		{
			this.document = document;
			minMargin = 4.0 * DocumentDPI / ScreenDPI;
		}

		/// <summary>
		/// Returns document corresponding to the view.
		/// </summary>
		public IDocument Document
		{
			get { return document; }
		}

		/// <summary>
		/// Returns the maximal page size.
		/// </summary>
		protected virtual Vector MaxPageSize
		{
			get { return Vector.Empty; }
		}

		/// <summary>
		/// Displayed page number. 
		/// </summary>
		public abstract int PageNumber
		{
			get;
			set;
		}

		/// <summary>
		/// Copy elements from ArrayList to SortedList using the distance from top border of page boundings as sort priority.
		/// </summary>
		/// <param name="from">ArrayList which contains elements to be copyed.</param>
		/// <param name="to">The target collection.</param>
		protected void CopyElements(ArrayList from, SortedList to)
		{
			foreach (IElement element in from)
				to.Add(ToView(element, element.GetBoundedBox().Location).Y, element);
		}

		/// <summary>
		/// Searches for text in the elements specified by root_composite and save the result elements to elements field.
		/// </summary>
		/// <param name="args">Representation of argument for IDocumentElement.FindText method.</param>
		/// <param name="composite">Collection of elements to be searched.</param>
		/// <param name="elements">Collection to store searching results.</param>
		protected void FindText(FindTextArgument args, ICompositeElement composite, ArrayList elements)
		{
			// Children of a composite are searched before the composite itself is tested.
			foreach (IElement child in composite.Elements)
			{
				if (child is ICompositeElement)
					FindText(args, child as ICompositeElement, elements);

				if (child is IDocumentElement && (child as IDocumentElement).FindText(args.FindText, args.Options))
					elements.Add(child);
			}
		}
		
		/// <summary>
		/// Gets the size of area where view is displayed.
		/// </summary>
		protected abstract Vector VisibleAreaSize { get; }
		
		/// <summary>
		/// Returns the visible region of page.
		/// </summary>
		protected abstract VectorRectangle GetVisibleRegion(PageInvalidateEventArgs args);

		/// <summary>
		/// Gets number for the page of currently found element.
		/// -1 if class-inheritor of DocumentView does not support all inderlying operations.
		/// </summary>
		protected int CurrentElementPage
		{
			get { return currentElementPage; }
		}

		/// <summary>
		/// Gets currently found element. null if class-inheritor of DocumentView does not support all inderlying operations.
		/// </summary>
		protected IDocumentElement CurrentElement
		{
			get { return currentElement; }
		}
		/// <summary>
		/// Find the first occurrence of string specified by findText parameter.
		/// </summary>
		/// <param name="args">IFindArgument object that contains information about record to look for.</param>
		/// <returns>Return the first DocumentElement if successful; otherwise, null.</returns>
		public IDocumentElement FindFirst(FindTextArgument args)
		{
			Manager.BeginUpdate();
			currentPageElements.Clear();
			currentElementPage = -1;
			currentElement = null;

			// Start to search in whole document
			if (args.FindDirection == FindDirection.Down)
			{
				for (int page = 0; page < Document.Pages.Count; page++)
				{
					ICompositeElement composite = Document.Pages[page] as ICompositeElement;
					ArrayList elements = new ArrayList();
					if (composite != null)
						FindText(args, composite, elements);
					if (elements.Count > 0)
					{
						PageNumber = page;

						CopyElements(elements, currentPageElements);
						currentElementPage = page;
						// Searching down picks the topmost hit on the first matching page;
						// searching up picks the lowest on the last matching page.
						currentElement = currentPageElements.GetByIndex(0) as IDocumentElement;
						EnsureVisible(currentElement as IElement);

						Manager.Invalidate();
						Manager.EndUpdate();
						return currentElement;
					}
				}
			}
			else
			{
				for (int page = Document.Pages.Count - 1; page >= 0; page--)
				{
					ICompositeElement composite = Document.Pages[page] as ICompositeElement;
					ArrayList elements = new ArrayList();
					if (composite != null)
						FindText(args, composite, elements);
					if (elements.Count > 0)
					{
						PageNumber = page;

						CopyElements(elements, currentPageElements);
						currentElementPage = page;
						currentElement = currentPageElements.GetByIndex(currentPageElements.Count - 1) as IDocumentElement;
						EnsureVisible(currentElement as IElement);

						Manager.EndUpdate();
						return currentElement;
					}
				}
			}

			Manager.Invalidate();
			Manager.EndUpdate();
			return null;
		}

		/// <summary>
		/// Find the next occurrence of string specified by findText parameter.
		/// </summary>
		/// <param name="args">IFindArgument object that contains information about record to look for.</param>
		/// <returns>Return the next DocumentElement if the search was successful; otherwise null.</returns>
		public IDocumentElement FindNext(FindTextArgument args)
		{
			if (currentElementPage == -1)
				throw ExceptionBuilder.PreOperationRequired("FindFirst");

			// The next hit is the neighbour by vertical position on the same page before moving to
			// other pages.
			int currentElementIndexInCollection = currentPageElements.IndexOfValue(currentElement);
			if (args.FindDirection == FindDirection.Down)
				currentElementIndexInCollection++;
			else
				currentElementIndexInCollection--;

			if (currentElementIndexInCollection < currentPageElements.Count && currentElementIndexInCollection >= 0)
			{
				currentElement = currentPageElements.GetByIndex(currentElementIndexInCollection) as IDocumentElement;
				Manager.BeginUpdate();
				EnsureVisible(currentElement as IElement);
				Manager.Invalidate();
				Manager.EndUpdate();
				return currentElement;
			}
				
			// Start to search in whole document
			currentPageElements.Clear();
			
			if (args.FindDirection == FindDirection.Down)
			{
				for (int page = currentElementPage + 1; page < Document.Pages.Count; page++)
				{
					ICompositeElement composite = Document.Pages[page] as ICompositeElement;
					ArrayList elements = new ArrayList();
					if (composite != null)
						FindText(args, composite, elements);
					if (elements.Count > 0)
					{
						PageNumber = page;

						CopyElements(elements, currentPageElements);
						currentElementPage = page;
						currentElement = currentPageElements.GetByIndex(0) as IDocumentElement;
						Manager.BeginUpdate();
						EnsureVisible(currentElement as IElement);
						Manager.Invalidate();
						Manager.EndUpdate();

						return currentElement;
					}
				}
			}
			else
			{
				for (int page = currentElementPage - 1; page >= 0; page--)
				{
					ICompositeElement composite = Document.Pages[page] as ICompositeElement;
					ArrayList elements = new ArrayList();
					if (composite != null)
						FindText(args, composite, elements);
					if (elements.Count > 0)
					{
						PageNumber = page;

						CopyElements(elements, currentPageElements);
						currentElementPage = page;
						currentElement = currentPageElements.GetByIndex(currentPageElements.Count - 1) as IDocumentElement;
						Manager.BeginUpdate();
						EnsureVisible(currentElement as IElement);
						Manager.Invalidate();
						Manager.EndUpdate();
						return currentElement;
					}
				}
			}
			
			// Leaves the page and current element unchanged when nothing more is found.
			return null;
		}

		/// <summary>
		/// Finds first element in document pages that has bookmark property equal to bookmark parameter
		/// </summary>
		/// <param name="bookmark">Bookmark string</param>
		/// <returns>Found element, or null if not found</returns>
		public override IDocumentElement FindBookmark(string bookmark)
		{
			IDocumentElement result = null;
			foreach (IPage page in Document.Pages)
			{
				// A page that is itself a document element is returned when its bookmark matches.
				IDocumentElement element = page as IDocumentElement;
				if (element != null && element.Bookmark == bookmark)
					return element;
				ICompositeElement composite = page as ICompositeElement;
				if (composite != null)
					result = FindBookmark(bookmark, composite);
				if (result != null)
					break;
			}

			return result;
		}

		/// <summary>
		/// Collects a document contents in the format:  
		/// [0] - title of content element.  
		/// [1] - key phrase. Reference to element. Ot may be used to search elements by key-phrase property.
		/// </summary>
		/// <returns>An ArrayList object containing a document contents.</returns>
		public override ArrayList GetContents()
		{
			ArrayList contents = new ArrayList();
			foreach (IPage page in Document.Pages)
			{
				ICompositeElement composite = page as ICompositeElement;
				if (composite != null)
					FillContentsList(composite, contents);
			}
			return contents;
		}
	}
}
