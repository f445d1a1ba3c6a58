using System;
using System.ComponentModel;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// The settings of a two-dimensional bar code. Version is the symbol size, from 1 up to the
	/// largest the code has; 0 lets the encoder choose.
	/// </summary>
	public abstract class CodeSettings
	{
		private int version;

		[DefaultValue(0)]
		[XSerializable]
		public int Version
		{
			get { return version; }
			set
			{
				if (value < 0 || value > MaxVersion())
					throw new ArgumentOutOfRangeException("value");
				version = value;
			}
		}

		/// <summary>The largest version of the code.</summary>
		protected abstract int MaxVersion();

		public override bool Equals(object obj)
		{
			CodeSettings settings = obj as CodeSettings;
			return settings != null && settings.GetType() == GetType() && settings.version == version;
		}

		public override int GetHashCode()
		{
			return version;
		}
	}
}
