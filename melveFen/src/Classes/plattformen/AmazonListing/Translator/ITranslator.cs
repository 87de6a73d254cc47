/*
 * Read-only label texts for the listing form, such as sale price, gift options, dimensions,
 * weight, and the Select, Yes and No choices.
 */
namespace melveFen.Classes.plattformen.AmazonListing.Translator
{
    public interface ITranslator
    {
        string SalePrice { get; }
        string GiftWrap { get; }
        string GiftMessage { get; }
        string GiftOptions { get; }

        string Length { get; }
        string Height { get; }
        string Width { get; }

        string Weight { get; }

        string Select { get; }
        string Yes { get; }
        string No { get; }
    }
}
