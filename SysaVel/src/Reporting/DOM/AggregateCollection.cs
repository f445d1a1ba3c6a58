using System.Collections;
using SysaVel.Reporting.DOM.Design;
using System.ComponentModel;
using System.Drawing.Design;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// The collection of aggregate functions.
    /// </summary>
    [System.Serializable]
    [Editor(typeof(DesignerCollectionEditor), typeof (UITypeEditor))]
    public class AggregateCollection : CollectionBase
    {
        /// <summary>
        /// Add new item to the collection.
        /// </summary>
        public Aggregate Add(Aggregate value)
        {
            // No duplicate or null check; the same aggregate can appear more than once.
            List.Add(value);

            return value;
        }

        /// <summary>
        /// Add new items to the collection.
        /// </summary>
        public void AddRange(Aggregate[] values)
        {
            // Items are added one by one in array order; a null array throws before anything is
            // added.
            foreach (Aggregate value in values)
            {
                this.Add(value);
            }
        }

        /// <summary>
        /// Remove item from the collection.
        /// </summary>
        public void Remove(Aggregate value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Insert item into the collection.
        /// </summary>
        public void Insert(int index, Aggregate value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Verify if collection already contains such item.
        /// </summary>
        public bool Contains(Aggregate value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Returns index of the item.
        /// </summary>
        public int IndexOf(Aggregate value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Returns item from the collection by its index.
        /// </summary>
        public Aggregate this[int index]
        {
            // The "as" cast yields null for an entry that is not an Aggregate instead of throwing.
            get { return List[index] as Aggregate; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Returns item from the collection by its name.
        /// </summary>
        public Aggregate this[string name]
        {
            get
            {
                // Linear scan with case-sensitive equality; the first match wins when names
                // repeat, and null means no item has that name.
                foreach (Aggregate item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }

                return null;
            }
        }
    }
}
