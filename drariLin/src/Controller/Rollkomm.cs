/*
 * Runs a rolling picking workflow on a picking cart as a series of request actions, all sharing
 * one RollkommModel kept in the session under "rollkomm". kommissionierwagenAction must run first,
 * because it creates that model from the scanned cart. Each later action casts the session entry,
 * moves the model to a new step and either returns its view model through SetResponse or stops
 * with SetError and a text id. Depending on the cart's occupied and free boxes, the flow passes
 * through a hint screen, pick-list creation from a template, article scanning, shortfall choices,
 * box confirmation and repacking cart boxes into shipping boxes. Private helpers build pick lists,
 * swap box contents, validate batch and best-before input, and read stock and counters from the
 * database.
 */
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using drariLin.Core;
using drariLin.Core.Helper;
using drariLin.Core.Other;
using drariLin.Model;
using System;
using System.Linq;
using System.Collections.Generic;

namespace drariLin.Controller
{
	/// <summary>
	/// Each public ...Action method handles one screen of the workflow and reads or writes the
	/// shared session model; none of them keeps state in fields of the controller itself.
	/// </summary>
	public class Rollkomm : Base
    {
        public Rollkomm() : base(null)
        {
        }

        /// <summary>
        /// Always replaces the session model, so progress from an earlier run is dropped. If the
        /// query has no cKommissionierwagen, the fresh model is stored but no response is sent.
        /// </summary>
        public void kommissionierwagenAction()
        {
            // The mode is 1 only when both warehouse options equal 1; for example, option values 1
            // and 0 give 0.
            int nRoKoModus = Global.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzessmitRoKo == 1 && Global.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1 ? 1 : 0;
            
            // The model is stored first and then read back under the same key that every later
            // action uses, so the user assigned below is set on the model those actions fetch.
            Request.Session["rollkomm"] = new RollkommModel(nRoKoModus);
            cylatroBenutzer oBenutzer = (cylatroBenutzer)Request.Session["user"];
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            oRollKomm.oBenutzer = oBenutzer;

            if (Request.Query.ContainsKey("cKommissionierwagen"))
            {
                cylatroWarenlagerplatz platz = new cylatroWarenlagerplatz();
                // Looks up the cart by its scanned code within the current warehouse; a
                // kWarenLagerPlatz of 0 after the call means no cart was found.
                platz.getPickwagen(Request["cKommissionierwagen"].asString(), Global.WarenLager);
                if (platz.kWarenLagerPlatz == 0)
                {
                    SetError(Global.getText(203000084));
                    return;
                }
                oRollKomm.kKommisionierwagen = platz.kWarenLagerPlatz;
                oRollKomm.nFreieBoxen = platz.GetInt32OrDefault("nFreieBoxen");
                oRollKomm.nBelegteBoxen = platz.GetInt32OrDefault("nBelegteBoxen");
                // A cart with occupied boxes must be tied to at most one pick list; two or more
                // linked lists abort with an error.
                if (platz.GetInt32OrDefault("nBelegteBoxen") > 0)
                {
                    cylatroPicklisteList lPickliste = new cylatroPicklisteList();
                    lPickliste.getPickwagenPickliste(oRollKomm.kKommisionierwagen, Global.WarenLager);
                    if (lPickliste.Count > 1)
                    {
                        SetError(Global.getText(203000092));
                        return;
                    }

                    // With no linked list this yields 0, which sends the flow to the branch
                    // without a pick list below.
                    int kpickliste = lPickliste.Count == 1 ? lPickliste[0].GetInt32OrDefault("kpickliste") : 0;
                     
                    var kundenEigeneBoxenZuweisenProzess = drariLin.Core.Other.Global.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1;
                    // True only when both warehouse options are 1, the same condition that sets
                    // nRoKoModus.
                    var kundenEigeneBoxenZuweisenRollKommProzess = drariLin.Core.Other.Global.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzessmitRoKo == 1 && kundenEigeneBoxenZuweisenProzess;

                    // A linked pick list leads to the hint screen. Without one, occupied boxes can
                    // only go on to repacking in the combined box mode; otherwise the action ends
                    // with an error.
                    if (kpickliste > 0)
                    {
                        oRollKomm.setStep(RollkommViewModel.Step.Hinweis);
                    } else
                    {
                        if (kundenEigeneBoxenZuweisenRollKommProzess)
                        {
                            oRollKomm.setStep(RollkommViewModel.Step.Boxumpacken);
                        } else
                        {
                            SetError(Global.getText(202000207));
                            return;
                        }
                    }
                } else
                {
                    // An empty cart also needs at least one free box before a new pick list can be
                    // started from a template.
                    if (platz.GetInt32OrDefault("nFreieBoxen") == 0)
                    {
                        SetError(Global.getText(203000085));
                        return;
                    }
                    
                    oRollKomm.setStep(RollkommViewModel.Step.Picklistenvorlage);
                }


                // A response is sent only on the path where a cart code was given and no error
                // occurred.
                SetResponse(oRollKomm.oRollkommViewModel);
            }
        }
        
