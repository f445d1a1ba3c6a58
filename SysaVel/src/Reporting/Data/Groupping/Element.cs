using System;
using System.ComponentModel;
using SysaVel.Framework;

namespace SysaVel.Reporting.Data.Groupping
{
  /// ----------------------------------------------------------------------
  /// <summary>
  /// Wrapper for object that provides access to the value and notifies SortMarkers
  /// </summary>
  /// ----------------------------------------------------------------------
  [ExcludeDocumentation]
  public class Element : ICustomTypeDescriptor
  {
    /// <summary>
    /// Values are kept by reference; the element does not copy the wrapped object or the marker
    /// array.
    /// </summary>
    private object value;
    private object[] sortMarkers;

    /// <summary>
    /// Initializes a new instance of the <see cref="Element"/> class.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="sortMarkers">The sort markers.</param>
    public Element (object value, object[] sortMarkers)
    {
      this.value = value;
      this.sortMarkers = sortMarkers;
    }
  
    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    public object Value{ get { return value; }}
    
    /// <summary>
    /// Gets the sort markers.
    /// </summary>
    /// <value>The sort markers.</value>
    public object[] SortMarkers{ get { return sortMarkers; }}

    /// <summary>
    /// Returns a type converter for this instance.
    /// </summary>
    /// <returns>
    /// A TypeConverter that is the converter for this object, or null if there is no TypeConverter for this object.
    /// </returns>
    TypeConverter
#region ICustomTypeDescriptor Members

      ICustomTypeDescriptor.GetConverter()
    {
      // The final true skips this custom descriptor, avoiding recursion back into these methods.
      return TypeDescriptor.GetConverter (this, true);
    }


    /// <summary>
    /// Returns the collection of events for this instance of a component using the attribute array as a filter.
    /// </summary>
    /// <param name="attributes">An array of type Attribute that is used as a filter.</param>
    /// <returns>
    /// An EventDescriptorCollection that represents the filtered events for this component instance.
    /// </returns>
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
    {
      return TypeDescriptor.GetEvents (this, attributes, true);
    }

    /// <summary>
    /// Returns the collection of events for this instance of a component.
    /// </summary>
    /// <returns>
    /// An EventDescriptorCollection that represents the events for this component instance.
    /// </returns>
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
      return TypeDescriptor.GetEvents (this, new Attribute[0], true);
    }

    /// <summary>
    /// Returns the name of this instance of a component.
    /// </summary>
    /// <returns>
    /// The name of the object, or null if the object does not have a name.
    /// </returns>
    string
    ICustomTypeDescriptor.GetComponentName()
    {
      return TypeDescriptor.GetComponentName (this, true);
    }

    /// <summary>
    /// Returns an object that represents the parent object of the property.
    /// </summary>
    /// <param name="pd">A PropertyDescriptor that specifies which property to get the parent for.</param>
    /// <returns>
    /// An Object that is the parent object for the property.
    /// </returns>
    object
    ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
    {
      // Every property, including those taken from the wrapped value, reports this element as its
      // owner, so grids pass the element to the descriptors.
      return this;
    }

    /// <summary>
    /// Returns the collection of attributes for this instance of a component.
    /// </summary>
    /// <returns>
    /// An AttributeCollection that represents the attributes for this component instance.
    /// </returns>
    AttributeCollection
    ICustomTypeDescriptor.GetAttributes()
    {
      return TypeDescriptor.GetAttributes (this, true);
    }

    /// <summary>
    /// Returns the properties of the wrapped value using the specified array of attributes as a filter.
    /// </summary>
    /// <param name="attributes">An array of type Attribute that is used as a filter.</param>
    /// <returns>
    /// A PropertyDescriptorCollection that represents the filtered properties.
    /// </returns>
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
    {
      // Exposes the wrapped value's properties through the element's own Value property, so a grid
      // editing the element shows the inner fields.
      return WrapPropertyDescriptor.GetProperties (
        TypeDescriptor.GetProperties (Value, attributes),
        TypeDescriptor.GetProperties (this, true)["Value"]);
    }

    /// <summary>
    /// Returns the properties of the wrapped value.
    /// </summary>
    /// <returns>
    /// A PropertyDescriptorCollection that represents the properties.
    /// </returns>
    PropertyDescriptorCollection
      ICustomTypeDescriptor.GetProperties()
    {
      // Reading by type rather than instance avoids calling back into this descriptor when looking
      // up the Value property.
      PropertyDescriptorCollection desc = TypeDescriptor.GetProperties (GetType());
      // When Value is null the inner property lookup comes from TypeDescriptor with a null
      // component.
      return WrapPropertyDescriptor.GetProperties (
        TypeDescriptor.GetProperties (Value),
        desc["Value"]);
    }

    /// <summary>
    /// Returns an editor of the specified type for this instance of a component.
    /// </summary>
    /// <param name="editorBaseType">A Type that represents the editor for this object.</param>
    /// <returns>
    /// An Object of the specified type that is the editor for this object, or null if the editor cannot be found.
    /// </returns>
    object
    ICustomTypeDescriptor.GetEditor(Type editorBaseType)
    {
      return TypeDescriptor.GetEditor (this, editorBaseType, true);
    }


    /// <summary>
    /// Returns the default property for this instance of a component.
    /// </summary>
    /// <returns>
    /// A PropertyDescriptor that represents the default property for this component instance, or null if the component does not have properties.
    /// </returns>
    PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty ()
    {
      return TypeDescriptor.GetDefaultProperty (this, true);
    }
  
    /// <summary>
    /// Returns the default event for this instance of a component.
    /// </summary>
    /// <returns>
    /// An EventDescriptor that represents the default event for this object, or null if this object does not have events.
    /// </returns>
    EventDescriptor ICustomTypeDescriptor.GetDefaultEvent ()
    {
      return TypeDescriptor.GetDefaultEvent (this, true);
    }
  
    /// <summary>
    /// Returns the fully qualified name of the class represented by this type descriptor.
    /// </summary>
    /// <returns>
    /// The fully qualified name of the class represented by this type descriptor, or null if the component does not have a name.
    /// </returns>
    string ICustomTypeDescriptor.GetClassName ()
    {
      return TypeDescriptor.GetClassName (this, true);
    }

    #endregion

  }

}
