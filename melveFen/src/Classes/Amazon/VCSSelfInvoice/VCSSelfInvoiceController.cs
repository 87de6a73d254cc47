/*
 * Declares a public controller class with no fields, properties or methods, so it holds no state.
 */
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    public class VCSSelfInvoiceController
    {
        
    }
}
