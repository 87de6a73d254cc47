namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    /// <summary>
    /// How far a delivery note's order is invoiced, numbered as the order's Verkauf.tAuftragEckdaten.nRechnungStatus (the
    /// sales order list's numbers); a note whose order is <see cref="RechnungErstellt"/> offers no invoice creation.
    /// </summary>
    public enum RechnungStatus
    {
        Offen = 0,
        Teilweise = 1,
        RechnungErstellt = 2
    }
}
