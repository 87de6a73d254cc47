// Stand-in: the obfuscator's string decoder; the first commit does not hold it. It decodes nothing: each string reads
// as a placeholder naming its number.
namespace btFy13pd5uf4WC4h18
{
    /// <summary>
    /// The obfuscator's string table.
    /// </summary>
    internal static class kgbOBx7BanbFa22Hp9
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden string with that number.
        /// </summary>
        internal static string ol99ukmDA(int n)
        {
            return "#" + n;
        }
    }
}
