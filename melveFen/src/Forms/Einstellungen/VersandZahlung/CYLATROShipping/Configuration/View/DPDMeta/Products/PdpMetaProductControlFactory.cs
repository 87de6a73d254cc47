/*
 * Picks the control that edits a given DPD Meta product.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;

/// <summary>
/// Factory class for creating DPDMeta product-specific controls
/// </summary>
public static class PdpMetaProductControlFactory
{
    public static DpdMetaProductControlBase GetProductControl(DpdMetaProduct product)
    {
        // Every product gets a DpdMetaStandardControl, which receives the product through its
        // constructor.
        return new DpdMetaStandardControl(product);
    }
}
