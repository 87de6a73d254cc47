using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace CYLATRO.Shared.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The display text of the enum member: the name of its <see cref="DisplayAttribute"/>
        /// where it has one, else the member's name.
        /// </summary>
        public static string GetDisplayValue(this Enum value)
        {
            var member = value.GetType().GetField(value.ToString());
            return member?.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? value.ToString();
        }

        /// <summary>
        /// The name of the enum member, or null where the value names no member.
        /// </summary>
        public static string GetValueName(this Enum value)
        {
            return Enum.GetName(value.GetType(), value);
        }

        /// <summary>
        /// The member of the enum <typeparamref name="T"/> that the text names (case is ignored); throws where it names none.
        /// </summary>
        public static T Parse<T>(this string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
