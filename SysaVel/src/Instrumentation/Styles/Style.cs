using System;
using System.Collections;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Styles
{
	/// <summary>A named style of an instrument, which elements name in their Style property.</summary>
	public class Style
	{
		private string name = string.Empty;

		[XSerializable]
		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		/// <summary>The font of the texts drawn in the style.</summary>
		[XSerializable]
		public FontDescriptor Font { get; set; }

		/// <summary>The line the style's outlines are drawn with.</summary>
		[XSerializable]
		public Stroke Stroke { get; set; }

		public override string ToString()
		{
			return name;
		}
	}

	public class StyleCollection : CollectionBase
	{
		public delegate void CollectionChanged(object sender, EventArgs e);

		/// <summary>Raised after a style was added.</summary>
		public event CollectionChanged StyleAdded;

		/// <summary>Raised after a style was removed.</summary>
		public event CollectionChanged StyleRemoved;

		public Style this[int index]
		{
			get { return (Style)List[index]; }
		}

		/// <summary>The style with the name, or null.</summary>
		public Style this[string name]
		{
			get
			{
				foreach (Style style in List)
					if (string.Equals(style.Name, name, StringComparison.Ordinal))
						return style;
				return null;
			}
		}

		public int Add(Style style)
		{
			return List.Add(style);
		}

		public void Remove(Style style)
		{
			List.Remove(style);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			if (StyleAdded != null)
				StyleAdded(this, EventArgs.Empty);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if (StyleRemoved != null)
				StyleRemoved(this, EventArgs.Empty);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			if (StyleRemoved != null)
				StyleRemoved(this, EventArgs.Empty);
		}
	}
}
