/*
 * Serialization contracts: the manager picks an XSerializer per type or property, registers and
 * looks up object ids so references can be written and resolved later, and lists an object's
 * properties.
 */
using System;
using System.Collections;

namespace SysaVel.Framework.Serialization
{
    public interface IXSerializationManager
    {
        XSerializer GetSerializer(Type type, MetaProperty property);
        XSerializer GetSerializer(Type type);
        void AddPendingReference(object obj, MetaProperty descriptor, int id);
        void RegisterObjectID(object obj, int id);
        object GetObjectByID(int id);
        int GetObjectID(object obj);
        Hashtable GetProperties(object target);
    }

    public enum ReferencePersistMode
    {
        Entity = 0,
        Reference = 1
    }

    [ExcludeDocumentation]
    public enum XSerializeMode
    {
        Element = 0,
        Attribute = 1
    }
}
