namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter
{
    /// <summary>
    /// How orders are cancelled: the sales window's two cancel actions (with or without an outgoing payment of what was
    /// paid) and the order imports, which cancel with no setting or with the cancellation reason they hand in.
    /// </summary>
    public enum AuftragStornoEinstellungen
    {
        Keine = 0,
        Storno,
        StornoMitAusgangszahlung,
        StornogrundVerwenden
    }
}
