/*
 * Holds one pick step at a time, taken from a pick list's positions. fillWithNextPick must run
 * first: it adds up the open and finished quantities, copies the details of the first open
 * position (status below 20) and loads its packaging units, supplier article numbers and stock
 * entries. The caller then sets fEingegebeneMenge, cMHD, cCharge, nRoKoModus and the two button
 * fields before calling pickePick. pickePick books the entered quantity into a box, sends
 * notifications and writes a log entry. Depending on the buttons it then re-reserves, deletes the
 * remaining positions or books the stock out.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using drariLin.Core.Other;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;

namespace drariLin.Model {

    public class RollkommDaten{

        /// <summary>
        /// This and the other private-set properties are written only in fillWithNextPick, so they
        /// describe the first open position of the last list passed there.
        /// </summary>
        public int kPickliste { get; private set; }
        public int kArtikel { get; private set; }
        public int kWarenlagerplatz { get; private set; }
        public int kWarenlager { get; private set; }
        public string cWarenlagerPlatz { get; private set; }
        public string cArtNr { get; private set; }
        public string cArtName { get; private set; }
        /// <summary>
        /// Not filled by fillWithNextPick; the caller sets cMHD and cCharge, and pickePick hands
        /// them to PutInBox unchanged.
        /// </summary>
        public string cMHD;
        public string cCharge;
        /// <summary>
        /// Holds -1 when the position has no kBestellung value.
        /// </summary>
        public int kBestellung { get; set; }
        public string cUPC { get; private set; }
        public string cISBN { get; private set; }
        public string cHAN { get; private set; }
        public string cASIN { get; private set; }
        public string cBarcode { get; private set; }
        public bool bMHDPflicht { get; private set; }
        public bool bChargenPflicht { get; private set; }
        public bool bMengeBestaetigen { get; private set; }
        public bool bTeilbar { get; private set; }
        /// <summary>
        /// fGesamtMenge sums fPickMenge over every position; fGesamtMengePicked sums only positions
        /// with status 20 or more. For example, one open position of 5 and one finished position of
        /// 3 give 8 and 3.
        /// </summary>
        public decimal fGesamtMenge { get; private set; }
        public decimal fGesamtMengePicked { get; private set; }
        /// <summary>
        /// fMenge is the quantity of the first open position. fEingegebeneMenge is reset to 0 on
        /// each fill and is compared against fMenge.
        /// </summary>
        public decimal fMenge;
        public decimal fEingegebeneMenge;
        /// <summary>
        /// fillWithNextPick resets ePickButton to None but leaves ePickButton2 as it was.
        /// </summary>
        public RollkommViewModel.PickButtons ePickButton;
        public RollkommViewModel.PickButtons ePickButton2;
        public string cBoxAktuell { get; set; }
        public int kLhmBox { get; set; }
        public int nLhmBoxAnzahl { get; set; }
        /// <summary>
        /// A value of 1 makes pickePick book with status 20 instead of 30.
        /// </summary>
        public int nRoKoModus;

        public ArrayList lGebinde { get; private set; }
        public ArrayList lArtikel { get; private set; }
        public ArrayList lLieferantenArtNr { get; private set; }

        /// <summary>
        /// Returns true when an open position was loaded. When there is none, only the totals
        /// change and all other members keep their earlier values. An empty list returns false and
        /// sends nothing.
        /// </summary>
        public bool fillWithNextPick(cylatroPicklisteposList lPickpositionen){

            bool blarePick = false;

            // The totals are reset so that they cover only the list given in this call.
            fGesamtMenge = fGesamtMengePicked = 0;

            foreach (cylatroPicklistepos oPicklistepos in lPickpositionen){

                // A position without nStatus reads as -1 and therefore counts as open.
                if (oPicklistepos.GetInt32OrDefault("nStatus", -1) < 20){

                    fGesamtMenge += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);

                    // Only the first open position loads details; later open ones only add to
                    // fGesamtMenge.
                    if (blarePick == false){

                        blarePick = true;
                        
                        kArtikel = oPicklistepos.kArtikel;
                        kWarenlagerplatz = oPicklistepos.kWarenlagerPlatz;
                        // Both flags become true only when the stored value is exactly 1.
                        bMHDPflicht = oPicklistepos.GetInt32OrDefault("nMHD", -1) == 1;
                        bChargenPflicht = oPicklistepos.GetInt32OrDefault("nCharge", -1) == 1;
                        fMenge = oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                        cArtNr = oPicklistepos.GetStringOrDefault("cArtNr", null);
                        cArtName = oPicklistepos.GetStringOrDefault("cName", null);
                        cBarcode = oPicklistepos.GetStringOrDefault("cBarcode", null);
                        kPickliste = oPicklistepos.kPickliste;
                        cWarenlagerPlatz = oPicklistepos.GetStringOrDefault("cLagerPlatz", null);
                        kWarenlager = oPicklistepos.kWarenLager;
                        kBestellung = oPicklistepos.GetInt32OrDefault("kBestellung", -1);
                        cISBN = oPicklistepos.GetStringOrDefault("cISBN", null);
                        cHAN = oPicklistepos.GetStringOrDefault("cHAN", null);
                        cASIN = oPicklistepos.GetStringOrDefault("cASIN", null);
                        cUPC = oPicklistepos.GetStringOrDefault("cUPC", null);

                        // The confirmation setting is read from the global warehouse options on
                        // every fill.
                        bMengeBestaetigen = Global.Instance.cylatroWarenlager.WarenlagerOptionen.istMengeBestaetigen;

                        fEingegebeneMenge = 0;

                        cBoxAktuell = "";
                        kLhmBox = 0;

                        ePickButton = RollkommViewModel.PickButtons.None;

                        bTeilbar = oPicklistepos.GetInt32OrDefault("nTeilbar", -1) == 1;

                        // Reset to empty so that an article without bGebinde == 1 keeps no units
                        // from an earlier pick.
                        lGebinde = new ArrayList();

                        if (oPicklistepos.GetInt32OrDefault("bGebinde", -1) == 1){

                            // This local shadows the property, which is why the assignment below
                            // uses this.
                            cylatroGebindeList lGebinde = new cylatroGebindeList();
                    
                            lGebinde.fillByArtikel(oPicklistepos.kArtikel);

                            this.lGebinde = new ArrayList(lGebinde.Select(gebinde => new GebindeModel(gebinde)).ToList());
                        }

                        lLieferantenArtNr = new ArrayList();

                        cylatroLiefartikelList liefartikel = new cylatroLiefartikelList();

                        liefartikel.fillListFromDB("select cLiefArtNr from tliefartikel where tArtikel_kArtikel = @kArtikel ", false, new pelriTix("@kArtikel", oPicklistepos.kArtikel));

                        lLieferantenArtNr = new ArrayList(liefartikel.Select(liefArt => new PickDatenLiefartikel(liefArt)).ToList());

                        // Both checks read kArtikel and kWarenlagerplatz, so they must run after
                        // those are set above.
                        checkChargenPflicht();
               
                        checkMHDPflicht();

                        cylatroWarenlagereingangList lWarenlagereingang = new cylatroWarenlagereingangList();

                        // fMenge of this position is passed as the third argument.
                        lWarenlagereingang.fillByArtikelOnLocationWithMinCount(kArtikel, kWarenlagerplatz, fMenge);

                        lArtikel = new ArrayList(lWarenlagereingang.Select(warenlagereingang => new PickDatenWarenlagereingang(warenlagereingang)).ToList());
                    }
                }else{

                    // Finished positions count toward both totals.
                    fGesamtMenge += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                    fGesamtMengePicked += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                }
            }

            // This sits after the loop. When no open position was found, one notification goes
            // out for the pick list of this list's positions.
            if (!blarePick && lPickpositionen.Any()){

                // The notification uses the pick list key of the first position in the list.
                cylatroPickliste oPickliste = new cylatroPickliste(lPickpositionen.First().kPickliste);

                cyteVo.cyteVo.NotifyReceiver(oPickliste, (int)cyteVoHauptuebergabe.Pickliste, NotifyArguments.WMSMDE);
            }

            return blarePick;
        }

        public bool isMindermenge(){
           
            // With fMenge 5, entering 3 gives true and entering 5 gives false.
            return fEingegebeneMenge < fMenge;
        }

        /// <summary>
        /// Adds 10 to nPickPrio of every position that matches this pick list, location, article
        /// and order, then saves them in a single call.
        /// </summary>
        public void updatePrioForPick(){

            cylatroPicklisteposList picklistepos = new cylatroPicklisteposList();

            picklistepos.fillAllPickPosFromOnePickRoKo(kPickliste, kWarenlagerplatz, kArtikel, kBestellung);

            foreach (cylatroPicklistepos pos in picklistepos){
         
                pos.nPickPrio += 10;
            }

            picklistepos.Save();
        }

        /// <summary>
        /// Returns the PutInBox result, 0 when nothing was booked, or 999999 when the entered
        /// quantity is above fMenge. In that last case it returns early, so nothing is logged and
        /// no follow-up step runs.
        /// </summary>
        public int pickePick(int kBenutzer, int kPickLhm){

            cylatroPickliste oPickliste = new cylatroPickliste();

            oPickliste.kPickliste = kPickliste;

            int nPickStatus = 30;
            int retVal = 0;

            // With fMenge 5: entering 0 skips the booking but still logs and runs the follow-ups,
            // entering 3 books 3, and entering 6 returns 999999.
            if (fEingegebeneMenge > 0 && fEingegebeneMenge <= fMenge){

                if (nRoKoModus == 1){

                    nPickStatus = 20;
                }

                retVal = oPickliste.PutInBox(kArtikel, cMHD, cCharge, fEingegebeneMenge, kBestellung, kPickLhm, kWarenlagerplatz, nPickStatus, kBenutzer);

                if (cyteVo.cyteVo.somethingToDo((int)cyteVoHauptuebergabe.Bestellung, (int)cyteVoFunktionsgruppe.BestellungPacken)){

                    cylatroBestellung oBestellung = new cylatroBestellung();

                    oBestellung.fillByBestellungInBoxGesplittetVon(kBestellung, kPickLhm);

                    // The order notification is built from this object's kBestellung, not from the
                    // key loaded into oBestellung.
                    if (oBestellung.kBestellung > 0){
                        
                        cylatroAuftrag oAuftrag = new cylatroAuftrag(kBestellung);

                        cyteVo.cyteVo.NotifyReceiver(oAuftrag, (int)cyteVoFunktionsgruppe.BestellungPacken, NotifyArguments.WMSMDE);
                    }
                }
            }else if (fEingegebeneMenge > 0){

                return 999999;
            }

            // The log entry is written even when the entered quantity is 0.
            zenreNo.Log(string.Format(Global.Instance.getText(203000627), cArtNr, fEingegebeneMenge, cWarenlagerPlatz), zenreNoBase.Typ.INFO, zenreNoBase.Vorgang.KOMM, kBenutzer);

            // The notification carries the full fMenge as fAnzahl, not the missing difference:
            // with fMenge 5 and 3 entered, fAnzahl is 5.0.
            if (fEingegebeneMenge < fMenge && ePickButton2 != RollkommViewModel.PickButtons.Anderes_MHD_Charge){
             
                cylatroWarenlagerausgang oWarenlagerausgang = new cylatroWarenlagerausgang();

                oWarenlagerausgang.kArtikel = kArtikel;
                oWarenlagerausgang.fAnzahl = (double)fMenge;
                oWarenlagerausgang.kBenutzer = kBenutzer;
                oWarenlagerausgang.kWarenLagerPlatz = kWarenlagerplatz;

                cyteVo.cyteVo.NotifyReceiver(oWarenlagerausgang, (int)cyteVoStammdaten.Warenlagerausgang, NotifyArguments.WMSMDE);
            }

            // Only these two values of ePickButton2 act here; the others fall through.
            switch (ePickButton2){

                case RollkommViewModel.PickButtons.Neu_Reservieren:

                    neuReservieren(kBenutzer);
                    break;

                case RollkommViewModel.PickButtons.Nicht_Reservieren:

                    loescheRestPositionen();
                    break;
            }

            // This is checked separately from ePickButton2, so re-reserving or deleting and
            // booking out can both happen in one call.
            if (ePickButton == RollkommViewModel.PickButtons.Ausbuchen){

                ausbuchen(kBenutzer);
            }

            return retVal;
        }

        /// <summary>
        /// Can only clear the flag: it stays true only when getMhdOnPlatz returns more than 1 for
        /// this article and location.
        /// </summary>
        public void checkMHDPflicht(){

            if (bMHDPflicht){

                cylatroWarenlagereingangList lWarenlagereingang = new cylatroWarenlagereingangList();

                bMHDPflicht = lWarenlagereingang.getMhdOnPlatz(kArtikel, kWarenlagerplatz) > 1;
            }
        }

        /// <summary>
        /// Can only clear the flag, in the same way as checkMHDPflicht but using getChargenOnPlatz.
        /// </summary>
        public void checkChargenPflicht(){

            if (bChargenPflicht){

                cylatroWarenlagereingangList lWarenlagereingang = new cylatroWarenlagereingangList();

                bChargenPflicht = lWarenlagereingang.getChargenOnPlatz(kArtikel, kWarenlagerplatz) > 1;
            }
        }

        /// <summary>
        /// Uses the same four-key selection as updatePrioForPick.
        /// </summary>
        private void neuReservieren(int kBenutzer){

            cylatroPicklisteposList picklistepos = new cylatroPicklisteposList();

            picklistepos.fillAllPickPosFromOnePickRoKo(kPickliste, kWarenlagerplatz, kArtikel, kBestellung);

            foreach (cylatroPicklistepos pos in picklistepos){

                pos.neuReservieren(kBenutzer);
            }
        }

        /// <summary>
        /// Selects only by location and article, not by pick list or order, so it can reach
        /// positions of other pick lists. The selected positions are deleted through
        /// deleteInDB(true).
        /// </summary>
        private void loescheRestPositionen(){

            cylatroPicklisteposList picklistepos = new cylatroPicklisteposList();

            picklistepos.fillAllPickPosFromOnePlatz(kWarenlagerplatz, kArtikel);

            picklistepos.deleteInDB(true);
        }

        /// <summary>
        /// For each stock entry, books out the current amount minus the amount reserved by pick
        /// positions, then logs the total. An entry with 10 current and 4 reserved books out 6.
        /// </summary>
        private void ausbuchen(int kBenutzer){

            cylatroWarenlagereingangList warenlagereingang = new cylatroWarenlagereingangList();

            warenlagereingang.getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenlagerplatz, kWarenlager, "", "");

            decimal fAusbuchMenge = 0;

            foreach (cylatroWarenlagereingang eingang in warenlagereingang){

                // This local fMenge shadows the field of the same name.
                decimal fMenge = (decimal)(eingang.fAnzahlAktuell - eingang.fAnzahlReserviertPickpos);

                eingang.BucheAus(fMenge, "Fehlbestand beim Picken", cylatroBuchungsart.Buchungsart.FehlbestandPicken, 0, kBenutzer);

                fAusbuchMenge += fMenge;
            }

            zenreNo.Log(string.Format(Global.Instance.getText(203000626), cArtNr, fAusbuchMenge, cWarenlagerPlatz), zenreNoBase.Typ.INFO, zenreNoBase.Vorgang.KOMM, kBenutzer);
        }

        /// <summary>
        /// nNumerOfPick is 1-based over the open positions: 1 gives the first one's location. A
        /// value of 0 or less, or one larger than the number of open positions, returns "".
        /// </summary>
        public string GetPickPlatzVorschau(cylatroPicklisteposList lPickpositionen, int nNumerOfPick){

            IEnumerable<cylatroPicklistepos> oPositionList = lPickpositionen.Where(oPicklistepos => oPicklistepos.GetInt32OrDefault("nStatus", -1) < 20);

            foreach (cylatroPicklistepos oPicklistepos in oPositionList){

                nNumerOfPick--;

                if (nNumerOfPick == 0){

                    return oPicklistepos.GetStringOrDefault("cLagerPlatz", null);
                }
            }

            return "";
        }
    }
}
