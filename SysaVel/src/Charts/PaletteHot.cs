/*
 * Hot palette: supplies ten warm colours, from orange to white, to ColoredPalette through
 * GetColors.
 */
using System.Drawing;

namespace SysaVel.Charts
{
	/// <summary>
	/// Contains implementation of Hot palette
	/// </summary>
	public class PaletteHot : ColoredPalette
	{
		Color[] colors = {Color.Orange, Color.Magenta, Color.OrangeRed, Color.Gold, Color.Pink, Color.Red, Color.PapayaWhip, Color.Yellow, Color.White, Color.HotPink};

		protected override Color[]  GetColors()
		{
			return colors;
		}
		
	}
}
