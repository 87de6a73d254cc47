using System;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Schnittstelle für Referenztransaktionen
    /// </summary>
    public interface IZahlungsabgleichReferenzTransaktion
    {
        #region Eigenschaften

        /// <summary>
        /// Ruft die ID der Transaktion ab.
        /// </summary>
        string TransaktionId { get; }

        /// <summary>
        /// Ruft das Buchungdatum ab.
        /// </summary>
        DateTime Buchungsdatum { get; }

        /// <summary>
        /// Ruft den Betrag der Transaktion ab.
        /// </summary>
        decimal Betrag { get; }

        /// <summary>
        /// Ruft die Währung ab.
        /// </summary>
        string Waehrung { get; }

        /// <summary>
        /// Ruft den Namen des Kontoinhabers ab.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Ruft die Kontonummer ab.
        /// </summary>
        string Konto { get; }

        /// <summary>
        /// Ruft den Kontozusatz ab.
        /// </summary>
        string Kontozusatz { get; }

        /// <summary>
        /// Ruft den Verwendungszweck ab.
        /// </summary>
        string Verwendungszweck { get; }

        /// <summary>
        /// Ruft einen lokalisierten Text ab, der den Zustand der Transaktion beschreibt.
        /// </summary>
        string StatusText { get; }

        /// <summary>
        /// Ruft das Buchungkennzeichen ab.
        /// </summary>
        ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; }

        /// <summary>
        /// Ruft den Referenzcode ab.
        /// </summary>
        string Referenz { get; }

        /// <summary>
        /// Ruft zusätzliche Informationen ab, die vom Leveranten bereitgestellt werden.
        /// </summary>
        string Zusatzinformationen { get; }

        /// <summary>
        /// Ruft einen Wert ab, der anzeigt, ob die Transaktion von der Datenbank verarbeitet wird.
        /// </summary>
        bool Sichtbar { get; }

        /// <summary>
        /// Ruft den Wert der Referenztransaktion ab.
        /// </summary>
        string ReferenzTransaktionId { get; }

        /// <summary>
        /// Ruft den Verarbeitungszustand der Transaktion ab.
        /// </summary>
        ZahlungsabgleichUmsatzstatus Status { get; }

        /// <summary>
        /// Ruft die Details der Transaktion ab.
        /// </summary>
        string Details { get; }

        /// <summary>
        /// Ruft den internen Kommentar ab.
        /// </summary>
        string InternerKommentar { get; }
        #endregion
    }
}
