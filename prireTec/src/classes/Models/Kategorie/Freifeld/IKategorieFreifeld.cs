using System;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Kategorie.Freifeld
{
    /// <summary>
    /// Ein eigenes Feld einer Kategorie (tKategorieAttribut) mit seinem Wert, so wie der Editor der eigenen Felder es liest und schreibt.
    /// </summary>
    public interface IKategorieFreifeld
    {
        /// <summary>Der Schlüssel des Feldes (tAttribut.kAttribut).</summary>
        int FreifeldKey { get; }

        /// <summary>Der Schlüssel der Zuordnung zur Kategorie (tKategorieAttribut.kKategorieAttribut); 0 solange neu.</summary>
        int KategorieAttributKey { get; }

        string FeldGruppe { get; }

        cylatroAttributBase.AttributAusgabeweg AnzeigeOrt { get; }

        FeldTyp FeldTypEnum { get; }

        int? FeldWertAsInteger { get; set; }

        double? FeldWertAsDecimal { get; set; }

        string FeldWertAsString { get; set; }

        DateTime? FeldWertAsDateTime { get; set; }

        /// <summary>Setzt alle Werte zurück, bevor der Wert der Feldart gesetzt wird.</summary>
        void ResetAllValuesToDefault();
    }
}
