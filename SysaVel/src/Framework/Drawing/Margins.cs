using System;
using System.ComponentModel;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// Distances kept free inside the four sides of a rectangle. The constructor and the text form
	/// ("top;bottom;left;right") take the sides in the order top, bottom, left, right.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(MarginsConverter))]
	public class Margins : ICloneable
	{
		public static readonly Margins Empty = new Margins();

		private readonly double top, bottom, left, right;

		public Margins()
		{
		}

		public Margins(double all)
			: this(all, all, all, all)
		{
		}

		public Margins(double top, double bottom, double left, double right)
		{
			this.top = top;
			this.bottom = bottom;
			this.left = left;
			this.right = right;
		}

		public double Top { get { return top; } }
		public double Bottom { get { return bottom; } }
		public double Left { get { return left; } }
		public double Right { get { return right; } }

		[Browsable(false)]
		public bool IsEmpty
		{
			get { return top == 0 && bottom == 0 && left == 0 && right == 0; }
		}

		public object Clone()
		{
			return new Margins(top, bottom, left, right);
		}

		public override bool Equals(object obj)
		{
			Margins m = obj as Margins;
			return m != null && m.top == top && m.bottom == bottom && m.left == left && m.right == right;
		}

		public override int GetHashCode()
		{
			return top.GetHashCode() ^ (bottom.GetHashCode() << 1) ^ (left.GetHashCode() << 2) ^ (right.GetHashCode() << 3);
		}

		public override string ToString()
		{
			return DrawingConverters.Join(top, bottom, left, right);
		}

		public static Margins Parse(string text)
		{
			double[] v = DrawingConverters.ParseNumbers(text, 4);
			return new Margins(v[0], v[1], v[2], v[3]);
		}
	}

	/// <summary>Converts <see cref="Margins"/> to and from "top;bottom;left;right".</summary>
	public class MarginsConverter : TextConverter<Margins>
	{
		protected override Margins Parse(string text)
		{
			return Margins.Parse(text);
		}
	}
}
