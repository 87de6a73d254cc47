namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// The open orders list narrowed by the sale's checkout (ebay_transaction.nCheckout, which the order import sets to 1
    /// once the buyer has checked out).
    /// </summary>
    public enum CheckoutState
    {
        Alle = 0,
        Abgeschlossen = 1,
        NichtAbgeschlossen = 2
    }
}
