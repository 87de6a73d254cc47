using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Ausgabe.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>The attributes of the type <typeparamref name="T"/> on <paramref name="type"/>, inherited ones included.</summary>
        public static IEnumerable<T> GetCustomAttributes<T>(this Type type) where T : Attribute
        {
            return type.GetCustomAttributes(typeof(T), true).Cast<T>();
        }
    }
}
