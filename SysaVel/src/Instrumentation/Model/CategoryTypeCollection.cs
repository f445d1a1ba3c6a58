using System;
using System.Collections;
using SysaVel.Framework.Utilities;
using SysaVel.Framework;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// A list of categories.
	/// </summary>
	[ExcludeDocumentation]
	public class CategoryTypeCollection : CollectionBase
	{
        /// <summary>
        /// Backing delegate for CollectionChanged. The accessors below update it with
        /// compare-and-swap rather than a lock.
        /// </summary>
        private EventHandler collectionChanged; 
		/// <summary>
		/// Adds a categiory to the end of a list.
		/// </summary>
		/// <param name="value">An item added to the end of the list.</param>
		/// <returns>The added item.</returns>
        public Element.CategoryType Add(Element.CategoryType value)
		{
			// This goes through the CollectionBase list, so OnInsertComplete runs and
			// CollectionChanged is raised once per call.
			List.Add(value);
			return value;
		}

		/// <summary>
		/// Adds an array of items to the end of the list.
		/// </summary>
		/// <param name="values">The array of items.</param>
        public void AddRange(Element.CategoryType[] values)
		{
            // One CollectionChanged is raised per item, not one for the whole range. A null array
            // throws before anything is added.
            foreach(Element.CategoryType item in values)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Removes item from the list.
		/// </summary>
		/// <param name="value">A item to remove from the list.</param>
		public void Remove(Element.CategoryType value)
		{
			// CollectionBase throws ArgumentException when the item is not in the list, so
			// CollectionChanged is raised only when something was removed.
			List.Remove(value);
		}

		/// <summary>
		/// Inserts an item into the list at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index.</param>
		/// <param name="value">An item to insert.</param>
        public void Insert(int index, Element.CategoryType value)
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Returns true, if the collection contains specified item.
		/// </summary>
		/// <param name="value">An item value.</param>
		/// <returns>true, if the collection contains specified item.</returns>
        public bool Contains(Element.CategoryType value)
		{
			return List.Contains(value);
		}

		/// <summary>
        /// Returns the index of the specified item.
		/// </summary>
		/// <param name="value">An item value.</param>
		/// <returns>Index.</returns>
        public int IndexOf(Element.CategoryType value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Gets or sets an item at the specified index.
		/// </summary>
		public Element.CategoryType this[int index]
		{
			get
			{
                return (Element.CategoryType)List[index];
			}
			set
			{
				// Replacing an item goes through OnSetComplete, which is not overridden, so
				// CollectionChanged is not raised. Clear does not raise it either.
				List[index] = value;
			}
		}

		/// <summary>
		/// Performs additional custom processes after inserting a new element into the collection instance.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value. </param>
		/// <param name="value">The object to insert. The value is NULL for reference types. </param>
		protected override void OnInsertComplete(int index, object value) 
		{
			// Handlers run before the base hook. If a handler throws, CollectionBase removes the
			// inserted item again and rethrows.
			OnCollectionChanged();
			base.OnInsertComplete (index, value);
		}

		/// <summary>
		///  Performs additional custom processes after removing an element from the collection instance. 
		/// </summary>
		/// <param name="index">The zero-based index at which value can be found. </param>
		/// <param name="value">The value of the element to remove from index. </param>
		protected override void OnRemoveComplete(int index, object value) 
		{
			// If a handler throws, CollectionBase puts the removed item back and rethrows.
			OnCollectionChanged();
			base.OnRemoveComplete (index, value);
		}

		/// <summary>
		/// Occurs when an item is inserted into or removed from the collection.
		/// </summary>
		public event EventHandler CollectionChanged
		{
			add
			{
				EventHandler gotHandler;

				// Read, combine, then swap only if no other thread replaced the field in between;
				// otherwise retry with the fresh value. This way concurrent subscriptions are not
				// lost.
				do
				{
                    gotHandler = collectionChanged;
					EventHandler replacedWithHandler = (EventHandler)Delegate.Combine(gotHandler, value);
                    if (System.Threading.Interlocked.CompareExchange<EventHandler>(ref collectionChanged, replacedWithHandler, gotHandler) == gotHandler)
						break;
				}
				while(true);
			}
			remove
			{
				EventHandler gotHandler;

				do
				{
                    gotHandler = collectionChanged; 
					// Delegate.Remove drops the last occurrence of the handler. Removing one that
					// was never added leaves the field unchanged.
					EventHandler replacedWithHandler = (EventHandler)Delegate.Remove(gotHandler, value);
                    if (System.Threading.Interlocked.CompareExchange<EventHandler>(ref collectionChanged, replacedWithHandler, gotHandler) == gotHandler) 
						break;
				} while(true);
			}

		}

		/// <summary>
		/// Fires the <see cref="CollectionChanged"/> event.
		/// </summary>
		protected void OnCollectionChanged()
		{
            if (this.collectionChanged != null)
                collectionChanged(this, new EventArgs());
		}

	}
}
