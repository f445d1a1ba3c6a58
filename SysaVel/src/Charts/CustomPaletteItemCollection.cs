using System;
using System.Collections;


namespace SysaVel.Charts
{
    /// <summary>
    /// Represents a collection of IPaletteItem functions.
    /// </summary>
    public class CustomPaletteItemCollection : CollectionBase
    {
        /// <summary>
        /// Backing delegate for CustomPaletteItemCollectionChanged; stays null until a listener
        /// subscribes, so the notify hooks test it first.
        /// </summary>
        private EventHandler handler;
        /// <summary>
        /// Publich method to add a CustomPaletteItem to the CustomPaletteItemCollection
        /// </summary>
        /// <param name="value"> CustomPaletteItem</param>
        /// <returns>added CustomPaletteItem </returns>
        public CustomPaletteItem Add (CustomPaletteItem value)
        {
            // Goes through List so CollectionBase calls OnInsertComplete and the change event
            // fires once per item.
            this.List.Add(value);

            return value;
        }
        /// <summary>
        /// Add Range of  CustomPaletteItems to the CustomPaletteItemCollection
        /// </summary>
        /// <param name="values"></param>
        public void AddRange(CustomPaletteItem [] values)
        {
            // Items are added one at a time, so the change event fires once per element; a null
            // array throws before any item is added.
            foreach(CustomPaletteItem color in values)
            {
                Add(color);
            }
        }
        /// <summary>
        /// Remove CustomPaletteItem from the CustomPaletteItemCollection
        /// </summary>
        /// <param name="value"></param>
        public void Remove (CustomPaletteItem value)
        {
            // Removing an item that is not present does nothing and raises no event, because
            // OnRemoveComplete only runs after a removal.
            this.List.Remove(value);
        }
        /// <summary>
        /// Insert CustomPaletteItem in the CustomPaletteItemCollection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert (int index, CustomPaletteItem value)
        {
            this.List.Insert(index,value);
        }
        /// <summary>
        /// Search the CustomPaletteItemCollection for the specified CustomPaletteItem
        /// </summary>
        /// <param name="value"></param>
        /// <returns><b>true</b> if the object is found in the CustomPaletteItemCollection; otherwise, <b>false</b>.</returns>
        public bool Contains (CustomPaletteItem value)
        {
            return this.List.Contains(value);
        }
        /// <summary>
        /// Determines the index of a specific object in the CustomPaletteItemCollection
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The index of value if found in the list; otherwise, -1.</returns>
        public int IndexOf (CustomPaletteItem value)
        {
            return this.List.IndexOf(value);
        }
        /// <summary>
        /// Gets or sets the CustomPaletteItem at the specified index in the CustomPaletteItemCollection.
        /// </summary>
        /// <param name="index"></param>
        /// <returns> CustomPaletteItem  </returns>
        public CustomPaletteItem this [int index]
        {
            get
            {
                // Returns null rather than throwing if the stored object is not a
                // CustomPaletteItem.
                return this.List[index] as CustomPaletteItem;

            }
            set
            {
                // Replacing an item goes through OnSet, not OnInsert or OnRemove, so it raises no
                // change event.
                this.List[index] = value;
            }
        }
        /// <summary>
        /// Called when item added to collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnInsertComplete(int index,object value)
        {
            // Only additions and removals notify listeners; Clear and the indexer setter do not.
            if(handler != null)
                handler(this,new EventArgs());
            base.OnInsertComplete(index, value);
        }
        /// <summary>
        /// Called when item removed from a collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemoveComplete(int index, object value)
        {
            if(handler != null)
                handler(this,new EventArgs());
            base.OnRemoveComplete (index, value);
        }
        /// <summary>
        /// Event raized on changing CustomPaletteItemCollection
        /// </summary>
        public event EventHandler CustomPaletteItemCollectionChanged
        {
            // The add and remove accessors swap the delegate with compare-and-exchange and retry,
            // so concurrent subscribers never lose each other's handlers without a lock.
            add
            {
                EventHandler old;
                do
                {
                    old = this.handler;
                }
                // Loops until no other thread changed the handler between reading it and swapping
                // in the combined delegate.
                while(
                    old != System.Threading.Interlocked.CompareExchange(
                    ref this.handler, System.Delegate.Combine(old, value) as EventHandler, old));
            }
            remove
            {
                EventHandler old;
                do
                {
                    old = this.handler;
                }
                while(
                    old != System.Threading.Interlocked.CompareExchange(
                    ref this.handler, System.Delegate.Remove(old, value) as EventHandler, old));
            }
        }
    }
}
