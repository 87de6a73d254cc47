namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// Which eBay orders a list shows: the open ones (no order of the Wawi yet, so neither shipped nor paid in it) or the
    /// closed ones (turned into an order).
    /// </summary>
    public enum OrderState
    {
        NotShippedAndNotPaid = 0,
        Abgeschlossen = 1
    }
}
