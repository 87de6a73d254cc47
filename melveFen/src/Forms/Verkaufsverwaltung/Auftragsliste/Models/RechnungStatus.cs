namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models
{
    /// <summary>
    /// How far an order of the order list is invoiced; an order whose invoice is <see cref="Erstellt"/> offers no
    /// invoice creation.
    /// </summary>
    public enum RechnungStatus
    {
        Offen = 0,
        Teilweise = 1,
        Erstellt = 2
    }
}
