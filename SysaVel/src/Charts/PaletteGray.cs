using System;
using System.Drawing;
using SysaVel.Framework.Model;

namespace SysaVel.Charts
{
/// <summary>
/// Class represents gray-scale gradient, that is gray-scale palette.
/// </summary>
    public class PaletteGray : ColoredPalette
    {
        /// <summary>
        /// Returns gray-scale gradient colors.
        /// </summary>
        /// <returns>Array of colors.</returns>
        protected override Color[] GetColors()
        {
            // The same array instance is returned every time, so callers that change it change the
            // palette.
            return colors;
        }

        /// <summary>
        /// Gray-scale colors.
        /// </summary>
        Color[] colors = new Color[]
            {
                Color.Gray,Color.DarkGray,Color.DimGray,Color.LightGray,Color.LightSlateGray,Color.Silver
            };
    }
}
