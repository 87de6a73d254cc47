using System;

namespace CYLATRO.Framework.Core.Tools
{
    /// <summary>
    /// A stored text value with the display name of the member of <typeparamref name="T"/> of that name (as
    /// <see cref="EnumHelper.GetEnumDisplayname"/> gives it), for lists and combo boxes that show the text's meaning;
    /// <see cref="DisplayName"/> is null for a text that names no member.
    /// </summary>
    public class EnumDisplayNameProxy<T> where T : struct, Enum
    {
        public EnumDisplayNameProxy(string value)
        {
            Value = value;
            DisplayName = Enum.TryParse(value, false, out T member) && Enum.IsDefined(typeof(T), member)
                ? member.GetEnumDisplayname()
                : null;
        }

        /// <summary>The stored text.</summary>
        public string Value { get; }

        public string DisplayName { get; }
    }
}
