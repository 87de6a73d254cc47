namespace CYLATRO.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text, or null where it is empty.
        /// </summary>
        public static string StringEmptyToNull(this string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
