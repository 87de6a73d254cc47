using prireTec.Templates.Filter;

namespace melveFen.Unittests
{
    /// <summary>
    /// Helpers of the text filter tests that the Leitcode tests share.
    /// </summary>
    public class TextFiltersTests
    {
        /// <summary>
        /// The program's street/house-number separator, as the normalizer tests hand it in.
        /// </summary>
        public class StreetStringSeparatorForTest : StreetStringSeparator
        {
        }
    }
}
