/*
 * Inventory view of an article that copies identity and code fields from a jallaZa, turns its flag
 * fields into booleans and adds the batch and best-before strings passed in. When kArtikel is 0 or
 * less nothing is copied, so every property keeps its default of null, 0 or false. cName and
 * cBeschreibung are never assigned here and stay null.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class ArtikelInventurModel
    {
        public ArtikelInventurModel(jallaZa oArtikel, string cCharge, string cMHD)
        {
            if (oArtikel.kArtikel > 0)
            {
                //wenn ein Artikel gefundne wird, dann die Daten in das Modell einf?gen
                this.kArtikel = oArtikel.kArtikel;
                this.cArtNr = oArtikel.cArtNr;
                this.cBarcode = oArtikel.cBarcode;

                // cEAN is filled from cBarcode, so both hold the same value.
                this.cEAN = oArtikel.cBarcode;
                this.cHAN = oArtikel.cHAN;
                this.cISBN = oArtikel.cISBN;
                this.cASIN = oArtikel.cASIN;
                this.cUPC = oArtikel.cUPC;

                // Only an exact 1 counts as true; 0, 2 or any other value gives false.
                this.bCharge = oArtikel.nCharge == 1 ? true : false;
                this.bMHD = oArtikel.nMHD == 1 ? true : false;
                // String == is case-sensitive, so only "Y" gives true; "y" gives false.
                this.bTeilbar = oArtikel.cTeilbar == "Y" ? true : false;
                // The caller's batch and best-before strings are stored unchecked, and only when
                // an article was found.
                this.cCharge = cCharge;
                this.cMHD = cMHD;
            }
        }

        /// <summary>
        /// Gibt den EAN des Artikels zur?ck.
        /// </summary>
        public string cEAN { get; set; }

        /// <summary>
        /// Gibt den Id des Artikels zur?ck.
        /// </summary>
        public int kArtikel { get; private set; }  

        /// <summary>
        /// Gibt die Artikelnummer des Artikels zur?ck.
        /// </summary>                 
        public string cArtNr { get; private set; }

        public string cName { get; private set; }

        public string cBeschreibung { get; private set; }

        public string cBarcode { get; private set; }

        public string cISBN { get; private set; }

        public string cASIN { get; private set; }

        public string cUPC { get; private set; }

        public bool bCharge { get; private set; }

        public string cCharge { get; private set; }

        public bool bMHD { get; private set; }

        public string cMHD { get; private set; }

        public string cHAN { get; set; }

        public bool bTeilbar { get; private set; }

    }
}
