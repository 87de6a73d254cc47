/*
 * Assigns static delegate fields at run time: a type is resolved by token from this assembly's
 * manifest module, and each of its public fields is set to a delegate bound to a method whose
 * token is computed from that field's own token.
 */
using System;
using System.Security.Permissions;
using System.Resources;
using System.Runtime.CompilerServices;

namespace JalteVan.Internal
{
    internal class DelegateResolver
    {
        internal static System.Reflection.Module module;

        static DelegateResolver()
        {
            module = typeof(DelegateResolver).Assembly.ManifestModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDelegates(int typemdt)
        {
            Type type = DelegateResolver.module.ResolveType(33554432 + typemdt);
            System.Reflection.FieldInfo[] fields = type.GetFields();
            foreach (System.Reflection.FieldInfo fieldInfo in fields)
            {
                System.Reflection.MethodInfo method = (System.Reflection.MethodInfo)DelegateResolver.module.ResolveMethod(fieldInfo.MetadataToken + 100663296);
                // SetValue with a null target needs static fields, and CreateDelegate needs the
                // resolved type itself to be a delegate type matching each method.
                fieldInfo.SetValue(null,
                    Delegate.CreateDelegate(type, method));
            }
        }

        internal delegate void ObjectCallback(object o);
    }

}
