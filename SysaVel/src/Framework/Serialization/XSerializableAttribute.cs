using System;

namespace SysaVel.Framework.Serialization
{
	/// <summary>
	/// Marks a property that the XML serializer writes and reads. With
	/// <see cref="ReferencePersistMode.Reference"/> the property keeps a link to an object written
	/// elsewhere in the same tree instead of the object itself.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public sealed class XSerializableAttribute : Attribute
	{
		private readonly ReferencePersistMode persistMode;

		public XSerializableAttribute()
			: this(ReferencePersistMode.Entity)
		{
		}

		public XSerializableAttribute(ReferencePersistMode persistMode)
		{
			this.persistMode = persistMode;
		}

		public ReferencePersistMode PersistMode
		{
			get { return persistMode; }
		}
	}
}
