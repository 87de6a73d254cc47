/*
 * Collects the inputs of a Plusbuchung, which are quantity, MHD, charge and article. It passes
 * them to its own PlusbuchungViewModel through setStep, so the view model only changes when
 * setStep is called.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Model;
using drariLin.Core.Other;
using System;

namespace drariLin.Model
{
    class PlusbuchungModel : BaseModel
    {
        public decimal fMenge { get; set; }
        public DateTime dMHD { get; set; }
        /// <summary>
        /// Charge
        /// </summary>
        public string cCharge { get; set; }

        private Global global { get; set; }

        public PlusbuchungModel()
        {
            global = Global.Instance;
        }

        public void setStep(PlusbuchungViewModel.Step eNextStep)
        {
            switch (eNextStep)
            {
                case PlusbuchungViewModel.Step.Artikel:
                    oPlusbuchungViewModel.setStep(eNextStep);
                    break;
                case PlusbuchungViewModel.Step.Zielplatz:
                    // An unset dMHD still has the DateTime default, MinValue, and is sent as "".
                    // Any other date is sent in long date text form.
                    oPlusbuchungViewModel.setStep(eNextStep, oArtikel.cArtNr, fMenge, oArtikel, cCharge, dMHD == DateTime.MinValue ? "" : dMHD.ToLongDateString());
                    break;
                // This step does nothing. The view model keeps its previous step and values.
                case PlusbuchungViewModel.Step.MHDCharge:
                    break;
            }
        }

        public jallaZa oArtikel = new jallaZa();
        public PlusbuchungViewModel oPlusbuchungViewModel = new PlusbuchungViewModel();
        public int nStep;
    }
}
