using melveFen.Classes.Amazon.ReportProcessing;
using melveFen.Classes.Amazon.ReportProcessing.VCSSelfInvoice;
using melveFen.Classes.plattformen.Amazon;
using melveFen.Components.SpecialTabs;
using melveFen.Utilities;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;
using lanvaFen.Language;
using lanvaFen.Logging;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    /// <summary>
    /// Empty; order handling for these invoices is defined elsewhere in this class if at all.
    /// </summary>
    internal class VCSSelfInvoiceOrderHandler
    {
    }
}
