using System;

namespace prireTec.Attributes
{
    /// <summary>
    /// How an output element is put out; the modes combine (a document printed and mailed at once).
    /// </summary>
    [Flags]
    public enum AusgabeModus
    {
        Keine = 0,
        Drucken = 1,
        Fax = 2,
        Email = 4,
        Speichern = 8,
        Export = 16,
        Preview = 32,
        /// <summary>Drucken ohne Dialog (das WMS druckt so, auf den Drucker seines Arbeitsplatzes).</summary>
        AusgabeSilent = Drucken | 64,
        /// <summary>
        /// An das Fulfillment-Netzwerk geben (die Dokumente eines Fulfillment-Auftrags, die das Netzwerk erwartet: Lieferschein,
        /// Rechnung). Die Ausgabe des Netzwerks fehlt dem Programm: keine Einstellung gibt diesen Modus aus.
        /// </summary>
        Draderio = 128
    }
}
