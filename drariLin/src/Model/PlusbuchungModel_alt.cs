/*
 * Holds the scanned values of a stock-addition dialog, and setStep clears them in a cascade: the
 * lower the step, the more is reset. Example: setStep(3) clears start location and quantity but
 * keeps MHD, batch and article. setStep(1) clears everything, and 5 or higher clears nothing.
 */
using GalaSoft.MvvmLight;
using drariLin.Core.Model;

namespace drariLin.Model
{
    class PlusbuchungModel_alt : BaseModel
    {
        #region Properties

        public string cScanStartplatz { get; set; }

        public string cScanArtikel { get; set; }

        public string cScanMHD { get; set; }

        public string cScanCharge { get; set; }

        public string cScanMenge { get; set; }

        public int nStep { get; set; }

        public decimal fMenge { get; set; }

        public int kStartplatz { get; set; }

        public int nMHD { get; set; }

        public int nCharge { get; set; }

        /// <summary>
        /// Reads the name from oArtikel, which setStep(1) replaces with a new instance.
        /// </summary>
        public string cArtikelBeschreibung
        {
            get
            {
                return this.oArtikel.cName;
            }
        }
        #endregion Properties

        #region Variablen

        public prireTec.classes.solsaTec.jallaZa oArtikel = new prireTec.classes.solsaTec.jallaZa();

        #endregion
        #region Konstruktoren


        #endregion Konstruktoren

        #region Methoden

        public void setStep(int nStep)
        {
            this.nStep = nStep;

            if (nStep <= 4)
            {
                cScanStartplatz = null;
                kStartplatz = 0;
            }

            if (nStep <= 3)
            {
                fMenge = 0;
                cScanMenge = null;
            }

            if (nStep <= 2)
            {
                cScanCharge = null;
                cScanMHD = null;
            }

            if (nStep <= 1)
            {
                cScanArtikel = null;
                oArtikel = new prireTec.classes.solsaTec.jallaZa();
                nMHD = 0;
                nCharge = 0;
            }
        }

        #endregion Methoden
    }
}
