/*
 * Two sides to choose from, Left (0) or Right (1).
 */
namespace melveFen.Forms.Ebay.EbayLeecher.VariationMappingFolder
{
    internal enum VariationAlignment
    {
        Left,
        Right
    }
}
