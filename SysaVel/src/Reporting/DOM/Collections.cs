/*
 * Typed lists of report controls, pages and styles built on CollectionBase. The control and page
 * lists hook CollectionBase's insert, remove and clear notifications, so every change of
 * membership also sets or clears the item's link back to its container or document. Both sides
 * stay in step whichever method made the change, including the untyped IList interface. The style
 * list only types its items and adds a lookup by name.
 */
using System;
using System.Collections;

namespace SysaVel.Reporting.DOM
{
	/// <summary>The controls of a container; a control added takes the container as its parent.</summary>
	public class ReportControlCollection : CollectionBase
	{
		/// <summary>
		/// Null when the parameterless constructor is used, which makes the hooks below skip every
		/// parent change.
		/// </summary>
		private readonly ReportControl owner;

		/// <summary>A list of controls that leaves their parents as they are.</summary>
		public ReportControlCollection()
		{
		}

		public ReportControlCollection(ReportControl owner)
		{
			this.owner = owner;
		}

		public ReportControl this[int index]
		{
			get { return (ReportControl)List[index]; }
		}

		public int Add(ReportControl control)
		{
			return List.Add(control);
		}

		public void Insert(int index, ReportControl control)
		{
			List.Insert(index, control);
		}

		public void Remove(ReportControl control)
		{
			List.Remove(control);
		}

		public int IndexOf(ReportControl control)
		{
			return List.IndexOf(control);
		}

		public bool Contains(ReportControl control)
		{
			return List.Contains(control);
		}

		protected override void OnValidate(object value)
		{
			// CollectionBase calls this before any insert or set, so an item of another type never
			// reaches the list, even through IList.
			if (!(value is ReportControl))
				throw new ArgumentException("value");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			// Called only after the item is in the list, so an insert rejected by OnValidate
			// leaves Parent as it was.
			if (owner != null)
				((ReportControl)value).Parent = owner;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (owner != null)
				((ReportControl)value).Parent = null;
		}

		protected override void OnClear()
		{
			// OnClear runs before the items are dropped, the last point at which they can still be
			// walked to clear their parent.
			if (owner != null)
				foreach (ReportControl c in InnerList)
					c.Parent = null;
		}
	}

	/// <summary>The pages of a document; a page added joins the document.</summary>
	public class PageCollection : CollectionBase
	{
		private readonly Document document;

		public PageCollection(Document document)
		{
			this.document = document;
		}

		public Page this[int index]
		{
			get { return (Page)List[index]; }
		}

		public int Add(Page page)
		{
			return List.Add(page);
		}

		public void Insert(int index, Page page)
		{
			List.Insert(index, page);
		}

		public void Remove(Page page)
		{
			List.Remove(page);
		}

		public int IndexOf(Page page)
		{
			return List.IndexOf(page);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is Page))
				throw new ArgumentException("value");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((Page)value).document = document;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((Page)value).document = null;
		}

		protected override void OnClear()
		{
			foreach (Page page in InnerList)
				page.document = null;
		}
	}

	/// <summary>The styles of a style sheet, found by name.</summary>
	public class StyleCollection : CollectionBase
	{
		public Style this[int index]
		{
			get { return (Style)List[index]; }
		}

		/// <summary>The style with the name, or null.</summary>
		public Style this[string name]
		{
			get
			{
				// Linear search returning the first match by ==, so case matters and a later style
				// with a repeated name is never found by name.
				foreach (Style style in List)
					if (style.Name == name)
						return style;
				return null;
			}
		}

		public int Add(Style style)
		{
			return List.Add(style);
		}

		public void Remove(Style style)
		{
			List.Remove(style);
		}

		public int IndexOf(Style style)
		{
			return List.IndexOf(style);
		}
	}
}
