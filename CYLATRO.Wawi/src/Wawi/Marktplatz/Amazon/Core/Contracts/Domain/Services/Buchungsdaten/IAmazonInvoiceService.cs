namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten
{
    /// <summary>
    /// The Amazon booking data (VCS and VCS Lite) and the documents made from them.
    /// </summary>
    public interface IAmazonInvoiceService
    {
        IAmazonVcsInvoiceService VcsService { get; }

        IAmazonVcsInvoiceService VcsLiteService { get; }
    }
}
