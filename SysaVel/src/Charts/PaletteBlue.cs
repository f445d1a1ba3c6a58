/*
 * Blue palette: supplies a fixed array of eighteen blue shades to ColoredPalette through
 * GetColors.
 */
using System.Drawing;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts
{
	/// <summary>
	/// Contains implementation of Blue palette
	/// </summary>
	public class PaletteBlue : ColoredPalette
	{
		Color[] colors = {Color.Blue, Color.Navy, Color.LightSkyBlue, Color.DarkSlateBlue, Color.RoyalBlue, Color.DodgerBlue,  
						  Color.LightBlue, Color.DarkBlue, Color.SkyBlue, 
						  Color.Lavender, Color.MediumBlue, Color.SlateBlue, Color.PowderBlue, Color.DarkSlateBlue, 
						  Color.MidnightBlue, Color.LightSkyBlue, Color.MediumSlateBlue, Color.DeepSkyBlue};

		/// <summary>
		/// Returns the field itself, so a caller that changes the array changes this palette.
		/// </summary>
		protected override Color[]  GetColors()
		{
			return colors;
		}
	}
}
