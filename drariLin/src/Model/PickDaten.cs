/*
 * Holds the data of the one pick position the picker handles next, and carries out that pick.
 * fillWithNextPick walks a pick list's positions and copies the first one with nStatus below 20
 * into the properties. It then loads packaging units, supplier article numbers and stock entries
 * for that article and sums the quantities of all positions. Between that call and pickePick,
 * callers set the public fields cMHD, cCharge, fEingegebeneMenge and ePickButton. pickePick then
 * puts the entered quantity into the box and, depending on the chosen button, re-reserves, deletes
 * remaining positions or books out stock on the location.
 */
using prireTec.classes.solsaTec;
using cyteVo;
using drariLin.Core.Model;
using CYLATRO.Domain.Base;
using System;
using System.Collections;
using System.Data;
using System.Linq;

namespace drariLin.Model
{
    public class PickDaten
    {
        /// <summary>
        /// Batch and best-before values are set by the caller, and pickePick passes them to
        /// PutInBox as they stand.
        /// </summary>
        public string cMHD;
        public string cCharge;
        /// <summary>
        /// Quantity of the current position, taken from fPickMenge; isMindermenge and pickePick
        /// compare fEingegebeneMenge against it.
        /// </summary>
        public decimal fMenge;
        public decimal fEingegebeneMenge;
        /// <summary>
        /// pickePick reads this field to decide on ausbuchen, separately from the button passed as
        /// its parameter; fillWithNextPick resets it to None.
        /// </summary>
        public PickViewModel.PickButtons ePickButton;

        public int kPickliste { get; private set; }

        public int kArtikel { get; private set; }

        public int kWarenlagerplatz { get; private set; }

        public int kWarenlager { get; private set; }

        public string cWarenlagerPlatz { get; private set; }
        public string cArtNr { get; private set; }

        public string cArtName { get; private set; }

        public string cBarcode { get; private set; }

        public string cUPC { get; private set; }

        public string cISBN { get; private set; }

        public string cASIN { get; private set; }

        public string cHAN { get; private set; }

        public bool bMHDPflicht { get; private set; }

        public bool bChargenPflicht { get; private set; }

        public bool bMengeBestaetigen { get; private set; }

        public bool bTeilbar { get; private set; }
        /// <summary>
        /// Sum of fPickMenge over all positions passed to fillWithNextPick, open or not;
        /// fGesamtMengePicked sums only those with nStatus 20 or above.
        /// </summary>
        public decimal fGesamtMenge { get; private set; }
        public decimal fGesamtMengePicked { get; private set; }
        /// <summary>
        /// Property für die Gebindeliste
        /// </summary>
        public ArrayList lGebinde { get; private set; }
        /// <summary>
        /// Property für die Status-Anzeige.
        /// </summary>
        public ArrayList lArtikel { get; private set; }

        public ArrayList lLieferantenArtNr { get; private set; }
        #region Konstruktoren

        #endregion Konstruktoren

