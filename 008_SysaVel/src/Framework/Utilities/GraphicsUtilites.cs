using System.Drawing;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Utilities
{
	/// <summary>Measuring with GDI+ in document units.</summary>
	public static class GraphicsUtilites
	{
		/// <summary>The size of one line of text in document units (1/300 inch).</summary>
		public static Vector MeasureText(string text, Font font)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.PageUnit = GraphicsUnit.Document;
				return graphics.MeasureString(text, font);
			}
		}
	}
}
