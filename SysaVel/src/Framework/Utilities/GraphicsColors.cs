using System;
using System.Drawing;

namespace SysaVel.Framework.Utilities
{
	public static partial class GraphicsUtilites
	{
		/// <summary>The colour with its red, green and blue multiplied by k (kept within 0 to 255), alpha kept.</summary>
		public static Color ScaleColor(Color color, double k)
		{
			return Color.FromArgb(color.A, Scale(color.R, k), Scale(color.G, k), Scale(color.B, k));
		}

		private static int Scale(byte value, double k)
		{
			return (int)Math.Max(0, Math.Min(255, Math.Round(value * k)));
		}
	}
}
