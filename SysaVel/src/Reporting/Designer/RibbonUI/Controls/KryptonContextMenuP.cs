using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>The menu item under the pointer of a shown menu; null once the pointer has left the menu.</summary>
    public class TrackingMenuItemEventArgs : EventArgs
    {
        private readonly KryptonContextMenuItem menuItem;

        public TrackingMenuItemEventArgs(KryptonContextMenuItem menuItem)
        {
            this.menuItem = menuItem;
        }

        public KryptonContextMenuItem MenuItem
        {
            get { return menuItem; }
        }
    }

    /// <summary>
    /// A context menu that tells which of its items the pointer is on (TrackingMenuItem), so that
    /// the ribbon can preview an item's value on the selection; when the menu closes it tells
    /// that no item is tracked any more.
    /// </summary>
    public class KryptonContextMenuP : KryptonContextMenu
    {
        public event EventHandler<TrackingMenuItemEventArgs> TrackingMenuItem;

        public KryptonContextMenuP()
        {
            Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e) { OnTrackingMenuItem(null); };
        }

        protected override void OnTrackingMenuItem(KryptonContextMenuItem item)
        {
            EventHandler<TrackingMenuItemEventArgs> handler = TrackingMenuItem;
            if (handler != null)
                handler(this, new TrackingMenuItemEventArgs(item));
        }
    }
}
