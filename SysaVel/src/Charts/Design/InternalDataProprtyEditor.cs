/*
 * Supplies a design-time drop-down of data property names for a chart series, with an extra entry
 * that opens an expression editor. GetProperties records the series being edited, and GetValue
 * later uses it to give that editor the series' data source and member.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Framework.Expressions.Design;

namespace SysaVel.Charts.Design
{
	internal class InternalDataProprtyEditor : DataPropertyEditor
	{
        Series series;
		protected override string[] GetProperties(ITypeDescriptorContext context)
		{
			ArrayList itmes = new ArrayList();
            itmes.Add(DesignSeries.ExpressionString);
			if ( context != null && context.Instance != null )
			{
				// Kept in a field so GetValue can reach the same series; it keeps its earlier
				// value when the context or its instance is null.
				series = context.Instance as Series;
				if ( series != null )
				{
                    itmes.AddRange(SeriesDataBindingHelper.GetPropertyNames(series.GetDataSource(), series.DataMember));
				}
			} 
			return itmes.ToArray(typeof(string)) as string[];
		}

		protected override string GetValue(string selectedItem, string oldValue)
		{

			if ( selectedItem == null || selectedItem == DesignSeries.NoneString )
				return string.Empty;
            if (selectedItem == DesignSeries.ExpressionString)
            {
                // Without a series the expression editor opens with no data source fields.
                using (ExpressionEditorForm ex = new ExpressionEditorForm(series == null ? new InternalExpressionDataService(null, null) : new InternalExpressionDataService(series.GetDataSource(), series.DataMember)))
                {
                    // Cancelling the dialog leaves the earlier text unchanged.
                    if(ex.ShowDialog() == DialogResult.OK)
                        return ex.Expression;
                    return oldValue;
                }
            }
            return selectedItem;
		}
	}
}
