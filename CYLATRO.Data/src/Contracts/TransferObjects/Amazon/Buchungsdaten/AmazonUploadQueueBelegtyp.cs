namespace CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten
{
    /// <summary>
    /// The kind of a document in the Amazon upload queues (column nBelegtyp): an invoice, which Amazon takes as
    /// "Invoice", or a credit note ("CreditNote").
    /// </summary>
    public enum AmazonUploadQueueBelegtyp
    {
        Rechnung = 0,
        Gutschrift = 1
    }
}
