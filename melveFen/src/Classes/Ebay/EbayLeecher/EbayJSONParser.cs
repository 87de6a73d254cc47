using System.Collections.Generic;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>Reads parts of the eBay listings' JSON as the listing import uses them.</summary>
    public static class EbayJSONParser
    {
        /// <summary>A category path as eBay writes it in a listing's PrimaryCategory.CategoryName ("Sammeln:Münzen:Euro").</summary>
        public static string GetPrimaryCategoryPfad(IEnumerable<string> kategorienamen)
        {
            return string.Join(":", kategorienamen);
        }
    }
}
