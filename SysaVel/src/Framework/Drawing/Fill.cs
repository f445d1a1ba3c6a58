using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// How an area is painted. Each kind makes a GDI+ brush for the area it fills; writers that
	/// cannot reproduce a kind use <see cref="GetReplaceColor"/> instead.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class Fill : Atom
	{
		public static readonly Fill Empty = (Fill)GetImmutableOrNull(new EmptyFill());

		/// <summary>True for no fill at all: null or an <see cref="EmptyFill"/>.</summary>
		public static bool IsNullOrEmpty(Fill fill)
		{
			return fill == null || fill is EmptyFill;
		}

		/// <summary>A brush that paints the rectangle; the caller disposes it.</summary>
		public abstract Brush CreateBrush(VectorRectangle rectangle);

		/// <summary>One colour standing for the whole fill.</summary>
		public abstract Color GetReplaceColor();
	}

	/// <summary>One colour.</summary>
	[Serializable]
	public class SolidFill : Fill
	{
		private Color color;

		public SolidFill()
			: this(Color.Black)
		{
		}

		public SolidFill(Color color)
		{
			this.color = color;
		}

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { CheckMutable(); color = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			return new SolidBrush(color);
		}

		public override Color GetReplaceColor()
		{
			return color;
		}

		public override object Clone()
		{
			return new SolidFill(color);
		}

		public override bool Equals(object obj)
		{
			SolidFill f = obj as SolidFill;
			return f != null && f.color.ToArgb() == color.ToArgb();
		}

		public override int GetHashCode()
		{
			return color.ToArgb();
		}

		public override string ToString()
		{
			return color.Name;
		}
	}

	/// <summary>No fill: paints nothing.</summary>
	[Serializable]
	public class EmptyFill : Fill
	{
		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			return new SolidBrush(Color.Transparent);
		}

		public override Color GetReplaceColor()
		{
			return Color.Transparent;
		}

		public override object Clone()
		{
			return new EmptyFill();
		}

		public override bool Equals(object obj)
		{
			return obj is EmptyFill;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
