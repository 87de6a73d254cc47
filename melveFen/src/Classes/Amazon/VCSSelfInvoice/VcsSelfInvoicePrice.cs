/*
 * Declares an empty internal class, used as the element type of VcsSelfInvoicePriceList.Prices.
 */
using prireTec.classes.solsaTec.Amazon;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VcsSelfInvoicePrice
    {
    }
}
