/*
 * Runs a step-by-step inventory count. setStep picks the storage bin or the article data each step
 * needs and passes it to oInventurViewModel, where the caller reads it back. State is shared
 * through kWmsInventur, oWarenlagerplatz and oInventurDaten. kWmsInventur has to be set before the
 * Warenlagerplatz step. A bin has to be chosen before the Artikel, MultiArtikel or saving calls,
 * because they read oWarenlagerplatz. saveArtikelList turns a list of entered counts into
 * inventory log rows, replacing the bin's earlier rows, and collects rejected entries in the view
 * model's error list.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Model;
using drariLin.Core.Other;
using System;
using System.Collections.Generic;

namespace drariLin.Model
{
    class InventurModel : BaseModel
    {
        /// <summary>
        /// User id fixed at construction; every log row written by this model is stamped with it.
        /// </summary>
        private int kBenutzer;

        /// <summary>
        /// Starts at 0 in the constructor; every bin and log query filters on it, so the caller
        /// sets it before driving any step.
        /// </summary>
        public int kWmsInventur { get; set; }

        public cylatroWarenlagerplatz oWarenlagerplatz { get; set; }

        /// <summary>
        /// Replaced with a fresh instance by several steps and by saveArtikelList for each entry,
        /// so values held here do not survive a step change.
        /// </summary>
        public InventurDaten oInventurDaten;

        public cylatroWmsinventurList lWmsInventuren { get; set; }

        private Global global { get; set; }

        private bool editModus = false;

        /// <summary>
        /// When set, a finished bin list does not end the count; the Warenlagerplatz step restarts
        /// at the first bin instead.
        /// </summary>
        public bool bInventurBearbeiten
        {
            get { return editModus; }
            set { editModus = value; }
        }

        public InventurViewModel oInventurViewModel = new InventurViewModel();

        public InventurModel(int kBenutzer)
        {
            kWmsInventur = 0;
            this.kBenutzer = kBenutzer;
            global = Global.Instance;
        }

        public void setStep(InventurViewModel.Step eNextStep)
        {
            switch (eNextStep)
            {
                case InventurViewModel.Step.InventurNummer:
                        oInventurViewModel.setStep(eNextStep
                                                    , lWmsInventuren);
                    break;

                case InventurViewModel.Step.Warenlagerplatz:

                    // Both objects are reset before the lookup, so a failed lookup leaves an empty
                    // bin rather than the previous one.
                    oWarenlagerplatz = new cylatroWarenlagerplatz();
                    oInventurDaten = new InventurDaten();
                    oInventurDaten.kWmsInventur = kWmsInventur;

                    // The setter also copies the bin name into the new oInventurDaten, which is
                    // why oInventurDaten is created first.
                    bool bPlatzVorhanden = setNextWarenlagerplatz();

                    if (bPlatzVorhanden){
                        oInventurViewModel.setStep(eNextStep, oInventurDaten);
                    }
                    else  //Wenn der nächste Platz nicht angezeigt werden kann wird auf auf den ersten Platze gesprungen. In der Hoffnung das man Bearbeiten darf
                    {
                        if (bInventurBearbeiten){
                            setFirstWarenlagerplatz();
                            oInventurViewModel.setStep(eNextStep, oInventurDaten);
                        }
                        else{
                            // Recursive call; the Finish step then shows the fresh oInventurDaten
                            // that holds only the inventory id.
                            setStep(InventurViewModel.Step.Finish);
                        }
                    }
                    
                    break;

                case InventurViewModel.Step.Artikel:

                    oInventurDaten = new InventurDaten();
                    oInventurDaten.kWmsInventur = kWmsInventur;
                    // Relies on a bin chosen earlier; oWarenlagerplatz is null if no
                    // Warenlagerplatz step or setPlatzIfInInventur ran.
                    oInventurDaten.cLagerplatzName = oWarenlagerplatz.cName;
                    cylatroWmsinventurlogList lLogs = new cylatroWmsinventurlogList();
                    lLogs.getArtikelMengen(kWmsInventur, oWarenlagerplatz.kWarenLagerPlatz, 0, true);
                    // The ArtikelUebersprungen button is offered only when the query returned at
                    // least one logged article quantity for this bin.
                    oInventurViewModel.setStep(eNextStep, oInventurDaten, lLogs.Count > 0 ? InventurViewModel.Buttons.ArtikelUebersprungen : InventurViewModel.Buttons.None, lLogs);
                    break;

                case InventurViewModel.Step.ChargeMHD:
                    // Reads the article loaded during the Artikel flow; marks batch and
                    // best-before entry as mandatory when the article's flags equal 1.
                    if(oInventurDaten.oArtikel.nCharge == 1){
                        oInventurDaten.nChargeMand = 1;
                    }
                    if(oInventurDaten.oArtikel.nMHD == 1){
                        oInventurDaten.nMHDMand = 1;
                    }
                    oInventurViewModel.setStep(eNextStep, oInventurDaten);

                    break;

                //Listenartikel
                case InventurViewModel.Step.MultiArtikel:

                    oInventurDaten = new InventurDaten();
                    oInventurDaten.kWmsInventur = kWmsInventur;
                    oInventurDaten.cLagerplatzName = oWarenlagerplatz.cName;
                    cylatroWmsinventurlogList lArtikel = new cylatroWmsinventurlogList();
                    lArtikel.getArtikelMengen(kWmsInventur, oWarenlagerplatz.kWarenLagerPlatz, 0, true);
                    oInventurViewModel.setStep(eNextStep, oInventurDaten, InventurViewModel.Buttons.None, lArtikel);
                    
                    break;

                case InventurViewModel.Step.MengenEingabe:

                    oInventurViewModel.setStep(eNextStep, oInventurDaten);
                    break;

                case InventurViewModel.Step.MengenCheck:

                    oInventurViewModel.setStep(eNextStep, oInventurDaten);
                    break;

                case InventurViewModel.Step.Finish:

                    oInventurViewModel.setStep(eNextStep, oInventurDaten);
                    break;
            }
        }

        /// <summary>
        /// Builds one log row from the current bin, user, inventory and the article, quantity,
        /// batch and best-before date in oInventurDaten, so oInventurDaten must describe the entry
        /// being logged. Nothing is saved here.
        /// </summary>
        public cylatroWmsinventurlog createWmsInventurlog()
        {
            cylatroWmsinventurlog oInventurLog = new cylatroWmsinventurlog {
                kWarenlagerPlatz = oWarenlagerplatz.kWarenLagerPlatz,
                dZeitstempel = DateTime.Now,
                kBenutzer = kBenutzer,
                kWmsInventur = kWmsInventur,
                cCharge = null
            };

            // oLog and oInventurLog refer to the same object, so the fields set below are part of
            // the returned row.
            cylatroWmsinventurlog oLog = oInventurLog;

            oLog.kArtikel = oInventurDaten.oArtikel.kArtikel;

            // DateTime.MinValue means no date was entered or parsed; then dMHD keeps its default.
            if (DateTime.MinValue != oInventurDaten.dMHD)
            {
                oLog.dMHD = oInventurDaten.dMHD;
            }

            if (!string.IsNullOrEmpty(oInventurDaten.cCharge))
            {
                oLog.cCharge = oInventurDaten.cCharge;
            }

            oLog.fAnzahl = oInventurDaten.fAnzahl;

            oLog.nTyp = 0; //Ein/Auslagerung

            return oInventurLog;
        }

        /// <summary>
        /// Takes the first entry of the inventory's bin list, so it depends on that query leaving
        /// out bins already done. Returns false on an empty list.
        /// </summary>
        private bool setNextWarenlagerplatz()
        {
            cylatroWarenlagerplatzList lWlps = new cylatroWarenlagerplatzList();
            lWlps.fillInvPlaetzeMde(kWmsInventur);
            if(lWlps.Count == 0){
                return false;
            }
            
            oWarenlagerplatz = lWlps[0];
            oInventurDaten.cLagerplatzName = oWarenlagerplatz.cName;
            return true;
        }

        /// <summary>
        /// Runs the same bin query and takes its first entry; false when the inventory has no bins
        /// in that list.
        /// </summary>
        private bool setFirstWarenlagerplatz()
        {
            cylatroWarenlagerplatzList lWlps = new cylatroWarenlagerplatzList();
            lWlps.fillInvPlaetzeMde(kWmsInventur);
            if (lWlps.Count == 0)
            {
                return false;
            }

            oWarenlagerplatz = lWlps[0];
            oInventurDaten.cLagerplatzName = oWarenlagerplatz.cName;
            return true;
        }

        /// <summary>
        /// Looks the bin up by name within the current inventory; an id of 0 means not found, and
        /// the current bin stays unchanged. Needs oInventurDaten to exist.
        /// </summary>
        public bool setPlatzIfInInventur(string cPlatz)
        {
            cylatroWarenlagerplatz oPlatz = new cylatroWarenlagerplatz();
            oPlatz.fillInvPlatzMde(kWmsInventur, cPlatz);
            if(oPlatz.kWarenLagerPlatz > 0){
                oWarenlagerplatz = oPlatz;
                oInventurDaten.cLagerplatzName = oPlatz.cName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads the bin from the database by id before setting the counted flag, so the save
        /// writes stored values rather than the in-memory copy.
        /// </summary>
        public void setPlatzToGezählt()
        {
            cylatroWarenlagerplatz oLagerplatz = new cylatroWarenlagerplatz();
            oLagerplatz.fillFromDB(oWarenlagerplatz.kWarenLagerPlatz);
            oLagerplatz.nInvGezaehlt=1;
            oLagerplatz.Save();
        }

        /// <summary>
        /// Writes the empty-bin log for the current bin, then sets the inventory status to 30.
        /// </summary>
        public void setEmptyPlatz()
        {
            cylatroWmsinventur.setWMSInventurlogWhenEmpty(kBenutzer, kWmsInventur, oWarenlagerplatz.kWarenLagerPlatz);
            setInvStatus(30);
        }

        /// <summary>
        /// The status is saved only if the inventory row was found, i.e. its loaded id is above 0.
        /// </summary>
        private void setInvStatus(int nInvStatus)
        {
            cylatroWmsinventur oInventur = new cylatroWmsinventur(kWmsInventur);
            if(oInventur.kWmsInventur > 0)
            {
                oInventur.nStatus = nInvStatus;
                oInventur.Save();
            }
        }

        /// <summary>
        /// Returns true only when no entry was rejected. Valid entries are still written when
        /// others fail, and the error list is rebuilt on every call.
        /// </summary>
        public bool saveArtikelList(List<ArtikelMDEModel> lInventurZaehlung)
        {
            oInventurViewModel.lErrorArtikel = new List<ArtikelMDEBackModel>();
            cylatroWmsinventurlogList lInventurzaehlungen = new cylatroWmsinventurlogList();
            foreach (var oArtikel in lInventurZaehlung)
            {
                jallaZa oNeuerArtikel = new jallaZa();
                int iFehlerNummer = 0;
                if (oArtikel.kArtikel > 0){
                    // With an article id the lookup by number is skipped, so iFehlerNummer stays 0
                    // for this entry.
                    oNeuerArtikel = new jallaZa(oArtikel.kArtikel);
                }
                else if  (oNeuerArtikel.FillWMSFromNumberOrGebinde(oArtikel.cEingabe,out iFehlerNummer)){
                    // A package entry scales the count by the package's fAnzahl, e.g. 3 packages
                    // of 12 give 36.
                    oArtikel.fMenge = oArtikel.fMenge * (decimal)oNeuerArtikel.GetDecimalOrDefault("fAnzahl", -1.0M);
                }

                //Wenn es den Artikel gibt
                if (oNeuerArtikel.kArtikel > 0)
                {
                    // Overwritten per entry because createWmsInventurlog reads its values from
                    // oInventurDaten.
                    oInventurDaten = new InventurDaten();
                    oInventurDaten.oArtikel = oNeuerArtikel;
                    oInventurDaten.fAnzahl = (double)oArtikel.fMenge;

                    if(!String.IsNullOrWhiteSpace(oArtikel.cCharge)){
                        oInventurDaten.cCharge = oArtikel.cCharge;
                    }

                    bool hasError = false;

                    if (!string.IsNullOrWhiteSpace(oArtikel.cMHD))
                    {
                        DateTime mhd;
                        if (!DateTime.TryParse(oArtikel.cMHD.Trim(), out mhd))
                        {
                            ArtikelMDEBackModel oFehlerArtikel = new ArtikelMDEBackModel(oArtikel.cEingabe, (float)oArtikel.fMenge, oArtikel.cCharge, mhd, "", "");
                            oFehlerArtikel.cError = Global.Instance.getText(201000006) + " - " + oArtikel.cMHD;
                            this.oInventurViewModel.lErrorArtikel.Add(oFehlerArtikel);
                            hasError = true;
                        }

                        // A failed parse leaves mhd at DateTime.MinValue; the entry is already
                        // rejected and gets no log row.
                        oInventurDaten.dMHD = mhd;
                    }

                    //Prüfung auf ganze Zahlen
                    if (!hasError)
                    {
                        if (!oNeuerArtikel.IstTeilbar)
                        {
                            // The quantity must have no fractional part, so "5" passes but
                            // "5.5" fails. Trailing zeros such as "5.0" pass.
                            if (oArtikel.fMenge != decimal.Truncate(oArtikel.fMenge))
                            {
                                ArtikelMDEBackModel oFehlerArtikel = new ArtikelMDEBackModel(oArtikel.cEingabe, (float)oArtikel.fMenge, oArtikel.cCharge, oInventurDaten.dMHD, "", "");
                                oFehlerArtikel.cError = Global.Instance.getText(201000031);
                                this.oInventurViewModel.lErrorArtikel.Add(oFehlerArtikel);
                                hasError = true;
                            }
                        }
                    }

                    if (!hasError)
                    {
                        cylatroWmsinventurlog oLog = createWmsInventurlog();
                        // A matching row already collected in this call absorbs the quantity, e.g.
                        // entries of 2 and 3 become one row of 5, with the later timestamp.
                        cylatroWmsinventurlog oCheckLog = lInventurzaehlungen.findInventurlog(oLog);
                        if (oCheckLog != null)
                        {
                            oCheckLog.fAnzahl += oLog.fAnzahl;
                            oCheckLog.dZeitstempel = oLog.dZeitstempel;
                            oCheckLog.kBenutzer = oLog.kBenutzer;
                        }
                        else
                        {
                            // Builds a second row rather than reusing oLog, so its timestamp is
                            // taken anew.
                            lInventurzaehlungen.Add(createWmsInventurlog());
                        }
                    }
                }
                else
                {
                    // Unknown article: the best-before date is parsed only to fill the error
                    // entry, and a missing value counts as empty.
                    DateTime mhd;
                    DateTime.TryParse((oArtikel.cMHD ?? string.Empty).Trim(), out mhd);

                    ArtikelMDEBackModel oFehlerArtikel = new ArtikelMDEBackModel(oArtikel.cEingabe, (float)oArtikel.fMenge, oArtikel.cCharge, mhd, "", "");
                    oFehlerArtikel.cError = Global.Instance.getText(iFehlerNummer);
                    this.oInventurViewModel.lErrorArtikel.Add(oFehlerArtikel);
                }
            }

            //Vor dem Saven die Einträge auf dem Platz asuchräumen
            if (lInventurzaehlungen.Count > 0 || oInventurViewModel.lErrorArtikel.Count == 0)
                DB.executeCommandSQL(string.Format("DELETE FROM tWmsinventurlog where tWmsinventurlog.kWarenlagerPlatz = {0} AND tWMSInventurLog.kWMSInventur = {1} ", oWarenlagerplatz.kWarenLagerPlatz, kWmsInventur));

            // The delete above is skipped when every entry failed, so the bin's earlier rows stay.
            // An empty input list deletes them and marks the bin empty.
            if (lInventurzaehlungen.Count == 0 && oInventurViewModel.lErrorArtikel.Count == 0)
            {
                // With no entries at all the bin is recorded as empty.
                setEmptyPlatz();
            }
            else
                foreach (cylatroWmsinventurlog oInventurzaehlung in lInventurzaehlungen)
                {
                    // The rows are written only after the delete, so they replace the bin's rows
                    // for this inventory.
                    oInventurzaehlung.createNewLog(this.global.WarenLager, false, true, true);
                }

            return (oInventurViewModel.lErrorArtikel.Count == 0);
        }
    }
}
