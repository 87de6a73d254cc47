/*
 * Article-condition model holding the selected place, quantities and current article, and
 * forwarding step changes to its own ArtikelzustandViewModel. setStep calls setStepLagerplatz for
 * Lagerplatz and setStepArtikel with cLagerPlatz and kWarenLagerPlatz for Artikel, so those two
 * must be set first. Any other step value does nothing.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Model;
using drariLin.Core.Other;
using System;
using System.Collections;

namespace drariLin.Model
{
    class ArtikelzustandModel : BaseModel
    {
        private Global global { get; set; }

        public decimal fMenge { get; set; }
        public decimal fMaxMenge { get; set; }
        public String cMHD { get; set; }
        public String cCharge { get; set; }
        public String cLagerPlatz { get; set; }
        public int kWarenLagerPlatz { get; set; }

        /// <summary>
        /// Public fields are left out of ToLiquid, which reads public properties only.
        /// </summary>
        public int nAnzahlGes = 0;

        public jallaZa oArtikel = new jallaZa();

        public ArrayList lArtikel = new ArrayList();

        public ArtikelzustandViewModel ArtikelzustandViewModel = new ArtikelzustandViewModel();

        public ArtikelzustandModel()
        {
            global = Global.Instance;
        }

        public void setStep(ArtikelzustandViewModel.Step eNextStep)
        {
            switch (eNextStep)
            {
                case ArtikelzustandViewModel.Step.Lagerplatz:
                    ArtikelzustandViewModel.setStepLagerplatz();
                    break;
                case ArtikelzustandViewModel.Step.Artikel:
                    ArtikelzustandViewModel.setStepArtikel(cLagerPlatz, kWarenLagerPlatz);
                    break;
            }
        }
    }
}
