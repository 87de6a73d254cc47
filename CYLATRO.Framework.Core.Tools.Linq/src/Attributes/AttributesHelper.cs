using System;
using System.Linq;
using System.Reflection;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// Reads an attribute of a member.
    /// </summary>
    public static class AttributesHelper
    {
        /// <param name="member">The type, property or other member.</param>
        /// <param name="inherit">Whether the attribute may come from a base type or an overridden member.</param>
        /// <param name="required">Whether a member without the attribute is an error.</param>
        /// <returns>The attribute, or null where the member has none and it is not required.</returns>
        public static T GetCustomAttribute<T>(MemberInfo member, bool inherit, bool required) where T : Attribute
        {
            T attribute = Attribute.GetCustomAttributes(member, typeof(T), inherit).OfType<T>().FirstOrDefault();
            if (attribute == null && required)
            {
                throw new InvalidOperationException($"{member.DeclaringType?.FullName}.{member.Name} hat kein {typeof(T).Name}.");
            }

            return attribute;
        }

        /// <returns>The name a <see cref="System.ComponentModel.DisplayNameAttribute"/> gives the member, else null.</returns>
        public static string DisplayName(this MemberInfo member) =>
            GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>(member, true, false)?.DisplayName;

        /// <returns>The text a <see cref="System.ComponentModel.DescriptionAttribute"/> gives the member, else null.</returns>
        public static string Description(this MemberInfo member) =>
            GetCustomAttribute<System.ComponentModel.DescriptionAttribute>(member, true, false)?.Description;
    }
}
