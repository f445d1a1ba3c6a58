/*
 * Property-grid tab that lists one binding entry for each bindable property of a DesignSeries
 * value type. Every GetProperties overload ends in the single-argument version. That version
 * clears and refills the shared seriesBindingCollection, then caches the resulting descriptors in
 * properties, so both reflect only the most recent call. Each entry wraps a clone of the series'
 * existing binding for that property name, or a new binding whose PropertyName is
 * DesignSeries.NoneString.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Reflection;

using SysaVel.Framework;
using SysaVel.Framework.Windows.Forms.Design;
using SysaVel.Framework.Utilities;

namespace SysaVel.Charts.Design
{
	[ExcludeDocumentation]
	public class DesignSeriesBindingPropertyTab : LocalizablePropertyTab
	{
		#region Internal fields

		/// <summary>
		/// Descriptor collection built by the last GetProperties call; null until the first call.
		/// </summary>
		private PropertyDescriptorCollection properties;
		/// <summary>
		/// Bindings behind the descriptors of the last GetProperties call, cleared and refilled on
		/// each call, so callers should read it after GetProperties.
		/// </summary>
		private SeriesBindingCollection seriesBindingCollection = new SeriesBindingCollection();
		#endregion

		public SeriesBindingCollection SeriesBindingCollection
		{
			get
			{
				return seriesBindingCollection;
			}
		}
		#region Internal state

		public override string TabName
		{
			get
			{
				return "Series Bindings";
			}
		}

		public PropertyDescriptorCollection Properties
		{
			get
			{
				return properties;
			}
		}
		#endregion


		#region Events
		public override PropertyDescriptorCollection GetProperties(object component, 
			Attribute[] attributes)
		{
			return GetProperties(component);
		}

		public override PropertyDescriptorCollection GetProperties(
			ITypeDescriptorContext context, object component, Attribute[] attributes)
		{
			return GetProperties(component);
		}

		#endregion

		/// <summary>
		/// Returns a clone of the first binding in collection whose SeriesValueName matches; with
		/// duplicate names the earlier one wins. With no match it returns a new binding for that
		/// name with PropertyName set to DesignSeries.NoneString. A null collection or name gives
		/// null.
		/// </summary>
		private SeriesBinding GetSeriesBinding(
			SeriesBindingCollection collection, 
			string seriesValuePropertyName)
		{
			if((collection == null) || (seriesValuePropertyName == null))
			{
				return null;
			}
			foreach(SeriesBinding binding in collection)
			{
				if(binding.SeriesValueName == seriesValuePropertyName)
				{
					return binding.Clone();
				}
			}
			SeriesBinding newBinding = new SeriesBinding();
			newBinding.SeriesValueName = seriesValuePropertyName;
			newBinding.PropertyName = DesignSeries.NoneString;
			return newBinding;            
		}
        
		/// <summary>
		/// Returns the binding property descriptors for the series value properties of the given series.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(object component)
		{
			ArrayList arr = new ArrayList();
			// Cleared first so the collection mirrors only the descriptors returned from this
			// call.
			this.seriesBindingCollection.Clear();
			// A component that isn't a DesignSeries, or a series with no View, yields an empty
			// descriptor collection.
			DesignSeries designSeries = component as DesignSeries;
			if(designSeries != null)
			{
				
				Type seriesValueType = null;	
				if(designSeries.View != null)
				{
					seriesValueType = designSeries.View.GetSeriesValueType();
				}
				PropertyDescriptorCollection dataFields;
				if(designSeries.DataSource != null)
				{
					dataFields = 
						DataBindingUtilities.GetListItemProperties(designSeries.DataSource);
				}
				if(seriesValueType != null)
				{
					PropertyInfo[] seriesValueProperties = seriesValueType.GetProperties();
					if(seriesValueProperties != null)
					{
						foreach(PropertyInfo pi in seriesValueProperties)
						{
							// Only properties without a Browsable attribute get a binding
							if (pi.GetCustomAttributes(typeof(BrowsableAttribute), true).Length == 0)
							{                                
								// Example: a value type with properties Argument and Value,
								// neither marked Browsable, gives two bindings and two
								// descriptors, one per name.
								SeriesBinding binding = 
									this.GetSeriesBinding(designSeries.Bindings, pi.Name);
								this.seriesBindingCollection.Add(binding);
								DesignSeriesBindingPropertyDescriptor descriptor = new 
									DesignSeriesBindingPropertyDescriptor(binding);

								LocalizablePropertyDescriptor ldescriptor = new 
									LocalizablePropertyDescriptor(descriptor, null);
								
								arr.Add(ldescriptor);
							}
						}
					}
				}
			}
			// ToArray with the element type builds a typed PropertyDescriptor array; the result is
			// stored so Properties returns this same instance.
			this.properties = new PropertyDescriptorCollection(
				(PropertyDescriptor[])arr.ToArray(typeof(PropertyDescriptor)));
			return this.properties;
		}
	}
}
