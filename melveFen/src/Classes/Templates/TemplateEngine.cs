/*
 * Sets up DotLiquid once, in the static constructor: it switches to the C# naming convention and
 * registers every type in ClassList.Models so templates can read its public readable properties.
 * Calling Init only makes the runtime run that constructor first. Both RegisterSafeType overloads
 * return early for a type that already has a safe-type transformer, so the first member list
 * registered for a type stays in force.
 */
using System;
using DotLiquid;
using DotLiquid.NamingConventions;
using JetBrains.Annotations;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Classes.Templates
{
    internal static class TemplateEngine
    {

        static TemplateEngine()
        {
            DotLiquid.Template.NamingConvention = new CSharpNamingConvention();

            foreach (var type in ClassList.Models)
            {
                RegisterSafeType(type);
            }
        }

        public static void Init()
        {
        }

        public static void RegisterSafeType([NotNull] Type type, [NotNull] string[] cAllowedMembers_arr)
        {
            if (DotLiquid.Template.GetSafeTypeTransformer(type) != null)
                return;

            DotLiquid.Template.RegisterSafeType(type, cAllowedMembers_arr);
        }

        public static void RegisterSafeType([NotNull] Type type)
        {
            if (DotLiquid.Template.GetSafeTypeTransformer(type) != null)
                return;

            // Every readable property is exposed, including non-public getters of public
            // properties; write-only properties are left out.
            DotLiquid.Template.RegisterSafeType(type, type.GetProperties().Where(pi => pi.CanRead).Select(pi => pi.Name).ToArray());
        }
    }
}
