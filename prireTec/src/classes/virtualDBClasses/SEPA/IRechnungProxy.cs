using System;

namespace prireTec.classes.virtualDBClasses.SEPA
{
    /// <summary>
    /// Eine Rechnung, wie der SEPA-Lastschrifteinzug sie exportiert: ihr offener Betrag, die Bankverbindung des Kunden und
    /// sein Mandat.
    /// </summary>
    public interface IRechnungProxy
    {
        int kRechnung { get; }

        string cRechnungsnr { get; }

        /// <summary>Die Firma, die den Betrag einzieht (Gläubiger).</summary>
        int kFirma { get; }

        string cWaehrung { get; }

        /// <summary>Brutto-Gesamtwert der Rechnung abzüglich ihrer Zahlungen.</summary>
        decimal fOffen { get; }

        string cKontoInhaber { get; }

        string cIBAN { get; }

        string cBIC { get; }

        string cMandatsreferenz { get; }

        DateTime dMandatsdatum { get; }
    }
}
