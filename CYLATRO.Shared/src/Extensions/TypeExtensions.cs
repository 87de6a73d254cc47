using System;

namespace CYLATRO.Shared.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// The default value of the type: a zeroed instance of a value type, else null.
        /// </summary>
        public static object CreateDefault(this Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// Whether the type implements the interface (or is that interface).
        /// </summary>
        public static bool ImplementsInterfaceEx(this Type type, Type interfaceType)
        {
            return interfaceType.IsInterface && interfaceType.IsAssignableFrom(type);
        }
    }
}
