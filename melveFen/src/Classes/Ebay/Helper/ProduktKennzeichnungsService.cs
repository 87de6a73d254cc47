using System;
using prireTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// The product identifiers among a listing's item specifics, as the listing import reads them: the brand, the
    /// manufacturer's part number, and eBay's marker for an identifier that does not apply, in the site's language
    /// (ebay_xx_sites.cSprachISO).
    /// </summary>
    public static class ProduktKennzeichnungsService
    {
        /// <summary>eBay's "does not apply" in the language of the site.</summary>
        public static string GetNichtVorhanden(int siteId)
        {
            string iso = Convert.ToString(DB.getScalar("SELECT cSprachISO FROM dbo.ebay_xx_sites WHERE SiteID = @SiteID", new pelriTix("@SiteID", siteId)))?.Trim().ToLowerInvariant();
            switch (iso)
            {
                case "de":
                case "ger":
                    return "Nicht zutreffend";
                case "fr":
                case "fre":
                    return "Non applicable";
                case "it":
                case "ita":
                    return "Non applicabile";
                case "es":
                case "spa":
                    return "No aplicable";
                default:
                    return "Does not apply";
            }
        }

        /// <summary>Whether the item specific is the brand.</summary>
        public static bool BrandMatch(string name) => Ist(name, "Marke", "Brand", "Marque", "Marca");

        /// <summary>Whether the item specific is the manufacturer's part number (the article's HAN).</summary>
        public static bool HsnMatch(string name) => Ist(name, "Herstellernummer", "MPN");

        private static bool Ist(string name, params string[] namen)
        {
            return Array.Exists(namen, n => string.Equals(n, name?.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
