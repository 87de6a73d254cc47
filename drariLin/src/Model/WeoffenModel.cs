/*
 * Copies an order position row from a cylatroLieferantenbestellungpos into settable properties.
 * Every value is read by column name, so a missing column gives an empty string for text and 0 for
 * numbers rather than null or an exception. The object therefore never holds null strings unless a
 * caller assigns one.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class WeoffenModel
    {
        public WeoffenModel(cylatroLieferantenbestellungpos lieferantenbestellungpos)
        {
            cArtNr = lieferantenbestellungpos.GetStringOrDefault("cArtNr", "");
            cASIN = lieferantenbestellungpos.GetStringOrDefault("cASIN", "");
            cBarcode = lieferantenbestellungpos.GetStringOrDefault("cBarcode", "");
            cHAN = lieferantenbestellungpos.GetStringOrDefault("cHAN", "");
            cISBN = lieferantenbestellungpos.GetStringOrDefault("cISBN", "");
            cName = lieferantenbestellungpos.GetStringOrDefault("cName", "");
            cUPC = lieferantenbestellungpos.GetStringOrDefault("cUPC", "");
            fGeliefert = lieferantenbestellungpos.GetDoubleOrDefault("fGeliefert", 0d);
            fMenge = lieferantenbestellungpos.GetDoubleOrDefault("fMenge", 0d);
            fOffen = lieferantenbestellungpos.GetDoubleOrDefault("fOffen", 0d);
            // id and kArtikel are both read from the kArtikel column, so they always start equal.
            // Changing one afterwards does not change the other.
            id = lieferantenbestellungpos.GetInt32OrDefault("kArtikel", 0);
            kArtikel = lieferantenbestellungpos.GetInt32OrDefault("kArtikel", 0);
            kLieferantenBestellung = lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellung", 0);
            kLieferantenBestellungPos = lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellungPos", 0);
            nBild = lieferantenbestellungpos.GetInt32OrDefault("nBild", 0);
            nCharge = lieferantenbestellungpos.GetInt32OrDefault("nCharge", 0);
            nMHD = lieferantenbestellungpos.GetInt32OrDefault("nMHD", 0);
            nTeilbar = lieferantenbestellungpos.GetInt32OrDefault("nTeilbar", 0);
            rownum = lieferantenbestellungpos.GetInt32OrDefault("rownum", 0);
            // The serial-number setting arrives here as an int. The bool IstSeriennummernartikel
            // is not derived from it and stays false unless a caller sets it.
            nSeriennummernVerfolgung = lieferantenbestellungpos.GetInt32OrDefault("nSeriennummernVerfolgung", 0);
        }

        public string cArtNr { get; set; }
        public string cASIN { get; set; }
        public string cBarcode { get; set; }
        public string cHAN { get; set; }
        public string cISBN { get; set; }
        public string cName { get; set; }
        public string cUPC { get; set; }
        public double fGeliefert { get; set; }
        public double fMenge { get; set; }
        public double fOffen { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Not filled by the constructor. Callers that need it must set it from
        /// nSeriennummernVerfolgung themselves.
        /// </summary>
        public bool IstSeriennummernartikel { get; set; }
        public int kArtikel { get; set; }
        public int kLieferantenBestellung { get; set; }
        public int kLieferantenBestellungPos { get; set; }
        public int nBild { get; set; }
        public int nCharge { get; set; }
        public int nMHD { get; set; }
        public int nTeilbar { get; set; }
        public int rownum { get; set; }
        public int nSeriennummernVerfolgung { get; set; }
    }
}
