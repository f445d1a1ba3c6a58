using System;
using System.Drawing;
using System.ComponentModel;
using SysaVel.Framework.Drawing;
using System.Drawing.Design;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Localization;
using CollectionEditor = SysaVel.Framework.Windows.Forms.Design.CollectionEditor;
using SysaVel.Framework.Serialization;
using SysaVel.Charts.Design;

namespace SysaVel.Charts {
	/// <summary>
	/// The base class for object that provides a set of predefined graphic styles. 
	/// </summary>
	/// <remarks> The array of colors (the <see cref="Palette.GetColor"/> method) is used to obtain colors for the <b>Line</b> and <b>Fill</b> styles. 
	/// In case of the bar series these styles are defined like this:
	/// <list type="bullet">
	///		<item>
	///			<description>The <b>Line</b> style is defined by the specified color.</description>
	///		</item>
	///		<item>
	///			<description>The <b>Fill</b> style is defined by brighter version of the color.</description>
	///		</item>
	///	</list>
	///	The line width can be obtained using the <see cref="Palette.GetLineStroke"/> method.
	///	</remarks>
	[TypeConverter(typeof(GenericTypeConverter))]
	[Editor(typeof(PaletteTypeEditor), typeof(UITypeEditor))]
	public abstract class Palette {
		#region Public methods
		/// <summary>
		/// Gets the color of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The artifact's color.</returns>
		public abstract Color GetColor(int index);

		/// <summary>
		/// Gets the <b>Stroke</b> style of the specified element.
		/// </summary>
		/// <param name="color">The specified color.</param>
		/// <param name="width">The specified width.</param>
		/// <param name="index">The specified index.</param>
		/// <returns>The artifact's stroke.</returns>
		public abstract Stroke GetLineStroke(Color color, double width, int index);

		/// <summary>
		/// Gets the shape of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The results of the shapes.</returns>
		public abstract ShapeBase GetShape(int index);

		/// <summary>
		/// Gets the Fill style of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The artifact's fill.</returns>
		public virtual Fill GetFill(int index) {
			// By default the fill is a solid fill of the palette colour at the same index.
			return new SolidFill(GetColor(index));
		}
		#endregion
		#region Public events
		/// <summary>
		/// Occurs when a palette was changed.
		/// </summary>
		public event EventHandler PaletteChanged;
		#endregion
		#region Protected methods
		/// <summary>
		/// Performs the <see cref="Palette.PaletteChanged"/> actions.
		/// </summary>
		protected virtual void OnPaletteChanged() {
			// Events are raised only when at least one handler is attached.
			if (PaletteChanged != null) 
				PaletteChanged(this, new EventArgs());
		}
		#endregion
	}
}
