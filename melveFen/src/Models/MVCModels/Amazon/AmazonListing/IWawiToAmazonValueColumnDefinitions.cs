using prireTec.classes.Interfaces;

namespace melveFen.Models.MVCModels.Amazon.AmazonListing
{
    /// <summary>
    /// One row of the value mappings: the category (Amazon group), the article's value and the Amazon value.
    /// </summary>
    public interface IWawiToAmazonValueColumnDefinitions
    {
        string Kategorie { get; }

        string WawiWert { get; }

        string AmazonWert { get; }

        /// <summary>
        /// The stored mapping the row shows; null for an empty row.
        /// </summary>
        IjtlPf_amazon_mapping_variationswerte Mapping { get; }
    }
}
