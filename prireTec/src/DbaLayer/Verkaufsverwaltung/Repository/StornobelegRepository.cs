/*
 * Loads the list of cancellation documents. FindAll lets VorgangAbfrage build the filter
 * conditions against the CROSS APPLY alias Stornobeleg. That alias carries the cancellation date
 * with the invoice's company and payment type, so the date filter applies to the cancellation and
 * the other two to the invoice. One query joins each cancellation row to its invoice, reason,
 * totals, customer and both addresses. Each row is then mapped in two steps: Fuellen fills a
 * temporary RechnungBase, and the StornobelegBase copies the shared fields from it and reads its
 * own fields straight from the row.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Stornobelege der Liste aus Rechnung.tRechnungStorno (die Zeile, die das Stornieren einer Rechnung schreibt)
    /// mit der stornierten Rechnung, wie die Rechnungsliste sie liest (Eckdaten, Kunde, Adressen), und dem Stornogrund, wie
    /// der Filter sie eingrenzt (der Zeitraum nach dem Storno, Firma und Zahlungsart nach der Rechnung). Keine Datei nennt
    /// den Schlüssel und die Nummer eines Stornobelegs: kRechnungStorno und cStornobelegNr sind gewählt.
    /// </summary>
    public class StornobelegRepository
    {
        public IEnumerable<StornobelegBase> FindAll(StornobelegFilter filter, CancellationToken cancellationToken)
        {
            // The document search compares the cancellation number and the invoice number. The
            // customer search compares customer number and billing company and name. The position
            // search looks through EXISTS at the positions of the cancelled invoice.
            var abfrage = new VorgangAbfrage(filter, "Stornobeleg",
                new[] { "tRechnungStorno.cStornobelegNr", "tRechnung.cRechnungsnr" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM Rechnung.tRechnungPosition WHERE tRechnungPosition.kRechnung = tRechnung.kRechnung AND {0}");
            // The inner JOIN drops cancellation rows whose invoice is not found. The other joins
            // are LEFT, so a missing reason, totals row, customer or address reads as 0 or empty.
            // The reason name is aliased cStornogrund, the name the mapping reads. The WHERE part
            // goes after all joins.
            DataTable tabelle = DB.getDataRows(@"SELECT tRechnungStorno.kRechnungStorno, tRechnungStorno.cStornobelegNr, tRechnungStorno.dErstellt, tRechnungStorno.cKommentar,
                    tRechnungStornogrund.cName AS cStornogrund, tRechnung.kRechnung, tRechnung.cRechnungsnr, tRechnung.kKunde, tKunde.cKundenNr, tRechnung.kFirma,
                    tRechnung.cWaehrung, tRechnung.kPlattform, tRechnungEckdaten.fVkNettoGesamt, tRechnungEckdaten.fVkBruttoGesamt, "
                + VorgangAbfrage.AdressSpalten("Rechnungsadresse", "Ra") + ", " + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM Rechnung.tRechnungStorno
                JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tRechnungStorno.kRechnung
                CROSS APPLY (SELECT tRechnungStorno.dErstellt, tRechnung.kFirma, tRechnung.kZahlungsart) AS Stornobeleg
                LEFT JOIN Rechnung.tRechnungStornogrund ON tRechnungStornogrund.kRechnungStornogrund = tRechnungStorno.kRechnungStornogrund
                LEFT JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.kKunde
                LEFT JOIN Rechnung.tRechnungAdresse AS Rechnungsadresse ON Rechnungsadresse.kRechnung = tRechnung.kRechnung AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Rechnung.tRechnungAdresse AS Lieferadresse ON Lieferadresse.kRechnung = tRechnung.kRechnung AND Lieferadresse.nTyp = 0"
                + abfrage.Where, abfrage.Parameter);

            var stornobelege = new List<StornobelegBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked before each row, so cancellation ends the loop with
                // OperationCanceledException.
                cancellationToken.ThrowIfCancellationRequested();
                // The temporary invoice only reuses Fuellen's mapping. Its Erstellt is the
                // cancellation date because the query selects tRechnungStorno.dErstellt as
                // dErstellt.
                var rechnung = new RechnungBase();
                VorgangAbfrage.Fuellen(rechnung, row);
                // Net and gross prices are the cancelled invoice's totals from tRechnungEckdaten,
                // 0 without a totals row. Company, customer, currency, platform and every address
                // field are copied one by one from the temporary invoice, so a shared field not
                // listed here stays unset on the cancellation document even if Fuellen fills it.
                stornobelege.Add(new StornobelegBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kRechnungStorno"),
                    Stornobelegnummer = VorgangAbfrage.Text(row, "cStornobelegNr"),
                    Erstellt = rechnung.Erstellt,
                    PreisNetto = VorgangAbfrage.Betrag(row, "fVkNettoGesamt"),
                    PreisBrutto = VorgangAbfrage.Betrag(row, "fVkBruttoGesamt"),
                    Waehrung = rechnung.Waehrung,
                    Plattform = rechnung.Plattform,
                    RechnungId = VorgangAbfrage.Zahl(row, "kRechnung"),
                    Rechnungsnummer = VorgangAbfrage.Text(row, "cRechnungsnr"),
                    Stornogrund = VorgangAbfrage.Text(row, "cStornogrund"),
                    Stornokommentar = VorgangAbfrage.Text(row, "cKommentar"),
                    kFirma = rechnung.FirmaId,
                    KundeId = rechnung.KundeId,
                    KundeNr = rechnung.KundeNr,
                    RechnungsadresseFirma = rechnung.RechnungsadresseFirma,
                    RechnungsadresseVorname = rechnung.RechnungsadresseVorname,
                    RechnungsadresseNachname = rechnung.RechnungsadresseNachname,
                    RechnungsadresseStrasse = rechnung.RechnungsadresseStrasse,
                    RechnungsadresseZusatz = rechnung.RechnungsadresseZusatz,
                    RechnungsadresseAnrede = rechnung.RechnungsadresseAnrede,
                    RechnungsadresseTitel = rechnung.RechnungsadresseTitel,
                    RechnungsadresseAdressZusatz = rechnung.RechnungsadresseAdressZusatz,
                    RechnungsadresseUstId = rechnung.RechnungsadresseUstId,
                    RechnungsadressePlz = rechnung.RechnungsadressePlz,
                    RechnungsadresseOrt = rechnung.RechnungsadresseOrt,
                    RechnungsadresseBundesland = rechnung.RechnungsadresseBundesland,
                    RechnungsadresseLand = rechnung.RechnungsadresseLand,
                    RechnungsadresseLandIso = rechnung.RechnungsadresseLandIso,
                    LieferadresseFirma = rechnung.LieferadresseFirma,
                    LieferadresseVorname = rechnung.LieferadresseVorname,
                    LieferadresseNachname = rechnung.LieferadresseNachname,
                    LieferadresseStrasse = rechnung.LieferadresseStrasse,
                    LieferadresseZusatz = rechnung.LieferadresseZusatz,
                    LieferadresseAnrede = rechnung.LieferadresseAnrede,
                    LieferadresseTitel = rechnung.LieferadresseTitel,
                    LieferadresseAdressZusatz = rechnung.LieferadresseAdressZusatz,
                    LieferadresseUstId = rechnung.LieferadresseUstId,
                    LieferadressePlz = rechnung.LieferadressePlz,
                    LieferadresseOrt = rechnung.LieferadresseOrt,
                    LieferadresseBundesland = rechnung.LieferadresseBundesland,
                    LieferadresseLand = rechnung.LieferadresseLand,
                    LieferadresseLandIso = rechnung.LieferadresseLandIso
                });
            }
            // The list holds one entry per cancellation row that has an invoice, in the order the
            // query returns them, since the query has no ORDER BY.
            return stornobelege;
        }
    }
}
