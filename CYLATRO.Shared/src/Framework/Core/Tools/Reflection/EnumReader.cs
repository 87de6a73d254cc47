using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Resources;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    /// <summary>
    /// Reads the members of enums with their display names: the name of a member's
    /// <see cref="System.ComponentModel.DataAnnotations.DisplayAttribute"/>, else the member's name.
    /// </summary>
    public static class EnumReader
    {
        public static EnumValue GetEnumValue(Enum member)
        {
            return new EnumValue(Convert.ToInt32(member), member.GetDisplayValue()) { EnumInstance = member };
        }

        /// <summary>
        /// Every member of the enum, in the order of their numbers.
        /// </summary>
        public static List<EnumValue> GetValues<T>()
            where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Cast<Enum>().Select(GetEnumValue).ToList();
        }

        /// <summary>
        /// Every member of the enum, in the order of their numbers, named by the text of <paramref name="resourceManager" />
        /// whose key is the enum's name, the member's name and its number (<c>Platzarten_NurWareneingang_0</c>); where no key
        /// names the member, the text of the key with the enum's name and the member's number; else its display name.
        /// </summary>
        public static List<EnumValue> GetValues<T>(ResourceManager resourceManager)
            where T : struct, Enum
        {
            var keys = resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true)?.Cast<DictionaryEntry>()
                .Select(entry => (string)entry.Key).ToList() ?? new List<string>();
            return Enum.GetValues(typeof(T)).Cast<Enum>().Select(member =>
            {
                var number = Convert.ToInt32(member);
                var key = typeof(T).Name + "_" + member + "_" + number;
                if (!keys.Contains(key))
                {
                    key = keys.FirstOrDefault(k => k.StartsWith(typeof(T).Name + "_", StringComparison.Ordinal) && k.EndsWith("_" + number, StringComparison.Ordinal)) ?? key;
                }

                return new EnumValue(number, resourceManager.GetString(key) ?? member.GetDisplayValue()) { EnumInstance = member };
            }).ToList();
        }

        /// <summary>
        /// Every member of the enum with its display name, in the order of their numbers.
        /// </summary>
        public static List<KeyValuePair<T, string>> GetEnumItems<T>()
            where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Select(member => new KeyValuePair<T, string>(member, member.GetDisplayValue())).ToList();
        }

        /// <summary>
        /// The number and display name of every member of the enum type, in the order of their numbers.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetDisplayNames(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>().Select(member => new KeyValuePair<int, string>(Convert.ToInt32(member), member.GetDisplayValue())).ToList();
        }

        /// <summary>
        /// The name of the member's <see cref="System.ComponentModel.DataAnnotations.DisplayAttribute"/>, else its
        /// <see cref="System.ComponentModel.DescriptionAttribute"/>'s text, else the member's name.
        /// </summary>
        public static string GetDisplayName(this Enum member)
        {
            var field = member.GetType().GetField(member.ToString());
            if (field?.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>() == null
                && field?.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>() is { } description)
            {
                return description.Description;
            }

            return member.GetDisplayValue();
        }

        /// <summary>
        /// The display name of the member of <typeparamref name="T"/> with the number.
        /// </summary>
        public static string GetDisplayName<T>(int value)
            where T : struct, Enum
        {
            return ((Enum)Enum.ToObject(typeof(T), value)).GetDisplayValue();
        }
    }
}
