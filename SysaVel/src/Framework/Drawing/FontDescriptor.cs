/*
 * Holds a font as plain values (family name, point size and four style flags) that can be
 * serialized, compared, copied and turned into a GDI+ font on demand. Each property setter runs
 * Changed, which disposes and clears the font field, and Dispose does the same. GetFont reads the
 * current values on every call and builds a new font, so changing a descriptor later does not
 * affect fonts already made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>A font style flag that may be left to the default (off).</summary>
	public enum FontStyleMode
	{
		/// <summary>
		/// Default and Off both leave the flag clear in Style; only On sets it.
		/// </summary>
		Default,
		On,
		Off
	}

	/// <summary>
	/// The description of a font (family, size in points, style flags) that can be stored and
	/// compared; <see cref="GetFont"/> makes a GDI+ font of it.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FontDescriptor : IDisposable, ICloneable
	{
		private string familyName = "Arial";
		private double size = 10;
		private FontStyleMode bold, italic, underline, strikeout;
		[NonSerialized]
		private Font font;

		public FontDescriptor()
		{
		}

		public FontDescriptor(string familyName, double size)
		{
			this.familyName = familyName;
			this.size = size;
		}

		public FontDescriptor(Font font)
		{
			familyName = font.FontFamily.Name;
			size = font.SizeInPoints;
			// A clear flag on the source font becomes Default rather than Off, so the result
			// equals a descriptor built from the same family and size with no flags set.
			bold = font.Bold ? FontStyleMode.On : FontStyleMode.Default;
			italic = font.Italic ? FontStyleMode.On : FontStyleMode.Default;
			underline = font.Underline ? FontStyleMode.On : FontStyleMode.Default;
			strikeout = font.Strikeout ? FontStyleMode.On : FontStyleMode.Default;
		}

		/// <summary>
		/// Copies the values only; the font field stays null in the copy, so the copy holds no GDI+
		/// object.
		/// </summary>
		public FontDescriptor(FontDescriptor source)
		{
			familyName = source.familyName;
			size = source.size;
			bold = source.bold;
			italic = source.italic;
			underline = source.underline;
			strikeout = source.strikeout;
		}

		[XSerializable]
		[DefaultValue("Arial")]
		public string FamilyName
		{
			get { return familyName; }
			set { familyName = value; Changed(); }
		}

		[XSerializable]
		[DefaultValue(10d)]
		public double Size
		{
			get { return size; }
			set { size = value; Changed(); }
		}

		[XSerializable]
		[DefaultValue(FontStyleMode.Default)]
		public FontStyleMode Bold
		{
			get { return bold; }
			set { bold = value; Changed(); }
		}

		[XSerializable]
		[DefaultValue(FontStyleMode.Default)]
		public FontStyleMode Italic
		{
			get { return italic; }
			set { italic = value; Changed(); }
		}

		[XSerializable]
		[DefaultValue(FontStyleMode.Default)]
		public FontStyleMode Underline
		{
			get { return underline; }
			set { underline = value; Changed(); }
		}

		[XSerializable]
		[DefaultValue(FontStyleMode.Default)]
		public FontStyleMode Strikeout
		{
			get { return strikeout; }
			set { strikeout = value; Changed(); }
		}

		[Browsable(false)]
		public FontStyle Style
		{
			get
			{
				// Example: Bold On, Italic Off and Underline On give Bold | Underline.
				FontStyle style = FontStyle.Regular;
				if (bold == FontStyleMode.On) style |= FontStyle.Bold;
				if (italic == FontStyleMode.On) style |= FontStyle.Italic;
				if (underline == FontStyleMode.On) style |= FontStyle.Underline;
				if (strikeout == FontStyleMode.On) style |= FontStyle.Strikeout;
				return style;
			}
		}

		/// <summary>A new GDI+ font of the description; the caller owns it (callers dispose it with using).</summary>
		public Font GetFont()
		{
			// Size is narrowed to float and always taken in points, whatever the page unit of the
			// surface it is later drawn on.
			return new Font(familyName, (float)size, Style, GraphicsUnit.Point);
		}

		private void Changed()
		{
			if (font != null)
			{
				font.Dispose();
				font = null;
			}
		}

		public void Dispose()
		{
			Changed();
		}

		public object Clone()
		{
			return new FontDescriptor(this);
		}

		public override bool Equals(object obj)
		{
			// Sizes are compared exactly as doubles, so 10 and 10.0000001 are different
			// descriptors.
			FontDescriptor f = obj as FontDescriptor;
			return f != null && f.familyName == familyName && f.size == size && f.bold == bold
				&& f.italic == italic && f.underline == underline && f.strikeout == strikeout;
		}

		public override int GetHashCode()
		{
			// Only family and size feed the hash; descriptors that differ only in style flags
			// share a hash, and Equals still tells them apart.
			return (familyName ?? string.Empty).GetHashCode() ^ size.GetHashCode();
		}

		public override string ToString()
		{
			// Gives, for example, "Arial, 10pt"; the size is formatted with the current culture.
			return familyName + ", " + size + "pt";
		}
	}
}
