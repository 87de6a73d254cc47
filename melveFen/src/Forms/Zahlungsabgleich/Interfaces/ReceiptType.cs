namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// None is 0, which is the default value of an unset ReceiptType.
    /// </summary>
    public enum ReceiptType
    {
        None = 0,

        APInvoice = 1,
        InvoiceCorrection = 2,
        Refund = 3,

        Order = 4,
        Payment = 5,

        // The refund dialog's open-receipt action is off for it; no receipt source gives it.
        Unknown = -1,
    }
}
