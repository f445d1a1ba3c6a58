using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SysaVel.Framework;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Expressions.Design;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Represents a control to implement of edit a propertie of <see cref="Series"/> class.
	/// </summary>
	internal class DesignSeriesPropertyEditor : DataPropertyEditor
	{
		private DesignSeries series = null;

		/// <summary>
		/// Gets list of properties of <see cref="DesignSeries"/> to use in <see cref="DataPropertyEditor"/> component.
		/// </summary>
		protected override string[] GetProperties(ITypeDescriptorContext context) 
		{
			ArrayList propertyList = new ArrayList();
			// The expression entry is always first, ahead of the data source field names.
			propertyList.Add(expressionString);
			
			if ((context != null) && (context.Instance != null)) 
			{
				// The series is cached so GetValue can open the expression editor on the same data
				// source, so GetProperties must run before GetValue.
				series = context.Instance as DesignSeries;
				if (series != null) 
				{
					propertyList.AddRange(SeriesDataBindingHelper.GetPropertyNames(series.DataSource, series.GetDataMember()));
				}
			}
			return propertyList.ToArray(typeof(string)) as string[];
		}

		/// <summary>
		/// Gets the value of the property.
		/// </summary>
		/// <param name="selectedItem">The property name to getting the value.</param>
		/// <param name="oldValue">The current property value.</param>
		/// <returns>The value of the propery <see cref="selectedItem"/>.</returns>
		protected override string GetValue(string selectedItem, string oldValue)
		{
			// A null or "none" choice is always returned as the none marker, which clears the
			// binding.
			if ((selectedItem == null) || (selectedItem == DesignSeries.NoneString))
			{
				return DesignSeries.NoneString;
			}
			if (selectedItem == expressionString)
			{
				using (ExpressionEditorForm form = new ExpressionEditorForm(new InternalExpressionDataService(series.DataSource, series.GetDataMember())))
				{
					// The none marker is not shown as an expression, so the editor opens blank.
					if (oldValue == DesignSeries.NoneString)
					{
						form.Expression = string.Empty;
					}
					else
					{
						form.Expression = oldValue;
					}
					if (form.ShowDialog() == DialogResult.OK)
					{
						return form.Expression;
					}
					else
					{
						// Cancelling the dialog keeps the previous binding unchanged.
						return oldValue;
					}
				}
			}
			else
			{
				return selectedItem;
			}
		}

		private static string expressionString = "Expression...";
	}

	/// <summary>
	/// Represents property for mosaic view in the designer.
	/// </summary>
	[ExcludeDocumentation]
	public class DesignSeriesBindingPropertyDescriptor : PropertyDescriptor
	{
		private SeriesBinding seriesBinding;

		public DesignSeriesBindingPropertyDescriptor(SeriesBinding seriesBinding):base(seriesBinding.SeriesValueName, new Attribute[]{})
		{
			this.seriesBinding = seriesBinding;
		}

		public override string Name { get { return seriesBinding.SeriesValueName; } }
		public override bool IsBrowsable { get { return true; } }
		public override string DisplayName{ get { return seriesBinding.SeriesValueName; } }
		public override Type ComponentType { get { return typeof (object); } }
		public override bool IsReadOnly { get { return false; } }
		
		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override object GetValue(object component) 
		{
			return seriesBinding.PropertyName;
		}

		public override Type PropertyType { get { return typeof(string); } }

		public override void ResetValue(object component)
		{
			seriesBinding.PropertyName = string.Empty;
		}

		// Indicates whether value of this property needs to be persisted. In
		// other words, it indicates whether the state of the property should
		// be persisted to code.
		public override bool ShouldSerializeValue(object component)
		{
			// Returning false means the binding is never written out through this descriptor.
			return false;
		}

		public override void SetValue(object component, object value) 
		{
			if (value is string)
			{
				seriesBinding.PropertyName = (string)value;
			}
			else
			{
				// A null value throws here, since ToString is called on it.
				seriesBinding.PropertyName = value.ToString();
			}
		}

		public override object GetEditor(Type editorBaseType)
		{
			return new DesignSeriesPropertyEditor();
		}
	}
}
