using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    public static class AssemblyHelper
    {
        /// <summary>
        /// One new instance of each class of <paramref name="assembly"/> that implements <typeparamref name="T"/> and can be
        /// created without arguments (not abstract, a constructor without parameters, public or not).
        /// </summary>
        public static IEnumerable<T> InstanciateAllImplementationsOf<T>(Assembly assembly)
        {
            return GetImplementationsOf<T>(assembly)
                .Where(type => type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                .Select(type => (T)Activator.CreateInstance(type, true))
                .ToList();
        }

        /// <summary>
        /// The classes of <paramref name="assembly"/> that implement <typeparamref name="T"/> and are not abstract; classes
        /// whose dependencies cannot be loaded where the program runs are left out.
        /// </summary>
        public static IEnumerable<Type> GetImplementationsOf<T>(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(type => type != null).ToArray();
            }

            return types.Where(type => Implementiert<T>(type)).ToList();
        }

        private static bool Implementiert<T>(Type type)
        {
            try
            {
                return typeof(T).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters;
            }
            catch (Exception exception) when (exception is TypeLoadException || exception is System.IO.IOException)
            {
                return false;
            }
        }
    }
}
