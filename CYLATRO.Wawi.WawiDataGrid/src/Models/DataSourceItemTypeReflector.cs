/*
 * Caches, per type, the public and non-public instance properties found by reflection, and hands
 * them out through two extension methods, one taking a type and one an object's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CYLATRO.Wawi.WawiDataGrid.Models
{
    internal static class DataSourceItemTypeReflector
    {
        private static readonly Dictionary<Type, PropertyInfo[]> _propertyReflectionCache = new Dictionary<Type, PropertyInfo[]>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<PropertyInfo> Transform(this object item)
        {
            return Transform(item.GetType());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<PropertyInfo> Transform(this Type item)
        {
            // cached property info queries.
            if (_propertyReflectionCache.ContainsKey(item))
            {
                return _propertyReflectionCache[item];
            }
            // The first call for a type stores the array, then the recursive call finds it in the
            // cache and returns it.
            _propertyReflectionCache.Add(item, item.GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance));

            return Transform(item);
        }
    }
}
