/*
 * Makes a legend entry for the value at one index of a series. The text is built once, in the
 * constructor. If the series has a non-blank legend expression, the expression is evaluated with
 * this item as its site, so each name resolves through GetObject to a property of that value.
 * Otherwise the value's own ToString is used.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions;

namespace SysaVel.Charts
{
	public class LegendValuesItem : LegendItem, IExpressionSite
	{
		private int index;
		public int Index { get { return index; } }

		private string text = string.Empty;
		public override string Text { get { return text; } }
		public LegendValuesItem(Legend legend, int index, Series series)
		{
			this.Legend = legend;
			this.index = index;
			this.Series = series;

			string exp = Series.LegendExpression;
			if (exp != null && exp.Trim().Length > 0)
			{ 
				Expression expression = new Expression(exp);
				text = expression.Evaluate(typeof(string), this) as string;
				// A null or non-string result from the expression throws rather than leaving the
				// text empty.
				if (text == null) 
					throw ChartExceptionBuilder.InvalidExpression();
			}
			else
				text = Series.Values[index].ToString();

		}

		/// <summary>
		/// Drawing is left to the series view, which gets the index; nothing is drawn without a
		/// series or view.
		/// </summary>
		public override void PaintBadge(SysaVel.Framework.Drawing.GraphicStream graphicStream, VectorRectangle area)
		{
			if (Series != null && Series.View != null)
				Series.View.PaintLegendValueBadge(graphicStream, area, Index);
		}

		#region IExpressionSite Members

		public IFunction GetFunction(string name)
		{
			// Expressions get no functions from this site, only value properties.
			return null; 
		}

		public object GetObject(string name)
		{
			// An unknown property name yields null.
			SeriesValueBase val = Series.Values[index];
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(val);
			PropertyDescriptor pd = pdc[name];
			if (pd != null) 
				return pd.GetValue(val);			
			return null;
		}

		#endregion
	}
}
