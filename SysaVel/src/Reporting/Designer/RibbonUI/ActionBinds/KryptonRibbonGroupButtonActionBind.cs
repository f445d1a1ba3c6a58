/*
 * Connects a Krypton ribbon group button to a designer action. Bind and Unbind attach and detach
 * the button's Click, which runs the action when one is set. Update copies the action's text,
 * enabled, checked, shortcut, tooltip, visibility and tag onto the button.
 */
using System;
using ComponentFactory.Krypton.Ribbon;
using SysaVel.Reporting.Windows.Forms;
using SysaVel.Reporting.Designer.RibbonUI.ActionBinds;

namespace SysaVel.Reporting.Designer.RibbonUI.ActionBinds
{
    internal class KryptonRibbonGroupButtonActionBind : ActionBind
    {
        #region Constructors
        public KryptonRibbonGroupButtonActionBind( KryptonRibbonGroupButton item )
        {
            SetComponent( item );
        }
        #endregion

        #region Binding
        private KryptonRibbonGroupButton Item
        {
            get
            {
                // The `as` cast yields null if the stored component is not a ribbon group button,
                // and the members below would then throw.
                return Component as KryptonRibbonGroupButton;
            }
        }

        protected override void Bind()
        {
            Item.Click += new EventHandler( Command_Execute );
        }

        protected override void Unbind()
        {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method.
            Item.Click -= new EventHandler( Command_Execute );
        }

        private void Command_Execute( object sender, EventArgs e )
        {
            // Clicks made while no action is assigned are ignored.
            if ( Action != null )
            {
                Action.ExecuteAction();
            }
        }
        #endregion

        #region ActionBind members
        public override void Update()
        {
            if ( Action != null )
            {
                KryptonRibbonGroupButton item = this.Item;

                // Removes every ampersand, which is the mnemonic marker; for example "&Edit"
                // becomes "Edit".
                item.TextLine1 = Action.Text.Replace( "&", "" );
                item.Enabled = Action.Enabled;
                item.Checked = Action.Checked;
                item.ShortcutKeys = new ShortcutKeys()[Action.Shortcut];
                item.ToolTipBody = Action.ToolTip;
                item.Visible = Action.Visible;
                item.Tag = Action.Tag;
            }
        }
        #endregion
    }
}
