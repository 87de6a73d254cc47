using System.Collections.Generic;
using System.Linq;

namespace prireTec.Ebay
{
    /// <summary>
    /// The variation pictures of an eBay listing: the variation name the pictures go by (e.g. "Farbe") and, per value of
    /// it, the picture addresses.
    /// </summary>
    public class EbayVariationenPictureInfo
    {
        public EbayVariationenPictureInfo(string variationsName, Dictionary<string, List<string>> mappingWerteAufUrls)
        {
            VariationsName = variationsName;
            MappingWerteAufUrls = mappingWerteAufUrls;
        }

        public string VariationsName { get; }

        public Dictionary<string, List<string>> MappingWerteAufUrls { get; }

        public bool HasPictures => !string.IsNullOrEmpty(VariationsName) && MappingWerteAufUrls.Any();
    }
}
