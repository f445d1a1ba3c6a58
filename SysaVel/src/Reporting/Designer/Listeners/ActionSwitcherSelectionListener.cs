/*
 * Turns report-designer actions on or off to match the current selection. The constructor
 * subscribes the listener to the designer's selection. UpdateElements then recomputes every
 * action's Enabled flag, using IsLegalAction for the per-control and same-type checks. Last, it
 * overrides the style-reset action from the designer's per-property reset checks.
 */
using System;
using System.Collections.Generic;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Actions;

namespace SysaVel.Reporting.Designer.Listeners
{
    class ActionSwitcherSelectionListener : IListener
    {
        private Dictionary<string, ReportAction> Actions;
        private ReportDesigner designer;

        public ActionSwitcherSelectionListener(ReportDesigner designer, Dictionary<string, ReportAction> actions)
        {
            Actions = actions;
            designer.Selection.Attach(this);
            this.designer = designer;
        }

        /// <summary>
        /// Returns false for an empty selection. Otherwise every control must pass the action's own
        /// test. A type-specific action also needs all controls to share one exact runtime type, so
        /// a subclass mixed with its base fails.
        /// </summary>
        private bool IsLegalAction(ReportAction action, ReportControlCollection rcCollection)
        {
            if (rcCollection.Count == 0)
            {
                return false;
            }

            foreach (ReportControl rc in rcCollection)
            {
                if (!action.IsLegalControl(rc))
                {
                    return false;
                }
            }

            if (action.IsTypeSpecific && rcCollection.Count > 0)
            {
                Type type = rcCollection[0].GetType();
                for (int i = 1; i < rcCollection.Count; i++)
                {
                    if (rcCollection[i].GetType() != type)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void UpdateElements()
        {
            foreach (string item in Actions.Keys)
            {
                // A group action needs at least two selected controls, so with one control
                // selected it stays disabled even when legal.
                Actions[item].Enabled = IsLegalAction(Actions[item], designer.Selection.Selection) && ((Actions[item].IsGroupAction && designer.Selection.Selection.Count > 1) || !Actions[item].IsGroupAction);
            }
            // This replaces what the loop set for the ResetStyleToDefaults entry, which must exist
            // or the dictionary indexer throws; it is enabled when any of the five style
            // properties can be reset.
            Actions["ResetStyleToDefaults"].Enabled = designer.CanResetSelectionProperty("Font", typeof(SysaVel.Framework.Drawing.FontDescriptor))
                || designer.CanResetSelectionProperty("Fill", typeof(SysaVel.Framework.Drawing.Fill))
                || designer.CanResetSelectionProperty("TextFill", typeof(SysaVel.Framework.Drawing.Fill))
                || designer.CanResetSelectionProperty("Border", typeof(SysaVel.Framework.Drawing.Border))
                || designer.CanResetSelectionProperty("TextAlign", typeof(System.Drawing.ContentAlignment));
        }
    }
}
