/*
 * Holds a named set of report formatting values: font, background fill, text fill, border and text
 * alignment, each exposed as a serializable, localizable designer property. Both fill setters
 * store the result of Atom.GetImmutableOrNull rather than the assigned object, while the border is
 * stored as given. Clone builds a separate copy part by part, and Dispose releases the font and
 * leaves Font null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// Style is a report control format style.
	/// </summary>
	public class Style:  ICloneable, IDisposable
	{
		#region Private properties

		private string name = String.Empty;
		/// <summary>
		/// The font is the only part with a non-null default, Arial at size 12.
		/// </summary>
		private FontDescriptor font = new FontDescriptor("Arial", 12);
		private Fill fill;
		private Fill textFill;
		private Border border;
		private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

		#endregion 

		#region Public properties

		[XSerializable]
		[Description("Get and set font value")]
		[DefaultValue("")]
		[LocalizableDescription("Reporting.Descriptions", "Style.Name", "Determines name of the given style.")]
		[Category("Appearance")]
		public string Name
		{
			get{ return name;}
			set{ name = value;}
		}


		[Category("Appearance")]
		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Style.Font", "Determines the font defined by the style.")]
		[Description("Get and set font value")]
		public FontDescriptor Font
		{
			get{ return font;}
			set{ font = value;}
		}

		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Style.Fill", "Determines the fill pattern defined by the style.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Get and set fill style")]
		public Fill Fill
		{
			get{ return fill;}
			set{ fill =(Fill) Atom.GetImmutableOrNull(value);}
		}

		[DefaultValue(null)]
		[LocalizableDescription("Reporting.Descriptions", "Style.TextFill", "Determines the text fill pattern defined by the style.")]
		[Category("Appearance")]
		[Description("Get and set text fill style")]
		[XSerializable]
		public Fill TextFill
		{
			get{ return textFill;}
			set{ textFill =(Fill) Atom.GetImmutableOrNull(value);}
		}

		[Description("Get and set border style")]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Style.Border", "Determines the border defined by the style.")]
		[DefaultValue(null)]
		[XSerializable]
		public Border Border
		{
			get{ return border;}
			set{ border = value; }
		}


		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Style.TextAlign", "Determines the text alignment of the style.")]
		public ContentAlignment TextAlign {
			get {
				return textAlign;
			}
			set{ textAlign = value;}
		}

		#endregion 
		
		public override string ToString()
		{
			// Returns Name, which starts as an empty string, so an unnamed style displays as empty
			// text.
			return Name;
		}

		#region ICloneable Members

		public object Clone()
		{
			// The new style starts with the default Arial 12 font, so cloning a disposed style,
			// whose Font is null, yields a copy with that default font rather than null.
			Style newStyle = new Style();

			if (this.Border != null)
				newStyle.Border = (Border)this.Border.Clone();
			if(this.Fill != null)
				newStyle.Fill = (Fill)this.Fill.Clone();
			if (this.Font != null)
				newStyle.Font = new FontDescriptor(this.Font);
			newStyle.Name = this.Name;
			if (this.TextFill != null)
				newStyle.TextFill = (Fill)this.TextFill.Clone();
			newStyle.TextAlign = this.TextAlign;

			return newStyle;
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// The null check and the reset after disposing make repeated calls do nothing; fills
			// and border are not touched.
			if (this.font != null) 
			{
				this.font.Dispose();
				this.font = null;
			}
		}

		#endregion
	}
}