        #region Methoden
        /// <summary>
        /// Returns true when a position with nStatus below 20 exists. Example: statuses 20, 10, 10
        /// with fPickMenge 3, 2 and 5 give fGesamtMenge 10, fGesamtMengePicked 3, and fMenge 2 from
        /// the second position; the third position only adds to the total.
        /// </summary>
        public bool fillWithNextPick(cylatroPicklisteposList lPickpositionen)
        {
            bool gefundenePosition = false;
            // Totals restart at zero, so repeated calls on the same object do not accumulate.
            fGesamtMenge = fGesamtMengePicked = 0;

            foreach (cylatroPicklistepos oPicklistepos in lPickpositionen)
            {

                if (oPicklistepos.GetInt32OrDefault("nStatus", -1) < 20)
                {
                    fGesamtMenge += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                    // Only the first open position fills the properties; later open positions only
                    // add to fGesamtMenge.
                    if (gefundenePosition == false)
                    {
                        gefundenePosition = true;
                        this.kArtikel = oPicklistepos.kArtikel;
                        this.kWarenlagerplatz = oPicklistepos.kWarenlagerPlatz;
                        this.bMHDPflicht = oPicklistepos.GetInt32OrDefault("nMHD", -1) == 1;
                        this.bChargenPflicht = oPicklistepos.GetInt32OrDefault("nCharge", -1) == 1;
                        this.fMenge = oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                        this.cArtNr = oPicklistepos.GetStringOrDefault("cArtNr");
                        this.cArtName = oPicklistepos.GetStringOrDefault("cName");
                        this.cBarcode = oPicklistepos.GetStringOrDefault("cBarcode");
                        this.cISBN = oPicklistepos.GetStringOrDefault("cISBN");
                        this.cHAN = oPicklistepos.GetStringOrDefault("cHAN");
                        this.cUPC = oPicklistepos.GetStringOrDefault("cUPC");
                        this.cASIN = oPicklistepos.GetStringOrDefault("cASIN");
                        this.kPickliste = oPicklistepos.kPickliste;
                        this.cWarenlagerPlatz = oPicklistepos.GetStringOrDefault("cLagerPlatz");
                        this.kWarenlager = oPicklistepos.kWarenLager;
                        // Entered quantity and button are reset so that values from the previous
                        // position do not carry over.
                        this.fEingegebeneMenge = 0;
                        ePickButton = PickViewModel.PickButtons.None;
                        // This flag comes from the global warehouse options, not from the
                        // position.
                        this.bMengeBestaetigen = Core.Other.Global.Instance.cylatroWarenlager.WarenlagerOptionen.istMengeBestaetigen;
                        this.bTeilbar = oPicklistepos.GetInt32OrDefault("nTeilbar", -1) == 1;
                        // Empty by default; it is filled from the article's packaging units only
                        // when the position's bGebinde is 1.
                        this.lGebinde = new ArrayList();

                        if (oPicklistepos.GetInt32OrDefault("bGebinde", -1) == 1)
                        {
                            cylatroGebindeList gebindeList = new cylatroGebindeList();
                            gebindeList.fillByArtikel(oPicklistepos.kArtikel);
                            this.lGebinde = new ArrayList(gebindeList.Select((Func<cylatroGebinde, GebindeModel>)(gebinde => new GebindeModel(gebinde))).ToList<GebindeModel>());
                        }
                        this.lLieferantenArtNr = new ArrayList();
                        cylatroLiefartikelList liefList = new cylatroLiefartikelList();
                        // The article key is bound as a query parameter rather than concatenated
                        // into the SQL.
                        liefList.fillListFromDB("select cLiefArtNr from tliefartikel where tArtikel_kArtikel = @kArtikel ", false, new prireTec.pelriTix("@kArtikel", oPicklistepos.kArtikel));
                        this.lLieferantenArtNr = new ArrayList(liefList
                                                .Select((Func<cylatroLiefartikel, PickDatenLiefartikel>)(liefArt => new PickDatenLiefartikel(liefArt))).ToList<PickDatenLiefartikel>());
                        // These checks must run after bMHDPflicht and bChargenPflicht are set
                        // above, since they can only turn those flags off.
                        checkChargenPflicht();
                        checkMHDPflicht();
                        cylatroWarenlagereingangList listWE = new cylatroWarenlagereingangList();
                        // Stock entries of the article on this location with a count of at least 1
                        // become lArtikel; lArtikel is not assigned when no open position is
                        // found.
                        listWE.fillByArtikelOnLocationWithMinCount(this.kArtikel, this.kWarenlagerplatz, 1m);
                        this.lArtikel = new ArrayList(listWE
                                                .Select((Func<cylatroWarenlagereingang, PickDatenWarenlagereingang>)
                                                            (wareneingang => new PickDatenWarenlagereingang(wareneingang))).ToList<PickDatenWarenlagereingang>());
                    }
                }
                else
                {
                    // Positions with nStatus 20 or above count toward both totals.
                    fGesamtMenge += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                    fGesamtMengePicked += oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                }
            }

            // No open position left: the list is announced as changed. The list is taken from the
            // first position, or from kPickliste when the list is empty.
            if (!gefundenePosition)
            {
                cylatroPicklistepos oErstePos = lPickpositionen.FirstOrDefault();
                cylatroPickliste oPickliste = new cylatroPickliste(oErstePos != null ? oErstePos.kPickliste : kPickliste);
                cyteVo.cyteVo.NotifyReceiver(oPickliste, NotifyStatus.Changed);
            }

            return gefundenePosition;
        }

