// Stand-in: the obfuscator's string decoder; the first commit does not hold it. It decodes nothing: each string reads
// as a placeholder naming its number.
namespace eus4fsUra60Dryv9b2
{
    /// <summary>
    /// The obfuscator's string table.
    /// </summary>
    internal static class eSTtrkpk2xnMmkLUTv
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden string with that number.
        /// </summary>
        internal static string eHJNYN113(int n)
        {
            return "#" + n;
        }
    }
}
