/*
 * How eBay listings are matched during import: not at all, by SKU or by item ID.
 */
namespace melveFen.Classes.Ebay.EbayLeecher;

public enum MappingType
{
    None,
    
    Sku,

    ItemId
}
