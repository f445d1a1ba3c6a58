using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model.Drawing.Design;

namespace SysaVel.Instrumentation.Model.Drawing
{
	/// <summary>
	/// Implements a functionality of color determining for currency raising
	/// </summary>
	[Editor(typeof(ColorizerEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public abstract class Colorizer
	{
		#region Abstract members

		/// <summary>
		/// Calculates the color considering the filling ratio.
		/// </summary>
        /// <param name="portion">A numeric stating the ratio of portion filling.</param>
		/// <returns>Calculated color.</returns>
		public abstract Color GetColor(double portion);

		#endregion
	}
}
