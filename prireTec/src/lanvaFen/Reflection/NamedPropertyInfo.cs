using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace lanvaFen.Reflection
{
    /// <summary>
    /// Eine Eigenschaft mit ihrem Pfad ab dem Ausgangstyp (z.B. "Kunde.Adressen").
    /// </summary>
    public class NamedPropertyInfo
    {
        public NamedPropertyInfo(string cName, PropertyInfo oPropertyInfo)
        {
            Name = cName;
            PropertyInfo = oPropertyInfo;
        }

        public string Name { get; }

        public PropertyInfo PropertyInfo { get; }

        public Type PropertyType => PropertyInfo.PropertyType;

        /// <summary>
        /// Eine Liste: aufzählbar, aber weder Text noch Bytefolge.
        /// </summary>
        public bool IsEnumerable => typeof(IEnumerable).IsAssignableFrom(PropertyType) && PropertyType != typeof(string) && PropertyType != typeof(byte[]);

        /// <summary>
        /// Der Elementtyp einer Liste (aus IEnumerable&lt;T&gt;, sonst object); keine Liste null.
        /// </summary>
        public Type CollectionType => IsEnumerable ? GetElementType(PropertyType) : null;

        internal static Type GetElementType(Type tType)
        {
            if (tType.IsArray)
            {
                return tType.GetElementType();
            }

            return (tType.IsGenericType && tType.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? new[] { tType } : tType.GetInterfaces())
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(t => t.GetGenericArguments()[0])
                .FirstOrDefault() ?? typeof(object);
        }
    }
}
