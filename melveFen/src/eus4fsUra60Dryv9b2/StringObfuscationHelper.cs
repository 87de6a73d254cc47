// Stand-in: the obfuscator's decoder of strings kept encrypted in the code; the first commit does not hold it. It decodes
// nothing: each string reads as a placeholder naming its key number.
namespace eus4fsUra60Dryv9b2
{
    /// <summary>
    /// The obfuscator's decoder of encrypted strings.
    /// </summary>
    internal static class StringObfuscationHelper
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the encrypted string under that key number.
        /// </summary>
        internal static string DecryptString(int n, string cEncrypted)
        {
            return "#" + n;
        }
    }
}
