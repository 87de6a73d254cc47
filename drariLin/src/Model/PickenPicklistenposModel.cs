/*
 * Flattens one cylatroPicklistepos into plain properties in a single step at construction. Every
 * value except kArtikel is read by key with a default. Strings fall back to "", ints and doubles
 * to 0. A missing text cannot be told apart from an empty one, and a missing number cannot be told
 * apart from a real 0. Both a text and an int form are copied for charge and MHD, cCharge/nCharge
 * and cMHD/nMHD. The values are taken from different keys and are not checked against each other.
 * After construction, the object no longer follows its source.
 */
namespace drariLin.Model
{
    class PickenPicklistenposModel
    {
        public PickenPicklistenposModel(prireTec.classes.solsaTec.cylatroPicklistepos picklistepos)
        {
            this.cArtNr = picklistepos.GetStringOrDefault("cArtNr", "");
            this.cName = picklistepos.GetStringOrDefault("cName", "");
            this.cBarcode = picklistepos.GetStringOrDefault("cBarcode", "");
            this.cHAN = picklistepos.GetStringOrDefault("cHAN", "");
            this.cASIN = picklistepos.GetStringOrDefault("cASIN", "");
            this.cUPC = picklistepos.GetStringOrDefault("cUPC", "");
            this.cISBN = picklistepos.GetStringOrDefault("cISBN", "");
            this.cEinheit = picklistepos.GetStringOrDefault("cEinheit", "");
            this.cCharge = picklistepos.GetStringOrDefault("cCharge", "");
            this.cMHD = picklistepos.GetStringOrDefault("cMHD", "");
            this.cLHMId = picklistepos.GetStringOrDefault("cLHMId", "");
            this.cBestellNr = picklistepos.GetStringOrDefault("cBestellNr", "");
            this.nCharge = picklistepos.GetInt32OrDefault("nCharge", 0);
            this.nMHD = picklistepos.GetInt32OrDefault("nMHD", 0);
            this.nTeilbar = picklistepos.GetInt32OrDefault("nTeilbar", 0);
            // kArtikel is the only value taken from a typed property rather than by key, so it
            // gets no default here.
            this.kArtikel = picklistepos.kArtikel;
            this.kBestellung = picklistepos.GetInt32OrDefault("kBestellung", 0);
            this.kLHM = picklistepos.GetInt32OrDefault("kLHM", 0);
            this.nBild = picklistepos.GetInt32OrDefault("nBild", 0);
            // The two counts are read as doubles, so fractional quantities such as 2.5 are kept.
            this.fGesAnzahl = picklistepos.GetDoubleOrDefault("fGesAnzahl", 0);
            this.fGesAnzahlInBox = picklistepos.GetDoubleOrDefault("fGesAnzahlInBox", 0);
        }

        public double fGesAnzahl { get; set; }

        public double fGesAnzahlInBox { get; set; }

        public int nCharge { get; set; }

        public int nMHD { get; set; }

        public int nTeilbar { get; set; }

        public int kArtikel { get; set; }

        public int kBestellung { get; set; }
        public int kLHM { get; set; }

        public int nBild { get; set; }

        public string cBarcode { get; set; }
        public string cName { get; set; }
        public string cArtNr { get; set; }
        public string cHAN { get; set; }
        public string cASIN { get; set; }
        public string cUPC { get; set; }
        public string cISBN { get; set; }
        public string cEinheit { get; set; }
        public string cCharge { get; set; }
        public string cMHD { get; set; }
        public string cLHMId { get; set; }
        public string cBestellNr { get; set; }
    }
}
