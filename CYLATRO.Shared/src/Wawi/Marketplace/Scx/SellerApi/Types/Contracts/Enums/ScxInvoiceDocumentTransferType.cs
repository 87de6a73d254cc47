namespace CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums
{
    /// <summary>
    /// How invoice files of an SCX sales channel are transferred.
    /// </summary>
    public enum ScxInvoiceDocumentTransferType
    {
        ScxExternInvoiceDocumentTransferType
    }
}
