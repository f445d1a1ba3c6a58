using System;
using System.Collections;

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
	}

	public class StyleCollection : CollectionBase
	{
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
	}
}
