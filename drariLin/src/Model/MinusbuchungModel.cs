/*
 * Holds the inputs of a stock reduction: quantity, upper limit, best-before, batch, storage place
 * and article. It forwards step changes to the MinusbuchungViewModel it owns, passing the current
 * place name and key when moving to the article step.
 */
using prireTec;
using drariLin.Core.Model;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class MinusbuchungModel : BaseModel
    {
        private Core.Other.Global global { get; set; }
        public decimal fMenge { get; set; }
        public decimal fMaxMenge { get; set; }
        public string cMHD { get; set; }
        public string cCharge { get; set; }
        public string cLagerPlatz { get; set; }
        public int kWarenLagerPlatz { get; set; }
        public jallaZa oArtikel = new jallaZa();
        public MinusbuchungViewModel oMinusbuchungViewModel = new MinusbuchungViewModel();


        public MinusbuchungModel()
        {
            global = Core.Other.Global.Instance;
        }

        /// <summary>
        /// A step not handled by the switch leaves the view model unchanged. cLagerPlatz and
        /// kWarenLagerPlatz must be set before switching to Artikel; otherwise null and 0 are
        /// passed on.
        /// </summary>
        public void setStep(MinusbuchungViewModel.Step eNextStep)
        {

            switch (eNextStep)
            {
                case MinusbuchungViewModel.Step.Lagerplatz:
                    this.oMinusbuchungViewModel.setStepLagerplatz();
                    break;

                case MinusbuchungViewModel.Step.Artikel:
                    this.oMinusbuchungViewModel.setStepArtikel(this.cLagerPlatz, this.kWarenLagerPlatz);
                    break;
            }

        }
    }
}
