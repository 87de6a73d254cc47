// Stand-in: the obfuscator's string table that the voucher payout reads (Translate.Instanze); the first commit does not hold it. It
// decodes nothing: each string reads as a placeholder naming its member.
using System.Runtime.CompilerServices;

namespace melveFen
{
    /// <summary>
    /// The hidden texts by their member names.
    /// </summary>
    internal class Translate
    {
        /// <summary>The one table.</summary>
        public static Translate Instanze { get; } = new Translate();

        /// <summary>Stand-in: the placeholder "#_249208" (the voucher order's origin, cInet), never the text.</summary>
        public string _249208 => Verborgen();

        /// <summary>Stand-in: the placeholder "#_772752" (the code of the voucher order's number range), never the text.</summary>
        public string _772752 => Verborgen();

        private static string Verborgen([CallerMemberName] string cName = null)
        {
            return "#" + cName;
        }
    }
}
