/*
 * Holds one supplier order line as the repository reads it: the line's own columns from
 * tLieferantenBestellungPos, plus the article's purchase price and cHAN from the joined tArtikel
 * row, and one computed total.
 */
using System;

namespace prireTec.DbaLayer.Beschaffungsverwaltung.Entity
{
    /// <summary>
    /// Eine Position einer Lieferantenbestellung (tLieferantenBestellungPos) mit Artikel, Mengen, Preisen und ihrer Bestätigung durch den Lieferanten.
    /// </summary>
    public class BestellPositionenEntity
    {
        /// <summary>kLieferantenBestellungPos.</summary>
        public int kBestellungPos { get; set; }

        /// <summary>kLieferantenBestellung.</summary>
        public int kBestellung { get; set; }

        /// <summary>
        /// The four confirmation values stay null where the database column is NULL, rather than
        /// falling back to zero or false.
        /// </summary>
        public decimal? fBestaetigteMenge { get; set; }

        public DateTime? dBestaetigtesLieferdatum { get; set; }

        public decimal? fBestaetigterPreis { get; set; }

        public bool? nPositionBestaetigt { get; set; }

        public int kArtikel { get; set; }

        public string cArtNr { get; set; }

        public string cLieferantenArtNr { get; set; }

        public string cName { get; set; }

        /// <summary>Die Bezeichnung des Lieferanten (cLieferantenBezeichnung).</summary>
        public string cNameLief { get; set; }

        public decimal fUST { get; set; }

        public decimal fMenge { get; set; }

        public decimal fMengeGeliefert { get; set; }

        public decimal fEKNetto { get; set; }

        /// <summary>Der Einkaufspreis des Artikels (tArtikel.fEKNetto).</summary>
        public decimal fEKNettoArtikel { get; set; }

        /// <summary>
        /// Not a column: the repository computes it as fMenge times fEKNetto, e.g. 3 × 12.50 =
        /// 37.50.
        /// </summary>
        public decimal? fEkNettoGesamt { get; set; }

        public string cHinweis { get; set; }

        public DateTime? dLieferdatum { get; set; }

        /// <summary>
        /// Comes from the joined tArtikel row, so it is null when the line's kArtikel matches no
        /// article.
        /// </summary>
        public string cHAN { get; set; }

        public string cKommentar { get; set; }

        public int? nPosTyp { get; set; }
    }
}
