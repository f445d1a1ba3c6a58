/*
 * Opens the margins dialog after handing the assigner service the "Unit" property, the document's
 * metric unit and the dialog. It then passes every value the constructor stored through to the
 * dialog service.
 */
using System;
using SysaVel.Reporting.Designer.Services;


namespace SysaVel.Reporting.Designer.Actions
{
    class ShowMarginsDialogAction : ShowDialogAction
    {
        public ShowMarginsDialogAction(Type[] allowedTypes, DialogService dialogService, PropertyAssignerService assignerService, object dialog, ReportDesigner.GetNewValueMethod method, ReportDesigner.GetOldValueMethod oldValueMethod, string dialogPropertyName, string controlPropertyName, Type dialogPropertyType, Type controlPropertyType, ReportDesigner designer)
            : base(allowedTypes, dialogService, assignerService, dialog, method, oldValueMethod, dialogPropertyName, controlPropertyName, dialogPropertyType, controlPropertyType, designer) { }

        /// <summary>
        /// The unit is assigned before the dialog is shown, so the dialog already has the
        /// document's unit when it opens.
        /// </summary>
        public override void Action_Execute(object sender, EventArgs e)
        {
            // The delegate ignores the old value and returns the new one, so the metric unit
            // replaces whatever the dialog held.
            assignerService.SetPropertyValue("Unit", typeof(SysaVel.Framework.Drawing.Unit), delegate(object oldO, object newO) { return (object)newO; }, designer, designer.Document.MetricUnit, dialog);
         
            dialogService.ShowDialogWindow(assignerService, this.dialog, newValueMethod, oldValueMethod, dialogPropertyName, controlPropertyName, dialogPropertyType, controlPropertyType,designer);
        }
    }
}
