using System;
using System.ComponentModel;

using SysaVel.Charts.Design;
using SysaVel.Framework.Serialization;

namespace SysaVel.Charts
{
	/// <summary>
	/// One value of a series: its Argument (a category or a number, as the series' ScaleType
	/// says), the value's own data (in the subclasses), the data the value came from (UserData)
	/// and what it is sorted by (Sort, the argument when null).
	/// </summary>
	public abstract class SeriesValueBase
	{
		private object argument;
		private object userData;
		private object sort;

		protected SeriesValueBase(object argument)
		{
			this.argument = argument;
		}

		[XSerializable]
		[Category("Data")]
		[TypeConverter(typeof(ObjectSeriesValueBasePropertyConverter))]
		public object Argument
		{
			get { return argument; }
			set { argument = value; }
		}

		[Browsable(false)]
		public object UserData
		{
			get { return userData; }
			set { userData = value; }
		}

		[Browsable(false)]
		public object Sort
		{
			get { return sort; }
			set { sort = value; }
		}

		/// <summary>The range the value spans on the value axis.</summary>
		public abstract Bounds GetValueBounds();

		/// <summary>Adds the other value's data to this one (values of one argument summed up).</summary>
		public abstract void Sum(SeriesValueBase seriesValue);

		public abstract SeriesValueBase Clone();

		/// <summary>The object that stands for the value in texts (the number of a simple value).</summary>
		public virtual object GetRepresentationObject()
		{
			return null;
		}

		public override string ToString()
		{
			return argument != null ? argument.ToString() : string.Empty;
		}
	}

	/// <summary>The opening, highest, lowest and closing price of an argument (a day).</summary>
	public class FinancialSeriesValue : SeriesValueBase
	{
		private double open;
		private double hi;
		private double lo;
		private double close;

		public FinancialSeriesValue()
			: this("0", 0, 0, 0, 0)
		{
		}

		public FinancialSeriesValue(object argument, double open, double hi, double lo, double close)
			: base(argument)
		{
			this.open = open;
			this.hi = hi;
			this.lo = lo;
			this.close = close;
		}

		[XSerializable]
		[DefaultValue(0d)]
		[Category("Data")]
		public double Open
		{
			get { return open; }
			set { open = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		[Category("Data")]
		public double Hi
		{
			get { return hi; }
			set { hi = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		[Category("Data")]
		public double Lo
		{
			get { return lo; }
			set { lo = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		[Category("Data")]
		public double Close
		{
			get { return close; }
			set { close = value; }
		}

		public override Bounds GetValueBounds()
		{
			Bounds bounds = new Bounds(Lo);
			bounds.Union(Hi);
			bounds.Union(Open);
			bounds.Union(Close);
			return bounds;
		}

		public override void Sum(SeriesValueBase seriesValue)
		{
			FinancialSeriesValue other = seriesValue as FinancialSeriesValue;
			if (other == null)
				return;
			Open += other.Open;
			Hi += other.Hi;
			Lo += other.Lo;
			Close += other.Close;
		}

		public override SeriesValueBase Clone()
		{
			FinancialSeriesValue result = new FinancialSeriesValue(Argument, Open, Hi, Lo, Close);
			result.UserData = UserData;
			return result;
		}

		public override object GetRepresentationObject()
		{
			return Close;
		}
	}
}
