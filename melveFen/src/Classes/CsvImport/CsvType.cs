/*
 * CSV dialects for import, each tagged with a CsvTypeInfo attribute giving a display name,
 * delimiter characters and the encoding name UTF-8.
 */
namespace melveFen.Classes.CsvImport;

public enum CsvType
{
    [CsvTypeInfo("Standard", ';', '"', '"', '#', "UTF-8")]
    Default,

    [CsvTypeInfo("eBay Angebotsimport: Variationsübersetzung", ';', '"', '"', '#', "UTF-8")]
    EbayLeecherVariationTranslation,
}
