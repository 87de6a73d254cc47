using System;

namespace CYLATRO.Wawi.Contracts
{
    /// <summary>
    /// Reads enum values from the text they are stored as.
    /// </summary>
    public static class EnumConversionTools
    {
        /// <summary>The member named by the text (case aside); the enum's default for an empty or unknown text.</summary>
        public static T GetEnumValueOrDefault<T>(string value)
            where T : struct
        {
            return Enum.TryParse(value, true, out T result) ? result : default;
        }
    }
}
