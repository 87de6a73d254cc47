/*
 * Declares an internal class with no members, so it carries no state or behavior.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VCSSelfInvoiceOrderHandler
    {
    }
}
