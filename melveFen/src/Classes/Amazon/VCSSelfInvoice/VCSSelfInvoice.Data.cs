/*
 * Declares an internal class with no fields, properties or methods.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VCSSelfInvoiceData
    {
    }
}
