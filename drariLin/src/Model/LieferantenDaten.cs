/*
 * Plain record of one supplier's key, company, supplier number, postcode, city and country, filled
 * once through the constructor. The public fields stay writable afterward.
 */
namespace drariLin.Model
{
    public class LieferantenDaten
    {
        public int kLieferant;
        public string cFirma;
        public string cLiefNr;
        public string cPLZ;
        public string cOrt;
        public string cLand;

        public LieferantenDaten(int kLieferant, string cFirma, string cLiefNr, string cPLZ, string cOrt, string cLand)
        {
            this.kLieferant = kLieferant;
            this.cFirma = cFirma;
            this.cLiefNr = cLiefNr;
            this.cPLZ = cPLZ;
            this.cOrt = cOrt;
            this.cLand = cLand;
        }
    }
}
