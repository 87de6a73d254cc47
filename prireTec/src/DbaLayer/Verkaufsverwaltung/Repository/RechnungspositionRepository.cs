/*
 * Reads the positions of one invoice. FindAll skips the query for a key of zero or less. Otherwise
 * it selects that invoice's positions, ordered by key, and maps each row, reading NULL keys as 0,
 * NULL texts as empty and a NULL quantity as null.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen einer Rechnung aus Rechnung.tRechnungPosition.
    /// </summary>
    public class RechnungspositionRepository
    {
        /// <summary>Die Positionen der Rechnung, die der Filter nennt, in der Reihenfolge ihrer Schlüssel; ohne Rechnung keine.</summary>
        public IEnumerable<RechnungspositionBase> FindAll(RechnungspositionsFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<RechnungspositionBase>();
            // Zero or less means no invoice, so an empty list is returned without a query.
            if (filter.kRechnung <= 0)
                return positionen;

            DataTable tabelle = DB.getDataRows(@"SELECT kRechnungPosition, kArtikel, cArtNr, cName, fAnzahl
                                                FROM Rechnung.tRechnungPosition WHERE kRechnung = @kRechnung ORDER BY kRechnungPosition",
                new pelriTix("@kRechnung", filter.kRechnung));
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked before each row, so cancellation ends the loop with
                // OperationCanceledException.
                cancellationToken.ThrowIfCancellationRequested();
                // The columns are read directly without checking that they exist. The (string)
                // casts expect text values in cArtNr and cName.
                positionen.Add(new RechnungspositionBase
                {
                    kRechnungPosition = row.IsNull("kRechnungPosition") ? 0 : System.Convert.ToInt32(row["kRechnungPosition"]),
                    kArtikel = row.IsNull("kArtikel") ? 0 : System.Convert.ToInt32(row["kArtikel"]),
                    Artikelnummer = row.IsNull("cArtNr") ? string.Empty : (string)row["cArtNr"],
                    Name = row.IsNull("cName") ? string.Empty : (string)row["cName"],
                    Anzahl = row.IsNull("fAnzahl") ? (decimal?)null : System.Convert.ToDecimal(row["fAnzahl"])
                });
            }
            return positionen;
        }
    }
}
