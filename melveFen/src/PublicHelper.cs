// Stand-in: the obfuscator's string decoder that the supplier master data (Lieferantenstammdaten) reads its texts through; the
// first commit does not hold it. It decodes nothing: each string reads as a placeholder naming its number.
namespace melveFen
{
    /// <summary>
    /// The obfuscator's string table.
    /// </summary>
    internal static class PublicHelper
    {
        /// <summary>
        /// The placeholder "#&lt;number&gt;" for the hidden string with that number.
        /// </summary>
        internal static string jt154(int n)
        {
            return "#" + n;
        }
    }
}
