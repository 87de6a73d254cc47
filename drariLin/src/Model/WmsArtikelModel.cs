/*
 * Maps a jallaZa to a read-mostly view with the flag fields turned into bools. A source whose
 * kArtikel is 0 or negative leaves every property at its default: null strings, zero numbers and
 * false flags.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class WmsArtikelModel
    {
        public WmsArtikelModel(jallaZa oArtikel)
        {
            // An item without a positive key yields an empty model instead of one carrying partial
            // values.
            if (oArtikel.kArtikel > 0)
            {
                kArtikel = oArtikel.kArtikel;
                cArtNr = oArtikel.cArtNr;
                cName = oArtikel.GetStringOrDefault("cName", "");
                cEinheit = oArtikel.GetStringOrDefault("cEinheit", "");
                cKurzBeschreibung = oArtikel.GetStringOrDefault("cKurzBeschreibung", "");
                cBarcode = oArtikel.cBarcode;
                cHAN = oArtikel.cHAN;
                cISBN = oArtikel.cISBN;
                cASIN = oArtikel.cASIN;
                cUPC = oArtikel.cUPC;
                // Only the exact value 1 counts as true, so a value such as 2 gives false.
                bCharge = oArtikel.nCharge == 1;
                bMHD = oArtikel.nMHD == 1;
                // Compares with "Y" exactly, so "y" or "J" give false.
                bTeilbar = oArtikel.cTeilbar == "Y";
                fGewicht = oArtikel.fGewicht;
                fMengeAktuell = oArtikel.GetDecimalOrDefault("fMengeAktuell", 0m);
            }
        }

        public int kArtikel { get; private set; }
        public string cName { get; private set; }
        public string cKurzBeschreibung { get; private set; }
        public string cArtNr { get; private set; }
        public string cBarcode { get; private set; }
        public string cISBN { get; private set; }
        public string cHAN { get; set; }
        public string cASIN { get; private set; }
        public string cUPC { get; private set; }
        public string cEinheit { get; set; }
        public double fGewicht { get; set; }
        public decimal fMengeAktuell { get; set; }
        public bool bCharge { get; private set; }
        public bool bMHD { get; private set; }
        public bool bTeilbar { get; private set; }
    }
}
