/*
 * Holds what a Plusbuchung screen shows. The step, the MHD and charge flags and oArtikel have
 * private setters, so only the setStep overloads change them. Each overload updates a different
 * set of values and leaves the rest as they were.
 */
using prireTec.classes.solsaTec;
using drariLin.Model;

namespace drariLin.Model
{
    public class PlusbuchungViewModel
    {
        public Step eNextStep { get; private set; }
        public string cArtikel { get; set; }
        public decimal fMenge { get; set; }
        public bool ChargenPflicht { get; private set; }
        public bool MHDPflicht { get; private set; }
        public ArtikelModel oArtikel { get; private set; }

        /// <summary>
        /// Resets article text, quantity and both flags. oArtikel is left as it was.
        /// </summary>
        public void setStep(Step eNextStep)
        {
            this.eNextStep = eNextStep;
            this.cArtikel = "";
            this.fMenge = 0;
            this.MHDPflicht = false;
            this.ChargenPflicht = false;
        }

        public void setStep(Step eNextStep, string cArtikel, decimal fMenge, bool bMHDPflicht, bool bChargenPflicht)
        {
            this.eNextStep = eNextStep;
            this.cArtikel = cArtikel;
            this.fMenge = fMenge;
            this.MHDPflicht = bMHDPflicht;
            this.ChargenPflicht = bChargenPflicht;
        }

        /// <summary>
        /// A new ArtikelModel is built from the article, charge and MHD text. The MHDPflicht and
        /// ChargenPflicht flags keep the values from an earlier call.
        /// </summary>
        public void setStep(Step eNextStep, string cArtikel, decimal fMenge, jallaZa oArtikel, string cCharge, string cMHD)
        {
            this.eNextStep = eNextStep;
            this.cArtikel = cArtikel;
            this.fMenge = fMenge;
            this.oArtikel = new ArtikelModel(oArtikel, cCharge, cMHD);
        }


        public enum Step { Artikel, MHDCharge, Zielplatz }
    }
}
