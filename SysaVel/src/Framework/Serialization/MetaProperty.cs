using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace SysaVel.Framework.Serialization
{
	/// <summary>
	/// A property marked <see cref="XSerializableAttribute"/>, as the serializer sees it: how it is
	/// written (an XML attribute for values that have a text form, an element otherwise), whether
	/// it keeps a link, and whether its current value differs from its default.
	/// </summary>
	public class MetaProperty
	{
		private readonly PropertyInfo property;
		private readonly ReferencePersistMode persistMode;
		private readonly DefaultValueAttribute defaultValue;
		private readonly MethodInfo shouldSerialize;

		internal MetaProperty(PropertyInfo property, XSerializableAttribute attribute)
		{
			this.property = property;
			persistMode = attribute.PersistMode;
			defaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute), true);
			shouldSerialize = property.DeclaringType.GetMethod("ShouldSerialize" + property.Name,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		public string Name
		{
			get { return property.Name; }
		}

		public Type PropertyType
		{
			get { return property.PropertyType; }
		}

		public ReferencePersistMode PersistMode
		{
			get { return persistMode; }
		}

		public XSerializeMode Mode
		{
			get
			{
				return persistMode == ReferencePersistMode.Entity && ValueSerializer.HasTextForm(PropertyType)
					? XSerializeMode.Attribute : XSerializeMode.Element;
			}
		}

		public bool IsReadOnly
		{
			get { return !property.CanWrite || property.GetSetMethod() == null; }
		}

		public object GetValue(object target)
		{
			return property.GetValue(target, null);
		}

		public void SetValue(object target, object value)
		{
			property.SetValue(target, value, null);
		}

		/// <summary>
		/// Whether the value is written: the property's ShouldSerialize method decides where there is
		/// one, else a value equal to the DefaultValue is left out; read-only properties are written
		/// when they hold something.
		/// </summary>
		public bool ShouldSerialize(object target)
		{
			if (shouldSerialize != null && shouldSerialize.ReturnType == typeof(bool))
				return (bool)shouldSerialize.Invoke(target, null);
			object value = GetValue(target);
			if (IsReadOnly)
			{
				if (value == null)
					return false;
				ICollection collection = value as ICollection;
				return collection == null || collection.Count > 0;
			}
			if (defaultValue != null)
				return !Equals(Normalize(defaultValue.Value, value), value);
			return true;
		}

		/// <summary>The default in the type of the value (a float default for a double property).</summary>
		private static object Normalize(object defaultValue, object value)
		{
			if (defaultValue != null && value != null && defaultValue.GetType() != value.GetType()
				&& defaultValue is IConvertible && value is IConvertible && !(value is Enum))
			{
				try
				{
					return Convert.ChangeType(defaultValue, value.GetType(), CultureInfo.InvariantCulture);
				}
				catch (InvalidCastException)
				{
				}
			}
			return defaultValue;
		}

		/// <summary>The serializable properties of the type, base class first, in declaration order.</summary>
		internal static MetaProperty[] GetProperties(Type type)
		{
			lock (cache)
			{
				MetaProperty[] result = (MetaProperty[])cache[type];
				if (result != null)
					return result;
				Stack types = new Stack();
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					types.Push(t);
				ArrayList names = new ArrayList();
				Hashtable byName = new Hashtable();
				foreach (Type t in types)
				{
					foreach (PropertyInfo declared in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						if (declared.GetIndexParameters().Length > 0)
							continue;
						if (!byName.ContainsKey(declared.Name))
							names.Add(declared.Name);
						byName[declared.Name] = declared;
					}
				}
				ArrayList list = new ArrayList();
				foreach (string name in names)
				{
					PropertyInfo property = (PropertyInfo)byName[name];
					XSerializableAttribute attribute = (XSerializableAttribute)Attribute.GetCustomAttribute(property, typeof(XSerializableAttribute), true);
					if (attribute != null)
						list.Add(new MetaProperty(property, attribute));
				}
				result = (MetaProperty[])list.ToArray(typeof(MetaProperty));
				cache[type] = result;
				return result;
			}
		}

		private static readonly Hashtable cache = new Hashtable();
	}
}
