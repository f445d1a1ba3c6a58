/*
 * Deep-copies an object graph by reflection. Each reference object is shallow-cloned with
 * Object.MemberwiseClone, and then its array elements and instance fields, inherited ones
 * included, are replaced by recursive copies. A map keyed on reference identity links each
 * original to its copy, so objects shared in the source stay shared in the copy. Strings are
 * duplicated with String.Copy, and boxed value types are returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    class CopyObjectHelper
    {
        /// <summary>
        /// MemberwiseClone is protected, so it is fetched once by reflection with the NonPublic
        /// flag and can then be invoked on any object.
        /// </summary>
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
            // Each call starts a new map, so two separate copies never share objects. A null
            // argument reaches obj.GetType() and throws NullReferenceException.
            return CopyObject(obj, new Dictionary<object, object>(new ReferenceComparer()));
        }

        /// <summary>
        /// Compares by identity and RuntimeHelpers.GetHashCode. A copied type's own Equals or
        /// GetHashCode therefore cannot merge two distinct objects in the map.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y) { return object.ReferenceEquals(x, y); }
            int IEqualityComparer<object>.GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        private static object CopyObject(object obj, Dictionary<object, object> copies)
        {
            if (obj is string)
            {
                return String.Copy((string)obj);
            }
            Type objType = obj.GetType();
            if (objType.IsValueType)
            {
                // A boxed value is returned as is, and field reassignment stores it back by value.
                return obj;
            }
            object existing;
            if (copies.TryGetValue(obj, out existing))
            {
                return existing;
            }
            object copy = memberwise_clone.Invoke(obj, null);
            // The copy is registered before any recursion, so a path that leads back to obj finds
            // this copy instead of cloning again.
            copies[obj] = copy;
            Array array = copy as Array;
            if (array != null)
            {
                // Turns the flat index i into per-dimension indices, last dimension fastest. For a
                // 2x3 array with zero lower bounds, i=4 gives idx[1]=4%3=1, then rem=1 and
                // idx[0]=1%2=1, so the element is [1,1]. Adding GetLowerBound handles arrays that
                // do not start at zero.
                int[] idx = new int[array.Rank];
                for (int i = 0; i < array.Length; i++)
                {
                    int rem = i;
                    for (int d = array.Rank - 1; d >= 0; d--)
                    {
                        int len = array.GetLength(d);
                        idx[d] = array.GetLowerBound(d) + rem % len;
                        rem /= len;
                    }
                    object element = array.GetValue(idx);
                    // Null elements are skipped, so they stay null in the copy.
                    if (!object.ReferenceEquals(element, null))
                    {
                        array.SetValue(CopyObject(element, copies), idx);
                    }
                }
            }
            // Fields are gathered from objType and every base class, so private inherited
            // fields are copied too.
            for (Type type = objType; type != null; type = type.BaseType)
            foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // The value is read from the original and written into the clone. Value-type
                // fields come back boxed from the recursion and are set by value.
                object fieldValue = field.GetValue(obj);
                if (object.ReferenceEquals(fieldValue, null))
                {
                    continue;
                }
                // Objects already copied are looked up in copies, so a reference cycle reuses
                // the existing copy.
                field.SetValue(copy, CopyObject(fieldValue, copies));
            }
            return copy;
        }
    }

}
