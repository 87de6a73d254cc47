/*
 * Drives a trolley picking workflow as a step machine: RunStep takes a step, loads what that step
 * needs from the warehouse lists and hands it to the view model through setStep. ProcessPickStep
 * books the current pick, then AdvanceToNextPick reloads the pick positions and replaces Data with
 * the next pick, so the flow returns to the Artikel step or, when nothing is left, asks for the
 * repacking or quick step. PickPositions, ViewModel and Data are untyped and cast on every use, so
 * they must hold a cylatroPicklisteposList, a RollkommViewModel and a RollkommDaten before any
 * step runs. Pick-by-light entries for the current user are rebuilt after each booked pick and
 * pointed at the current and upcoming places when the Artikel step is shown.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Other;
using drariLin.Model;
using System.Windows.Forms;

namespace RollCommissioning
{
    class RollCommissionWorkflow : drariLin.Core.Model.BaseModel
    {

        public int kPPwarenlagerplatz { get; set; }

        public int kPPArtikel { get; set; }

        public double fPPMenge { get; set; }

        public double fPPVorgabeMenge { get; set; }

        public int kPickliste { get; set; }

        public string nPPMhdMand { get; set; }

        public string nPPChargeMand { get; set; }

        public string cPPCharge { get; set; }

        public string Mhd { get; set; }

        public string cCounter { get; set; }

        public string cAuftrangCounter { get; set; }

        public int kKommisionierwagen { get; set; }

        public int nFreieBoxen { get; set; }

        public int nBelegteBoxen { get; set; }

        public string cBestellNr { get; set; }

        public int nRoKoModus { get; set; }

        /// <summary>
        /// Cached box list for the trolley: a fresh one is loaded by the Boxen step, it is cleared
        /// by the Kommissionierwagen step, and Boxumpacken loads it only when it is null.
        /// </summary>
        public cylatroLhmList lBoxenVoll { get; set; }

        /// <summary>
        /// Not cached: every read runs a new lookup by the trolley place in kKommisionierwagen.
        /// </summary>
        public cylatroLhmList lBoxen
        {
            get
            {
                return cylatroLhmList.FindByWarenLagerPlatz(kKommisionierwagen);
            }
        }

        /// <summary>
        /// The four Umlager members below are set by LoadRepackReceipts and passed to the
        /// Boxumpacken screen.
        /// </summary>
        public string cAktuelleKommwagenUmlagerBoxId { get; set; }

        public cylatroLhm oAktuelleKommwagenUmlagerBox { get; set; }

        public string cAktuelleVersandUmlagerBoxId { get; set; }

        public cylatroLhm oAktuelleVersandUmlagerBox { get; set; }

        public int ReturnCode { get; set; }

        public int kBenutzer { get; set; }

        public cylatroBenutzer oBenutzer { get; set; }

        
        /// <summary>
        /// A direct cast of these fields throws InvalidCastException on a wrong type, and reading a
        /// member through a null one throws NullReferenceException.
        /// </summary>
        public object PickPositions;
        
        public object ViewModel;
        
        public object Data;
        
        /// <summary>
        /// Handed to the Artikel screen and then reset to 0; the Boxen step also resets it.
        /// </summary>
        public int BoxIndex; // in ui fuer rollkomm

        
        /// <summary>
        /// Some steps chain into others: Mindermenge can fall through to Fehlmenge, Box can book
        /// the pick and show the next step, and Boxumpacken falls back to Finish when there is
        /// nothing to repack.
        /// </summary>
        public void RunStep(drariLin.Model.RollkommViewModel.Step a)
        {
            cylatroPicklistevorlageList b;
            cylatroLhm d;
            int e;
            bool i;
            cylatroWarenlagereingangList o;
            switch (a)
            {
                case drariLin.Model.RollkommViewModel.Step.Finish:
                    // Every box on the trolley is marked as moved before the finish screen is
                    // shown.
                    this.ReleaseTrolleyBoxes();
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None);
                    break;
                case drariLin.Model.RollkommViewModel.Step.Mindermenge:
                    i = Global.Instance.checkRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.VorgabeHLR_PICKLISTE_RUECKSCHREIB);
                    // Goes straight to Fehlmenge only when neither charge nor MHD is set and the
                    // user lacks the right; otherwise the Mindermenge screen shows, with Boxen
                    // buttons only for users who hold the right.
                    if (string.IsNullOrWhiteSpace(((drariLin.Model.RollkommDaten)this.Data).cCharge)
                        && string.IsNullOrWhiteSpace(((drariLin.Model.RollkommDaten)this.Data).cMHD)
                        && !i)
                    {
                        this.RunStep(drariLin.Model.RollkommViewModel.Step.Fehlmenge);
                    }
                    else
                    {
                        ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, i ? drariLin.Model.RollkommViewModel.PickButtons.Boxen : drariLin.Model.RollkommViewModel.PickButtons.None);
                    }
                    break;
                case drariLin.Model.RollkommViewModel.Step.Boxen:
                    this.lBoxenVoll = new cylatroLhmList();
                    this.lBoxenVoll.getBoxenInfoFuerPlatz(Global.Instance.WarenLager, this.kKommisionierwagen);
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, this.lBoxenVoll);
                    BoxIndex = 0;
                    break;
                case drariLin.Model.RollkommViewModel.Step.Picklistenvorlage:
                    b = new cylatroPicklistevorlageList();
                    b.fillListQuickSlotVorlagenRoko(Global.Instance.WarenLager);
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, b, (drariLin.Model.RollkommDaten)this.Data);
                    break;
                case drariLin.Model.RollkommViewModel.Step.Box:
                    // A quantity of zero or less books the pick at once without showing the Box
                    // screen; the code returned by ProcessPickStep is dropped here.
                    if (((drariLin.Model.RollkommDaten)this.Data).fEingegebeneMenge <= 0)
                    {
                        this.ProcessPickStep();
                    }
                    else
                    {
                        ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None);
                    }
                    break;
                case drariLin.Model.RollkommViewModel.Step.Kommissionierwagen:
                    // Clearing the cache makes the next Boxumpacken reload the boxes from the
                    // trolley place.
                    this.lBoxenVoll = null;
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a);
                    return;
                case drariLin.Model.RollkommViewModel.Step.Fehlmenge:
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None);
                    break;
                case drariLin.Model.RollkommViewModel.Step.Boxumpacken:
                    if (lBoxenVoll == null)
                    {
                        lBoxenVoll = new cylatroLhmList();
                        lBoxenVoll.getBoxenAufPlatzRoKo(this.kKommisionierwagen);
                    }
                    // Only the first box in the list is repacked per call; an empty box list or an
                    // empty receipt list ends in Finish.
                    if (lBoxenVoll.Count > 0)
                    {
                        o = LoadRepackReceipts(((List<cylatroLhm>)lBoxenVoll)[0]);
                        if (o.Count > 0)
                        {
                            ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, o, cAktuelleKommwagenUmlagerBoxId, cAktuelleVersandUmlagerBoxId, cBestellNr);
                        }
                        else
                        {
                            this.RunStep(drariLin.Model.RollkommViewModel.Step.Finish);
                        }
                    }
                    else
                    {
                        this.RunStep(drariLin.Model.RollkommViewModel.Step.Finish);
                    }
                    break;
                case drariLin.Model.RollkommViewModel.Step.Uebersicht:
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (cylatroPicklisteposList)this.PickPositions, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None, 0, (cylatroLhmList)null, (cylatroLhmList)null);
                    break;
                case drariLin.Model.RollkommViewModel.Step.Artikel:
                    d = new cylatroLhm();
                    // A positive result assigns that box to the pick; otherwise the earlier
                    // kLhmBox and cBoxAktuell stay unchanged.
                    e = d.getBoxNrByBestellung(((drariLin.Model.RollkommDaten)this.Data).kBestellung, Global.Instance.WarenLager, this.kKommisionierwagen);
                    if (e > 0)
                    {
                        ((drariLin.Model.RollkommDaten)this.Data).kLhmBox = e;
                        ((drariLin.Model.RollkommDaten)this.Data).cBoxAktuell = d.cLHMId;
                    }
                    ((drariLin.Model.RollkommDaten)this.Data).nLhmBoxAnzahl = this.nBelegteBoxen + this.nFreieBoxen;
                    // Lights are updated before the screen is shown.
                    this.UpdatePickLights();
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (cylatroPicklisteposList)this.PickPositions, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None, BoxIndex, this.lBoxenVoll, this.lBoxen);
                    BoxIndex = 0;
                    break;
                case drariLin.Model.RollkommViewModel.Step.MHDCharge:
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None);
                    break;
                case drariLin.Model.RollkommViewModel.Step.Hinweis:
                    ((drariLin.Model.RollkommViewModel)this.ViewModel).setStep(a, (drariLin.Model.RollkommDaten)this.Data, drariLin.Model.RollkommViewModel.PickButtons.None);
                    break;
                // Any other step, including SchnelleRoko as requested by ProcessPickStep, changes
                // nothing here.
                default:

                    break;
            }
        }
        
        /// <summary>
        /// Marks the given trolley box as current, loads its receipts and looks up a matching
        /// shipping box. If no shipping box is found (kLHM 0), an empty list comes back, which
        /// sends Boxumpacken to Finish; the trolley box fields are already set by then, but
        /// cBestellNr and the shipping box fields keep their old values.
        /// </summary>
        private cylatroWarenlagereingangList LoadRepackReceipts(cylatroLhm a)
        {
            cylatroWarenlagereingangList b;
            cylatroLhm d;

            cAktuelleKommwagenUmlagerBoxId = a.cLHMId;
            oAktuelleKommwagenUmlagerBox = a;

            b = new cylatroWarenlagereingangList();
            b.getWarenLagerEingangByLhm(a.kLHM);

            d = new cylatroLhm();
            d.getBoxFromVersand(a.GetInt32OrDefault(StringLookup.StringTable.HGIGORFGJw(39040), -1), a.kWarenlager,
                                Global.Instance.cylatroWarenlager.WarenlagerOptionen.nArtikelAttributeBeachten);
            if (d.kLHM == 0)
            {
                return new cylatroWarenlagereingangList();
            }

            cBestellNr = a.GetStringOrDefault(StringLookup.StringTable.HGIGORFGJw(39066), null);
            // The id is read from d before fillFromDB reloads d by its key.
            cAktuelleVersandUmlagerBoxId = d.GetStringOrDefault(StringLookup.StringTable.HGIGORFGJw(39090), null);
            d.fillFromDB(d.kLHM);
            // Compares the enum order, so the status is raised to Verfuegbar only when it is lower
            // and is never lowered.
            if (d.Status.nStatus < cylatroLhmstatus.eStatus.Verfuegbar)
            {
                d.setStatus(cylatroLhmstatus.eStatus.Verfuegbar,
                            a.GetInt32OrDefault(StringLookup.StringTable.HGIGORFGJw(39106), -1));
            }
            oAktuelleVersandUmlagerBox = d;
            return b;
        }

        /// <summary>
        /// Queries the trolley boxes fresh rather than using lBoxenVoll, so it covers boxes even
        /// when the cache is null.
        /// </summary>
        private void ReleaseTrolleyBoxes()
        {
            cylatroLhmList a = new cylatroLhmList();
            a.getBoxenAufPlatzRoKo(this.kKommisionierwagen);
            foreach (cylatroLhm b in a)
            {
                b.setStatus(cylatroLhmstatus.eStatus.Bewegt, b.GetInt32OrDefault(StringLookup.StringTable.HGIGORFGJw(39132), -1));
            }
        }
        
        /// <summary>
        /// Checks whether a stock value read for the article and place covers the entered quantity.
        /// The query text and the parameter list grow together: the base query and two parameters
        /// always, plus one fragment and one parameter each for a non-blank charge or MHD, so both
        /// stay in step.
        /// </summary>
        public bool LoadWarehouseEntries()
        {
            cylatroWarenlagereingang d;
            string b;
            List<pelriTix> e;

            e = new List<pelriTix>();
            e.Add(new pelriTix(StringLookup.StringTable.HGIGORFGJw(39158), (object)((drariLin.Model.RollkommDaten)this.Data).kArtikel));
            e.Add(new pelriTix(StringLookup.StringTable.HGIGORFGJw(39180), (object)((drariLin.Model.RollkommDaten)this.Data).kWarenlagerplatz));

            b = StringLookup.StringTable.HGIGORFGJw(39218);
            if (!string.IsNullOrWhiteSpace(((drariLin.Model.RollkommDaten)this.Data).cCharge))
            {
                b = string.Concat(b, StringLookup.StringTable.HGIGORFGJw(39754));
                e.Add(new pelriTix(StringLookup.StringTable.HGIGORFGJw(39812), (object)((drariLin.Model.RollkommDaten)this.Data).cCharge));
            }
            if (!string.IsNullOrWhiteSpace(((drariLin.Model.RollkommDaten)this.Data).cMHD))
            {
                b = string.Concat(b, StringLookup.StringTable.HGIGORFGJw(39832));
                e.Add(new pelriTix(StringLookup.StringTable.HGIGORFGJw(39966), (object)((drariLin.Model.RollkommDaten)this.Data).cMHD));
            }

            d = new cylatroWarenlagereingang();
            d.fillFromDB(b, true, e.ToArray());
            // A missing value reads as -1, so the check fails for any entered quantity of zero or
            // more.
            return d.GetDecimalOrDefault(StringLookup.StringTable.HGIGORFGJw(39980), new decimal(-1)) >= ((drariLin.Model.RollkommDaten)this.Data).fEingegebeneMenge;
        }
        
        /// <summary>
        /// With no pick list (kPickliste 0) it returns false and leaves Data untouched. Otherwise
        /// Data is replaced by a new object, so values set on the old one, such as kLhmBox, do not
        /// carry over.
        /// </summary>
        public bool AdvanceToNextPick()
        {
            if (this.kPickliste == 0)
            {
                return false;
            }

            ((cylatroPicklisteposList)this.PickPositions).fillPickPosToRollKomm(this.kPickliste);
            this.Data = new drariLin.Model.RollkommDaten();
            return ((drariLin.Model.RollkommDaten)this.Data).fillWithNextPick((cylatroPicklisteposList)this.PickPositions);
        }
        
        /// <summary>
        /// A nonzero result from pickePick is returned unchanged and the step does not change. On
        /// zero the lights are rebuilt, then the next pick is shown, or the repacking step (quick
        /// step in mode 1) when no pick is left.
        /// </summary>
        public int ProcessPickStep()
        {
            int a = ((drariLin.Model.RollkommDaten)this.Data).pickePick(this.oBenutzer.kBenutzer, ((drariLin.Model.RollkommDaten)this.Data).kLhmBox);
            if (a != 0)
            {
                return a;
            }

            ResetPickLights();
            if (this.AdvanceToNextPick())
            {
                this.RunStep(drariLin.Model.RollkommViewModel.Step.Artikel);
            }
            else
            {
                this.RunStep((this.nRoKoModus == 1) ? drariLin.Model.RollkommViewModel.Step.SchnelleRoko : drariLin.Model.RollkommViewModel.Step.Boxumpacken);
            }
            return 0;
        }
        
        /// <summary>
        /// Passes straight through to the current pick data.
        /// </summary>
        public void UpdatePriorities()
        {
            ((drariLin.Model.RollkommDaten)this.Data).updatePrioForPick();
        }
        
        /// <summary>
        /// Does nothing when pick-by-light is off. Deletes the user's light entries first and then
        /// creates them again for the places of the current pick list, so no entries remain from an
        /// earlier pick.
        /// </summary>
        public void ResetPickLights()
        {
            cylatroWmsbylightList b;
            if (!cylatroOptions.PickByLight)
            {
                return;
            }
            b = cylatroWmsbylightList.FindByBenutzer(this.oBenutzer.kBenutzer);
            b.deleteInDB(true);
            cylatroWmsbylightList.CreateForPicklistePlaetze(this.kPickliste, this.oBenutzer.kBenutzer);
        }
        
        /// <summary>
        /// Skipped when pick-by-light is off or the current pick has no place. The user's active
        /// flags are all reset before the current place is marked, so only one place is active; the
        /// preview places are marked as next only when the preview string is not empty.
        /// </summary>
        private void UpdatePickLights()
        {
            string a;
            if (!cylatroOptions.PickByLight)
            {
                return;
            }
            if (string.IsNullOrEmpty(((drariLin.Model.RollkommDaten)this.Data).cWarenlagerPlatz))
            {
                return;
            }
            cylatroWmsbylightList.ResetAktivToAllFromBenutzer(this.oBenutzer.kBenutzer);
            cylatroWmsbylightList.SetPlatzToAktiv(this.oBenutzer.kBenutzer, ((drariLin.Model.RollkommDaten)this.Data).cWarenlagerPlatz);
            a = ((drariLin.Model.RollkommDaten)this.Data).GetPickPlatzVorschau((cylatroPicklisteposList)this.PickPositions, 2);
            if (a.Length > 0)
            {
                cylatroWmsbylightList.SetPlatzToNextAktiv(this.oBenutzer.kBenutzer, a);
            }
        }
    }
}