        /// <summary>
        /// True when less than the position's quantity was entered, e.g. 3 entered against fMenge
        /// 5.
        /// </summary>
        public bool isMindermenge()
        {
            return fEingegebeneMenge < this.fMenge;
        }

        /// <summary>
        /// Raises nPickPrio by 10 on every position of this pick list with the same location and
        /// article, then saves the list in one call.
        /// </summary>
        public void updatePrioForPick()
        {
            cylatroPicklisteposList lPlisteposForPick = new cylatroPicklisteposList();
            lPlisteposForPick.fillAllPickPosFromOnePick(this.kPickliste, this.kWarenlagerplatz, this.kArtikel);
            foreach (cylatroPicklistepos posPickForDelay in lPlisteposForPick)
            {
                posPickForDelay.nPickPrio += 10;
            }
            lPlisteposForPick.Save();
        }

        /// <summary>
        /// Returns the PutInBox result, 0 when nothing was entered, or 999999 when the entered
        /// quantity exceeds fMenge; in that last case nothing is logged, notified or re-reserved.
        /// </summary>
        public int pickePick(int kBenutzer, int kPickLhm, PickViewModel.PickButtons ePickbutton = PickViewModel.PickButtons.None)
        {
            cylatroPickliste oPickliste = new cylatroPickliste
            {
                kPickliste = kPickliste
            };

            int result = 0;
            // Example with fMenge 5: entering 3 or 5 goes into the box, entering 0 skips PutInBox,
            // and entering 6 returns early below.
            if (fEingegebeneMenge > 0 && fEingegebeneMenge <= fMenge)
            {
                result = oPickliste.PutInBox(
                   kArtikel,
                   cMHD,
                   cCharge,
                   fEingegebeneMenge,
                   0,
                   kPickLhm,
                   kWarenlagerplatz,
                   (int)cylatroPicklistepos.Pickpos.Picked,
                   kBenutzer);
            }
            else if (fEingegebeneMenge > 0)
            {
                return 999999;
            }

            // Logged on every call that gets this far, including an entered quantity of 0.
            zenreNo.Log(string.Format(Core.Other.Global.Instance.getText(203000625), cArtNr, fEingegebeneMenge, cWarenlagerPlatz), zenreNo.Typ.Commissioning, zenreNo.Vorgang.PickingPos, kBenutzer);

            // On a shortfall the outgoing-stock notice carries the full fMenge, not the
            // difference; it is skipped when the picker chose another MHD or batch.
            if (fEingegebeneMenge < this.fMenge && ePickbutton != PickViewModel.PickButtons.Anderes_MHD_Charge)
            {
                cylatroWarenlagerausgang oWaAusgang = new cylatroWarenlagerausgang
                {
                    kArtikel = this.kArtikel,
                    fAnzahl = (double)(this.fMenge),
                    kBenutzer = kBenutzer,
                    kWarenLagerPlatz = this.kWarenlagerplatz
                };

                cyteVo.cyteVo.NotifyReceiver(oWaAusgang, NotifyStatus.New);
            }


            // The switch uses the ePickbutton parameter, while the check below uses the
            // ePickButton field, so both can trigger actions in one call.
            switch (ePickbutton)
            {
                case PickViewModel.PickButtons.Neu_Reservieren:
                    neuReservieren(kBenutzer);
                    break;
                case PickViewModel.PickButtons.Nicht_Reservieren:
                    loescheRestPositionen();
                    break;
                default:
                    break;
            }
            if (this.ePickButton == PickViewModel.PickButtons.Ausbuchen)
            {
                ausbuchen(kBenutzer);
            }
            return result;
        }
        /// <summary>
        /// Keeps the MHD requirement only when getMhdOnPlatz returns more than 1 for this article
        /// and location; a false flag is never set to true here.
        /// </summary>
        public void checkMHDPflicht()
        {
            if (this.bMHDPflicht)
            {
                cylatroWarenlagereingangList oEingang = new cylatroWarenlagereingangList();
                this.bMHDPflicht = oEingang.getMhdOnPlatz(this.kArtikel, this.kWarenlagerplatz) > 1;
            }
        }

