/*
 * Offers a drop-down list of style names for a property in the property grid. EditValue fills a
 * ListBox first from the open document's style sheet and then from the style sheet of its master
 * report template, shows the list through the editor service and returns the name clicked, or the
 * incoming value if none. The click handler and EditValue share the editor service and the result
 * through two fields, so the handler only works while EditValue has the drop-down open.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Designer;

#endregion

namespace SysaVel.Reporting.DOM.Design
{
    internal class StyleEditor : UITypeEditor
    {
        /// <summary>
        /// Set on each edit so ValueChanged can close the drop-down that EditValue opened.
        /// </summary>
        IWindowsFormsEditorService edSvc;
        string oldValue;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
            object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    var lb = new System.Windows.Forms.ListBox();

                    var reportDesignerService = (IReportDesignerService)provider.GetService(typeof(IReportDesignerService));

                    // Styles with empty names are skipped in both sheets.
                    if (reportDesignerService != null && reportDesignerService.Document != null && reportDesignerService.Document.StyleSheet != null)
                        foreach (Style style in reportDesignerService.Document.StyleSheet.Styles)                        
                            if (style.Name.Length != 0)
                                lb.Items.Add(style.Name);

                    var designer = reportDesignerService as ReportDesigner;

                    if (designer != null && 
                        designer.reportSlot != null && designer.reportSlot.Manager != null && designer.Document != null)
                    {
                        // The master template is looked up by the name held in the document's
                        // MasterReport property, and its styles are appended after the document's
                        // own.
                        Document masterRep = designer.reportSlot.Manager.GetSubReportTemplate(designer.Document.MasterReport);
                        if (masterRep != null && masterRep.StyleSheet != null)
                        {
                            foreach (Style style in masterRep.StyleSheet.Styles)
                                if (style.Name.Length != 0)                                
                                    lb.Items.Add(style.Name);
                        }
                    }

                    // IndexOf gives -1 for a name not in the list, which leaves nothing selected.
                    if (value != null)
                        lb.SelectedIndex = lb.Items.IndexOf(value);

                    lb.Click += ValueChanged;

                    // Recorded before the drop-down opens, so closing it without a click returns
                    // the incoming value.
                    oldValue = value as string;

                    edSvc.DropDownControl(lb);
                }
            }

            return oldValue;
        }

        public override UITypeEditorEditStyle GetEditStyle(
            ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;

            return base.GetEditStyle(context);
        }

        void ValueChanged(object sender, EventArgs e)
        {
            if (edSvc != null)
            {
                var lb = sender as System.Windows.Forms.ListBox;

                // A click on empty list space keeps SelectedIndex at -1, so the earlier value
                // stays.
                if (lb.SelectedIndex != -1)
                    oldValue = (string)lb.SelectedItem;

                edSvc.CloseDropDown();
            }
        }
    }
}
