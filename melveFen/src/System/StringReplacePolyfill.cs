using System.Text;

namespace System
{
    /// <summary>
    /// <c>string.Replace(string, string, StringComparison)</c> of .NET Core 2.0, which the eBay user messages' reader
    /// and parser call, for the net48 build.
    /// </summary>
    internal static class StringReplacePolyfill
    {
        public static string Replace(this string value, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (oldValue == null)
            {
                throw new ArgumentNullException(nameof(oldValue));
            }
            if (oldValue.Length == 0)
            {
                throw new ArgumentException("The value to replace is empty.", nameof(oldValue));
            }
            var result = new StringBuilder(value.Length);
            int start = 0;
            int index;
            while ((index = value.IndexOf(oldValue, start, comparisonType)) >= 0)
            {
                result.Append(value, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }
            return result.Append(value, start, value.Length - start).ToString();
        }
    }
}
