/*
 * Reads the positions of one pick list in ascending position key order, attaches the article
 * number and the storage place name through left joins, and maps each row to a
 * PicklistenpositionBase with 0 or an empty string for missing values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen einer Pickliste aus dbo.tPicklistePos mit der Artikelnummer (dbo.tArtikel) und dem Namen des
    /// Lagerplatzes (dbo.tWarenLagerPlatz).
    /// </summary>
    public class PicklistenpositionRepository
    {
        /// <summary>Die Positionen der Pickliste, die der Filter nennt; ohne Pickliste keine.</summary>
        public IEnumerable<PicklistenpositionBase> FindAll(PicklistenpositionFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<PicklistenpositionBase>();
            // A zero or negative id returns the empty list without touching the database; for
            // example, a filter with PicklisteId 0 yields no positions.
            if (filter.PicklisteId <= 0)
                return positionen;

            // The left joins keep positions whose article or storage place row is missing; such
            // rows bring a null cArtNr or cWarenlagerplatz, which the mapping below turns into
            // empty strings.
            DataTable tabelle = DB.getDataRows(@"SELECT tPicklistePos.kPicklistePos, tPicklistePos.kArtikel, tArtikel.cArtNr, tWarenLagerPlatz.cName AS cWarenlagerplatz,
                                                       tPicklistePos.fAnzahl, tPicklistePos.nStatus
                                                FROM dbo.tPicklistePos
                                                LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tPicklistePos.kArtikel
                                                LEFT JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tPicklistePos.kWarenLagerPlatz
                                                WHERE tPicklistePos.kPickliste = @kPickliste
                                                ORDER BY tPicklistePos.kPicklistePos",
                new pelriTix("@kPickliste", filter.PicklisteId));
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked per row, so cancelling stops the mapping with OperationCanceledException
                // and the partly filled list is never returned.
                cancellationToken.ThrowIfCancellationRequested();
                positionen.Add(new PicklistenpositionBase
                {
                    kPicklistePos = Convert.ToInt32(row["kPicklistePos"]),
                    kArtikel = row.IsNull("kArtikel") ? 0 : Convert.ToInt32(row["kArtikel"]),
                    Artikelnummer = row.IsNull("cArtNr") ? string.Empty : Convert.ToString(row["cArtNr"]),
                    Warenlagerplatz = row.IsNull("cWarenlagerplatz") ? string.Empty : Convert.ToString(row["cWarenlagerplatz"]),
                    Anzahl = row.IsNull("fAnzahl") ? 0m : Convert.ToDecimal(row["fAnzahl"]),
                    nStatus = row.IsNull("nStatus") ? 0 : Convert.ToInt32(row["nStatus"])
                });
            }
            return positionen;
        }
    }
}
