/*
 * Holds the state of a flow with a source place and a target place, and turns step changes into
 * updates of its view model. setStep reads fields that must be set before it is called:
 * lWePlatzList for the Wareneingangsplatz step, kUrsprungsPlatz for the Artikel step and
 * lErrorListe for the Zielplatz step.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using drariLin.Core.Model;

namespace drariLin.Model
{
    class EinlagerungModel : BaseModel
    {
        public int nStep { get; set; }

        public cylatroWarenlagerplatzList lWePlatzList { get; set; }

        public jallaZa oArtikel = new jallaZa();

        public decimal fMenge { get; set; }

        public decimal fMaxMenge { get; set; }

        public cylatroGebindeList lGebinde = new cylatroGebindeList();

        private Core.Other.Global global { get; set; }

        public string cScanMHD { get; set; }

        public string cScanCharge { get; set; }

        public EinlagerungViewModel oEinlagerungViewModel = new EinlagerungViewModel();

        public int kUrsprungsPlatz { get; set; }

        public int kZielPlatz { get; set; }

        public List<ArtikelMDEBackModel> lErrorListe { get; set; }

        public EinlagerungModel()
        {
            global = Core.Other.Global.Instance;
        }

        /// <summary>
        /// Steps not listed in the switch leave the model unchanged.
        /// </summary>
        public void setStep(EinlagerungViewModel.Step eNextStep)
        {
            switch(eNextStep)
            {                
                case EinlagerungViewModel.Step.Wareneingangsplatz:
                    oEinlagerungViewModel.setStep(eNextStep, lWePlatzList);
                    break;
                case EinlagerungViewModel.Step.Artikel:
                    {
                        // Starting a new article replaces the view model and clears the previous
                        // article, cScanMHD, cScanCharge and the quantity.
                        oEinlagerungViewModel = new EinlagerungViewModel();
                        oArtikel              = new jallaZa();
                        cScanMHD              = "";
                        cScanCharge           = "";
                        fMenge                = 0;

                        cylatroWarenlagereingangList lWareneingangePlatz = new cylatroWarenlagereingangList();
                        // Checks whether the source place still holds stock entries. If none are
                        // left, the flow goes straight to Finish instead of asking for another
                        // article.
                        lWareneingangePlatz.fillByArticleOnLocation(kUrsprungsPlatz, -1, -1, true, false);

                        if(lWareneingangePlatz.Any())
                        {
                            oEinlagerungViewModel.setStep(eNextStep, "", kUrsprungsPlatz);
                        }
                        else
                        {
                            // The cast picks the setStep overload that takes a place list.
                            oEinlagerungViewModel.setStep(EinlagerungViewModel.Step.Finish, (cylatroWarenlagerplatzList) null);
                        }
                        break;
                    }
                case EinlagerungViewModel.Step.Zielplatz:
                    // The Zielplatz step receives lErrorListe instead of a place list.
                    oEinlagerungViewModel.setZielPlatzErrorArtikel(EinlagerungViewModel.Step.Zielplatz, lErrorListe);
                    break;
                case EinlagerungViewModel.Step.Finish:
                    oEinlagerungViewModel.setStep(eNextStep, (cylatroWarenlagerplatzList) null);
                    break;                   
            }
        }
    }
}
