/*
 * Loads the invoice corrections for their list. FindAll builds the filter conditions against
 * tGutschrift with VorgangAbfrage and appends them to a query that joins the customer and the
 * corrected invoice. Each row sets the correction's own fields directly and the shared fields
 * through VorgangAbfrage.Fuellen.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Rechnungskorrekturen (Gutschriften) der Liste aus dbo.tGutschrift mit dem Kunden und der korrigierten
    /// Rechnung, wie der Filter sie eingrenzt; ihre Positionen findet die Positionssuche über die Rechnungspositionen, die
    /// sie korrigieren. Keine Datei nennt die Adressen einer Gutschrift oder ihren Nettowert: der Wert ist fPreis.
    /// </summary>
    public class RechnungskorrekturRepository
    {
        public IEnumerable<RechnungskorrekturBase> FindAll(RechnungskorrekturFilter filter, CancellationToken cancellationToken)
        {
            // The document search compares both the correction number and the number of the
            // corrected invoice. The position search checks through EXISTS whether a correction
            // position, joined to the invoice position it corrects, matches by cArtNr or cName.
            var abfrage = new VorgangAbfrage(filter, "tGutschrift",
                new[] { "tGutschrift.cGutschriftNr", "tRechnung.cRechnungsnr" },
                new[] { "tKunde.cKundenNr" },
                @"SELECT 1 FROM dbo.tGutschriftPos JOIN Rechnung.tRechnungPosition ON tRechnungPosition.kRechnungPosition = tGutschriftPos.kRechnungPosition
                    WHERE tGutschriftPos.tGutschrift_kGutschrift = tGutschrift.kGutschrift AND {0}");
            // No address columns are selected, so Fuellen leaves every address field empty,
            // because Text returns an empty string for a missing column. Through the LEFT JOIN, a
            // correction without an invoice keeps RechnungId 0 and an empty invoice number.
            DataTable tabelle = DB.getDataRows(@"SELECT tGutschrift.kGutschrift, tGutschrift.cGutschriftNr, tGutschrift.dErstellt, tGutschrift.kKunde, tKunde.cKundenNr,
                    tGutschrift.kFirma, tGutschrift.cWaehrung, tGutschrift.kPlattform, tGutschrift.fPreis, tGutschrift.kRechnung, tRechnung.cRechnungsnr
                FROM dbo.tGutschrift
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tGutschrift.kKunde
                LEFT JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tGutschrift.kRechnung"
                + abfrage.Where, abfrage.Parameter);

            var rechnungskorrekturen = new List<RechnungskorrekturBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked before each row, so cancellation stops the loop with
                // OperationCanceledException.
                cancellationToken.ThrowIfCancellationRequested();
                // WertBrutto takes fPreis as it stands, 0 when NULL. No net value is set here.
                var rechnungskorrektur = new RechnungskorrekturBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kGutschrift"),
                    Rechnungskorrekturnummer = VorgangAbfrage.Text(row, "cGutschriftNr"),
                    WertBrutto = VorgangAbfrage.Betrag(row, "fPreis"),
                    RechnungId = VorgangAbfrage.Zahl(row, "kRechnung"),
                    Rechnungsnummer = VorgangAbfrage.Text(row, "cRechnungsnr")
                };
                VorgangAbfrage.Fuellen(rechnungskorrektur, row);
                rechnungskorrekturen.Add(rechnungskorrektur);
            }
            return rechnungskorrekturen;
        }
    }
}
