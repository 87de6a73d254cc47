/*
 * Copies selected values of a jallaZa into a flat object. Values read by column name fall back to
 * 0 or an empty string when absent, while kArtikel, cArtNr and cBarcode come from typed members
 * without a fallback.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class WeModel
    {
        public WeModel(jallaZa artikel)
        {
            rownum = artikel.GetInt32OrDefault("rownum", 0);
            kArtikel = artikel.kArtikel;
            cPlatzName = artikel.GetStringOrDefault("cPlatzName", "");
            fAnzahlAktuell = artikel.GetDoubleOrDefault("fAnzahlAktuell", 0d);
            cName = artikel.GetStringOrDefault("cName", "");
            cArtNr = artikel.cArtNr;
            cBarcode = artikel.cBarcode;
        }

        public int rownum { get; set; }
        public int kArtikel { get; set; }
        public string cPlatzName { get; set; }
        public double fAnzahlAktuell { get; set; }
        public string cName { get; set; }
        public string cArtNr { get; set; }
        public string cBarcode { get; set; }
    }
}
