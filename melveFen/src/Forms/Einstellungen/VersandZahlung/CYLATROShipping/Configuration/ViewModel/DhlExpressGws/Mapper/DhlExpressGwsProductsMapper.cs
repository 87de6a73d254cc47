/*
 * Converts product values by name in both directions between the stored enum and the view-model
 * enum. Only three products are covered, and anything else throws ArgumentOutOfRangeException.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper;

public static class DhlExpressGwsProductsMapper
{
    /// <summary>
    /// Matching by name keeps EconomySelect mapped to EconomySelect even if the two enums number it
    /// differently.
    /// </summary>
    public static DhlExpressGwsProducts FromDb(prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts product)
    {
        switch (product)
        {
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.EconomySelect:
                return DhlExpressGwsProducts.EconomySelect;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.ExpressDomestic:
                return DhlExpressGwsProducts.ExpressDomestic;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.ExpressWorldwide:
                return DhlExpressGwsProducts.ExpressWorldwide;
            // A stored product outside the three cases, such as a newly added member, stops the
            // caller at this point.
            default:
                throw new ArgumentOutOfRangeException(nameof(product));
        }
    }
    
    /// <summary>
    /// This is the inverse of FromDb, so each of the three products survives a round trip
    /// unchanged.
    /// </summary>
    public static prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts ToDb(DhlExpressGwsProducts product)
    {
        switch (product)
        {
            case DhlExpressGwsProducts.EconomySelect:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.EconomySelect;
            case DhlExpressGwsProducts.ExpressDomestic:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.ExpressDomestic;
            case DhlExpressGwsProducts.ExpressWorldwide:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsProducts.ExpressWorldwide;
            default:
                throw new ArgumentOutOfRangeException(nameof(product));
        }
    }
}
