/*
 * Reads the positions of one order. FindAll returns an empty list without querying when the
 * filter's order key is missing. Otherwise it runs one parameterized query on
 * Verkauf.tAuftragPosition and maps each row to an AuftragspositionBase. The private helper Zahl
 * reads missing integers as 0; missing texts become empty strings and a missing quantity stays
 * null.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen eines Auftrags aus Verkauf.tAuftragPosition.
    /// </summary>
    public class AuftragspositionRepository
    {
        /// <summary>Die Positionen des Auftrags, den der Filter nennt; ohne Auftrag keine.</summary>
        public IEnumerable<AuftragspositionBase> FindAll(AuftragspositionsFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<AuftragspositionBase>();
            // A key of zero or less is treated as no order, so for example kBestellung 0 gives an
            // empty list and no query runs.
            if (filter.kBestellung <= 0)
                return positionen;

            DataTable tabelle = DB.getDataRows(@"SELECT kAuftragPosition, kAuftrag, kArtikel, kAuftragStueckliste, cArtNr, cName, fAnzahl, nSort
                                                FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag",
                new pelriTix("@kAuftrag", filter.kBestellung));
            foreach (DataRow row in tabelle.Rows)
            {
                // The token is checked once per row, so a cancelled token raises
                // OperationCanceledException between rows, and the positions built so far are lost
                // with the local list.
                cancellationToken.ThrowIfCancellationRequested();
                positionen.Add(new AuftragspositionBase
                {
                    kAuftragPosition = Zahl(row, "kAuftragPosition"),
                    kAuftrag = Zahl(row, "kAuftrag"),
                    kArtikel = Zahl(row, "kArtikel"),
                    kAuftragStueckliste = Zahl(row, "kAuftragStueckliste"),
                    Artikelnummer = row.IsNull("cArtNr") ? string.Empty : (string)row["cArtNr"],
                    Name = row.IsNull("cName") ? string.Empty : (string)row["cName"],
                    Anzahl = row.IsNull("fAnzahl") ? (decimal?)null : System.Convert.ToDecimal(row["fAnzahl"]),
                    Sortierung = Zahl(row, "nSort")
                });
            }
            return positionen;
        }

        /// <summary>
        /// Maps NULL to 0 and converts any other value with Convert.ToInt32. Unlike
        /// VorgangAbfrage.Zahl, it does not check that the column exists first.
        /// </summary>
        private static int Zahl(DataRow row, string spalte) => row.IsNull(spalte) ? 0 : System.Convert.ToInt32(row[spalte]);
    }
}
