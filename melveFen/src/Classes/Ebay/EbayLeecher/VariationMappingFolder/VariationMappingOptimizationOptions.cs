/*
 * Outcome values for variation mapping and its optimization, and whether variation names count
 * while optimizing.
 */
namespace melveFen.Classes.Ebay.EbayLeecher.VariationMappingFolder;

internal enum VariationMappingResult
{
    Success,
    Failure
}

internal enum OptimizationResult
{
    Perfect,
    Unperfect
}

internal enum OptimizationOptions
{
    IncludeVariationNames,

    IgnoreVariationNames
}
