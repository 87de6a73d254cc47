using prireTec.classes.Interfaces;

namespace melveFen.Models.MVCModels.Amazon.AmazonListing
{
    /// <summary>
    /// One row of the value mappings.
    /// </summary>
    public class WawiToAmazonValueColumnDefinitions : IWawiToAmazonValueColumnDefinitions
    {
        public WawiToAmazonValueColumnDefinitions(string kategorie, IjtlPf_amazon_mapping_variationswerte mapping)
        {
            Kategorie = kategorie;
            Mapping = mapping;
        }

        public string Kategorie { get; }

        public string WawiWert => Mapping?.cWawiWert ?? string.Empty;

        public string AmazonWert => Mapping?.cAmazonWert ?? string.Empty;

        public IjtlPf_amazon_mapping_variationswerte Mapping { get; }
    }
}
