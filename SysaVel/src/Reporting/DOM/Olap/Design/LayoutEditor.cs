/*
 * Edits a pivot table's cube layout in a modal dialog opened from the property grid. EditValue
 * serializes the current layout to text and passes it to the form, together with the pivot table's
 * nested fields and a data navigator over its data source. On OK, the form's edited text is
 * deserialized into a new layout object. On Cancel, the incoming layout object is returned as is.
 * Because the form only ever receives a text copy, the live layout is never changed while the
 * dialog is open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Data.Olap;
using SysaVel.Reporting.Designer;
using System.IO;
using SysaVel.Framework.Serialization;
using System.Drawing.Design;
using System.ComponentModel;

namespace SysaVel.Reporting.DOM.Olap.Design
{
	internal class LayoutEditor : UITypeEditor
	{
        IWindowsFormsEditorService edSvc;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context instance and a service provider there is nothing to edit, so the
            // value falls through unchanged to the final return.
            if (context != null && context.Instance != null && provider != null)
			{
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                IReportDesignerService rds =
                    (IReportDesignerService)provider.GetService(typeof(IReportDesignerService));
                
                if (edSvc != null && value != null)
                {
                    // The cast throws if the edited property holds anything other than a
                    // DataCubeLayout.
                    DataCubeLayout layout = (DataCubeLayout)value;
                    using (LayoutEditorForm layoutEditorForm = new LayoutEditorForm(rds, provider))
                    {
                        StringBuilder cubeSettings = new StringBuilder();
                        // The form works on this serialized string, not on the layout object
                        // itself.
                        XSerializationManager.Write(layout, new StringWriter(cubeSettings));

                        PivotTable pt = context.Instance as PivotTable;

                        if (pt != null)
                        {
                            layoutEditorForm.NestedFields = pt.NestedFields;
                        }
                        if (rds != null && pt != null)
                        {
                            // A navigator over a null source is the fallback when the designer
                            // service has no data source manager.
                            DataNavigator dataNavigator = DataNavigator.CreateNavigator(null);

                            if (rds.DataSourceManager != null)
                            {
                                dataNavigator =
                                    DataNavigator.CreateNavigator(
                                        rds.DataSourceManager.GetDataSource(pt.DataSource));
                            }

                            layoutEditorForm.DataNavigator = dataNavigator;
                            layoutEditorForm.DataSource = pt.DataSource;
                        }

                        layoutEditorForm.DataCubeSettings = cubeSettings.ToString();
                        // Only DialogResult.OK replaces the layout, with a fresh object read back
                        // from the form's settings text.
                        if (edSvc.ShowDialog(layoutEditorForm) == DialogResult.OK)
                        {
                            layout = (DataCubeLayout)XSerializationManager.Read(new StringReader(layoutEditorForm.DataCubeSettings));
                        }
                    }

                    return layout;
                }
			}

            return value;
		}

        /// <summary>
        /// Modal style is reported only when an instance is being edited, matching the guard at the
        /// top of EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal;
            }

            return base.GetEditStyle(context);
        }

    }
}
