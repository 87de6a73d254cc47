/*
 * Reads the positions of one invoice correction. FindAll returns nothing for a correction key of
 * zero or less. Otherwise it runs one query on dbo.tGutschriftPos, ordered by its key, that joins
 * the corrected invoice position and the article. Each row is mapped with the VorgangAbfrage
 * helpers, with the quantity kept nullable.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen einer Rechnungskorrektur aus dbo.tGutschriftPos; Artikelnummer und Name aus der
    /// Rechnungsposition, die sie korrigiert, sonst aus dem Artikel.
    /// </summary>
    public class RechnungskorrekturpositionRepository
    {
        /// <summary>Die Positionen der Rechnungskorrektur, die der Filter nennt, in der Reihenfolge ihrer Schlüssel; ohne Korrektur keine.</summary>
        public IEnumerable<RechnungskorrekturpositionBase> FindAll(RechnungskorrekturpositionsFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<RechnungskorrekturpositionBase>();
            // The filter's kRechnungskorrektur is the key passed as @kGutschrift below. Zero or
            // less means no correction, and no query runs.
            if (filter.kRechnungskorrektur <= 0)
                return positionen;

            // ISNULL prefers the invoice position's article number and falls back to the
            // article's. For example, a position without a linked invoice position but with
            // tArtikel_kArtikel set takes cArtNr from tArtikel. The name has no fallback and is
            // empty then. The article key is aliased kArtikel so Zahl finds it.
            DataTable tabelle = DB.getDataRows(@"SELECT tGutschriftPos.kGutschriftPos, tGutschriftPos.tArtikel_kArtikel AS kArtikel,
                    ISNULL(tRechnungPosition.cArtNr, tArtikel.cArtNr) AS cArtNr, tRechnungPosition.cName, tGutschriftPos.nAnzahl
                FROM dbo.tGutschriftPos
                LEFT JOIN Rechnung.tRechnungPosition ON tRechnungPosition.kRechnungPosition = tGutschriftPos.kRechnungPosition
                LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tGutschriftPos.tArtikel_kArtikel
                WHERE tGutschriftPos.tGutschrift_kGutschrift = @kGutschrift ORDER BY tGutschriftPos.kGutschriftPos",
                new pelriTix("@kGutschrift", filter.kRechnungskorrektur));
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // A NULL nAnzahl stays null instead of 0, so a missing quantity is kept apart from
                // zero.
                positionen.Add(new RechnungskorrekturpositionBase
                {
                    kGutschriftPos = VorgangAbfrage.Zahl(row, "kGutschriftPos"),
                    kArtikel = VorgangAbfrage.Zahl(row, "kArtikel"),
                    Artikelnummer = VorgangAbfrage.Text(row, "cArtNr"),
                    Name = VorgangAbfrage.Text(row, "cName"),
                    Anzahl = row.IsNull("nAnzahl") ? (decimal?)null : System.Convert.ToDecimal(row["nAnzahl"])
                });
            }
            return positionen;
        }
    }
}
