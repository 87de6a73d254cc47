/*
 * Holds the scanned values of a relocation, and setStep clears those of later steps. Example:
 * setStep(2) clears target location, quantity, MHD and batch, but keeps article and start
 * location. The start location fields are never cleared here.
 */
using drariLin.Core.Model;

namespace drariLin.Model
{
    public class RelocationModel : BaseModel
    {
        #region Properties

        public string cScanStartplatz { get; set; }

        public string cScanZielplatz { get; set; }

        public string cScanArtikel { get; set; }

        public string cScanMHD { get; set; }

        public string cScanCharge { get; set; }

        public decimal fAnzahl { get; set; }

        public int kStartplatz { get; set; }

        public int kZielplatz { get; set; }

        public int nMHD { get; set; }

        public int nCharge { get; set; }

        public int nStep { get; set; }
        #endregion Properties

        #region Variablen
        public prireTec.classes.solsaTec.jallaZa oArtikel = new prireTec.classes.solsaTec.jallaZa();
        #endregion

        #region Methoden

        public void setStep(int nStep)
        {
            this.nStep = nStep;

            if (nStep <= 4)
            {
                kZielplatz = 0;
                cScanZielplatz = null;
            }

            if (nStep <= 3)
            {
                fAnzahl = 0;
            }

            if (nStep <= 2)
            {
                cScanMHD = null;
                cScanCharge = null;
            }

            // Step 1 also replaces the article and resets its MHD and batch flags to 0.
            if (nStep <= 1)
            {
                cScanArtikel = null;
                oArtikel = new prireTec.classes.solsaTec.jallaZa();
                nMHD = 0;
                nCharge = 0;
            }
        }

        #endregion
    }
}
