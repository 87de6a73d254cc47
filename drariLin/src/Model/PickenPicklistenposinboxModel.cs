/*
 * Copies one cylatroPicklistepos for a box view. fAnzahl and kArtikel come from typed properties.
 * The other six values are read by key, with "" for strings and 0 for kLHM when absent.
 */
namespace drariLin.Model
{
    class PickenPicklistenposinboxModel
    {
        public PickenPicklistenposinboxModel(prireTec.classes.solsaTec.cylatroPicklistepos picklistepos)
        {
            fAnzahl = picklistepos.fAnzahl;
            kArtikel = picklistepos.kArtikel;
            cIsArtNr = picklistepos.GetStringOrDefault("cIsArtNr", "");
            cIsLhmId = picklistepos.GetStringOrDefault("cIsLhmId", "");
            kLHM = picklistepos.GetInt32OrDefault("kLHM", 0);
            cIsBestellNr = picklistepos.GetStringOrDefault("cIsBestellNr","");
            cBarcode = picklistepos.GetStringOrDefault("cBarcode", "");
            cEinheit = picklistepos.GetStringOrDefault("cEinheit", "");
        }

        public string cEinheit { get; set; }

        public string cBarcode { get; set; }

        public string cIsBestellNr { get; set; }

        public int kLHM { get; set; }

        public string cIsLhmId { get; set; }

        public string cIsArtNr { get; set; }

        public int kArtikel { get; set; }

        public double fAnzahl { get; set; }
    }
}