        /// <summary>
        /// Handles the hint screen's buttons; a request without nButton sends nothing.
        /// </summary>
        public void hinweisAction()
        {
            if (Request.Query.ContainsKey("nButton"))
            {
                RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
                // The raw number is cast to the enum without a range check, so any value other
                // than the two handled buttons falls to default and simply resends the current
                // view.
                oRollKomm.oRollKommDaten.ePickButton = (RollkommViewModel.PickButtons)Request["nButton"].asInt();
                switch (oRollKomm.oRollKommDaten.ePickButton)
                {
                    case RollkommViewModel.PickButtons.Weiter_Pickliste:
                        {
                            cylatroPicklisteList lPickliste = new cylatroPicklisteList();
                            // Reloads the cart's pick list with the same at-most-one rule as the
                            // cart action, because the link may have changed since then.
                            lPickliste.getPickwagenPickliste(oRollKomm.kKommisionierwagen, Global.WarenLager);
                            if (lPickliste.Count > 1)
                            {
                                SetError(Global.getText(203000092));
                                return;
                            }

                            int kpickliste = lPickliste.Count == 1 ? lPickliste[0].GetInt32OrDefault("kpickliste") : 0;
                            if (kpickliste > 0)
                            {
                                oRollKomm.kPickliste = kpickliste;
                                // Sets the model's pick list id and a new, empty position list
                                // before getNextPick runs.
                                oRollKomm.lPicklisteposList = new cylatroPicklisteposList();
                                // When getNextPick finds no open pick, the combined box mode moves
                                // on to repacking if the cart still holds boxes; any other case
                                // ends with an error.
                                if (!oRollKomm.getNextPick())
                                {
                                    if (oRollKomm.nRoKoModus == 1)
                                    {
                                        cylatroLhmList lBoxen = new cylatroLhmList();
                                        lBoxen.getBoxenAufPlatzRoKo(oRollKomm.kKommisionierwagen);
                                        if (lBoxen.Count > 0)
                                        {
                                            oRollKomm.setStep(RollkommViewModel.Step.Boxumpacken);
                                        } else
                                        {
                                            SetError(Global.getText(203000079));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        SetError(Global.getText(203000079));
                                        return;
                                    }
                                }
                                else
                                {
                                    oRollKomm.setStep(RollkommViewModel.Step.Artikel);
                                }
                                
                                
                            }
                            else
                            {
                                SetError(Global.getText(203000091));
                                return;
                            }
                            break;
                        }
                    case RollkommViewModel.PickButtons.Zurück_Pickliste:
                        {
                            // Going back only changes the step; the cart and other model values
                            // stay as they are.
                            oRollKomm.setStep(RollkommViewModel.Step.Kommissionierwagen);
                            break;
                        }
                    default: break;
                }
                SetResponse(oRollKomm.oRollkommViewModel);
            }
            
        }
        
        /// <summary>
        /// Without kPicklisteVorlage, the current view is resent unchanged.
        /// </summary>
        public void picklistenvorlageAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            if (Request.Query.ContainsKey("kPicklisteVorlage"))
            {
                // picklisteErstellen returns the new pick list id, or 0 or a negative code; on
                // failure it has already assigned its own error to the view.
                int kPicklisteNeu = picklisteErstellen(Request["kPicklisteVorlage"].asInt(), oRollKomm.kKommisionierwagen);
                if (kPicklisteNeu > 0)
                {
                    // The id must be on the model before getNextPick and the order count below,
                    // since both work from this pick list.
                    oRollKomm.kPickliste = kPicklisteNeu;
                    if (!oRollKomm.getNextPick())
                    {
                        SetError(Global.getText(203000079));
                        return;
                    }
                    cylatroBestellungList lBestellungen = new cylatroBestellungList();
                    lBestellungen.getBestellungenFromPickliste(kPicklisteNeu);
                    // Stores how many orders the new pick list covers.
                    oRollKomm.nAnzahlBestellungen = lBestellungen.Count;
                    oRollKomm.CreatePickByLightForPicklistePlaetze();
                    oRollKomm.setStep(RollkommViewModel.Step.Artikel);
                } else
                {
                    SetError(Global.getText(203000483));
                    return;
                }
            }
            SetResponse(oRollKomm.oRollkommViewModel);
        }
        
