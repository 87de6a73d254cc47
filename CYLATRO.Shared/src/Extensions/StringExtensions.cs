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
    }
}
