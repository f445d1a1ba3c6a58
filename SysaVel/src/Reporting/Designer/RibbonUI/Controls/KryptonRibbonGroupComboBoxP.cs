using System;
using ComponentFactory.Krypton.Ribbon;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>The index of the list entry under the pointer; -1 once the list has closed.</summary>
    public class TrackingIndexEventArgs : EventArgs
    {
        private readonly int index;

        public TrackingIndexEventArgs(int index)
        {
            this.index = index;
        }

        public int Index
        {
            get { return index; }
        }
    }

    /// <summary>
    /// A ribbon combo box that tells which entry of its open list the pointer is on
    /// (TrackingIndex), so that the ribbon can preview the entry's value on the selection.
    /// </summary>
    public class KryptonRibbonGroupComboBoxP : KryptonRibbonGroupComboBox
    {
        public event EventHandler<TrackingIndexEventArgs> TrackingIndex;

        protected override void OnTrackingIndex(int index)
        {
            EventHandler<TrackingIndexEventArgs> handler = TrackingIndex;
            if (handler != null)
                handler(this, new TrackingIndexEventArgs(index));
        }
    }
}