        /// <summary>
        /// Acts only when cArtikel, fMenge and kArtikel are all in the query; otherwise nothing is
        /// sent.
        /// </summary>
        public void artikelAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            if (Request.Query.ContainsKey("cArtikel") && Request.Query.ContainsKey("fMenge") && Request.Query.ContainsKey("kArtikel"))
            {
                // Artikel im Warenlagerplatz liegt. Picklistenpositionen werden auf Plätze verteilt.
                decimal fMenge = Request.Session.fMenge;
                // Only a positive quantity is checked against the pick stock on the current
                // location. A quantity of 0 skips that check, as well as the batch and best-before
                // validation below.
                if (fMenge > 0)
                {
                    jallaZa oArtikel = new jallaZa();
                    decimal fPickedMenge = 0;
                    // fuelleWarenlagerPlatzundPruefePickBestand hat gleichzeitig das AppkAlrtikel befüllt (Charge, MHD)
                    int ret = oArtikel.fuelleWarenlagerPlatzundPruefePickBestand(oRollKomm.kPickliste, Request["cArtikel"].asString(), oRollKomm.oRollKommDaten.kWarenlagerplatz
                        , true, fMenge, out fPickedMenge, kArtikelExt: Request["kArtikel"].asInt());
                    // A positive return value is a text id for the error shown.
                    if (ret > 0)
                    {
                        SetError(Global.getText(ret));
                        return;
                    }
                    // The mandatory-batch and mandatory-best-before flags are derived only after
                    // the call above has filled the article data.
                    oRollKomm.oRollKommDaten.checkChargenPflicht();
                    oRollKomm.oRollKommDaten.checkMHDPflicht();
                }
                // The entered quantity is stored even when it is 0, so isMindermenge can compare
                // it.
                oRollKomm.oRollKommDaten.fEingegebeneMenge = fMenge;
                if (oRollKomm.oRollKommDaten.bChargenPflicht || oRollKomm.oRollKommDaten.bMHDPflicht)
                {
                    if (fMenge > 0)
                    {
                        // Validates the best-before and batch input and then checks the quantity
                        // on the location; any code above 0 stops the step.
                        int ret = checkEingabeundMenge(Request["cMHD"].asString(), Request["cCharge"].asString());
                        if (ret > 0)
                        {
                            SetError(Global.getText(ret));
                            return;
                        }
                    }
                }
                // isMindermenge decides between the shortfall screen and the box confirmation
                // screen.
                if (oRollKomm.oRollKommDaten.isMindermenge())
                {
                    oRollKomm.setStep(RollkommViewModel.Step.Mindermenge);
                } else
                {
                    oRollKomm.setStep(RollkommViewModel.Step.Box);
                }
                
                SetResponse(oRollKomm.oRollkommViewModel);
            }
        }
        
