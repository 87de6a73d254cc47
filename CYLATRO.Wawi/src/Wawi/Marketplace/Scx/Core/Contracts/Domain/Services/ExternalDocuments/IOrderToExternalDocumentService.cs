namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.ExternalDocuments
{
    /// <summary>
    /// Ties an SCX order to the channel's document kept in the Wawi: its invoice's or its credit note's file.
    /// </summary>
    public interface IOrderToExternalDocumentService
    {
        /// <summary>Ties the file to the SCX order (SCX.tOrder.kOrder) as the document of the invoice or of the credit note.</summary>
        void CreateOrUpdate(int fileId, int orderId, int? rechnungId, int? gutschriftId);
    }
}
