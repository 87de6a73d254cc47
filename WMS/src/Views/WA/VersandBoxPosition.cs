namespace WMS.Views.WA
{
    /// <summary>
    /// Was der Scan in eine Versandbox gerade bucht: die Pickposition mit ihrem Artikel, der Auftrag, die Box, die Menge,
    /// die gepickt wird, und MHD und Charge, wo der Artikel sie braucht.
    /// </summary>
    public class VersandBoxPosition
    {
        public int kPickliste;
        public int kPicklistepos;
        public int kBestellung;
        public int kArtikel;
        public int kLhm;
        public string cArtikelNr = "";
        public string cArtName = "";
        public string cTeilbar = "";
        public string cLagerArtikel = "";
        public string cBoxId = "";
        public string cMhd = "";
        public string cCharge = "";
        public decimal fpickmenge;

        public VersandBoxPosition()
        {
        }

        /// <summary>Eine neue Buchung auf derselben Pickliste.</summary>
        public VersandBoxPosition(int kPickliste)
        {
            this.kPickliste = kPickliste;
        }

        /// <summary>Dieselbe Buchung, etwa um sie mit einer anderen Menge anzubieten.</summary>
        public VersandBoxPosition(VersandBoxPosition oVorlage)
        {
            kPickliste = oVorlage.kPickliste;
            kPicklistepos = oVorlage.kPicklistepos;
            kBestellung = oVorlage.kBestellung;
            kArtikel = oVorlage.kArtikel;
            kLhm = oVorlage.kLhm;
            cArtikelNr = oVorlage.cArtikelNr;
            cArtName = oVorlage.cArtName;
            cTeilbar = oVorlage.cTeilbar;
            cLagerArtikel = oVorlage.cLagerArtikel;
            cBoxId = oVorlage.cBoxId;
            cMhd = oVorlage.cMhd;
            cCharge = oVorlage.cCharge;
            fpickmenge = oVorlage.fpickmenge;
        }
    }
}
