namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// Which closed orders the closed orders list shows: all, those not yet paid, or those not yet shipped (the list's
    /// paid and shipped columns). No file names the choices; they are chosen from the list's columns.
    /// </summary>
    public enum ClosedOrderFilterValue
    {
        Alle = 0,
        NichtBezahlt = 1,
        NichtVersendet = 2
    }
}
