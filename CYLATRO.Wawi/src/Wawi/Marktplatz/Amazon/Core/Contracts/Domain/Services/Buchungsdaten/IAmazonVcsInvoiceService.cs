namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten
{
    /// <summary>
    /// The booking data of one kind (VCS or VCS Lite) and the documents made from them.
    /// </summary>
    public interface IAmazonVcsInvoiceService
    {
        IAmazonInvoiceCreationService CreationService { get; }
    }
}
