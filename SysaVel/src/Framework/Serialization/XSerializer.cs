/*
 * Turns objects into XML elements and back, with one serializer class for each kind of value and
 * the manager choosing which one handles each element. Values with a text form go into a value
 * attribute, byte arrays and images go into base64 element text, and objects become attributes for
 * their attribute-mode properties plus child elements for the rest. Each child is written and read
 * back through the manager's WriteEntity and ReadEntity. A reference property becomes an element
 * carrying only a ref ID, which reading hands to the manager as a pending reference instead of
 * resolving it at once. Lists write their own properties first and then one Item element per
 * entry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SysaVel.Framework.Serialization
{
	/// <summary>
	/// Writes the content of one object's element and reads it back. The manager picks a
	/// serializer by type: values with a text form, binary values, lists, and objects with
	/// serializable properties.
	/// </summary>
	public abstract class XSerializer
	{
		/// <summary>Writes the attributes and children of the element already started for the value.</summary>
		public abstract void Write(XmlWriter writer, object value, IXSerializationManager manager);

		/// <summary>
		/// Reads the element into target, or into a new object of the type when target is null,
		/// and returns the object read.
		/// </summary>
		public abstract object Read(XmlElement element, Type type, object target, IXSerializationManager manager);

		/// <summary>
		/// Passing true lets a non-public parameterless constructor be used, so a serializable type
		/// need not expose a public one.
		/// </summary>
		internal static object CreateInstance(Type type)
		{
			return Activator.CreateInstance(type, true);
		}
	}

	/// <summary>A value with a text form (numbers, enums, colours, vectors...), in the value attribute.</summary>
	internal class ValueSerializer : XSerializer
	{
		public override void Write(XmlWriter writer, object value, IXSerializationManager manager)
		{
			writer.WriteAttributeString("value", ToText(value));
		}

		public override object Read(XmlElement element, Type type, object target, IXSerializationManager manager)
		{
			return FromText(element.GetAttribute("value"), type);
		}

		/// <summary>
		/// A type can sit in an attribute when it is a primitive, an enum, string or decimal.
		/// Object, images and byte arrays never can, whatever their converter says. Any other type
		/// needs a converter that converts both from and to string.
		/// </summary>
		internal static bool HasTextForm(Type type)
		{
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
				return true;
			if (type == typeof(object) || typeof(Image).IsAssignableFrom(type) || type == typeof(byte[]))
				return false;
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			return converter.CanConvertFrom(typeof(string)) && converter.CanConvertTo(typeof(string));
		}

		/// <summary>
		/// The text is always invariant-culture, so a file reads the same under any locale. Null
		/// gives an empty string. Doubles and floats use the round-trip "R" format, so a value such
		/// as 0.1 reads back with the same bits. Enums and DateTime are kept away from Convert and
		/// sent to their type converter, which is also where FromText sends them, since neither is
		/// primitive.
		/// </summary>
		internal static string ToText(object value)
		{
			if (value == null)
				return string.Empty;
			if (value is string)
				return (string)value;
			if (value is double)
				return ((double)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is float)
				return ((float)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is IConvertible && !(value is Enum) && !(value is DateTime))
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
		}

		/// <summary>
		/// Strings come back unchanged, and primitives and decimal parse through Convert with the
		/// invariant culture, so malformed or empty text for a number throws. Every other type,
		/// enums included, goes through its converter's invariant parse.
		/// </summary>
		internal static object FromText(string text, Type type)
		{
			if (type == typeof(string))
				return text;
			if (type.IsPrimitive || type == typeof(decimal))
				return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
		}
	}

	/// <summary>Bytes and images, as base64 text (images in PNG).</summary>
	internal class BinarySerializer : XSerializer
	{
		/// <summary>
		/// Anything that is not a byte array is cast to Image and saved as PNG, so images of any
		/// source format are stored the same way.
		/// </summary>
		public override void Write(XmlWriter writer, object value, IXSerializationManager manager)
		{
			byte[] bytes = value as byte[];
			if (bytes == null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					((Image)value).Save(stream, ImageFormat.Png);
					bytes = stream.ToArray();
				}
			}
			writer.WriteString(Convert.ToBase64String(bytes));
		}

		public override object Read(XmlElement element, Type type, object target, IXSerializationManager manager)
		{
			byte[] bytes = Convert.FromBase64String(element.InnerText);
			if (type == typeof(byte[]))
				return bytes;
			// The decoded image is copied into a new Bitmap before the stream and the source image
			// are disposed, because GDI+ needs the stream kept open for as long as an image loaded
			// from it is in use.
			using (MemoryStream stream = new MemoryStream(bytes))
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}
	}

	/// <summary>An object with serializable properties: text-form values as attributes, the rest as child elements.</summary>
	internal class ObjectSerializer : XSerializer
	{
		public override void Write(XmlWriter writer, object value, IXSerializationManager manager)
		{
			// WriteEntity is called on the concrete manager, so the manager passed in must be an
			// XSerializationManager or this cast throws.
			XSerializationManager m = (XSerializationManager)manager;
			MetaProperty[] properties = MetaProperty.GetProperties(value.GetType());
			// All attributes are written in a first pass because XmlWriter accepts attributes only
			// before the element's first child, and writing them among the child elements would
			// throw.
			foreach (MetaProperty property in properties)
				if (property.Mode == XSerializeMode.Attribute && property.ShouldSerialize(value))
					writer.WriteAttributeString(property.Name, ValueSerializer.ToText(property.GetValue(value)));
			foreach (MetaProperty property in properties)
			{
				if (property.Mode != XSerializeMode.Element || !property.ShouldSerialize(value))
					continue;
				object propertyValue = property.GetValue(value);
				// A reference-mode property stores only the manager's ID for the object, in a ref
				// attribute. A null reference writes no element at all.
				if (property.PersistMode == ReferencePersistMode.Reference)
				{
					if (propertyValue != null)
					{
						writer.WriteStartElement(property.Name);
						writer.WriteAttributeString("ref", XmlConvert.ToString(manager.GetObjectID(propertyValue)));
						writer.WriteEndElement();
					}
					continue;
				}
				// Every other element-mode value, null values included, is passed to the manager
				// with the declared property type, to be written under the property's name.
				m.WriteEntity(writer, property.Name, propertyValue, property.PropertyType);
			}
		}

		public override object Read(XmlElement element, Type type, object target, IXSerializationManager manager)
		{
			XSerializationManager m = (XSerializationManager)manager;
			// A null target gets a fresh object of the type; otherwise the given object is filled,
			// which is how existing nested objects are populated in place.
			if (target == null)
				target = CreateInstance(type);
			// Attributes and child elements are matched to properties by name, and names with no
			// matching property are skipped, so unknown content in a file is ignored.
			Hashtable properties = manager.GetProperties(target);
			foreach (XmlAttribute attribute in element.Attributes)
			{
				MetaProperty property = (MetaProperty)properties[attribute.Name];
				if (property != null && property.Mode == XSerializeMode.Attribute && !property.IsReadOnly)
					property.SetValue(target, ValueSerializer.FromText(attribute.Value, property.PropertyType));
			}
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				MetaProperty property = child == null ? null : (MetaProperty)properties[child.Name];
				if (property == null)
					continue;
				// The referenced object may not have been read yet, so the link is recorded with
				// the manager to be set later, and nothing is read here.
				if (child.HasAttribute("ref"))
				{
					manager.AddPendingReference(target, property, XmlConvert.ToInt32(child.GetAttribute("ref")));
					continue;
				}
				object current = property.GetValue(target);
				// The existing object is filled in place when the property cannot be set or holds
				// a list, so a read-only collection such as a composite's Elements keeps its
				// instance. A child element carrying the null attribute is read without the
				// current object.
				bool fillCurrent = current != null && (property.IsReadOnly || current is IList)
					&& !child.HasAttribute(XSerializationManager.NullAttribute);
				object value = m.ReadEntity(child, property.PropertyType, fillCurrent ? current : null);
				// No setter is called for a read-only property, or when the manager filled and
				// returned the very same instance; any other returned object is assigned.
				if (!property.IsReadOnly && !(fillCurrent && ReferenceEquals(value, current)))
					property.SetValue(target, value);
			}
			return target;
		}
	}

	/// <summary>A list: its own serializable properties, then one Item element per entry.</summary>
	internal class ListSerializer : ObjectSerializer
	{
		public override void Write(XmlWriter writer, object value, IXSerializationManager manager)
		{
			// The list's own properties come first, so its attributes are written before any Item
			// element, as XmlWriter requires.
			base.Write(writer, value, manager);
			XSerializationManager m = (XSerializationManager)manager;
			// Items are passed with a null declared type and are read back as object, so the
			// manager alone decides each item's type.
			foreach (object item in (IList)value)
				m.WriteEntity(writer, XSerializationManager.ItemElement, item, null);
		}

		public override object Read(XmlElement element, Type type, object target, IXSerializationManager manager)
		{
			XSerializationManager m = (XSerializationManager)manager;
			// base.Read creates or fills the list and sets its properties; its child loop skips
			// Item elements unless a property has that name.
			IList list = (IList)base.Read(element, type, target, manager);
			// Clearing after the properties are read means a list reused in place ends with
			// exactly the file's items. For example, a list holding three entries that is read
			// from two Item elements ends with those two.
			list.Clear();
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child != null && child.Name == XSerializationManager.ItemElement)
					list.Add(m.ReadEntity(child, typeof(object), null));
			}
			return list;
		}
	}
}
