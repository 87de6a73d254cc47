/*
 * Loads the invoice list. FindAll lets VorgangAbfrage build the filter conditions against
 * tRechnung and appends them to one query that joins the totals, the customer and the billing and
 * delivery address rows. Each row sets the invoice's own fields directly. VorgangAbfrage.Fuellen
 * then sets the fields every sales document shares from the same row.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Rechnungen der Rechnungsliste aus Rechnung.tRechnung mit ihren Eckdaten, dem Kunden und ihrer Rechnungs-
    /// (nTyp 1) und Lieferadresse (nTyp 0), wie der Filter sie eingrenzt.
    /// </summary>
    public class RechnungRepository
    {
        public IEnumerable<RechnungBase> FindAll(RechnungFilter filter, CancellationToken cancellationToken)
        {
            // The document search compares the invoice number. The customer search compares
            // customer number and billing company and name. The position search uses EXISTS over
            // the positions of the same invoice.
            var abfrage = new VorgangAbfrage(filter, "tRechnung",
                new[] { "tRechnung.cRechnungsnr" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM Rechnung.tRechnungPosition WHERE tRechnungPosition.kRechnung = tRechnung.kRechnung AND {0}");
            // Address columns get the prefixes Ra and La, for example Rechnungsadresse.cPLZ AS
            // RacPLZ, which are the names Fuellen reads. The LEFT JOINs keep invoices without
            // totals, customer or address, and those missing values later read as 0 or empty. The
            // WHERE part must come after all joins.
            DataTable tabelle = DB.getDataRows(@"SELECT tRechnung.kRechnung, tRechnung.cRechnungsnr, tRechnung.dErstellt, tRechnung.kKunde, tKunde.cKundenNr, tRechnung.kFirma,
                    tRechnung.cWaehrung, tRechnung.kPlattform, tRechnung.nIstExterneRechnung, tRechnungEckdaten.fVkNettoGesamt, tRechnungEckdaten.fVkBruttoGesamt, "
                + VorgangAbfrage.AdressSpalten("Rechnungsadresse", "Ra") + ", " + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM Rechnung.tRechnung
                LEFT JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.kKunde
                LEFT JOIN Rechnung.tRechnungAdresse AS Rechnungsadresse ON Rechnungsadresse.kRechnung = tRechnung.kRechnung AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Rechnung.tRechnungAdresse AS Lieferadresse ON Lieferadresse.kRechnung = tRechnung.kRechnung AND Lieferadresse.nTyp = 0"
                + abfrage.Where, abfrage.Parameter);

            var rechnungen = new List<RechnungBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // nIstExterneRechnung counts as true for any value other than 0 and as false when
                // NULL.
                var rechnung = new RechnungBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kRechnung"),
                    Rechnungsnummer = VorgangAbfrage.Text(row, "cRechnungsnr"),
                    WertNetto = VorgangAbfrage.Betrag(row, "fVkNettoGesamt"),
                    WertBrutto = VorgangAbfrage.Betrag(row, "fVkBruttoGesamt"),
                    IstExterneRechnung = VorgangAbfrage.Zahl(row, "nIstExterneRechnung") != 0
                };
                // Fuellen takes dErstellt, kKunde, cKundenNr, kFirma, cWaehrung, kPlattform and
                // the prefixed address columns from the row just mapped.
                VorgangAbfrage.Fuellen(rechnung, row);
                rechnungen.Add(rechnung);
            }
            return rechnungen;
        }
    }
}
