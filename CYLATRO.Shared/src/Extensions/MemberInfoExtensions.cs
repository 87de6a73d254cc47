using System;
using System.Reflection;

namespace CYLATRO.Shared.Extensions
{
    /// <summary>
    /// Reading the attributes of members.
    /// </summary>
    public static class MemberInfoExtensions
    {
        /// <summary>
        /// The value that <paramref name="selector" /> takes from the member's attribute of type
        /// <typeparamref name="TAttribute" />; the default of <typeparamref name="TValue" /> when it has none.
        /// </summary>
        public static TValue GetCustomAttributeValueOrDefault<TAttribute, TValue>(this MemberInfo member, Func<TAttribute, TValue> selector)
            where TAttribute : Attribute
        {
            var attribute = member.GetCustomAttribute<TAttribute>(true);
            return attribute == null ? default(TValue) : selector(attribute);
        }
    }
}
