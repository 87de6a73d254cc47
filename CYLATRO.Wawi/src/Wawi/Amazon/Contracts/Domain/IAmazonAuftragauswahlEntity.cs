using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Amazon.Contracts.Domain
{
    /// <summary>
    /// Ein Auftrag, der zu den Amazon-Bestellnummern einer Buchung passt, zur Auswahl, wenn es mehrere sind.
    /// </summary>
    public interface IAmazonAuftragauswahlEntity
    {
        string Auftragsnummer { get; }

        string ExterneAuftragsnummer { get; }

        /// <summary>Der Bruttowert des Auftrags.</summary>
        decimal Wert { get; }

        VerkaufAuftragKey AuftragKey { get; }
    }
}
