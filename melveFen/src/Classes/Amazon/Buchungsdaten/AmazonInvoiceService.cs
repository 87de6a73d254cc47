using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten;

namespace melveFen.Classes.Amazon.Buchungsdaten
{
    /// <summary>
    /// The Amazon booking data that the sync fetches (VCS and VCS Lite) and the documents the sync and the marketplace
    /// window make from them.
    /// </summary>
    public class AmazonInvoiceService : IAmazonInvoiceService
    {
        public IAmazonVcsInvoiceService VcsService { get; } = AmazonVcsInvoiceService.Vcs();

        public IAmazonVcsInvoiceService VcsLiteService { get; } = AmazonVcsInvoiceService.VcsLite();
    }
}
