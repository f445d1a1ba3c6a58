/*
 * Designer action: tests a ReportControl, runs as an EventHandler-shaped method, and localizes
 * itself.
 */
using System;

namespace SysaVel.Reporting.Designer.Actions
{
    public interface IReportAction
    {
        bool IsLegalControl(DOM.ReportControl rc);
        void Action_Execute(object sender, EventArgs e);
        bool IsTypeSpecific { get; set; }
        void Localize();
    }
}
