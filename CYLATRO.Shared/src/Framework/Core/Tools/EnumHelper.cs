using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace CYLATRO.Framework.Core.Tools
{
    public static class EnumHelper
    {
        /// <summary>
        /// The display name of an enum member: the Name of its [Display] attribute (looked up in its ResourceType when one is
        /// given), else the member's name.
        /// </summary>
        public static string GetEnumDisplayValue(Enum value)
        {
            string name = value.ToString();
            FieldInfo field = value.GetType().GetField(name);
            DisplayAttribute display = field?.GetCustomAttribute<DisplayAttribute>();
            return display?.GetName() ?? name;
        }

        /// <summary>The display name of an enum member, as <see cref="GetEnumDisplayValue"/> gives it.</summary>
        public static string GetEnumDisplayname(this Enum value)
        {
            return GetEnumDisplayValue(value);
        }

        /// <summary>The name of an enum member's [Display] attribute, as <see cref="GetEnumDisplayValue"/> gives it.</summary>
        public static string GetEnumDisplayAttributeName(this Enum value)
        {
            return GetEnumDisplayValue(value);
        }

        /// <summary>The attribute <typeparamref name="T"/> of an enum member; null when the member has none.</summary>
        public static T GetCustomAttribute<T>(Enum value) where T : Attribute
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<T>();
        }

        /// <summary>The member of <typeparamref name="T"/> whose description (as <see cref="GetEnumDescription"/> gives it) is the text.</summary>
        public static T GetEnumFromDescription<T>(string description) where T : struct, Enum
        {
            foreach (T member in Enum.GetValues(typeof(T)))
            {
                if (GetEnumDescription(member) == description)
                {
                    return member;
                }
            }

            throw new ArgumentException($"{typeof(T).Name} hat kein Element {description}.", nameof(description));
        }

        /// <summary>The description of an enum member: the text of its [Description] attribute, else the member's name.</summary>
        public static string GetEnumDescription(this Enum value)
        {
            string name = value.ToString();
            FieldInfo field = value.GetType().GetField(name);
            return field?.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>()?.Description ?? name;
        }
    }
}
