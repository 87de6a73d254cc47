/*
 * Put-away article row built from a cylatroWarenlagereingang: codes, name, batch, best-before,
 * quantities and feature flags, mostly read by column name with empty or zero defaults. A null
 * input returns at once, leaving strings null and numbers 0. The best-before date is only filled
 * in when the nMHD column is exactly 1.
 */
namespace drariLin.Model
{
    using prireTec.classes.solsaTec;

    public class EinlagerungArtikelModel
    {
        public EinlagerungArtikelModel(cylatroWarenlagereingang warenlagereingang)
        {
            // Returning here leaves every property at its type default, not the "" and 0 defaults
            // used below.
            if (warenlagereingang == null) return;

            cArtNr = warenlagereingang.GetStringOrDefault("cArtNr", "");
            cName = warenlagereingang.GetStringOrDefault("cName", "");
            // Unlike the other fields, the batch comes from the typed property cChargenNr rather
            // than a column lookup with a default.
            cCharge = warenlagereingang.cChargenNr;
            cBarcode = warenlagereingang.GetStringOrDefault("cBarcode", "");
            //HAN des Artikels
            cHAN = warenlagereingang.GetStringOrDefault("cHAN", "");
            nMHD = warenlagereingang.GetInt32OrDefault("nMHD", 0);
            // Only an exact 1 turns the date into text; in the custom format the dots are literal,
            // so the result is day.month.year with a four-digit year whatever the culture.
            if (nMHD == 1)
            {
                var date = warenlagereingang.dMHD;
                cMHD = date.ToString("dd.MM.yyyy");
                dMHD = date.ToString("dd.MM.yyyy");
            }
            else
            {
                // Without the best-before feature both strings are empty rather than null.
                cMHD = "";
                dMHD = "";
            }
            cUPC = warenlagereingang.GetStringOrDefault("cUPC", "");
            cISBN = warenlagereingang.GetStringOrDefault("cISBN", "");
            cISBN = warenlagereingang.GetStringOrDefault("cISBN", "");

            // Quantities default to 0 when a column is absent.
            fGesAnzahl = warenlagereingang.GetDoubleOrDefault("fGesAnzahl", 0);

            fGesAnzahlRes = warenlagereingang.GetDoubleOrDefault("fGesAnzahlRes", 0);
            kArtikel = warenlagereingang.GetInt32OrDefault("kArtikel", 0);
            nBild = warenlagereingang.GetInt32OrDefault("nBild", 0);
            rownum = warenlagereingang.GetInt32OrDefault("rownum", 0);
            // Feature flags default to 0 when their column is absent.
            nTeilbar = warenlagereingang.GetInt32OrDefault("nTeilbar", 0);
            nCharge = warenlagereingang.GetInt32OrDefault("nCharge", 0);
            nSeriennummer = warenlagereingang.GetInt32OrDefault("nSeriennummer", 0);
        }

        public string cArtNr { get; set; }
        public string cName { get; set; }
        public string cCharge { get; set; }
        public string cBarcode { get; set; }
        public string cHAN { get; set; }
        /// <summary>
        /// Format: dd.mm.yyyy
        /// </summary>
        public string cMHD { get; set; }

        public string dMHD { get; set; }

        public string cUPC { get; set; }

        public string cISBN { get; set; }

        /// <summary>
        /// VorhandeneMenge des Artikels
        /// </summary>
        public double fGesAnzahl { get; set; }

        public double fGesAnzahlRes { get; set; }

        public int kArtikel { get; set; }

        public int nBild { get; set; }

        public int rownum { get; set; }

        public int nTeilbar { get; set; }

        public int nMHD { get; set; }

        public int nCharge { get; set; }

        public int nSeriennummer { get; set; }
    }
}
