/*
 * Plain data for gradient stops: ColorSection pairs a colour, black unless set, with a portion
 * along a level's length, and ColorSectionCollection keeps the stops as an ordered list with typed
 * indexing and Add.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model.Drawing
{
	/// <summary>A colour at a portion (0 to 1) of a level's length, a stop of its gradient.</summary>
	public class ColorSection
	{
		private Color color = Color.Black;
		private double portion;

		public ColorSection()
		{
		}

		public ColorSection(Color color, double portion)
		{
			this.color = color;
			this.portion = portion;
		}

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Portion
		{
			get { return portion; }
			set { portion = value; }
		}
	}

	/// <summary>
	/// Add returns the index of the new stop; nothing checks the range or the order of the
	/// portions.
	/// </summary>
	public class ColorSectionCollection : CollectionBase
	{
		public ColorSection this[int index]
		{
			get { return (ColorSection)List[index]; }
		}

		public int Add(ColorSection section)
		{
			return List.Add(section);
		}
	}
}
