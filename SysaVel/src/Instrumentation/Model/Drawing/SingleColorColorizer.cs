using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model.Drawing
{
	/// <summary>
	/// Implements a colorizer that returns a single color.
	/// </summary>
	public class SingleColorColorizer: Colorizer
	{
		#region Properties

		/// <summary>
		/// Gets or sets the color.
		/// </summary>
        [XSerializable]
		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
			}
		}

		#endregion

		#region Atom members

		/// <summary>
        /// Calculates the color considering the filling ratio.
        /// </summary>
        /// <param name="portion">A numeric stating the ratio of portion filling.</param>
        /// <returns>Calculated color.</returns>
		public override Color GetColor(double portion)
		{
			// The portion is ignored, so every fill ratio, including values outside 0 to 1, gets
			// the same colour.
			return Color;
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Black until the Color property is set.
		/// </summary>
		private Color color = Color.Black;

		#endregion
	}
}
