using System.Drawing;
using System.Drawing.Design;
using SysaVel.Instrumentation;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts {
	/// <summary>
	/// The base class of elements that are used to display a legend item. 
	/// </summary>
	public abstract class PseudoElement : SysaVel.Instrumentation.Model.Element {
		#region Private fields
		/// <summary>
		/// Transparent is the default so that an element whose colour is never set draws nothing.
		/// </summary>
		private Color color = Color.Transparent;
		private Stroke stroke = Stroke.Empty;
		private VectorRectangle area = VectorRectangle.Empty;
		#endregion
		#region Public properties
		/// <summary>
		/// Gets or sets a <see cref="Color"/> value that represents color of the element.
		/// </summary>
		public Color Color {
			get {
				return color;
			}
			set {
				color = value;
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="SysaVel.Framework.Drawing.VectorRectangle"/> 
		/// value that represents bounds of the element.
		/// </summary>
		public VectorRectangle Area {
			get {
				return area;
			}
			set {
				area = value;
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="Fill"/> value that represents background of the element.
		/// </summary>
		public Fill Fill {
			// The fill is always a solid fill of Color; assigned values are discarded.
			get {return new SolidFill(Color);}
			set{}
		}
		#endregion
		#region Protected methods
		/// <summary>
		/// Gets modified color based on the specified fill and the specified 
		/// modification coefficient.
		/// </summary>
		/// <param name="fill">The fill which color should be modified.</param>
		/// <param name="k">The modification coefficient.</param>
		/// <returns>The modifoed color.</returns>
		protected Color GetModifiedColor(Fill fill, double k) {
			// A null fill gives Transparent.
			Color color = Color.Transparent;
			if (fill != null) {
				Color replaceColor = fill.GetReplaceColor();
				color = GetModifiedColor(replaceColor, k);
			}
			return color;
		}
		/// <summary>
		/// Gets modified color based on the specified color and the specified 
		/// modification coefficient.
		/// </summary>
		/// <param name="color">The color to modify.</param>
		/// <param name="k">The modification coefficient.</param>
		/// <returns>The modifoed color.</returns>
		protected Color GetModifiedColor(Color color, double k) {
			// Each RGB channel is scaled by k and truncated. For example, R 200 with k 0.5 gives
			// 100.
			return Color.FromArgb(color.A, (int)(color.R * k), (int)(color.G * k), (int)(color.B * k));
		}
		/// <summary>
		/// Gets modified stroke based on the specified stroke and the specified 
		/// modification coefficient.
		/// </summary>
		/// <param name="stroke">The stroke to modify.</param>
		/// <param name="k">The modification coefficient.</param>
		/// <returns>The modified stroke.</returns>
		protected Stroke GetModifiedStroke(Stroke stroke, double k) {
			Stroke resultStroke = stroke;
			// Only simple strokes get a new colour; other strokes are returned unchanged.
			if (stroke is SimpleStroke) {
				SimpleStroke simpleStroke = (SimpleStroke)stroke;
				resultStroke = new SimpleStroke(simpleStroke.Style, GetModifiedColor(simpleStroke.Color, k), simpleStroke.Width);
			}
			return resultStroke;
		}		
		#endregion
	}
}
