/*
 * Drives the picking workflow: it holds the selected pick list, the user, the load carrier and the
 * current PickDaten, and setStep hands the matching state to PickViewModel for each step.
 * getNextPick reloads the list's positions and fills a fresh PickDaten. pickAndSetNext picks that
 * position, rebuilds pick-by-light entries and moves on to the next article or back to the list
 * overview. oBenutzer and oLHM must be set before picking, since pickAndSetNext and the
 * pick-by-light methods read them without checks. When the PickByLight option is on, each user's
 * light entries are rebuilt or marked active as the picker moves on.
 */
using CYLATRO.Domain.Base;
using lanvaFen.Linq;
using drariLin.Core.Model;
using drariLin.Core.Other;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace drariLin.Model
{
    class PickenModel : BaseModel
    {
        #region Properties

        public int kPickliste { get; set; }

        public prireTec.classes.solsaTec.cylatroLhm oLHM { get; set; }
        public prireTec.classes.solsaTec.cylatroBenutzer oBenutzer { get; set; }
        protected Global Global { get; set; }
        public prireTec.classes.solsaTec.cylatroPickliste oPicklisteInBox { get; set; }
        #endregion Properties

        #region Variablen
        /// <summary>
        /// Replaced by getNextPick and by the Picklisten step; the other methods read it without
        /// null checks.
        /// </summary>
        public PickDaten oPickdaten;
        public prireTec.classes.solsaTec.cylatroPicklisteposList lPicklistepositionen = new prireTec.classes.solsaTec.cylatroPicklisteposList();
        public prireTec.classes.solsaTec.cylatroPicklisteList lPicklisten = new prireTec.classes.solsaTec.cylatroPicklisteList();
        public PickViewModel oPickViewModel = new PickViewModel();
        public prireTec.classes.solsaTec.cylatroPicklisteList lPicklistenFertig = new prireTec.classes.solsaTec.cylatroPicklisteList();
        #endregion

        #region Konstruktoren
        public PickenModel()
        {
            this.Global = Global.Instance;
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Prepares the state for NextStep and forwards it to the view model; steps without a case
        /// do nothing.
        /// </summary>
        public void setStep(PickViewModel.Step NextStep)
        {
            switch (NextStep)
            {
                case PickViewModel.Step.Picklisten:
                    // Going back to the list overview resets positions, pick data, kPickliste and
                    // the load carrier.
                    lPicklistepositionen = new prireTec.classes.solsaTec.cylatroPicklisteposList();
                    oPickdaten = new PickDaten();
                    kPickliste = 0;
                    oLHM = new prireTec.classes.solsaTec.cylatroLhm();
                    oPickViewModel.setStep(NextStep, lPicklistepositionen, lPicklisten, lPicklistenFertig);
                    break;
                case PickViewModel.Step.Artikel:
                    // Lights are updated before the view shows the article.
                    SetAktivPlatzForPickbyLightLight();
                    oPickViewModel.setStep(NextStep, lPicklistepositionen, lPicklisten, lPicklistenFertig, oPickdaten);
                    break;
                case PickViewModel.Step.ChargeMHD:
                    oPickViewModel.setStep(NextStep, lPicklistepositionen, lPicklisten, lPicklistenFertig, oPickdaten);
                    break;
                case PickViewModel.Step.Mindermenge:
                    bool istBerechtigt = this.Global.checkRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Kommissionierer_Pick_Mengenaenderung);
                    // Without batch, MHD and the quantity-change right, the step falls through to
                    // Fehlmenge; with the right, the view offers Ausbuchen.
                    if (string.IsNullOrWhiteSpace(oPickdaten.cCharge) && string.IsNullOrWhiteSpace(oPickdaten.cMHD) && !istBerechtigt)
                    {
                        setStep(PickViewModel.Step.Fehlmenge);
                    }
                    else
                    {
                        oPickViewModel.setStep(NextStep, oPickdaten, istBerechtigt ? PickViewModel.PickButtons.Ausbuchen : PickViewModel.PickButtons.None);
                    }
                    break;
                case PickViewModel.Step.Fehlmenge:
                    oPickViewModel.setStep(NextStep, oPickdaten);
                    break;
                case PickViewModel.Step.Finish:
                    // The loaded list matching kPickliste is announced as changed, then the open
                    // and finished lists are reloaded for the current warehouse.
                    prireTec.classes.solsaTec.cylatroPickliste oPick = this.lPicklisten.Where(pl => pl.kPickliste == this.kPickliste).FirstOrEmpty();
                    cyteVo.cyteVo.NotifyReceiver(oPick, cyteVo.NotifyStatus.Changed);

                    lPicklisten = new prireTec.classes.solsaTec.cylatroPicklisteList();
                    lPicklisten.FillListOffenePicklistenForMde(Global.WarenLager, prireTec.classes.solsaTec.cylatroPicklisteList.PicklistenStatusMde.OffenePicklisten);
                    lPicklistenFertig = new prireTec.classes.solsaTec.cylatroPicklisteList();
                    this.lPicklistenFertig.FillListOffenePicklistenForMde(this.Global.WarenLager, prireTec.classes.solsaTec.cylatroPicklisteList.PicklistenStatusMde.FertigePicklisten);
                    oPickViewModel.setStep(NextStep, lPicklistepositionen, lPicklisten, lPicklistenFertig);
                    break;
                case PickViewModel.Step.Uebersicht:
                    oPickViewModel.setStep(NextStep, lPicklistepositionen, lPicklisten, lPicklistenFertig, oPickdaten);
                    break;
                case PickViewModel.Step.Boxen:
                case PickViewModel.Step.Boxen2:
                    oPickViewModel.setStep(NextStep, oPicklisteInBox);
                    break;
                case PickViewModel.Step.KeineListe:
                    oPickViewModel.setStep(NextStep, lPicklistenFertig);
                    break;
                default:
                    break;
            }
        }

        public void delayPickForLater()
        {
            this.oPickdaten.updatePrioForPick();
        }

        /// <summary>
        /// Returns false without loading when no pick list is selected (kPickliste 0). Otherwise a
        /// new PickDaten replaces the old one, so no fields carry over.
        /// </summary>
        public bool getNextPick()
        {
            if (this.kPickliste == 0)
            {
                return false;
            }
            lPicklistepositionen.fillPickPosToPick(this.kPickliste);

            oPickdaten = new PickDaten();

            return oPickdaten.fillWithNextPick(lPicklistepositionen);
        }

        /// <summary>
        /// Any nonzero result from pickePick, such as 999999 for too large a quantity, is returned
        /// at once and the current pick stays. On 0 the lights are rebuilt and the step becomes
        /// Artikel if another open position exists, otherwise Picklisten.
        /// </summary>
        public int pickAndSetNext(PickViewModel.PickButtons Pickbutton = PickViewModel.PickButtons.None)
        {
            int result = oPickdaten.pickePick(this.oBenutzer.kBenutzer, this.oLHM.kLHM, Pickbutton);
            if (result != 0)
            {
                return result;
            }
            CreatePickByLightForPicklistePlaetze();
            setStep(getNextPick() ? PickViewModel.Step.Artikel : PickViewModel.Step.Picklisten);
            return 0;
        }

        /// <summary>
        /// True when the summed current stock of the article on the location is at least
        /// fEingegebeneMenge; the sum is narrowed by batch and MHD when they were entered.
        /// </summary>
        public bool pruefeMengeAufPlatz()
        {

            var parameterList = new List<prireTec.pelriTix>{
                new prireTec.pelriTix("@kArtikel",this.oPickdaten.kArtikel),
                new prireTec.pelriTix("@kWarenlagerPlatz",this.oPickdaten.kWarenlagerplatz)
            };
            string query = @"Select sum(tWarenLagerEingang.fAnzahlaktuell)  fAnzahlaktuell
                            from tWarenlagerEingang 
                            WHERE kwarenlagerplatz = @kWarenlagerPlatz and fAnzahlaktuell > 0
                              and kArtikel = @kArtikel";
            // Filters are appended only for values that were given, each with its own parameter.
            if (!string.IsNullOrWhiteSpace(this.oPickdaten.cCharge))
            {
                query += " and cChargenNr = @cCharge ";
                parameterList.Add(new prireTec.pelriTix("@cCharge", this.oPickdaten.cCharge));
            }
            if (!string.IsNullOrWhiteSpace(this.oPickdaten.cMHD))
            {
                // The MHD is compared as text in SQL Server style 104 (dd.mm.yyyy), so cMHD
                // matches only when entered in that form.
                query += " and CONVERT(varchar(255), tWarenlagerEingang.dMHD, 104) = @dMHD ";
                parameterList.Add(new prireTec.pelriTix("@dMHD", this.oPickdaten.cMHD));
            }

            prireTec.classes.solsaTec.cylatroWarenlagereingang oEingang = new prireTec.classes.solsaTec.cylatroWarenlagereingang();
            oEingang.fillFromDB(query, true, parameterList.ToArray());
            return oEingang.GetDecimalOrDefault("fAnzahlaktuell", -1) >= this.oPickdaten.fEingegebeneMenge;
        }
        /// <summary>
        /// Deletes the user's existing light entries before creating new ones for the pick list's
        /// locations, so entries from earlier calls are removed first.
        /// </summary>
        public void CreatePickByLightForPicklistePlaetze()
        {
            if (prireTec.classes.solsaTec.cylatroOptions.PickByLight)
            {
                var lWmsByLight = prireTec.classes.solsaTec.cylatroWmsbylightList.FindByBenutzer(this.oBenutzer.kBenutzer);
                lWmsByLight.deleteInDB();
                prireTec.classes.solsaTec.cylatroWmsbylightList.CreateForPicklistePlaetze(this.kPickliste, this.oBenutzer.kBenutzer);
            }
        }
        /// <summary>
        /// Same order as above, but for the boxes of oPicklisteInBox, which must be set.
        /// </summary>
        public void CreatePickByLightForPicklisteBoxen()
        {
            if (prireTec.classes.solsaTec.cylatroOptions.PickByLight)
            {
                var lWmsByLight = prireTec.classes.solsaTec.cylatroWmsbylightList.FindByBenutzer(this.oBenutzer.kBenutzer);
                lWmsByLight.deleteInDB();
                prireTec.classes.solsaTec.cylatroWmsbylightList.CreateForPicklisteBoxen(this.oPicklisteInBox.kPickliste, this.oBenutzer.kBenutzer);
            }
        }
        /// <summary>
        /// Marks the current location active and, through GetPickPlatzVorschau with 2, marks the
        /// second open position's location as next; it does nothing when the location is empty.
        /// </summary>
        private void SetAktivPlatzForPickbyLightLight()
        {
            if (prireTec.classes.solsaTec.cylatroOptions.PickByLight && !string.IsNullOrEmpty(this.oPickdaten.cWarenlagerPlatz))
            {
                prireTec.classes.solsaTec.cylatroWmsbylightList.ResetAktivToAllFromBenutzer(this.oBenutzer.kBenutzer);
                prireTec.classes.solsaTec.cylatroWmsbylightList.SetPlatzToAktiv(this.oBenutzer.kBenutzer, this.oPickdaten.cWarenlagerPlatz);
                string nextPlatz = this.oPickdaten.GetPickPlatzVorschau(this.lPicklistepositionen, 2);
                if (nextPlatz.Length > 0)
                {
                    prireTec.classes.solsaTec.cylatroWmsbylightList.SetPlatzToNextAktiv(this.oBenutzer.kBenutzer, nextPlatz);
                }
            }
        }

        #endregion Methoden
    }
}