        /// <summary>
        /// Handles the shortfall screen's buttons; the chosen button stays in ePickButton for later
        /// steps.
        /// </summary>
        public void mindermengeAction()
        {
            if (Request.Query.ContainsKey("button"))
            {
                RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
                oRollKomm.oRollKommDaten.ePickButton = (RollkommViewModel.PickButtons)Request["button"].asInt();
                switch (oRollKomm.oRollKommDaten.ePickButton)
                {
                    // Both booking choices route the same way: to the missing-quantity screen if
                    // the user holds the stock-booking right, otherwise straight to the box step.
                    case RollkommViewModel.PickButtons.Ausbuchen:
                        {
                            bool bEscanRight = Global.checkRecht(BenutzerRecht.PROD_BACKEND_LAGER_ESCAN_VORBUCHUNGEN);
                            oRollKomm.setStep(bEscanRight ? RollkommViewModel.Step.Fehlmenge : RollkommViewModel.Step.Box); break;
                        }
                    case RollkommViewModel.PickButtons.Nicht_Ausbuchen:
                        {
                            bool bEscanRight = Global.checkRecht(BenutzerRecht.PROD_BACKEND_LAGER_ESCAN_VORBUCHUNGEN);
                            oRollKomm.setStep(bEscanRight ? RollkommViewModel.Step.Fehlmenge : RollkommViewModel.Step.Box); break;
                        }

                    // Choosing another best-before date or batch skips the rights check and goes
                    // directly to the box step.
                    case RollkommViewModel.PickButtons.Anderes_MHD_Charge:
                        {
                            oRollKomm.setStep(RollkommViewModel.Step.Box);
                            break;
                        }
                    default: break;
                }
                SetResponse(oRollKomm.oRollkommViewModel);
            }
        }

