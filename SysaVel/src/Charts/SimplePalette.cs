using System.Drawing;
using SysaVel.Framework.Drawing;


namespace SysaVel.Charts {
	/// <summary>
	/// The Palette class that contains basic functional for a palette. 
	/// </summary>
	public abstract class SimplePalette : Palette {
		#region Palette implementation
		/// <summary>
		/// Gets the <b>Stroke</b> style of the specified element.
		/// </summary>
		/// <param name="color">The specified color.</param>
		/// <param name="width">The specified width.</param>
		/// <param name="index">The specified index.</param>
		/// <returns>The artifact's stroke.</returns>
		public override Stroke GetLineStroke(Color color, double width, int index) {
			// Nine line styles repeat in turn; indices 5 to 8 reuse dash patterns with longer dash
			// and gap lengths so they can be told apart from 1 to 4.
			switch (index % 9) {
				case 0: return new SimpleStroke(LineStyle.Solid, color, width, 5, 2, 1);
				case 1: return new SimpleStroke(LineStyle.Dash, color, width, 5, 2, 1);
				case 2: return new SimpleStroke(LineStyle.Dot, color, width, 5, 2, 1);
				case 3: return new SimpleStroke(LineStyle.DashDot, color, width, 5, 2, 1);
				case 4: return new SimpleStroke(LineStyle.DashDotDot, color, width, 5, 2, 1);
				case 5: return new SimpleStroke(LineStyle.Dash, color, width, 10, 4, 1);
				case 6: return new SimpleStroke(LineStyle.Dot, color, width, 10, 10, 1);
				case 7: return new SimpleStroke(LineStyle.DashDot, color, width, 10, 4, 1);
				case 8: return new SimpleStroke(LineStyle.DashDotDot, color, width, 10, 4, 1);
				// The default branch is reached for negative indices, since a negative index keeps
				// its sign under the remainder.
				default: return new SimpleStroke(LineStyle.Solid, color, width, 5, 2, 1);
			}
		}

		/// <summary>
		/// Gets the shape of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The results of the shapes.</returns>
		public override ShapeBase GetShape(int index) {
			// Five marker shapes repeat in turn; a negative index gives null.
			switch (index % 5) {
				case 0: return new DiamondShape();
				case 1: return new TriangleShape();
				case 2: return new CrossShape();
				case 3: return new StarShape();
				case 4: return new EllipseShape();
				default: return null;
			}
		}
		#endregion
	}
	/// <summary>
	/// Defines default color palette.
	/// </summary>
	public abstract class ColoredPalette : SimplePalette {
		#region Protected methods
		/// <summary>
		/// Gets the colors for this palette.
		/// </summary>
		/// <returns>The colors for this palette.</returns>
		protected abstract Color[] GetColors();
		#endregion
		#region Palette implementation
		/// <summary>
		/// Gets the color of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The artifact's color.</returns>
		public override Color GetColor(int index) {
			Color[] colors = GetColors();
			// A missing or empty colour array gives Transparent instead of failing on the
			// remainder by zero.
			if (colors == null || colors.Length == 0)
				return Color.Transparent;
			// Colours repeat once the index passes the end of the array; a negative index throws
			// IndexOutOfRangeException.
			return colors[index % colors.Length];
		}
		#endregion
	}
	/// <summary>
	/// Represents the <see cref="PaletteSunset"/> sunset palette.
	/// </summary>
	public class PaletteSunset : ColoredPalette {
		/// <summary>
		/// Eleven colours, used in turn by index.
		/// </summary>
		private Color[] colors = new Color[] {
											 	Color.FromArgb(255, 190, 125),
											 	Color.FromArgb(195, 169, 203),
											 	Color.FromArgb(235, 183, 151),
											 	Color.FromArgb(175, 162, 229),
											 	Color.FromArgb(215, 176, 177),
											 	Color.FromArgb(155, 155, 255),
											 	Color.FromArgb(225, 180, 164),
											 	Color.FromArgb(245, 187, 138),
											 	Color.FromArgb(205, 173, 190),
											 	Color.FromArgb(165, 159, 242),
											 	Color.FromArgb(185, 166, 216)
											 };
		#region Protected methods
		/// <summary>
		/// Gets the colors for this palette.
		/// </summary>
		/// <returns>The colors for this palette.</returns>
		protected override Color[] GetColors() {
			return colors;
		}
		#endregion
	}
}