        /// <summary>
        /// Keeps the batch requirement only when getChargenOnPlatz returns more than 1 for this
        /// article and location; a false flag stays false.
        /// </summary>
        public void checkChargenPflicht()
        {
            if (this.bChargenPflicht)
            {
                cylatroWarenlagereingangList oEingang = new cylatroWarenlagereingangList();
                this.bChargenPflicht = oEingang.getChargenOnPlatz(this.kArtikel, this.kWarenlagerplatz) > 1;
            }
        }
        /// <summary>
        /// Mit OR- Picklisten
        /// </summary>
        /// <param name="kBenutzer"></param>
        private void neuReservieren(int kBenutzer)
        {
            // Calls neuReservieren on each position of the same pick list, location and article.
            cylatroPicklisteposList lPlisteposReserv = new cylatroPicklisteposList();
            lPlisteposReserv.fillAllPickPosFromOnePick(this.kPickliste, this.kWarenlagerplatz, this.kArtikel);
            foreach (cylatroPicklistepos posReserv in lPlisteposReserv)
            {
                posReserv.neuReservieren(kBenutzer);
            }
        }
        /// <summary>
        /// Mit OR- Picklisten
        /// </summary>
        private void loescheRestPositionen()
        {
            cylatroPicklisteposList lPlisteposReserv = new cylatroPicklisteposList();
            // Selects positions by location and article only, without kPickliste, and deletes them
            // from the database.
            lPlisteposReserv.fillAllPickPosFromOnePlatz(this.kWarenlagerplatz, this.kArtikel);
            lPlisteposReserv.deleteInDB();
        }
        /// <summary>
        /// Ausgebucht wird allein von diesem platz
        /// </summary>
        private void ausbuchen(int kBenutzer)
        {
            cylatroWarenlagereingangList lReingang = new cylatroWarenlagereingangList();
            lReingang.getWarenlagerEingaengeForWMSUmbuchung(this.kArtikel, this.kWarenlagerplatz, this.kWarenlager, "", "");
            decimal nMengeAusgebucht = 0;
            foreach (cylatroWarenlagereingang posWEing in lReingang)
            {
                // Books out only what is not reserved for picking: fAnzahlAktuell 8 with 3
                // reserved gives 5.
                decimal nMengeAusbuchen = (decimal)(posWEing.fAnzahlAktuell - posWEing.fAnzahlReserviertPickpos);
                posWEing.BucheAus(nMengeAusbuchen, "Fehlbestand beim Picken", cylatroBuchungsart.Buchungsart.Pick, 0, kBenutzer);
                nMengeAusgebucht += nMengeAusbuchen;
            }

            // Logs the sum booked out over all stock entries.
            zenreNo.Log(string.Format(Core.Other.Global.Instance.getText(203000626), cArtNr, nMengeAusgebucht, cWarenlagerPlatz), zenreNo.Typ.Commissioning, zenreNo.Vorgang.PickingPos, kBenutzer);
        }

        /// <summary>
        /// Returns cLagerPlatz of the nNumerOfPick-th position with nStatus below 20, counting from
        /// 1, or an empty string when there are fewer. Passing 0 or a negative number never
        /// matches. Example: 2 returns the second open position's location.
        /// </summary>
        public string GetPickPlatzVorschau(cylatroPicklisteposList lPickpositionen, int nNumerOfPick)
        {
            foreach (cylatroPicklistepos oPicklistepos in lPickpositionen.Where((Func<cylatroPicklistepos, bool>)(oPicklistepos => oPicklistepos.GetInt32OrDefault("nStatus", -1) < 20)))
            {
                nNumerOfPick--;
                if (nNumerOfPick == 0)
                {
                    return oPicklistepos.GetStringOrDefault("cLagerPlatz");
                }
            }

            return "";
        }
        #endregion Methoden
    }
}
