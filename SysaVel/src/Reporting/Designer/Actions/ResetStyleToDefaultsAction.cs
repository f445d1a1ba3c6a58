/*
 * Defines a designer action that, when executed, calls ResetService.ResetStyleApply with the
 * designer. The constructor sets the action's name, keeps its text off the toolbar, gives it no
 * shortcut and wires Execute to Action_Execute. It is marked as not type-specific, and
 * IsLegalControl accepts any non-null control. Localize runs at the end of construction and again
 * on language changes.
 */
using System;
using System.Text;
using System.Windows.Forms;

using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.DOM.Design;

using SysaVel.Reporting.Designer.Services;
using SysaVel.Framework;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Designer.Actions
{
    /// <summary>
    /// Provides a command that resets the style of report controls to defaults.
    /// </summary>
    internal class ResetStyleToDefaultsAction : ReportAction
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetStyleToDefaultsAction"/> class.
        /// </summary>
        /// <param name="designer">The report designer.</param>
        /// <param name="service">The ResetService</param>
        public ResetStyleToDefaultsAction( ReportDesigner designer, ResetService service )
        {
            this.designer = designer;
            this.service = service;

            Name = "ResetStyleToDefaults";
            ShowTextInToolBar = false;
            Shortcut = Shortcut.None;

            // Without this subscription, triggering the action would never reach the service.
            Execute += new EventHandler( Action_Execute );
            IsTypeSpecific = false;

            this.designer = designer;

            // Called last so that Text and ToolTip are filled in before the action is first shown.
            Localize();
        }
        #endregion

        #region MenuCommand methods
        public override bool IsLegalControl( ReportControl rc )
        {
            // Any non-null control qualifies, whatever its type.
            if ( rc != null )
                return true;
            else
                return false;
        }

        public override void Action_Execute( object sender, EventArgs e )
        {
            // All the reset work is done by the service. This action passes only the designer.
            service.ResetStyleApply( designer );
        }
        #endregion

        #region Fields
        private ReportDesigner designer;
        private ResetService service;
        #endregion

        #region ILocalized Members

        public override void Localize()
        {
            // Text and ToolTip come from the same key, so both show the same string.
            this.Text = Language.CurrentLanguage.GetString( "Reporting.Designer.DesignerForm", "UseStyleOnly", "Use Style Only" );
            this.ToolTip = Language.CurrentLanguage.GetString( "Reporting.Designer.DesignerForm", "UseStyleOnly", "Use Style Only" );
        }

        #endregion
    }
}
