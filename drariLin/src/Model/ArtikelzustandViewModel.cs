/*
 * Tracks a two-step flow in which a Lagerplatz is chosen before an Artikel. setStepLagerplatz
 * starts or restarts the flow, and setStepArtikel moves it on to the Artikel step with the chosen
 * place.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Other;

namespace drariLin.Model
{
    public class ArtikelzustandViewModel
    {
        public enum Step
        {
            Lagerplatz,
            Artikel
        }
        public Step eNextStep { get; private set; }
        
        public string cArtNr { get; private set; }
        public int kArtikel { get; private set; }
        public string cCharge { get; private set; }
        public string cMHD { get; private set; }
        public decimal fMenge { get; private set; }
        public string cLagerplatz { get; set; }
        public int kWarenLagerPlatz { get; set; }

        /// <summary>
        /// Resets to the first step. Strings become empty rather than null and numbers become zero.
        /// kWarenLagerPlatz is left as is, so it keeps the previous place's key until
        /// setStepArtikel overwrites it.
        /// </summary>
        public void setStepLagerplatz()
        {
            this.eNextStep = Step.Lagerplatz;
            this.cArtNr = "";
            this.kArtikel = 0;
            this.fMenge = 0;
            this.cCharge = "";
            this.cMHD = "";
            this.cLagerplatz = "";
        }

        /// <summary>
        /// Records the place chosen in the first step and moves to the Artikel step. The article
        /// fields keep the values that setStepLagerplatz left.
        /// </summary>
        public void setStepArtikel(string cLagerplatz, int kWarenLagerPlatz)
        {
            this.kWarenLagerPlatz = kWarenLagerPlatz;
            eNextStep = Step.Artikel;
            this.cLagerplatz = cLagerplatz;
        }
    }
}
