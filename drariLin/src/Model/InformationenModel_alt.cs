/*
 * Holds a step number, an article, the scanned input and stock-entry lists for places and boxes;
 * setStep only stores the number and has no other effect.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Model;

namespace drariLin.Model
{
    public class InformationenModel_alt : BaseModel
    {
        public int nStep { get; set; }

        public jallaZa oArtikel = new jallaZa();

        public string cScanInput { get; set; }

        public cylatroWarenlagereingangList lWarenlagereingaengePlaetze = new cylatroWarenlagereingangList();

        public cylatroWarenlagereingangList lWarenlagereingaengeBoxen = new cylatroWarenlagereingangList();
        
        public void setStep(int nStep)
        {
            this.nStep = nStep;
        }
    }
}
