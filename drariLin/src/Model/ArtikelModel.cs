/*
 * Article model built from a jallaZa plus the caller's batch and best-before strings. Besides
 * codes and flags it carries name, description and packaging codes and a factor read by column
 * name. If kArtikel is 0 or less the constructor copies nothing and every property keeps its
 * default, so nGebindeFaktor is then 0, not 1.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class ArtikelModel
    {
        public ArtikelModel(jallaZa oArtikel, string cCharge, string cMHD)
        {
            if (oArtikel.kArtikel > 0)
            {
                //wenn ein Artikel gefundne wird, dann die Daten in das Modell einf?gen
                this.kArtikel = oArtikel.kArtikel;
                this.cArtNr = oArtikel.cArtNr;
                this.cName = oArtikel.cName;
                this.cBeschreibung = oArtikel.cBeschreibung;
                this.cBarcode = oArtikel.cBarcode;
                // cEAN mirrors cBarcode, so both hold the same value.
                this.cEAN = oArtikel.cBarcode;
                this.cHAN = oArtikel.cHAN;
                this.cISBN = oArtikel.cISBN;
                this.cASIN = oArtikel.cASIN;
                this.cUPC = oArtikel.cUPC;
                // Only an exact 1 sets the batch or best-before flag; any other number gives
                // false.
                this.bCharge = oArtikel.nCharge == 1 ? true : false;
                this.bMHD = oArtikel.nMHD == 1 ? true : false;
                // Case-sensitive comparison, so only "Y" makes the article divisible.
                this.bTeilbar = oArtikel.cTeilbar == "Y" ? true : false;
                this.cCharge = cCharge;
                this.cMHD = cMHD;
                // Packaging codes come by column name and become "" when the column is absent.
                this.cEANGebinde = oArtikel.GetStringOrDefault("cEANGebinde", "");
                this.cUPCGebinde = oArtikel.GetStringOrDefault("cUPCGebinde", "");
                // The factor is read from column "fAnzahl" and defaults to 1 when absent, so an
                // article without packaging counts as single units.
                this.nGebindeFaktor = oArtikel.GetInt32OrDefault("fAnzahl", 1);
            }
        }

        /// <summary>
        /// Gibt den EAN des Artikels zur?ck.
        /// </summary>
        public string cEAN { get; set; }

        public string cHAN { get; set; }
        public string cEANGebinde { get; set; }
        public string cUPCGebinde { get; set; }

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

        public bool bTeilbar { get; private set; }

        public int nGebindeFaktor { get; private set; }
    }
}
