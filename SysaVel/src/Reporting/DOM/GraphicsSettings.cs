/*
 * GDI+ quality settings kept with a document and serialized only where they differ from the
 * defaults. Equality and hashing compare all four fields, and IsDefault tests against a new
 * instance, so the initializers define the defaults in one place.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>The GDI+ quality settings a document is painted with.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GraphicsSettings : Atom
	{
		private CompositingQuality compositingQuality = CompositingQuality.Default;
		private InterpolationMode interpolationMode = InterpolationMode.Default;
		private SmoothingMode smoothingMode = SmoothingMode.Default;
		private TextRenderingHint textRenderingHint = TextRenderingHint.SystemDefault;

		public GraphicsSettings()
		{
		}

		/// <summary>
		/// Copies the four fields; a null source throws a NullReferenceException.
		/// </summary>
		public GraphicsSettings(GraphicsSettings source)
		{
			compositingQuality = source.compositingQuality;
			interpolationMode = source.interpolationMode;
			smoothingMode = source.smoothingMode;
			textRenderingHint = source.textRenderingHint;
		}

		[XSerializable]
		[DefaultValue(CompositingQuality.Default)]
		public CompositingQuality CompositingQuality
		{
			get { return compositingQuality; }
			// CheckMutable runs before the assignment, so if it throws, the field keeps its old
			// value.
			set { CheckMutable(); compositingQuality = value; }
		}

		[XSerializable]
		[DefaultValue(InterpolationMode.Default)]
		public InterpolationMode InterpolationMode
		{
			get { return interpolationMode; }
			set { CheckMutable(); interpolationMode = value; }
		}

		[XSerializable]
		[DefaultValue(SmoothingMode.Default)]
		public SmoothingMode SmoothingMode
		{
			get { return smoothingMode; }
			set { CheckMutable(); smoothingMode = value; }
		}

		[XSerializable]
		[DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint TextRenderingHint
		{
			get { return textRenderingHint; }
			set { CheckMutable(); textRenderingHint = value; }
		}

		/// <summary>Whether every setting is the default.</summary>
		public bool IsDefault()
		{
			// A fresh instance carries exactly the field initializers, which the DefaultValue
			// attributes match.
			return Equals(new GraphicsSettings());
		}

		public override object Clone()
		{
			return new GraphicsSettings(this);
		}

		public override bool Equals(object obj)
		{
			GraphicsSettings g = obj as GraphicsSettings;
			return g != null && g.compositingQuality == compositingQuality && g.interpolationMode == interpolationMode
				&& g.smoothingMode == smoothingMode && g.textRenderingHint == textRenderingHint;
		}

		public override int GetHashCode()
		{
			// Each setting is shifted 4 bits further; with values 2, 3, 4 and 1 the result is 2 ^
			// 48 ^ 1024 ^ 4096 = 5170. Equal settings always give equal hashes.
			return (int)compositingQuality ^ ((int)interpolationMode << 4) ^ ((int)smoothingMode << 8) ^ ((int)textRenderingHint << 12);
		}
	}
}
