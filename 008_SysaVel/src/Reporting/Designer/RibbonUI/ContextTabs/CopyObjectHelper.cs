using System;
using System.Reflection;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// Deep copy through reflection: each object is shallow-cloned, then its reference fields are
    /// copied recursively.
    /// </summary>
    class CopyObjectHelper
    {
        static readonly System.Reflection.MethodInfo memberwise_clone =
            typeof(Object).GetMethod("MemberwiseClone",
            BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// Скопировать объект любого класса с полями любой сложности.
        /// </summary>
        /// <param name="obj">Копируемый объект</param>
        /// <returns>Скопированный объект</returns>
        public static object CopyObject(object obj)
        {
            // Strings get their own copy, since cloning their fields would not produce a usable
            // string.
            if (obj is string)
            {
                return String.Copy((string)obj);
            }
            Type objType = obj.GetType();
            // Value types are returned as they are because boxing already gives a copy; their
            // fields are not walked.
            if (objType.IsValueType)
            {
                return obj;
            }
            object copy = memberwise_clone.Invoke(obj, null);
            // Only fields declared on objType or public inherited ones are returned, so private
            // fields of base classes keep the shallow clone's shared references.
            foreach (FieldInfo field in objType.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                object fieldValue = field.GetValue(obj);
                if (object.ReferenceEquals(fieldValue, null))
                {
                    continue;
                }
                // Recursion has no record of visited objects, so a reference cycle recurses
                // without end.
                field.SetValue(copy, CopyObject(fieldValue));
            }
            return copy;
        }
    }

}