        /// <summary>
        /// The second choice goes into ePickButton2, so the earlier shortfall choice in ePickButton
        /// is kept; the next step is always the box step.
        /// </summary>
        public void fehlmengeAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            if (Request.Query.ContainsKey("button"))
            {
                oRollKomm.oRollKommDaten.ePickButton2 = (RollkommViewModel.PickButtons)Request["button"].asInt();
                oRollKomm.setStep(RollkommViewModel.Step.Box);
                SetResponse(oRollKomm.oRollkommViewModel);
            }
        }

        /// <summary>
        /// Confirms the box for the current pick, swapping it for another box first if the query
        /// names one.
        /// </summary>
        public void boxAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            // Quantity, batch and best-before are each taken from the query when present;
            // otherwise the values set during article entry are kept.
            oRollKomm.oRollKommDaten.fEingegebeneMenge = Request.Query.ContainsKey("fMenge") ? Request["fMenge"].asDecimal() : oRollKomm.oRollKommDaten.fEingegebeneMenge;
            oRollKomm.oRollKommDaten.cCharge = Request.Query.ContainsKey("cCharge") ? Request["cCharge"].asString() : oRollKomm.oRollKommDaten.cCharge;
            oRollKomm.oRollKommDaten.cMHD = Request.Query.ContainsKey("cMHD") ? Request["cMHD"].asString() : oRollKomm.oRollKommDaten.cMHD;
            
            // Falsche Box wurde verwendet und soll getauscht werden
            int kLhmAlt = Request.Query.ContainsKey("kNeueBox") ? Request["kNeueBox"].asInt() : 0;

            // A cart must be set on the model, which only happens after a successful cart scan.
            if (oRollKomm.kKommisionierwagen == 0)
            {
                SetError(Global.getText(203000090));
                return;
            }
            string[] params1 = null;
            string boxenGetauscht = null;
            // With kNeueBox given, the contents of the current box and that box are swapped first,
            // and the current box id then becomes kNeueBox. If the swap fails, nothing is picked.
            if (kLhmAlt > 0)
            {
                // alt ist neu und neu ist alt
                int ret = BoxenTauschen(oRollKomm.oRollKommDaten.kLhmBox, kLhmAlt, out boxenGetauscht, out params1);
                if (ret != 0)
                {
                    SetError(Global.getText(ret));
                    return;
                } else
                {
                    // Jetzt die neue, korrekte Box setzen.
                    oRollKomm.oRollKommDaten.kLhmBox = kLhmAlt;
                }
            }
            // pickAndSetNext returns 0 on success, or a text id for the error.
            int retPO = oRollKomm.pickAndSetNext();
            if (retPO != 0)
            {
                SetError(Global.getText(retPO));
                return;
            }

            // The swap message and parameters stay null unless a swap happened above.
            SetResponse(((RollkommModel)Request.Session["rollkomm"]).oRollkommViewModel, boxenGetauscht, params1);
        }

        /// <summary>
        /// Shows the list of boxes, but only once a cart has been set.
        /// </summary>
        public void boxenAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            if (oRollKomm.kKommisionierwagen == 0)
            {
                SetError(Global.getText(203000090));
                return;
            }
            oRollKomm.setStep(RollkommViewModel.Step.Boxen);
            SetResponse(oRollKomm.oRollkommViewModel);
        }

        /// <summary>
        /// Only refreshes the counter text on the model; no response is sent here.
        /// </summary>
        public void finishAction()
        {
            setCounter();
        }

        /// <summary>
        /// Moves the whole content of the current cart box into the current shipping box, booked
        /// under the user and the box-transfer booking type.
        /// </summary>
        public void boxumpackenAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            cylatroBenutzer oBenutzer = (cylatroBenutzer)Request.Session["user"];

            oRollKomm.oAktuelleKommwagenUmlagerBox.fuelleInhaltInAndereBox(oRollKomm.oAktuelleVersandUmlagerBox, true, oBenutzer.kBenutzer
                , "Umlager von Box in Box (Roko)", (int)cylatroBuchungsartBase.Buchungsart.BOX_UMLAGERN);
            // The repacked box is removed from lBoxenVoll. When the list becomes empty the flow
            // finishes; otherwise the repacking screen is shown again for the next box.
            oRollKomm.lBoxenVoll.Remove(oRollKomm.oAktuelleKommwagenUmlagerBox);
            if (oRollKomm.lBoxenVoll.Count == 0)
            {
                oRollKomm.setStep(RollkommViewModel.Step.Finish);
            } else
            {
                oRollKomm.setStep(RollkommViewModel.Step.Boxumpacken);
            }
            SetResponse(oRollKomm.oRollkommViewModel);
        }

        /// <summary>
        /// Swaps the contents of two boxes named by id in the query, then resumes at the step the
        /// view model has marked as next.
        /// </summary>
        public void boxentauschenAction()
        {
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"];
            int kLHMLinks = Request["kLhmLinks"].asInt();
            int kLHMRechts = Request["kLhmRechts"].asInt();
            string[] successParams;
            string boxenGetauscht;

            int ret = 0; 
            ret = BoxenTauschen(kLHMLinks, kLHMRechts, out boxenGetauscht, out successParams);
            // BoxenTauschen returns either 0 or a single not-found code, so any failure shows that
            // one text.
            if (ret > 0)
            {
                SetError(Global.getText(203000404));
                return;
            }
            // eNextStep is read from the view model, so the screen shown after a swap is whatever
            // step the model had prepared.
            oRollKomm.setStep(oRollKomm.oRollkommViewModel.eNextStep);
            SetResponse(oRollKomm.oRollkommViewModel, boxenGetauscht, successParams);
        }

        /// <summary>
        /// Tauscht den Inhalt 2er Boxen aus
        /// Box muss in der Layout_Sicht und im MDE-DAten bestehen bleiben und darf daher nicht getauscht werden
        /// </summary>
        /// <param name="kLhmQuelle"></param>
        /// <param name="kLhmZiel"></param>
        /// <param name="boxenGetauscht"></param>
        /// <param name="successParams"></param>
        /// <returns></returns>
        private int BoxenTauschen(int kLhmQuelle, int kLhmZiel, out string boxenGetauscht, out string[] successParams)
        {
            // Both boxes are loaded from the database, and a kLHM of 0 means a box was not found.
            // In that case the method returns the error before swapping; at that point the message
            // is empty and the parameters are null.
            cylatroLhm LhmQuelle = new cylatroLhm();
            LhmQuelle.fillFromDB(kLhmQuelle);
            boxenGetauscht = "";
            successParams = null;
            if (LhmQuelle.kLHM == 0)
            {
                return 203000404;
            }

            cylatroLhm LhmZiel = new cylatroLhm();
            LhmZiel.fillFromDB(kLhmZiel);
            if (LhmZiel.kLHM == 0)
            {
                return 203000404;
            }

            // Receipts on both boxes are read before the swap, so the check further down reflects
            // what lay on each box beforehand.
            cylatroWarenlagereingangList lEingaengeAufLhmQuelle = new cylatroWarenlagereingangList();
            lEingaengeAufLhmQuelle.fillByLhm(LhmQuelle.kLHM);
            cylatroWarenlagereingangList lEingaengeAufLhmZiel = new cylatroWarenlagereingangList();
            lEingaengeAufLhmZiel.fillByLhm(LhmZiel.kLHM);

            cylatroLhm.tauscheBoxen(LhmQuelle, LhmZiel, "Umlagern von Box in Box");

            // Boxen in der Session tauschen
            RollkommModel oRollKomm = (RollkommModel)Request.Session["rollkomm"]; ;
            // Reloads the pick positions of the session's pick list and replaces the model's list,
            // so later picks work with data read after the swap.
            cylatroPicklisteposList lPPsNeu = getPickPosOfPick(oRollKomm.kPickliste);
            oRollKomm.lPicklisteposList = lPPsNeu;

            boxenGetauscht = "Boxen getauscht";

            // Auf jeden Fall LHM und Wareneingänge wieder tauschen,
            // falls Eingänge liegen bleiben, muss danach eine Meldung angezeigt werden
            if (lEingaengeAufLhmQuelle.Any() || lEingaengeAufLhmZiel.Any())
            {
                string strLhmAltText = LhmQuelle.cLHMId;
                string strLhmNeuText = LhmZiel.cLHMId;
                string strText = string.Format("Tauschen Sie den Inhalt der Boxen {0} und {1}", strLhmAltText, strLhmNeuText);
                string strTitle = "Boxen tauschen";
                successParams = new string[] { "#info", strTitle, strText };
            }
            return 0;
        }

        public void uebersichtAction()
        {
            ((RollkommModel)Request.Session["rollkomm"]).setStep(RollkommViewModel.Step.Uebersicht);
            SetResponse(((RollkommModel)Request.Session["rollkomm"]).oRollkommViewModel);
        }

        /// <summary>
        /// Moves the current pick to later, loads the next pick and shows the article screen again.
        /// </summary>
        public void ueberspringenAction()
        {
            ((RollkommModel)Request.Session["rollkomm"]).delayPickForLater();
            ((RollkommModel)Request.Session["rollkomm"]).getNextPick();
            ((RollkommModel)Request.Session["rollkomm"]).setStep(RollkommViewModel.Step.Artikel);
            SetResponse(((RollkommModel)Request.Session["rollkomm"]).oRollkommViewModel);
        }

        /// <summary>
        /// Erstellt anhand einer Picklistevorlage ein Picklisten, Picklistenpositionen und reserviert Eingänge
        /// </summary>
        /// <param name="kPicklisteVorlage"></param>
        /// <returns>einen Wert kleiner oder gleich 0 im Fehlerfall, ansonsten die kPickliste</returns>
        private int picklisteErstellen(int kPicklisteVorlage, int kRollendeKommissionierungPickwagen)
        {
            // The template row is copied into a new, non-template row: its id is cleared so
            // insertInDB creates a fresh record, and the old id is kept for copying its boxes.
            int kPicklisteNeu = 0;
            cylatroPicklistevorlage oPicklistevorlage = new cylatroPicklistevorlage();
            oPicklistevorlage.fillFromDB(kPicklisteVorlage);
            int kPicklisteVorlageAlt = oPicklistevorlage.kPicklisteVorlage;

            oPicklistevorlage.SetValue("kPicklisteVorlage", null);
            // Blank or whitespace location-range bounds are stored as null instead of as empty
            // text.
            if (string.IsNullOrWhiteSpace(oPicklistevorlage.cWarenLagerPlatzBis))
            {
                oPicklistevorlage.cWarenLagerPlatzBis = null;
            }
            if (string.IsNullOrWhiteSpace(oPicklistevorlage.cWarenLagerPlatzVon))
            {
                oPicklistevorlage.cWarenLagerPlatzVon = null;
            }

            oPicklistevorlage.kWarenlager = Global.WarenLager;
            oPicklistevorlage.dAngelegt = DateTime.Now;
            oPicklistevorlage.nIstVorlage = 0;
            oPicklistevorlage.kRollendeKommissionierungPickwagen = kRollendeKommissionierungPickwagen;


            // insertInDB returns the new record id, which is set back on the object before boxes
            // are copied and the reservation runs.
            oPicklistevorlage.kPicklisteVorlage = oPicklistevorlage.insertInDB();
            oPicklistevorlage.BoxenKopieren(kPicklisteVorlageAlt);
            // Reservieren yields the new pick list id when positive. The value -999999999 gets its
            // own message and is turned into 0. Other negatives keep their value in the message
            // and are returned, for example -3 gives a message containing -3 and returns -3. A
            // result of 0 gets a third message.
            kPicklisteNeu = oPicklistevorlage.Reservieren(0, 0, kRollendeKommissionierungPickwagen, 0);
            if (kPicklisteNeu == -999999999)
            {
                View.Assign("error", string.Format(Global.getText(203000089), kPicklisteNeu));
                kPicklisteNeu = 0;
            }
            else if (kPicklisteNeu < 0)
            {
                View.Assign("error", string.Format(Global.getText(203000087), kPicklisteNeu));
            }
            else if (kPicklisteNeu == 0)
            {
                View.Assign("error", Global.getText(203000088));
            }
            return kPicklisteNeu;
        }

        /// <summary>
        /// Loads the pick positions of the given pick list through fillPickPosToRollKomm.
        /// </summary>
        private cylatroPicklisteposList getPickPosOfPick(int kPickliste)
        {
            cylatroPicklisteposList lPPs = new cylatroPicklisteposList();
            lPPs.fillPickPosToRollKomm(kPickliste);
            return lPPs;
        }

        /// <summary>
        /// Checks whether the session article's location holds at least the session quantity,
        /// restricted to the entered best-before date and batch where those are mandatory. The
        /// mandatory flags are compared with the string "1".
        /// </summary>
        private bool isArticleWithAdditionalOnLoc()
        {
            string kChargePflicht = ((RollkommModel)Request.Session["rollkomm"]).nPPChargeMand;
            string kMHDPflicht = ((RollkommModel)Request.Session["rollkomm"]).nPPMhdMand;
            int kArtikel = ((RollkommModel)Request.Session["rollkomm"]).kPPArtikel;
            int kWarenlagerplatz = ((RollkommModel)Request.Session["rollkomm"]).kPPwarenlagerplatz;
            int linkmoduleType = 0;
            decimal fMenge = (decimal)((RollkommModel)Request.Session["rollkomm"]).fPPMenge;
            string strRetChargeMHD = "";
            string strMHD = "";
            string strCharge = "";
            // Starting with "1 = 1" lets each optional condition below be appended with a leading
            // "and".
            string strWhere = " WHERE 1 = 1 ";

            DateTime dMHD;
            if (kMHDPflicht == "1")
            {
                linkmoduleType = EingabenPruefer.PruefeMHD(Request["mhd"].asString(), out dMHD);
                if (linkmoduleType > 0)
                {
                    View.Assign("error", Global.getText(linkmoduleType));
                    return false;
                }
                strMHD = Request["mhd"].asString();
                // The stored best-before date is formatted with SQL Server style 104 (dd.mm.yyyy)
                // and compared to the raw input text.
                strWhere += " and CONVERT(varchar(255), tWarenlagerEingang.dMHD, 104) = @dMHD ";
            }

            if (kChargePflicht == "1")
            {
                linkmoduleType = EingabenPruefer.PruefeCharge(Request["charge"].asString());
                if (linkmoduleType > 0)
                {
                    View.Assign("error", Global.getText(linkmoduleType));
                    return false;
                }
                strCharge = Request["charge"].asString();
                strWhere += " and cChargenNr = @cCharge ";
            }

            // Menge eines Artikel an einem Warenlagerplatz ermitteln
            cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();
            string strSql = @"Select sum(tWarenLagerEingang.fAnzahlaktuell)  fAnzahlaktuell
                                from tWarenlagerEingang ";
            strWhere += @" and kwarenlagerplatz = @kWarenlagerPlatz and fAnzahlaktuell > 0
                                and kArtikel = @kArtikel";
            
            // All four parameters are always passed; @dMHD and @cCharge hold empty strings when
            // their condition is not part of the query.
            oEingang.fillFromDB(strSql + strWhere, true
                , new pelriTix("@kArtikel", kArtikel)
                , new pelriTix("@kWarenlagerPlatz", kWarenlagerplatz)
                , new pelriTix("@dMHD", strMHD)
                , new pelriTix("@cCharge", strCharge));
            // If no sum is read, -1 is used, which is below any non-negative target. Equal amounts
            // pass: a stock sum of 5 against a required 5 returns true.
            if (oEingang.GetDecimalOrDefault("fAnzahlaktuell", -1) >= fMenge)
            {
                return true;
            }
            View.Assign("error", Global.getText(203000082));
            return false;
        }

        /// <summary>
        /// Books out the gap between the target quantity and the picked quantity from the
        /// location's receipts for the session article, matching the model's best-before and batch
        /// values.
        /// </summary>
        private int bucheAus()
        {
            int kArtikel = ((RollkommModel)Request.Session["rollkomm"]).kPPArtikel;
            decimal fTmpMenge = (decimal)((RollkommModel)Request.Session["rollkomm"]).fPPMenge;
            decimal fMenge = (decimal)((RollkommModel)Request.Session["rollkomm"]).fPPVorgabeMenge;
            int kWarenlagerplatz = ((RollkommModel)Request.Session["rollkomm"]).kPPwarenlagerplatz;
            string kChargePflicht = ((RollkommModel)Request.Session["rollkomm"]).cPPCharge;
            string kMHDPflicht = ((RollkommModel)Request.Session["rollkomm"]).cPPMhd;
            cylatroWarenlagereingangList lWEs = new cylatroWarenlagereingangList();

            decimal fTMPToBook;
            // For example, a target of 10 with 6 picked leaves 4 to book out.
            decimal fDiff = fMenge - fTmpMenge;
            int ret = 0;
            // Wareneingänge holen, die Verfügbarkeiten ausbuchen bis die fMenge leer ist
            lWEs.getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenlagerplatz, Global.WarenLager, kMHDPflicht, kChargePflicht);
            fTMPToBook = 0;
            foreach (cylatroWarenlagereingang oEingang in lWEs)
            {
                // Each receipt is booked out by its free amount (current minus reserved for
                // picks), but never by more than is still missing. Example: fDiff 4, free amounts 3
                // then 5 gives 1 after the first and 0 after the second, then the loop stops.
                fTMPToBook = Math.Min((decimal)(oEingang.fAnzahlAktuell - oEingang.fAnzahlReserviertPickpos), fDiff);
                oEingang.BucheAus(fTMPToBook, "MDE Pick Minusbuchung", cylatroBuchungsartBase.Buchungsart.WAWIPROD_PICK_REDUCE_COUNT);
                fDiff = fDiff - fTMPToBook;
                if (fDiff <= 0)
                {
                    break;
                }
            };
            return ret;
        }

        /// <summary>
        /// Builds the counter text as picked quantity over quantity to pick for the session's pick
        /// list, for example "3 / 10", using double values.
        /// </summary>
        private void setCounter()
        {
            cylatroPickliste oPickliste = new cylatroPickliste();
            oPickliste.getPicklisteMengen(((RollkommModel)Request.Session["rollkomm"]).kPickliste);
            ((RollkommModel)Request.Session["rollkomm"]).cCounter = oPickliste.GetDoubleOrDefault("fPickedPickMenge") + " / " + oPickliste.GetDoubleOrDefault("fToPickMenge");
        }

        /// <summary>
        /// Validates best-before before batch and returns the first nonzero code. Each valid value
        /// is written to the model before the quantity check runs.
        /// </summary>
        private int checkEingabeundMenge(string cMHD, string cCharge)
        {
            int ret;
            if (((RollkommModel)Request.Session["rollkomm"]).oRollKommDaten.bMHDPflicht)
            {
                DateTime dMHD;
                // On success the parsed date is stored in short date format, which depends on the
                // current culture.
                ret = EingabenPruefer.PruefeMHD(cMHD, out dMHD);
                if (ret > 0)
                {
                    return ret;
                }
                ((RollkommModel)Request.Session["rollkomm"]).oRollKommDaten.cMHD = dMHD.ToShortDateString();
            }

            if (((RollkommModel)Request.Session["rollkomm"]).oRollKommDaten.bChargenPflicht)
            {
                ret = EingabenPruefer.PruefeCharge(cCharge);
                if (ret > 0)
                {
                    return ret;
                }
                ((RollkommModel)Request.Session["rollkomm"]).oRollKommDaten.cCharge = cCharge;
            }

            // pruefeMengeAufPlatz deciding there is not enough stock on the location yields the
            // fixed code 203000082; 0 means every check passed.
            if (!((RollkommModel)Request.Session["rollkomm"]).pruefeMengeAufPlatz())
            {
                return 203000082;
            } 
            return 0;
        }
    }
}
