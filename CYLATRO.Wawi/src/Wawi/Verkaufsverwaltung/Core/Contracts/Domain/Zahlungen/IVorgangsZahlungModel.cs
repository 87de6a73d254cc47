using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// A payment on a sales document before it is saved (a row of tZahlung): how it was assigned and why.
    /// </summary>
    public interface IVorgangsZahlungModel
    {
        /// <summary>The rules that scored the assignment, e.g. "RechnungsNrPerfectMatchRule (2.0)".</summary>
        string Zuweisungsinfo { get; set; }

        /// <summary>The assignment's score scaled to an integer.</summary>
        int Zuweisungswertung { get; set; }

        string Hinweis { get; set; }

        Zuweisungstyp Zuweisungstyp { get; set; }

        /// <summary>The saved payment's key; null before it is saved.</summary>
        ZahlungKey ZahlungKey { get; set; }

        Zahlungstyp Zahlungstyp { get; set; }

        IZahlungsartModel ZahlungsartModel { get; set; }

        DateTime Datum { get; set; }

        decimal Betrag { get; set; }

        /// <summary>The order paid; null for none.</summary>
        VerkaufAuftragKey AuftragKey { get; set; }

        /// <summary>The invoice paid; null for none.</summary>
        RechnungKey RechnungKey { get; set; }

        /// <summary>The credit note paid out; null for none.</summary>
        GutschriftKey GutschriftKey { get; set; }

        /// <summary>The supplier's invoice paid; null for none.</summary>
        EingangsrechnungKey EingangsrechnungKey { get; set; }

        /// <summary>The user who booked the payment.</summary>
        BenutzerKey BenutzerKey { get; set; }

        /// <summary>A down payment.</summary>
        bool Anzahlung { get; set; }

        /// <summary>Left out of the export to the accounting.</summary>
        bool KeinExport { get; set; }

        /// <summary>The accounting's account given by hand (tZahlung.cSKRManuell).</summary>
        string Skr { get; set; }

        /// <summary>The payment provider's or bank's transaction id.</summary>
        string TransaktionsId { get; set; }

        /// <summary>The turnover of the payment matching that the payment books; null for none.</summary>
        ZahlungsabgleichUmsatzKey ZahlungsabgleichUmsatzKey { get; set; }

        /// <summary>The payment method of the payment: its key and name, and its account as the payment's account (<see cref="Skr"/>).</summary>
        void SetZahlungsart(ZahlungsartKey zahlungsartKey, string zahlungsartName, string buchungskonto);
    }
}
