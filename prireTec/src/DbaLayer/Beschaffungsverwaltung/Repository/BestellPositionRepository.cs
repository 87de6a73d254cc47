/*
 * Reads all lines of one supplier order into BestellPositionenEntity objects, sorted by their
 * nSort column. FindAllByBestellung runs a single query that left-joins tArtikel to each line. It
 * then maps each DataRow, using the private Spalte helper for most columns so that a missing or
 * NULL column yields the type's default instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;

namespace prireTec.DbaLayer.Beschaffungsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen von Lieferantenbestellungen.
    /// </summary>
    public class BestellPositionRepository
    {
        /// <summary>Die Positionen der Lieferantenbestellung mit ihrer Bestätigung.</summary>
        public List<BestellPositionenEntity> FindAllByBestellung(int kBestellung)
        {
            // Filled in the query's row order, so the list keeps the nSort sequence.
            var lPositionen = new List<BestellPositionenEntity>();
            // The LEFT JOIN keeps lines whose kArtikel matches no article; for those,
            // fEKNettoArtikel and cHAN come back NULL and end as 0 and null. The order key goes in
            // as a named parameter rather than being concatenated into the SQL text.
            foreach (DataRow oRow in DB.getDataRows(@"SELECT tLieferantenBestellungPos.kLieferantenBestellungPos, tLieferantenBestellungPos.kLieferantenBestellung, tLieferantenBestellungPos.fBestaetigteMenge,
                                                             tLieferantenBestellungPos.dBestaetigtesLieferdatum, tLieferantenBestellungPos.fBestaetigterPreis, tLieferantenBestellungPos.nPositionBestaetigt,
                                                             tLieferantenBestellungPos.kArtikel, tLieferantenBestellungPos.cArtNr, tLieferantenBestellungPos.cLieferantenArtNr, tLieferantenBestellungPos.cName,
                                                             tLieferantenBestellungPos.cLieferantenBezeichnung, tLieferantenBestellungPos.fUST, tLieferantenBestellungPos.fMenge,
                                                             tLieferantenBestellungPos.fMengeGeliefert, tLieferantenBestellungPos.fEKNetto, tArtikel.fEKNetto AS fEKNettoArtikel,
                                                             tLieferantenBestellungPos.cHinweis, tLieferantenBestellungPos.dLieferdatum, tArtikel.cHAN, tLieferantenBestellungPos.cKommentar,
                                                             tLieferantenBestellungPos.nPosTyp
                                                      FROM tLieferantenBestellungPos LEFT JOIN tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel
                                                      WHERE tLieferantenBestellungPos.kLieferantenBestellung = @kLieferantenBestellung ORDER BY tLieferantenBestellungPos.nSort",
                         new pelriTix("@kLieferantenBestellung", kBestellung)).Rows)
            {
                // Both keys and the four confirmation columns are read directly, so those columns
                // must be in the result; Convert.ToInt32 throws on a NULL key, while the
                // confirmation columns become null through IsNull. Every other column goes through
                // Spalte, so NULL quantities and prices become 0 and fEkNettoGesamt is then 0 too;
                // it is computed here, e.g. 2 × 4.25 = 8.50. dLieferdatum and nPosTyp cast inside
                // the converter, so a NULL gives null rather than a default date or 0.
                lPositionen.Add(new BestellPositionenEntity
                {
                    kBestellungPos = Convert.ToInt32(oRow["kLieferantenBestellungPos"]),
                    kBestellung = Convert.ToInt32(oRow["kLieferantenBestellung"]),
                    fBestaetigteMenge = oRow.IsNull("fBestaetigteMenge") ? (decimal?)null : Convert.ToDecimal(oRow["fBestaetigteMenge"]),
                    dBestaetigtesLieferdatum = oRow.IsNull("dBestaetigtesLieferdatum") ? (DateTime?)null : Convert.ToDateTime(oRow["dBestaetigtesLieferdatum"]),
                    fBestaetigterPreis = oRow.IsNull("fBestaetigterPreis") ? (decimal?)null : Convert.ToDecimal(oRow["fBestaetigterPreis"]),
                    nPositionBestaetigt = oRow.IsNull("nPositionBestaetigt") ? (bool?)null : Convert.ToBoolean(oRow["nPositionBestaetigt"]),
                    kArtikel = Spalte(oRow, "kArtikel", Convert.ToInt32),
                    cArtNr = Spalte(oRow, "cArtNr", Convert.ToString),
                    cLieferantenArtNr = Spalte(oRow, "cLieferantenArtNr", Convert.ToString),
                    cName = Spalte(oRow, "cName", Convert.ToString),
                    cNameLief = Spalte(oRow, "cLieferantenBezeichnung", Convert.ToString),
                    fUST = Spalte(oRow, "fUST", Convert.ToDecimal),
                    fMenge = Spalte(oRow, "fMenge", Convert.ToDecimal),
                    fMengeGeliefert = Spalte(oRow, "fMengeGeliefert", Convert.ToDecimal),
                    fEKNetto = Spalte(oRow, "fEKNetto", Convert.ToDecimal),
                    fEKNettoArtikel = Spalte(oRow, "fEKNettoArtikel", Convert.ToDecimal),
                    fEkNettoGesamt = Spalte(oRow, "fMenge", Convert.ToDecimal) * Spalte(oRow, "fEKNetto", Convert.ToDecimal),
                    cHinweis = Spalte(oRow, "cHinweis", Convert.ToString),
                    dLieferdatum = Spalte(oRow, "dLieferdatum", o => (DateTime?)Convert.ToDateTime(o)),
                    cHAN = Spalte(oRow, "cHAN", Convert.ToString),
                    cKommentar = Spalte(oRow, "cKommentar", Convert.ToString),
                    nPosTyp = Spalte(oRow, "nPosTyp", o => (int?)Convert.ToInt32(o))
                });
            }
            // An order without lines, or an unknown key, gives an empty list, not null.
            return lPositionen;
        }

        /// <summary>Der Wert der Spalte, der Standardwert, wo die Spalte fehlt oder leer ist.</summary>
        private static T Spalte<T>(DataRow oRow, string cSpalte, Func<object, T> umwandeln)
        {
            // Checks Columns.Contains first, so a column absent from the query also yields
            // default(T): 0 for numbers, null for strings and nullable types. The converter runs
            // only on a non-NULL value, which keeps Convert calls away from DBNull.
            return oRow.Table.Columns.Contains(cSpalte) && !oRow.IsNull(cSpalte) ? umwandeln(oRow[cSpalte]) : default(T);
        }
    }
}
