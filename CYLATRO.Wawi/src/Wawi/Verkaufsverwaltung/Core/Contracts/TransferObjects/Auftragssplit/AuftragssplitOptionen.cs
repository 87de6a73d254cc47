namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit
{
    /// <summary>
    /// How an order's open quantity is taken into a new order: without the order's shipping positions, or with them
    /// (the new order gets its own shipping position).
    /// </summary>
    public enum AuftragssplitOptionen
    {
        None,
        CreateVersandArtikel
    }
}
