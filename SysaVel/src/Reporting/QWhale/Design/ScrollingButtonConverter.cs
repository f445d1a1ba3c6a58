using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using SysaVel.Reporting.QWhale.Editor;

namespace SysaVel.Reporting.QWhale.Design
{
	/// <summary>
	/// Provides a type converter to convert ScrollingButton objects
	/// to and from other representations.
	/// </summary>
	public class ScrollingButtonConverter : TypeConverter
	{
		/// <summary>
		/// Returns whether this object can be converted to the specified type, using the specified context.
		/// </summary>
		/// <param name="context">The context information.</param>
		/// <param name="destinationType">The System.Type to this object to. </param>
		/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// InstanceDescriptor is what designer code serialization requests, so support for it
			// is always reported here.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}

			return base.CanConvertTo (context, destinationType);
		}
    

		/// <summary>
		/// Converts the given value object to the specified type.
		/// </summary>
		/// <param name="context">The context information.</param>
		/// <param name="culture">The culture information to use in the conversion.</param>
		/// <param name="value">The value to convert.</param>
		/// <param name="destinationType">The System.Type to this object to.</param>
		/// <returns>An object that represents the converted value.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, 
			object value, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
				&& typeof(ScrollingButton).IsInstanceOfType(value))
			{
				ScrollingButton ls = (ScrollingButton)value;
				
				// The parameterless constructor is used, so the emitted code creates a default
				// ScrollingButton and nothing from the value goes into the constructor call.
				ConstructorInfo ci = typeof(ScrollingButton).GetConstructor(new Type[] { });
				
				if (ci != null) 
				{
					// With isComplete set to false, the serializer still writes the button's
					// properties after the constructor call.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			// Non-ScrollingButton values and other target types fall through to the base
			// converter.
			return base.ConvertTo (context, culture, value, destinationType);
		}

	}
}
