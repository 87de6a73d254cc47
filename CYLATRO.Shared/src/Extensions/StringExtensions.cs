namespace CYLATRO.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// True for a text without characters.
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return value.Length == 0;
        }

        /// <summary>
        /// The text, or null where it is empty.
        /// </summary>
        public static string StringEmptyToNull(this string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// The parts of the text between the separators (as string.Split(char, StringSplitOptions) of .NET Core, which
        /// .NET Framework lacks).
        /// </summary>
        public static string[] Split(this string value, char separator, System.StringSplitOptions options)
        {
            return value.Split(new[] { separator }, options);
        }
    }
}
