using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using SysaVel.Reporting.QWhale.Editor;

namespace SysaVel.Reporting.QWhale.Design
{
	/// <summary>
	/// Provides a type converter to convert LineStyle objects
	/// to and from other representations.
	/// </summary>
	public class LineStyleConverter : TypeConverter
	{
		/// <summary>
		/// Returns whether this object can be converted to the specified type, using the specified context.
		/// </summary>
		/// <param name="context">The context information.</param>
		/// <param name="destinationType">The System.Type to this object to. </param>
		/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// The code serializer asks for an InstanceDescriptor when it writes designer code, so
			// this converter always reports support for it.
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
				&& typeof(LineStyle).IsInstanceOfType(value))
			{
				LineStyle ls = (LineStyle)value;
				
				// Only the parameterless constructor is looked up, so the generated code is a
				// plain constructor call that carries none of the value's state.
				ConstructorInfo ci = typeof(LineStyle).GetConstructor(new Type[] { });
				
				if (ci != null) 
				{
					// Passing false as isComplete tells the serializer the instance is not fully
					// described, so it goes on to write the object's properties separately.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			// Other target types, and values that are not a LineStyle, are left to the base
			// converter.
			return base.ConvertTo (context, culture, value, destinationType);
		}

	}
}
