/*
 * Shows either a bound Value formatted with TextFormat or, when the value is null or DBNull, the
 * fallback Text. Painting and measuring both start from GetText, and both take the font from
 * GetActualFont, so the style wins over the box's own settings. When CanGrow or CanShrink is set,
 * CalculateRenderHeight measures the wrapped text to adjust the height the base computed.
 * PopulateProperties copies the text and formatting state to the production copy, sharing the font
 * and fill references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A box showing a line or a paragraph of text: its Text, or its Value (usually bound to data)
	/// formatted with TextFormat. Font, text fill and alignment fall back to the control's style.
	/// </summary>
	[DefaultBindingProperty("Value")]
	[ToolboxImage(typeof(TextBox))]
	public class TextBox : Box
	{
		private string text = string.Empty;
		/// <summary>
		/// When this is null or DBNull, GetText shows text instead.
		/// </summary>
		private object value;
		private string textFormat = string.Empty;
		private FontDescriptor font = DefaultFont();
		private Fill textFill;
		/// <summary>
		/// Null means no alignment was set, so the getter falls back to TopLeft and
		/// ShouldSerializeTextAlign skips it.
		/// </summary>
		private ContentAlignment? textAlign;
		private bool wordWrap = true;
		private bool canGrow;
		private bool canShrink;

		[XSerializable]
		[DefaultValue("")]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.Text", "Determines the text shown when the value is empty.")]
		public string Text
		{
			get { return text; }
			set { text = value ?? string.Empty; }
		}

		/// <summary>The value shown, formatted with TextFormat; usually set by a data binding.</summary>
		[Browsable(false)]
		[ReportBindable]
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>A .NET format for the value: a format string ("N2", "dd.MM.yyyy") or a composite format ("{0:N2} CHF").</summary>
		[XSerializable]
		[DefaultValue("")]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.TextFormat", "Determines the format of the value.")]
		public string TextFormat
		{
			get { return textFormat; }
			set { textFormat = value ?? string.Empty; }
		}

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.Font", "Determines the font of the text.")]
		public FontDescriptor Font
		{
			get { return font; }
			set { font = value ?? DefaultFont(); }
		}

		private static FontDescriptor DefaultFont()
		{
			return new FontDescriptor("Arial", 10);
		}

		public bool ShouldSerializeFont()
		{
			// The font is serialized only when it differs from a freshly built Arial 10, so a
			// default font adds nothing to the saved report.
			return !font.Equals(DefaultFont());
		}

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.TextFill", "Determines the fill of the text.")]
		public Fill TextFill
		{
			get { return textFill; }
			set { textFill = (Fill)Atom.GetImmutableOrNull(value); }
		}

		[XSerializable]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.TextAlign", "Determines the alignment of the text.")]
		public ContentAlignment TextAlign
		{
			get
			{
				// A style overrides the box's own alignment even when one was set explicitly.
				Style style = GetStyle();
				if (style != null)
					return style.TextAlign;
				return textAlign.HasValue ? textAlign.Value : ContentAlignment.TopLeft;
			}
			set { textAlign = value; }
		}

		public bool ShouldSerializeTextAlign()
		{
			return textAlign.HasValue;
		}

		[XSerializable]
		[DefaultValue(true)]
		[Category("Behaviour")]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.WordWrap", "Indicates whether the text wraps at the right edge.")]
		public bool WordWrap
		{
			get { return wordWrap; }
			set { wordWrap = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Render")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.CanGrow", "Indicates whether the box grows to fit its text.")]
		public bool CanGrow
		{
			get { return canGrow; }
			set { canGrow = value; }
		}

		[XSerializable]
		[DefaultValue(false)]
		[Category("Render")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "TextBox.CanShrink", "Indicates whether the box shrinks to fit its text.")]
		public bool CanShrink
		{
			get { return canShrink; }
			set { canShrink = value; }
		}

		/// <summary>The text shown: the formatted value, else Text. A style gives the font, text fill and alignment.</summary>
		public virtual string GetText()
		{
			if (value == null || value is DBNull)
				return text;
			// With no format, the current culture converts the value, so 1234.5 becomes "1,234.5"
			// under en-US.
			if (textFormat.Length == 0)
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			// A brace marks a composite format: "{0:N2} CHF" with 1234.5 gives "1,234.50 CHF"
			// under en-US.
			if (textFormat.IndexOf('{') >= 0)
				return string.Format(CultureInfo.CurrentCulture, textFormat, value);
			IFormattable formattable = value as IFormattable;
			// A plain format such as "N2" goes to IFormattable. A value that is not formattable
			// ignores the format and uses ToString.
			return formattable == null ? value.ToString() : formattable.ToString(textFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>The font drawn: the style's when the control has a style, else its own.</summary>
		public FontDescriptor GetActualFont()
		{
			Style style = GetStyle();
			return style != null && style.Font != null ? style.Font : font;
		}

		/// <summary>The text fill drawn: the style's when the control has a style with one, else its own, else black.</summary>
		public Fill GetActualTextFill()
		{
			Style style = GetStyle();
			if (style != null && style.TextFill != null)
				return style.TextFill;
			return textFill ?? new SolidFill(Color.Black);
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			string shown = GetText();
			// Empty text draws nothing, so no GDI font is created.
			if (shown.Length == 0)
				return;
			using (Font gdiFont = GetActualFont().GetFont())
			{
				// Any multiple of 360, such as 0 or 720, draws unrotated inside the rectangle with
				// TextAlign. Any other angle, such as 90 or -90, draws around the rectangle's
				// center rotated by -Angle, and alignment is ignored.
				if (Angle % 360 == 0)
				{
					args.Stream.DrawText(shown, gdiFont, GetActualTextFill(), (VectorRectangle)contentRectangle, TextAlign);
					return;
				}
				VectorRectangle r = contentRectangle;
				args.Stream.DrawText(shown, gdiFont, GetActualTextFill(), r.Center, -Angle);
			}
		}

		/// <summary>The height the text takes at the box's width, with the margins.</summary>
		public double MeasureTextHeight()
		{
			string shown = GetText();
			// Empty text still takes the top and bottom margins.
			if (shown.Length == 0)
				return Margins.Top + Margins.Bottom;
			using (Font gdiFont = GetActualFont().GetFont())
			using (Bitmap bitmap = new Bitmap(1, 1))
			{
				// A 1x1 bitmap at 96 dpi gives a Graphics to measure with, and its pixel sizes
				// convert back to internal units.
				bitmap.SetResolution(96, 96);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.PageUnit = GraphicsUnit.Pixel;
					double width = Unit.Convert(ContentRectangle.Width, Unit.InternalUnit, Unit.Pixel);
					// Wrapping measures against the content width, clamped to at least one pixel
					// so a zero-width box still measures. Without wrapping, the width is
					// unconstrained.
					SizeF size = wordWrap ? graphics.MeasureString(shown, gdiFont, (int)Math.Max(1, width)) : graphics.MeasureString(shown, gdiFont);
					return Unit.Convert(size.Height, Unit.Pixel, Unit.InternalUnit) + Margins.Top + Margins.Bottom;
				}
			}
		}

		protected internal override void CalculateRenderHeight()
		{
			// The base sets RenderHeight first; the measured height may then replace it.
			base.CalculateRenderHeight();
			if (!canGrow && !canShrink)
				return;
			double needed = MeasureTextHeight();
			// Growing only raises the height and shrinking only lowers it. With RenderHeight 20
			// and a needed 35, CanGrow gives 35. CanShrink alone keeps 20.
			if ((canGrow && needed > RenderHeight) || (canShrink && needed < RenderHeight))
				RenderHeight = needed;
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			TextBox box = (TextBox)production;
			box.text = text;
			box.value = value;
			box.textFormat = textFormat;
			box.font = font;
			box.textFill = textFill;
			box.textAlign = textAlign;
			box.wordWrap = wordWrap;
		}
	}
}
