/*
 * Reads the positions of one delivery note and maps each row to a LieferscheinpositionBase. Each
 * component of a bill of materials is linked to the delivery note position of its parent. A
 * non-positive LieferscheinId returns the empty list before any query runs. Rows are converted in
 * kLieferscheinPos order, and the token is checked before each one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen eines Lieferscheins aus dbo.tLieferscheinPos mit Artikelnummer und Bezeichnung ihrer Auftragsposition
    /// (Verkauf.tAuftragPosition); eine Stücklistenkomponente nennt die Lieferscheinposition ihres Vaters.
    /// </summary>
    public class LieferscheinpositionRepository
    {
        /// <summary>Die Positionen des Lieferscheins, den der Filter nennt; ohne Lieferschein keine.</summary>
        public IEnumerable<LieferscheinpositionBase> FindAll(LieferscheinpositionFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<LieferscheinpositionBase>();
            if (filter.LieferscheinId <= 0)
                return positionen;

            // Vater is the position on the same delivery note whose kBestellPos equals the
            // component's kAuftragStueckliste, leaving out the row itself. Example: position 10
            // has kBestellPos 100, and position 11's order position has kAuftragStueckliste 100,
            // so position 11 gets kVaterLieferscheinPos 10. If position 10's own order position
            // also carries kAuftragStueckliste 100, the <> condition stops it pointing at itself,
            // and it gets 0. ISNULL gives 0 when no parent matches.
            DataTable tabelle = DB.getDataRows(@"SELECT tLieferscheinPos.kLieferscheinPos, tLieferscheinPos.kLieferschein, tLieferscheinPos.kArtikel, tLieferscheinPos.fAnzahl,
                                                       tAuftragPosition.cArtNr, tAuftragPosition.cName, ISNULL(Vater.kLieferscheinPos, 0) AS kVaterLieferscheinPos
                                                FROM dbo.tLieferscheinPos
                                                LEFT JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tLieferscheinPos.kBestellPos
                                                LEFT JOIN dbo.tLieferscheinPos AS Vater ON Vater.kLieferschein = tLieferscheinPos.kLieferschein
                                                    AND Vater.kBestellPos = tAuftragPosition.kAuftragStueckliste AND Vater.kLieferscheinPos <> tLieferscheinPos.kLieferscheinPos
                                                WHERE tLieferscheinPos.kLieferschein = @kLieferschein
                                                ORDER BY tLieferscheinPos.kLieferscheinPos",
                new pelriTix("@kLieferschein", filter.LieferscheinId));
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // A missing order position leaves the article number and name empty. A NULL
                // article or quantity becomes 0.
                positionen.Add(new LieferscheinpositionBase
                {
                    kLieferscheinPos = Convert.ToInt32(row["kLieferscheinPos"]),
                    kLieferschein = Convert.ToInt32(row["kLieferschein"]),
                    kArtikel = row.IsNull("kArtikel") ? 0 : Convert.ToInt32(row["kArtikel"]),
                    kVaterLieferscheinPos = row.IsNull("kVaterLieferscheinPos") ? 0 : Convert.ToInt32(row["kVaterLieferscheinPos"]),
                    Artikelnummer = row.IsNull("cArtNr") ? string.Empty : Convert.ToString(row["cArtNr"]),
                    Bezeichnung = row.IsNull("cName") ? string.Empty : Convert.ToString(row["cName"]),
                    Anzahl = row.IsNull("fAnzahl") ? 0m : Convert.ToDecimal(row["fAnzahl"])
                });
            }
            return positionen;
        }
    }
}
