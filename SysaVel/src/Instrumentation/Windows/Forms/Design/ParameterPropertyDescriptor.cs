/*
 * Exposes one instrument parameter as an editable property of a Widget in a property grid. Reading
 * and writing go through the widget's instrument by parameter name. The property type is taken
 * from the property of the element that the parameter names, looked up on the instrument given at
 * construction. The value is hidden from designer serialization and cannot be reset.
 */
using System;
using System.ComponentModel;

using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	internal class ParameterPropertyDescriptor: PropertyDescriptor
	{
		private Parameter parameter;
		private Instrument instrument;
		
		/// <summary>
		/// The property is named after the parameter and is marked hidden, so designer code
		/// generation skips it.
		/// </summary>
		public ParameterPropertyDescriptor(Parameter parameter, Instrument instrument): base(parameter.Name, new Attribute[]{new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)})
		{
			this.parameter = parameter;
			this.instrument = instrument;
		}
		
		public override object GetValue(object component)
		{
			Widget widget = component as Widget;
			// Gives null when the component is not a Widget or the widget has no instrument.
			if (widget != null && widget.Instrument != null)
			{
				return widget.Instrument.GetParameterValue(parameter.Name);
			}
			return null;
		}
		
		public override void SetValue(object component, object value)
		{
			Widget widget = component as Widget;
			if (widget != null && widget.Instrument != null)
			{
				widget.Instrument.SetParameterValue(parameter.Name, value);
				// Value-changed listeners are notified only when the set actually reached an
				// instrument.
				OnValueChanged(component, new EventArgs());
			}
		}
		
		public override string Category
		{
			get
			{
				return "Instrument parameters";
			}
		}
		
		public override string DisplayName
		{
			get
			{
				return parameter.Name;
			}
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override Type ComponentType
		{
			get
			{
				return typeof(object);
			}
		}
		
		public override bool IsReadOnly
		{
			get 
			{
				return false;
			}
		}
		
		public override Type PropertyType
		{
			get
			{
				// Yields null when there is no instrument, no element with that name, or no such
				// property on the element.
				if (instrument != null)
				{
					Element relatedElement = instrument.GetByName(parameter.ElementName);
					if (relatedElement != null)
					{
						PropertyDescriptorCollection props = TypeDescriptor.GetProperties(relatedElement);
						PropertyDescriptor relatedProperty = props[parameter.PropertyName];
						if (relatedProperty != null)
						{
							return relatedProperty.PropertyType;
						}
					}
				}
				return null;
			}
		}
		
		public override void ResetValue(object component)
		{
		}
		
		public override bool ShouldSerializeValue(object component)
		{
			// Always false, so the designer never persists this value.
			return false;
		}
		
		protected override void FillAttributes(System.Collections.IList attributeList)
		{
			base.FillAttributes (attributeList);
			// Adds the Hidden visibility attribute to the filled list as well, alongside the one
			// passed to the base constructor.
			attributeList.Add(new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden));
		}
	}
}
