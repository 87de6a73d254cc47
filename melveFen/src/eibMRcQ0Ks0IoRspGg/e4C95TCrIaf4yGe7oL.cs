// Stand-in: the obfuscator's string decoder; the first commit does not hold it. It decodes nothing: each string reads
// as a placeholder naming its number.
namespace eibMRcQ0Ks0IoRspGg
{
    /// <summary>
    /// The obfuscator's string table.
    /// </summary>
    internal static class e4C95TCrIaf4yGe7oL
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden string with that number.
        /// </summary>
        internal static string e6ehhpDAp(int n)
        {
            return "#" + n;
        }
    }
}
