using prireTec.BusinessLayer.Marktplatzverwaltung.Logging;
using prireTec.DbaLayer.Logging.Repository;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the VCS self-invoice log's entries (dbo.tVcsSelfInvoiceLogeintrag) of the marketplace log viewer, in the order
    /// they were written, as its filter narrows them: the session, a text in the message, the Amazon account (kUser) and the
    /// least severity.
    /// </summary>
    public class VCSSelfInvoicelogeintragRepository : LogeintragRepository<VCSSelfInvoicelogeintrag>
    {
        public VCSSelfInvoicelogeintragRepository()
            : base("tVcsSelfInvoiceLogeintrag", "kAmazonabgleichLogsitzung", "kUser")
        {
        }
    }
}
