using melveFen.Classes.plattformen.Amazon;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using prireTec.classes.solsaTec.Amazon.Einstellungen;
using lormeDor;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    /// <summary>
    /// Empty; no data access is defined here.
    /// </summary>
    internal class VCSSelfInvoiceData
    {
    }
}
