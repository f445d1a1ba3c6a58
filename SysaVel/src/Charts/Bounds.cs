/*
 * Tracks a closed numeric range that may also be empty, marked by a flag rather than by the min
 * and max values. The Union methods change the struct in place, while the GetUnion methods return
 * a new range and leave the receiver unchanged. Both kinds treat an empty side as adding nothing.
 */
namespace SysaVel.Charts
{
    using System;

    public struct Bounds
    {
        private double min;
        private double max;
        private bool isEmpty;

        public double Min
        {
            get
            {
                return this.min;
            }
        }
        public double Max
        {
            get
            {
                return this.max;
            }
        }
        public bool IsEmpty
        {
            get
            {
                return this.isEmpty;
            }
        }
        /// <summary>
        /// A default struct is a non-empty range from 0 to 0, so the empty flag has to be set
        /// explicitly here.
        /// </summary>
        public static Bounds Empty
        {
            get
            {
                Bounds bounds = new Bounds();
                bounds.isEmpty = true;
                return bounds;
            }
        }
        public double Length
        {
            get
            {
                // An empty range reports zero length, whatever min and max it stores.
                if (this.isEmpty)
                {
                    return 0.0;
                }
                return (this.Max - this.Min);
            }
        }
        public Bounds(double value)
        {
            this.max = this.min = value;
            this.isEmpty = false;
        }
        /// <summary>
        /// The arguments may come in either order; (5, 2) gives Min 2 and Max 5.
        /// </summary>
        public Bounds(double min, double max)
        {
            this.min = Math.Min(min, max);
            this.max = Math.Max(min, max);
            this.isEmpty = false;
        }
        public void Union(double value)
        {
            // The first value replaces the stored min and max instead of merging with them, so an
            // empty range never widens toward 0.
            if (this.isEmpty)
            {
                this.max = this.min = value;
                this.isEmpty = false;
            }
            else
            {
                this.min = Math.Min(value, this.min);
                this.max = Math.Max(value, this.max);
            }
        }
        public Bounds GetUnion(double val)
        {
            if (this.isEmpty)
            {
                return new Bounds(val, val);
            }
            return new Bounds(Math.Min(this.min, val), Math.Max(this.Max, val));
        }
        /// <summary>
        /// Changes this instance and also returns the result; when it is called on a copy, such as
        /// a struct read from a property, only the returned value shows the union.
        /// </summary>
        public Bounds Union(Bounds bounds)
        {
            if (this.isEmpty)
            {
                if (!bounds.isEmpty)
                {
                    this = bounds;
                }
            }
            else if (!bounds.isEmpty)
            {
                this.min = Math.Min(this.Min, bounds.Min);
                this.max = Math.Max(this.Max, bounds.Max);
            }
            return this;
        }
        public Bounds GetUnion(Bounds bounds)
        {
            if (this.isEmpty)
            {
                if (bounds.IsEmpty)
                {
                    return Empty;
                }
                return bounds;
            }
            if (bounds.isEmpty)
            {
                return this;
            }
            return new Bounds(Math.Min(this.min, bounds.min), Math.Max(this.max, bounds.max));
        }

        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return "Empty";
            }
            return (this.Min.ToString() + ";" + this.Max.ToString());
        }
    }
}
