namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// The kind of a payment (tZahlung.nZahlungstyp).
    /// </summary>
    public enum Zahlungstyp
    {
        /// <summary>A payment of money on the document.</summary>
        Regulaer = 0
    }
}
