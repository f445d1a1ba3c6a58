using System;

using SysaVel.Framework;
using System.Collections;

namespace SysaVel.Charts.Windows.Forms
{
    /// <summary>
    /// A generic collection class handling charts data sources.
    /// </summary>
    public class ChartDataSourceCollection : System.Collections.CollectionBase
    {
        private EventHandler collectionChangedEventHandler;

        /// <summary>
        /// Adds a new <see cref="ChartDataSource"/> to the collection.
        /// </summary>
        /// <param name="value">The <see cref="ChartDataSource"/> to be added to the collection.</param>
        /// <returns>The newly added <see cref="ChartDataSource"/>.</returns>
        public ChartDataSource Add(ChartDataSource value)
        {
            this.List.Add(value);
            return value;
        }

        /// <summary>
        /// Removes the specified <see cref="ChartDataSource"/> instance from the collection.
        /// </summary>
        /// <param name="value">The <see cref="ChartDataSource"/> instance to be removed.</param>
        public void Remove(ChartDataSource value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Returns the first source whose name matches exactly, or null when there is none.
        /// </summary>
        public ChartDataSource GetByName(string dataSourceName)
        {
            foreach ( ChartDataSource dataSource in List )
                if ( dataSource.DataSourceName == dataSourceName )
                    return dataSource;

            return null;
        }

        /// <summary>
        /// Inserts the specified <see cref="ChartDataSource"/> instance to the collection.
        /// </summary>
        /// <param name="index">Zero-based index where <b>value</b> should be inserted.</param>
        /// <param name="value">The <see cref="ChartDataSource"/> instance to be inserted to the collection.</param>
        public void Insert(int index, ChartDataSource value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Determines if the specified  <see cref="ChartDataSource"/> instance is contained within the collection.
        /// </summary>
        /// <param name="value">The <see cref="ChartDataSource"/> instance to search the collection for.</param>
        /// <returns><B>true</B> if the value is contained within the collection, otherwise <B>false</B>.</returns>
        public bool Contains(ChartDataSource value)
        {
            return this.List.Contains(value);
        }

        /// <summary>
        /// Gets the index of the specified <see cref="ChartDataSource"/> instance's within the collection.
        /// </summary>
        /// <param name="value">The <see cref="ChartDataSource"/> instance to get the index of.</param>
        /// <returns>Zero-based index within the collection if the instance is contained in the collection, 
        /// otherwise -1.</returns>
        public int IndexOf(ChartDataSource value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Adds an array of <see cref="ChartDataSource"/> objects to the <see cref="ChartDataSourceCollection"/>.
        /// </summary>
        /// <param name="values">The array of <see cref="ChartDataSource"/> objects to be added to the collection.</param>
        public void AddRange(ChartDataSource[] values)
        {
            // A null array throws here. Items are added one at a time, so earlier ones stay if a
            // later Add fails.
            foreach ( ChartDataSource i in values )
                this.Add(i);
        }

        [ExcludeDocumentation]
        public ChartDataSource this[int index]
        {
            // Returns null when the slot does not hold a ChartDataSource.
            get { return this.List[index] as ChartDataSource; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Occurs when the collection changed.
        /// </summary>
        public event EventHandler CollectionChanged
        {
            add { collectionChangedEventHandler += value; }
            remove { collectionChangedEventHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="System.Collections.CollectionBase.OnInsertComplete"/> event.
        /// </summary>
        /// <param name="index">Index of newly added item in collection.</param>
        /// <param name="value">Value of newly added item.</param>
        protected override void OnInsertComplete(int index, object value)
        {
            // Inserting raises CollectionChanged, as removal below does.
            if (collectionChangedEventHandler != null)
                collectionChangedEventHandler(this, EventArgs.Empty);

            base.OnInsertComplete(index, value);
        }


        /// <summary>
        /// Raises the <see cref="System.Collections.CollectionBase.OnRemoveComplete"/> event.
        /// </summary>
        /// <param name="index">Zero-based index where the item was removed from the collection.</param>
        /// <param name="value">The <b>value</b> of the removed item.</param>
        protected override void OnRemoveComplete(int index, object value)
        {
            // The event fires before the base hook runs, and after the item has already left the
            // list.
            if (collectionChangedEventHandler != null)
                collectionChangedEventHandler(this, EventArgs.Empty);

            base.OnRemoveComplete(index, value);
        }
    }
}
