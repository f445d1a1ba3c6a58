using System;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Reporting.Windows.Forms;

namespace SysaVel.Reporting.Designer.RibbonUI.ActionBinds
{
    /// <summary>
    /// Copies an action's state onto a context menu item and runs the action on the item's clicks.
    /// </summary>
    internal class KryptonContextMenuItemActionBind : ActionBind
    {
        public KryptonContextMenuItemActionBind(KryptonContextMenuItem item)
        {
            SetComponent(item);
        }

        private KryptonContextMenuItem Item
        {
            get { return (KryptonContextMenuItem)Component; }
        }

        protected override void Bind()
        {
            Item.Click += Component_Click;
        }

        protected override void Unbind()
        {
            Item.Click -= Component_Click;
        }

        public override void Update()
        {
            if (Action == null)
                return;
            KryptonContextMenuItem item = Item;
            item.Text = Action.Text.Replace("&", "");
            item.Enabled = Action.Enabled;
            item.Checked = Action.Checked;
            item.ShortcutKeys = new ShortcutKeys()[Action.Shortcut];
            item.ToolTipBody = Action.ToolTip;
            item.Visible = Action.Visible;
        }
    }

    /// <summary>
    /// Copies an action's state onto a button of the quick access toolbar and runs the action on its clicks.
    /// </summary>
    internal class KryptonRibbonQATButtonActionBind : ActionBind
    {
        public KryptonRibbonQATButtonActionBind(KryptonRibbonQATButton item)
        {
            SetComponent(item);
        }

        private KryptonRibbonQATButton Item
        {
            get { return (KryptonRibbonQATButton)Component; }
        }

        protected override void Bind()
        {
            Item.Click += Component_Click;
        }

        protected override void Unbind()
        {
            Item.Click -= Component_Click;
        }

        /// <summary>The button's visibility is the user's choice (the toolbar's settings), so it is left as it is.</summary>
        public override void Update()
        {
            if (Action == null)
                return;
            KryptonRibbonQATButton item = Item;
            item.Text = Action.Text.Replace("&", "");
            item.Enabled = Action.Enabled;
            item.Checked = Action.Checked;
            item.ShortcutKeys = new ShortcutKeys()[Action.Shortcut];
            item.ToolTipBody = Action.ToolTip;
        }
    }

    /// <summary>
    /// Copies an action's state onto a ribbon check box (its check shows the action's) and runs
    /// the action when the box is clicked.
    /// </summary>
    internal class KryptonRibbonGroupCheckBoxActionBind : ActionBind
    {
        public KryptonRibbonGroupCheckBoxActionBind(KryptonRibbonGroupCheckBox item)
        {
            SetComponent(item);
        }

        private KryptonRibbonGroupCheckBox Item
        {
            get { return (KryptonRibbonGroupCheckBox)Component; }
        }

        protected override void Bind()
        {
            Item.Click += Command_Execute;
        }

        protected override void Unbind()
        {
            Item.Click -= Command_Execute;
        }

        private void Command_Execute(object sender, EventArgs e)
        {
            Component_Click(sender, e);
            // The box shows the action's state, whatever the click made of it.
            Update();
        }

        public override void Update()
        {
            if (Action == null)
                return;
            KryptonRibbonGroupCheckBox item = Item;
            item.TextLine1 = Action.Text.Replace("&", "");
            item.Enabled = Action.Enabled;
            item.Checked = Action.Checked;
            item.ToolTipBody = Action.ToolTip;
            item.Visible = Action.Visible;
        }
    }

    /// <summary>
    /// Copies an action's state onto a cluster button and runs the action on its clicks; the
    /// button shows its image only, so its text is left as it is.
    /// </summary>
    internal class KryptonRibbonGroupClusterButtonActionBind : ActionBind
    {
        public KryptonRibbonGroupClusterButtonActionBind(KryptonRibbonGroupClusterButton item)
        {
            SetComponent(item);
        }

        private KryptonRibbonGroupClusterButton Item
        {
            get { return (KryptonRibbonGroupClusterButton)Component; }
        }

        protected override void Bind()
        {
            Item.Click += Component_Click;
        }

        protected override void Unbind()
        {
            Item.Click -= Component_Click;
        }

        public override void Update()
        {
            if (Action == null)
                return;
            KryptonRibbonGroupClusterButton item = Item;
            item.Enabled = Action.Enabled;
            item.Checked = Action.Checked;
            item.ShortcutKeys = new ShortcutKeys()[Action.Shortcut];
            item.ToolTipBody = Action.ToolTip;
            item.Visible = Action.Visible;
        }
    }
}
