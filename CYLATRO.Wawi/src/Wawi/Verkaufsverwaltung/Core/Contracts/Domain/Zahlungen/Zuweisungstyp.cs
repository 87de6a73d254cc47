namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// How a payment came to its document (tZahlung.nZuweisungstyp).
    /// </summary>
    public enum Zuweisungstyp
    {
        None = 0,
        Manuell = 1,
        AutomatischeZuweisung = 2,
        HalbautomatischeZuweisung = 3
    }
}
