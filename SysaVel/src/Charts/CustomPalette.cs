using System;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using CollectionEditor = SysaVel.Framework.Windows.Forms.Design.CollectionEditor;
using System.Drawing.Design;
using System.ComponentModel;

namespace SysaVel.Charts {
	/// <summary>
	/// Represents a collection of predefined graphic styles for charts.
	/// </summary>
	public class CustomPalette : Palette {
		#region Private fields
		private CustomPaletteItemCollection items = new CustomPaletteItemCollection();
		#endregion
		#region Public constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomPalette"/> class.
		/// </summary>
		public CustomPalette() {
			// Any change to the items collection is passed on as PaletteChanged, so charts that
			// use the palette redraw.
			items.CustomPaletteItemCollectionChanged += new EventHandler(ItemsChanged);
		}
		#endregion
		#region Public properties
		/// <summary>
		/// Gets or sets the collection of items.
		/// </summary>
		/// <value>The collection of items.</value>
		[XSerializable]
        [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
		public CustomPaletteItemCollection Items {
			get {
				return items;
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Gets the color of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The artifact's color.</returns>
		public override Color GetColor(int index) {
			// Indices wrap around the items. For example, index 5 with 3 items takes item 2.
			if (Items.Count > 0)
				return Items[index % Items.Count].Color;
			// An empty palette gives Color.Empty, and the other getters give an empty fill, null
			// shape or empty stroke.
			return Color.Empty;
		}

		/// <summary>
		/// Gets the Fill style of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The artifact's fill.</returns>
		public override Fill GetFill(int index) {
			if (Items.Count > 0)
				return Items[index % Items.Count].Fill;
			return new EmptyFill();
		}

		/// <summary>
		/// Gets the shape of the specified element.
		/// </summary>
		/// <param name="index">The index of the specified element.</param>
		/// <returns>The results of the shapes.</returns>
		public override ShapeBase GetShape(int index) {
			if (Items.Count > 0)
				return Items[index % Items.Count].Shape;
			return null;
		}

		/// <summary>
		/// Gets the <b>Stroke</b> style of the specified element.
		/// </summary>
		/// <param name="color">The specified color.</param>
		/// <param name="width">The specified width.</param>
		/// <param name="index">The specified index.</param>
		/// <returns>The artifact's stroke.</returns>
		public override Stroke GetLineStroke(Color color, double width, int index) {
			if (Items.Count > 0)
				return Items[index % Items.Count].Stroke;
			return new EmptyStroke();
		}
		#endregion
		#region Private methods
		private void ItemsChanged(object sender, EventArgs e) {
			OnPaletteChanged();
		}
		#endregion
	}
}
