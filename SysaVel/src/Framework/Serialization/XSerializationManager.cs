/*
 * Turns an object graph into XML and back. Writing first walks the graph to mark the objects that
 * Reference properties link to, so they carry an id attribute when written. Each object's content
 * goes to a serializer chosen by its type, which calls back here for child entities. Reading loads
 * the whole document, rebuilds objects top-down and registers ids as elements carry them. Links
 * are queued and set only after the whole tree is read, so a link may point forward. The id tables
 * belong to one run, so each static entry point uses a new manager.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace SysaVel.Framework.Serialization
{
	/// <summary>
	/// Writes an object tree to XML by its <see cref="XSerializableAttribute"/> properties and
	/// reads it back. The root element is named after the root's class and carries the format
	/// version and the full type name:
	/// <code>
	/// &lt;Document version="2.0" type="SysaVel.Reporting.DOM.Document" Name="Report1"&gt;
	///   &lt;Pages&gt;
	///     &lt;Item type="SysaVel.Reporting.DOM.Page" Name="page1"&gt; ... &lt;/Item&gt;
	///   &lt;/Pages&gt;
	/// &lt;/Document&gt;
	/// </code>
	/// Properties with a text form are attributes; other properties are child elements, with a
	/// type attribute where the object is not of the property's type; list entries are Item
	/// elements. An object that a Reference property links to gets an id attribute, and the link
	/// is an element with a ref attribute.
	/// </summary>
	public class XSerializationManager : IXSerializationManager
	{
		public const string Version = "2.0";
		internal const string ItemElement = "Item";
		internal const string TypeAttribute = "type";
		internal const string IdAttribute = "id";
		internal const string NullAttribute = "null";

		/// <summary>
		/// Keyed by identity, so two distinct objects that compare equal still get separate ids.
		/// </summary>
		private readonly Hashtable idByObject = new Hashtable(new IdentityComparer());
		private readonly Hashtable objectById = new Hashtable();
		/// <summary>
		/// Each entry is {target object, MetaProperty, id}. They are resolved at the end of
		/// Deserialize.
		/// </summary>
		private readonly ArrayList pendingReferences = new ArrayList();
		/// <summary>
		/// The objects some Reference property links to. Only these get an id attribute, and the
		/// set is rebuilt on each Serialize.
		/// </summary>
		private Hashtable referenced = new Hashtable(new IdentityComparer());
		/// <summary>
		/// RegisterObjectID keeps this above every id seen, so an id read from a file is not given
		/// out again.
		/// </summary>
		private int nextId = 1;

		private static readonly XSerializer valueSerializer = new ValueSerializer();
		private static readonly XSerializer binarySerializer = new BinarySerializer();
		private static readonly XSerializer objectSerializer = new ObjectSerializer();
		private static readonly XSerializer listSerializer = new ListSerializer();
		/// <summary>
		/// Resolved type names, shared by all managers. ResolveType locks on it.
		/// </summary>
		private static readonly Hashtable types = new Hashtable();

		#region static entry points
		public static void Write(object value, Stream stream)
		{
			// UTF-8 without a byte order mark. The writer is flushed but not closed, so the caller
			// keeps the stream.
			XmlTextWriter writer = new XmlTextWriter(stream, new UTF8Encoding(false));
			writer.Formatting = Formatting.Indented;
			new XSerializationManager().Serialize(value, writer);
			writer.Flush();
		}

		public static void Write(object value, TextWriter textWriter)
		{
			XmlTextWriter writer = new XmlTextWriter(textWriter);
			writer.Formatting = Formatting.Indented;
			new XSerializationManager().Serialize(value, writer);
			writer.Flush();
		}

		public static void Write(object value, XmlWriter writer)
		{
			new XSerializationManager().Serialize(value, writer);
			writer.Flush();
		}

		public static object Read(XmlReader reader)
		{
			return new XSerializationManager().Deserialize(reader);
		}

		public static void Write(object value, string fileName)
		{
			using (Stream stream = File.Create(fileName))
				Write(value, stream);
		}

		public static object Read(Stream stream)
		{
			return new XSerializationManager().Deserialize(CreateReader(new XmlTextReader(stream)));
		}

		public static object Read(TextReader textReader)
		{
			return new XSerializationManager().Deserialize(CreateReader(new XmlTextReader(textReader)));
		}

		public static object Read(string fileName)
		{
			using (Stream stream = File.OpenRead(fileName))
				return Read(stream);
		}

		/// <summary>A deep copy made by writing the object and reading it back.</summary>
		public static object Clone(object value)
		{
			// The copy passes through XML, so only what the serializers write carries over. The
			// stream is rewound before reading.
			MemoryStream stream = new MemoryStream();
			Write(value, stream);
			stream.Position = 0;
			return Read(stream);
		}

		private static XmlReader CreateReader(XmlTextReader reader)
		{
			// Turns off external resolution and refuses DTDs before any node is read.
			reader.XmlResolver = null;
			reader.DtdProcessing = DtdProcessing.Prohibit;
			return reader;
		}
		#endregion

		#region instance entry points
		public void Serialize(object value, XmlWriter writer)
		{
			if (value == null)
				throw ExceptionBuilder.ArgumentNull("value");
			// Reset per call so links from an earlier Serialize on this instance add no ids. Ids
			// already given stay in idByObject.
			referenced = new Hashtable(new IdentityComparer());
			// Must finish before writing starts, because the id goes on the linked object's own
			// element, which may be written before the link.
			CollectReferences(value, new Hashtable(new IdentityComparer()));
			writer.WriteStartDocument();
			// The root is named by the short class name, encoded for XML. Since the declared type
			// is null, WriteContent also writes the full type name.
			writer.WriteStartElement(XmlConvert.EncodeLocalName(value.GetType().Name));
			writer.WriteAttributeString("version", Version);
			WriteContent(writer, value, null);
			writer.WriteEndElement();
			writer.WriteEndDocument();
		}

		public object Deserialize(XmlReader reader)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(reader);
			object result = ReadEntity(document.DocumentElement, typeof(object), null);
			// Links are set only now, when every id in the document is registered. An id never
			// seen gives null from GetObjectByID.
			foreach (object[] pending in pendingReferences)
				((MetaProperty)pending[1]).SetValue(pending[0], GetObjectByID((int)pending[2]));
			pendingReferences.Clear();
			return result;
		}
		#endregion

		#region writing and reading of one object
		internal void WriteEntity(XmlWriter writer, string elementName, object value, Type declaredType)
		{
			// A null value becomes an element with null="true" and no content.
			writer.WriteStartElement(elementName);
			if (value == null)
				writer.WriteAttributeString(NullAttribute, "true");
			else
				WriteContent(writer, value, declaredType);
			writer.WriteEndElement();
		}

		private void WriteContent(XmlWriter writer, object value, Type declaredType)
		{
			Type type = value.GetType();
			// The type attribute is left out only when the object is exactly the declared type. A
			// subclass gets it, so reading builds the right class.
			if (type != declaredType)
				writer.WriteAttributeString(TypeAttribute, type.FullName);
			if (referenced.ContainsKey(value))
				writer.WriteAttributeString(IdAttribute, XmlConvert.ToString(GetObjectID(value)));
			GetSerializer(type).Write(writer, value, this);
		}

		internal object ReadEntity(XmlElement element, Type declaredType, object target)
		{
			if (element.GetAttribute(NullAttribute) == "true")
				return null;
			// The type comes from the type attribute, else from an existing target, else from the
			// declared type. A target of another type is dropped, so the serializer builds a new
			// object rather than filling a mismatched one.
			Type type = declaredType;
			if (element.HasAttribute(TypeAttribute))
				type = ResolveType(element.GetAttribute(TypeAttribute));
			else if (target != null)
				type = target.GetType();
			if (target != null && target.GetType() != type)
				target = null;
			// Rejects types that cannot be built or say nothing, such as a root read as object
			// without a type attribute.
			if (type.IsAbstract || type.IsInterface || type == typeof(object))
				throw new XmlException("The element " + element.Name + " names no type it can be read as.");
			object result = GetSerializer(type).Read(element, type, target, this);
			// The id is registered once the object is read. Links to it are set later from the
			// pending list.
			if (element.HasAttribute(IdAttribute))
				RegisterObjectID(result, XmlConvert.ToInt32(element.GetAttribute(IdAttribute)));
			return result;
		}

		/// <summary>Finds the type by its full name in the loaded assemblies, this library's first.</summary>
		public static Type ResolveType(string name)
		{
			lock (types)
			{
				Type type = (Type)types[name];
				if (type != null)
					return type;
				// Looks in this library's assembly, then Type.GetType, then every loaded assembly.
				// The first match is cached, and an unknown name throws XmlException.
				type = typeof(XSerializationManager).Assembly.GetType(name) ?? Type.GetType(name);
				if (type == null)
					foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
						if ((type = assembly.GetType(name)) != null)
							break;
				if (type == null)
					throw new XmlException("Unknown type " + name + ".");
				types[name] = type;
				return type;
			}
		}

		/// <summary>Notes the objects that Reference properties link to, so that they get an id.</summary>
		private void CollectReferences(object value, Hashtable visited)
		{
			// Values with a text form are written as attributes, so they need no id and are not
			// walked. visited stops cycles.
			if (value == null || visited.ContainsKey(value) || ValueSerializer.HasTextForm(value.GetType()))
				return;
			visited[value] = value;
			foreach (MetaProperty property in MetaProperty.GetProperties(value.GetType()))
			{
				if (property.Mode != XSerializeMode.Element)
					continue;
				object propertyValue = property.GetValue(value);
				// A Reference target is only marked, not walked, so links inside objects reachable
				// only by reference are not collected. Owned values are walked.
				if (property.PersistMode == ReferencePersistMode.Reference)
				{
					if (propertyValue != null)
						referenced[propertyValue] = propertyValue;
				}
				else
					CollectReferences(propertyValue, visited);
			}
			// Entries of an object that is a list are walked too.
			IList list = value as IList;
			if (list != null)
				foreach (object item in list)
					CollectReferences(item, visited);
		}
		#endregion

		#region IXSerializationManager
		public XSerializer GetSerializer(Type type, MetaProperty property)
		{
			return GetSerializer(type);
		}

		public XSerializer GetSerializer(Type type)
		{
			// Checked in this order: byte arrays and images, then types with a text form, then
			// lists, and anything else as an object.
			if (type == typeof(byte[]) || typeof(Image).IsAssignableFrom(type))
				return binarySerializer;
			if (ValueSerializer.HasTextForm(type))
				return valueSerializer;
			if (typeof(IList).IsAssignableFrom(type))
				return listSerializer;
			return objectSerializer;
		}

		public void AddPendingReference(object obj, MetaProperty descriptor, int id)
		{
			pendingReferences.Add(new object[] { obj, descriptor, id });
		}

		public void RegisterObjectID(object obj, int id)
		{
			idByObject[obj] = id;
			objectById[id] = obj;
			// Keeps nextId past the highest id seen: registering 7 while nextId is 3 moves it to
			// 8.
			if (id >= nextId)
				nextId = id + 1;
		}

		public object GetObjectByID(int id)
		{
			return objectById[id];
		}

		/// <summary>The object's id, a new one if it has none yet.</summary>
		public int GetObjectID(object obj)
		{
			object id = idByObject[obj];
			if (id != null)
				return (int)id;
			// Registering raises nextId by one, so nextId - 1 is the id just given. With nextId 5,
			// the object gets 5 and nextId becomes 6.
			RegisterObjectID(obj, nextId);
			return nextId - 1;
		}

		public Hashtable GetProperties(object target)
		{
			// Keyed by property name; a later property with the same name replaces an earlier one.
			Hashtable result = new Hashtable();
			foreach (MetaProperty property in MetaProperty.GetProperties(target.GetType()))
				result[property.Name] = property;
			return result;
		}
		#endregion

		/// <summary>
		/// Compares by reference and uses the runtime's identity hash, so an object's own Equals
		/// and GetHashCode never merge two objects or move a key.
		/// </summary>
		private class IdentityComparer : IEqualityComparer
		{
			bool IEqualityComparer.Equals(object x, object y)
			{
				return ReferenceEquals(x, y);
			}

			int IEqualityComparer.GetHashCode(object obj)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
			}
		}
	}
}
