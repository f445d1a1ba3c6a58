/*
 * Offers a drop-down of report template names for a property in the property grid, as used for a
 * document's master report name. EditValue takes the names from the manager of the report slot
 * that the designer service exposes, leaves out empty names and the slot's own report, shows them
 * through the editor service and returns the clicked name. ValueChanged shares the editor service
 * and the result with EditValue through two fields.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.Rendering;

#endregion

namespace SysaVel.Reporting.DOM.Design
{
    internal class SubReportNameEditor : UITypeEditor
    {
        IWindowsFormsEditorService edSvc;
        string oldValue;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
            object value)
        {
            // Starting from the current value means that closing the drop-down without a click,
            // or an edit that shows no drop-down, returns it unchanged.
            oldValue = value as string;

            if (context != null && context.Instance != null && provider != null)
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    var designerService = (IReportDesignerService)provider.GetService(typeof(IReportDesignerService));

                    if (designerService != null && designerService.ReportSource != null)
                    {
                        var slot = designerService.ReportSource as ReportSlot;

                        if (slot != null && slot.Manager != null)
                        {
                            var lb = new System.Windows.Forms.ListBox();
                            // Names come through the manager's IResolveSubReport interface.
                            var sr = ((IResolveSubReport)slot.Manager).GetAvailableTemplateNames();

                            foreach (string s in sr)
                                if (s.Length != 0 && s != slot.ReportName) // skip the same report
                                    lb.Items.Add(s);

                            // A current name missing from the list gives index -1, so nothing is
                            // selected.
                            if (value != null)
                                lb.SelectedIndex = lb.Items.IndexOf(value);

                            lb.Click += ValueChanged;

                            // DropDownControl returns only after the drop-down closes, so by then
                            // oldValue holds any clicked name.
                            edSvc.DropDownControl(lb);
                        }
                    }
                }
            }

            return oldValue;
        }

        public override UITypeEditorEditStyle GetEditStyle(
            ITypeDescriptorContext context)
        {
            // Without a component instance the base edit style is returned, so no drop-down is
            // offered.
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;

            return base.GetEditStyle(context);
        }

        void ValueChanged(object sender, EventArgs e)
        {
            if (edSvc != null)
            {
                var lb = sender as System.Windows.Forms.ListBox;

                // A click that selects no item keeps the value set when EditValue started.
                if (lb.SelectedIndex != -1)
                    oldValue = (string)lb.SelectedItem;

                edSvc.CloseDropDown();
            }
        }
    }
}
