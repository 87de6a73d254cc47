namespace CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums
{
    /// <summary>
    /// How invoice files of an SCX sales channel are transferred.
    /// </summary>
    public enum ScxInvoiceDocumentTransferType
    {
        ScxExternInvoiceDocumentTransferType,

        /// <summary>The Wawi makes the invoice (chosen: the first commit names only the external kind).</summary>
        ScxWawiInvoiceDocumentTransferType
    }
}
