// Stand-in: the obfuscator's string decoder; the first commit does not hold it. It decodes nothing: each string reads
// as a placeholder naming its number.
namespace ProtectedStrings
{
    /// <summary>
    /// The obfuscator's string table.
    /// </summary>
    internal static class Decoder
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden string with that number.
        /// </summary>
        internal static string GetString(int n)
        {
            return "#" + n;
        }
    }
}
