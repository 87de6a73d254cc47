using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich;

public static class ZahlungExtensions
{
    /// <summary>
    /// Maps each payment model to a new cylatroZahlung. The Select is deferred, so nothing is copied
    /// until the result is enumerated, and each enumeration builds fresh objects. A missing
    /// ZahlungKey yields kZahlung 0, while other missing keys stay null.
    /// </summary>
    public static IEnumerable<cylatroZahlung> CopyToCylatroZahlung(this IEnumerable<IVorgangsZahlungModel> zahlungModels)
    {
        // Betrag is rounded to cents with midpoint away from zero, so 12.345 becomes 12.35 and
        // -12.345 becomes -12.35. Boolean flags are stored as byte 1 or 0.
        return zahlungModels.Select(cloningObject => new cylatroZahlung
        {
            kZahlung = cloningObject.ZahlungKey?.kZahlung ?? 0,
            cName = cloningObject.ZahlungsartModel?.ZahlungsartName,
            dDatum = cloningObject.Datum,
            fBetrag = Math.Round(cloningObject.Betrag, 2, MidpointRounding.AwayFromZero),
            kBestellung = cloningObject.AuftragKey?.kAuftrag,
            kBenutzer = cloningObject.BenutzerKey?.kBenutzer,
            nAnzahlung = cloningObject.Anzahlung ? (byte)1 : (byte)0,
            cHinweis = cloningObject.Hinweis,
            kZahlungsart = cloningObject.ZahlungsartModel?.ZahlungsartKey?.kZahlungsart,
            nKeinExport = cloningObject.KeinExport ? (byte)1 : (byte)0,
            cSKRManuell = cloningObject.Skr,
            cExternalTransactionId = cloningObject.TransaktionsId,
            kZahlungsabgleichUmsatz = cloningObject.ZahlungsabgleichUmsatzKey?.kZahlungsabgleichUmsatz,
            nZuweisungstyp = (cylatroZahlung.Zuweisungstyp)cloningObject.Zuweisungstyp,
            nZahlungstyp = (cylatroZahlung.Zahlungstyp)cloningObject.Zahlungstyp,
            cZuweisungsinfo = cloningObject.Zuweisungsinfo,
            nZuweisungswertung = cloningObject.Zuweisungswertung,
            kRechnung = cloningObject.RechnungKey?.kRechnung,
            kGutschrift = cloningObject.GutschriftKey?.kGutschrift,
            kEingangsrechnung = cloningObject.EingangsrechnungKey?.kEingangsrechnung
        });
    }
}
