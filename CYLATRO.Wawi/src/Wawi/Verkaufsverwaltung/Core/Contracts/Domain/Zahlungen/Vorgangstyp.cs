namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// The kind of sales document whose payments a <see cref="IZahlungsvorgang"/> holds.
    /// </summary>
    public enum Vorgangstyp
    {
        /// <summary>A sales order (Verkauf.tAuftrag).</summary>
        Auftrag = 0
    }
}
