using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Windows.Forms.Design
{
	/// <summary>A property grid tab with a plain (blank) button image, whose properties show localized names.</summary>
	[ExcludeDocumentation]
	public abstract class LocalizablePropertyTab : PropertyTab
	{
		private Bitmap bitmap;

		public override Bitmap Bitmap
		{
			get { return bitmap ?? (bitmap = new Bitmap(16, 16)); }
		}
	}

	/// <summary>A property that reads and writes through another one; subclasses change what differs.</summary>
	[ExcludeDocumentation]
	public abstract class ForwardingPropertyDescriptor : PropertyDescriptor
	{
		protected readonly PropertyDescriptor inner;

		protected ForwardingPropertyDescriptor(PropertyDescriptor inner) : base(inner)
		{
			this.inner = inner;
		}

		public override Type ComponentType
		{
			get { return inner.ComponentType; }
		}

		public override bool IsReadOnly
		{
			get { return inner.IsReadOnly; }
		}

		public override Type PropertyType
		{
			get { return inner.PropertyType; }
		}

		public override TypeConverter Converter
		{
			get { return inner.Converter; }
		}

		public override object GetEditor(Type editorBaseType)
		{
			return inner.GetEditor(editorBaseType);
		}

		public override bool CanResetValue(object component)
		{
			return inner.CanResetValue(component);
		}

		public override object GetValue(object component)
		{
			return inner.GetValue(component);
		}

		public override void ResetValue(object component)
		{
			inner.ResetValue(component);
		}

		public override void SetValue(object component, object value)
		{
			inner.SetValue(component, value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return inner.ShouldSerializeValue(component);
		}
	}

	/// <summary>
	/// Shows a property under the name and description the current language gives it (texts of
	/// the section, by default the component type's full name, keyed by the property name).
	/// </summary>
	[ExcludeDocumentation]
	public class LocalizablePropertyDescriptor : ForwardingPropertyDescriptor
	{
		private readonly string section;

		public LocalizablePropertyDescriptor(PropertyDescriptor inner, string section) : base(inner)
		{
			this.section = section;
		}

		private string Section
		{
			get { return section ?? (inner.ComponentType == null ? string.Empty : inner.ComponentType.FullName); }
		}

		public override string DisplayName
		{
			get { return Language.CurrentLanguage.GetString(Section, inner.Name, inner.DisplayName); }
		}

		public override string Description
		{
			get { return Language.CurrentLanguage.GetString(Section, inner.Name + ".Description", inner.Description); }
		}
	}
}
