/*
 * Holds the values for one withdrawal step and passes a step choice on to a view model.
 * ProcessStep casts ViewModel to MinusbuchungViewModel, so ViewModel must hold that type before
 * the call or the cast throws. For Artikel it passes the stored location name and key, for
 * Lagerplatz it passes nothing, and any other step value does nothing.
 */
using drariLin.Core.Model;
using drariLin.Core.Other;
using drariLin.Model;

namespace Withdrawal
{
    class WithdrawalStepModel : BaseModel
    {

        public object Context;
        public object ViewModel;

        private Global _global;

        private decimal _fMenge;
        private decimal _fMaxMenge;
        private string _cMHD;
        private string _cCharge;
        private string _cLagerPlatz;
        private long _kWarenLagerPlatz;

        public decimal fMenge { get => _fMenge; set => _fMenge = value; }
        public decimal fMaxMenge { get => _fMaxMenge; set => _fMaxMenge = value; }
        public string cMHD { get => _cMHD; set => _cMHD = value; }
        public string cCharge { get => _cCharge; set => _cCharge = value; }
        public string cLagerPlatz { get => _cLagerPlatz; set => _cLagerPlatz = value; }
        public long kWarenLagerPlatz { get => _kWarenLagerPlatz; set => _kWarenLagerPlatz = value; }
        private Global global { get => _global; set => _global = value; }


        public void ProcessStep(MinusbuchungViewModel.Step step)
        {
            switch (step)
            {
                case MinusbuchungViewModel.Step.Artikel:
                    ((MinusbuchungViewModel)this.ViewModel).setStepArtikel(cLagerPlatz, (int)kWarenLagerPlatz);
                    break;
                case MinusbuchungViewModel.Step.Lagerplatz:
                    ((MinusbuchungViewModel)this.ViewModel).setStepLagerplatz();
                    break;
            }
        }
    }
}
