/*
 * Opens a modal expression editor from a property grid to edit the Formula of a ValueLabels
 * instance. The expression service is built from the series value type that the owning series'
 * view reports. It falls back to SeriesValueBase when the labels have no parent series or that
 * series has no view. On OK the formula is written straight to the instance, and EditValue always
 * returns the value it was given.
 */
using System;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Expressions.Design;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Represents UI type editor for invoking FormulaEditorForm.
	/// </summary>
	[ExcludeDocumentation]
	public class ValueLabelFormulaEditor : UITypeEditor
	{
		#region Methods

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a context instance or a service provider no dialog opens and value comes
			// back unchanged.
			if (context != null && context.Instance != null && provider != null)
			{
				ValueLabels valueLabels = context.Instance as ValueLabels;				
				if (valueLabels != null)
				{
					// getting expression service
					Type seriesValueType = typeof(SeriesValueBase);
					
					Series series = valueLabels.Parent as Series;
					if (series != null && series.View != null)
					{
						seriesValueType = series.View.GetSeriesValueType();
					}

					using (ExpressionEditorForm editorForm = new ExpressionEditorForm(new TypeExpressionSerivice(seriesValueType)))
					{
						editorForm.Expression = valueLabels.Formula;
						DialogResult dialogResult = editorForm.ShowDialog();
						if (dialogResult == DialogResult.OK)
						{
							valueLabels.Formula = editorForm.Expression;
						}
					}
				}
			}

			return value;
		}

		/// <summary>
		/// Reports Modal only when there is an instance to edit, the same condition EditValue
		/// checks.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.Modal;
			}
			else
			{
				return base.GetEditStyle(context);
			}
		}
		#endregion		
	}
}
