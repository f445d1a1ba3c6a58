using System.Drawing;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Utilities
{
	/// <summary>Measuring with GDI+ in document units.</summary>
	public static partial class GraphicsUtilites
	{
		/// <summary>
		/// The size of one line of text in document units (1/300 inch). It is measured in pixels on
		/// a 96 dpi surface and converted, which every runtime measures alike.
		/// </summary>
		public static Vector MeasureText(string text, Font font)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			{
				bitmap.SetResolution(96, 96);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.PageUnit = GraphicsUnit.Pixel;
					SizeF size = graphics.MeasureString(text, font);
					return new Vector(size.Width * 300.0 / 96.0, size.Height * 300.0 / 96.0);
				}
			}
		}
	}
}
