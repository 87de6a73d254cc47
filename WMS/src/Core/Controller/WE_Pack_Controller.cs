/*
 * Decides whether an incoming article quantity can go straight to an open order, and if so records
 * a pick list with one position for it. CheckeArtikelInLHM is the entry point: it resets the
 * shared fields, collects candidate orders for the article and passes them to
 * erstellePicklisteFuerBestellpos. That method asks findeLHMFuerBestellung, or the box-only
 * variant, about each order in turn and builds the pick list and position for the first order that
 * matches. The chosen LHM, pick list, position and order stay in the public fields.
 * aktuellePickposInBoxLegen must then be called on the same instance to book the position into
 * that LHM, or to roll it back.
 */
using System.Linq;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using prireTec;

namespace WMS.Core.Controller
{
    public class WE_Pack_Controller
    {
        /// <summary>
        /// Set by erstellePicklisteFuerBestellpos on success. CheckeArtikelInLHM sets it to null
        /// first, so it stays null when no order matched and must be checked before
        /// aktuellePickposInBoxLegen.
        /// </summary>
        public cylatroPicklistepos oPickpos;
        /// <summary>
        /// Pick list created for the matched order; aktuellePickposInBoxLegen deletes it and sets
        /// this field to null when its last position is removed.
        /// </summary>
        public cylatroPickliste oPickliste;
        public cylatroBestellung oBestellung;
        /// <summary>
        /// Created up front so kLHM can be read before any search. findeLHMFuerBestellung either
        /// fills this instance from the database or replaces it, and its kLHM is the key later
        /// passed to InBoxLegen.
        /// </summary>
        public cylatroLhm oLHM = new cylatroLhm();

        public WE_Pack_Controller()
        {
        }

        /// <summary>
        /// Books the current pick position into the LHM in oLHM with its full fAnzahl and the given
        /// cChargenNr and cMHD, returning true when InBoxLegen gives zero or more. If the status is
        /// already InBoxLiegt or later, nothing happens and false is returned. Needs oPickpos,
        /// oPickliste and oLHM from a successful erstellePicklisteFuerBestellpos.
        /// </summary>
        public bool aktuellePickposInBoxLegen(string cChargenNr = "", string cMHD = "")
        {
            if ((int)this.oPickpos.Status.nStatus < (int)cylatroPicklisteposstatusBase.Status.InBoxLiegt)
            {
                if (this.oPickpos.InBoxLegen((int)oLHM.kLHM, (decimal)oPickpos.fAnzahl, cChargenNr, cMHD, cylatroPicklisteposstatusBase.Status.InBoxLiegt) >= 0)
                    return true;
                // Booking failed: the position is removed, and its pick list too if it then has no
                // positions left.
                oPickpos.Delete();
                cylatroPicklistepos cylatroPicklisteposobj = new cylatroPicklistepos();
                // Loads the first remaining position of the pick list; the code treats a
                // kPicklistePos of 0 afterwards as no position left, so the empty pick list is
                // deleted.
                cylatroPicklisteposobj.fillFromDB(string.Format("Select * From tPicklistepos where kPickliste = {0}", (object)oPickliste.kPickliste));
                if ((int)cylatroPicklisteposobj.kPicklistePos == 0)
                {
                    oPickliste.Delete();
                    this.oPickliste = (cylatroPickliste)null;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns EazyShippingDurchfuehren when the order is covered as a whole,
        /// VersandboxenDurchfuehren when an LHM for the order is found or assigned, otherwise
        /// KeinAuftragGefunden. The cases are tried in order and the first that succeeds wins; any
        /// LHM found is left in oLHM.
        /// </summary>
        public Ergebnis_WE_Pack_Controller findeLHMFuerBestellung(cylatroBestellung oBestellung, decimal dMaxBuchungsmenge)
        {

            // First case: total and open quantity are both 1 and the nWADirektAusWE1Artikel option
            // is on; the query must then confirm a summed quantity of exactly 1.
            if (oBestellung.GetDecimalOrDefault("fGesamtAnzahl", -1) == 1 && oBestellung.GetDecimalOrDefault("fAnzahlOffen", -1) == 1 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE1Artikel == 1)
            {
                // Sums nAnzahl over positions of type 1 or 11 whose article is stock-active, not
                // variation stock, not a parent and has no active teigenschaft row, leaving out
                // positions whose kBestellStueckliste equals their own kBestellPos.
                string EinePosInBestellung = DB.getScalar(string.Format(@"select SUM(nAnzahl) as nAnzahl
                                                                                from tbestellpos
                                                                                JOIN Versand.vBestellPosLieferInfo ON tBestellpos.kBestellPos = Versand.vBestellPosLieferInfo.kBestellPos
                                                                                JOIN tArtikel ON tArtikel.kArtikel =  tbestellpos.tArtikel_kArtikel
                                                                                WHERE tbestellpos.tbestellung_kbestellung = {0}
                                                                                AND (tbestellpos.nType = 1  or tBestellpos.nType = 11)
                                                                                AND (tbestellpos.kBestellStueckliste != tbestellpos.kBestellPos OR tbestellpos.kBestellStueckliste = 0)
                                                                                AND tArtikel.cLagerAktiv = 'Y'
                                                                                AND tArtikel.cLagerVariation <> 'Y' 
                                                               
                                                                                AND (tArtikel.nIstVater = 0) 
                                                                                AND (NOT EXISTS (SELECT kEigenschaft
				                                                                                FROM dbo.teigenschaft
				                                                                                WHERE cAktiv = 'Y' AND kArtikel = dbo.tartikel.kArtikel))", oBestellung.kBestellung), new pelriTix[0]);
                decimal AnzahlArtikelImAuftrag;
                // If the scalar does not parse as a decimal, AnzahlArtikelImAuftrag stays 0 and
                // this case is skipped.
                decimal.TryParse(EinePosInBestellung, out AnzahlArtikelImAuftrag);
                if (AnzahlArtikelImAuftrag == 1)
                    return Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren;
            }
            // Second case: total equals open quantity and the open quantity fits within
            // dMaxBuchungsmenge; for example, open 3 with a limit of 5 qualifies and open 6 does
            // not.
            if (oBestellung.GetDecimalOrDefault("fGesamtAnzahl", -1) == oBestellung.GetDecimalOrDefault("fAnzahlOffen", -1) && oBestellung.GetDecimalOrDefault("fAnzahlOffen", -1) <= dMaxBuchungsmenge && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE1Artikel == 1)
            {
                string AnzahlArtikelInBstl = DB.getScalar(string.Format(@"select SUM(nAnzahl) as nAnzahl
                                                                                from tbestellpos
                                                                                JOIN Versand.vBestellPosLieferInfo ON tBestellpos.kBestellPos = Versand.vBestellPosLieferInfo.kBestellPos 
                                                                                JOIN tArtikel ON tArtikel.kArtikel =  tbestellpos.tArtikel_kArtikel
                                                                                WHERE tbestellpos.tbestellung_kbestellung = {0}
                                                                                AND (tbestellpos.nType = 1  or tBestellpos.nType = 11)
                                                                                AND (tbestellpos.kBestellStueckliste != tbestellpos.kBestellPos OR tbestellpos.kBestellStueckliste = 0)
                                                                                AND tArtikel.cLagerAktiv = 'Y'
                                                                                AND tArtikel.cLagerVariation <> 'Y' 
                                                                                AND (tArtikel.nIstVater = 0) 
                                                                                AND (NOT EXISTS (SELECT kEigenschaft
				                                                                                FROM dbo.teigenschaft
				                                                                                WHERE cAktiv = 'Y' AND kArtikel = dbo.tartikel.kArtikel))", oBestellung.kBestellung), new pelriTix[0]);
                decimal ArtAnzahl;
                decimal.TryParse(AnzahlArtikelInBstl, out ArtAnzahl);
                decimal BstlAnzahl = oBestellung.GetDecimalOrDefault("fAnzahlOffen", -1);
                // The summed quantity from the same query must not exceed the open quantity; a sum
                // of 3 with 3 open gives EazyShippingDurchfuehren.
                if (ArtAnzahl <= BstlAnzahl)
                    return Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren;
            }
            // The licence result gates both LHM cases below, except that the nVorkommissionieren
            // flag alone is enough for the last one.
            bool licence = GlobalWMS.Instance.checkLicence(melveFen.Classes.License.Config.Applications.WMS);
            if (licence && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE == 1 && oBestellung.GetInt32OrDefault("nBoxExistiert", -1) == 1 )
            {
                // Loads into the existing oLHM the LHM in this warehouse whose status row belongs
                // to the order and has nStatus 20.
                oLHM.fillFromDB(string.Format(@"SELECT * 
                                                FROM  tLHM
                                                JOIN tLHMStatus ON tLHM.kLHMStatus = tLHMStatus.kLHMStatus
                                                WHERE tLHMStatus.kBestellung = {0}
                                                AND tLHM.kWarenlager = {1}
                                                AND tLHMStatus.nStatus = 20", oBestellung.kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager));
                if (oLHM.kLHM > 0)
                    return Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren;
            }
            // && binds tighter than ||, so this reads as (licence and both options on) or the
            // order has nVorkommissionieren 1.
            if (licence && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE == 1 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegen == 1 || oBestellung.GetInt32OrDefault("nVorkommissionieren", -1) == 1)
            {
                // A fresh instance, so no record loaded by the previous case is reused.
                this.oLHM = new cylatroLhm();
                this.oLHM.getBoxFromVersand(oBestellung.kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nArtikelAttributeBeachten);
                // Fill check: with nLhmFrei 3 and nLhmGesammt 20 the value is 15, and with the
                // option set to 20 the search stops because 15 <= 20. The nLhmGesammt > 0 test
                // prevents division by zero.
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent > 0 && oLHM.GetDecimalOrDefault("nLhmGesammt", -1) > 0)
                {
                    decimal dAuslastungImProzent = oLHM.GetDecimalOrDefault("nLhmFrei", -1) / oLHM.GetDecimalOrDefault("nLhmGesammt", -1) * 100;
                    if (dAuslastungImProzent <= (decimal)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent)
                        return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
                }
                if ((int)this.oLHM.kLHM > 0)
                {
                    // An LHM not in status Gescannt must first be bound to the order; if
                    // CheckAndSetBestellungOnLhm refuses, the order is not used.
                    if ((int)this.oLHM.Status.nStatus != (int)cylatroLhmstatusBase.eStatus.Gescannt)
                    {
                        if (!this.oLHM.CheckAndSetBestellungOnLhm(oBestellung.kBestellung))
                            return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
                    }
                    // Sets nVorkommissionieren for the signed-in user, which on later calls lets
                    // the flag alone satisfy the conditions above.
                    if (oBestellung.GetInt32OrDefault("nVorkommissionieren", -1) != 1)
                        oBestellung.setBestellungToVorkommisioniern(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);
                    return Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren;
                }
                return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
            }
            return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
        }

        /// <summary>
        /// Same logic as the last case of findeLHMFuerBestellung, but without the licence and
        /// nWADirektAusWE checks and without the EazyShipping cases; used when bNurZulaufBoxen is
        /// true.
        /// </summary>
        public Ergebnis_WE_Pack_Controller findeLHMFuerBestellungNurVersandboxen(cylatroBestellung oBestellung)
        {
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegen == 1 || oBestellung.GetInt32OrDefault("nVorkommissionieren", -1) == 1)
            {
                this.oLHM = new cylatroLhm();
                this.oLHM.getBoxFromVersand(oBestellung.kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nArtikelAttributeBeachten);
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent > 0 && oLHM.GetDecimalOrDefault("nLhmGesammt", -1) > 0)
                {
                    decimal dAuslastungImProzent = oLHM.GetDecimalOrDefault("nLhmFrei", -1) / oLHM.GetDecimalOrDefault("nLhmGesammt", -1) * 100;
                    if (dAuslastungImProzent <= (decimal)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent)
                        return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
                }
                if ((int)this.oLHM.kLHM > 0)
                {
                    if ((int)this.oLHM.Status.nStatus != (int)cylatroLhmstatusBase.eStatus.Gescannt)
                    {
                        if (!this.oLHM.CheckAndSetBestellungOnLhm(oBestellung.kBestellung))
                            return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
                    }
                    if (oBestellung.GetInt32OrDefault("nVorkommissionieren", -1) != 1)
                        oBestellung.setBestellungToVorkommisioniern(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);
                    return Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren;
                }
                return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
            }
            return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
        }

        /// <summary>
        /// Walks the candidate orders in list order and, for the first one accepted, creates one
        /// pick list with one position and returns that result. Only one order is handled per call;
        /// dMaxBuchungsmenge is passed by ref and reduced by the booked quantity.
        /// </summary>
        public Ergebnis_WE_Pack_Controller erstellePicklisteFuerBestellpos(cylatroBestellungList lBestellungen, ref decimal dMaxBuchungsmenge, int kWarenLagerEingang, jallaZa oArtikel, int kWarenLagerPlatz, bool bNurZulaufBoxen = false)
        {
            foreach (cylatroBestellung oBestellung in (List<cylatroBestellung>)lBestellungen)
            {
                // Nothing left to book; if the value is 0 or less on entry, no order is tried.
                if (dMaxBuchungsmenge <= 0)
                    return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;

                Ergebnis_WE_Pack_Controller Re;
                if (bNurZulaufBoxen)
                {
                     Re = this.findeLHMFuerBestellungNurVersandboxen(oBestellung);
                }
                else
                {
                      Re = this.findeLHMFuerBestellung(oBestellung, dMaxBuchungsmenge);
                }
                if (Re == Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren
                    || Re == Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren)
                {
                    this.oPickliste = new cylatroPickliste();
                    this.oPickliste.kWarenLager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                    // The template key records the outcome: -1 for EazyShippingDurchfuehren, -2
                    // for VersandboxenDurchfuehren.
                    this.oPickliste.kPicklistenVorlage = Re == Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren ? -1 : -2;
                    // Inserted first so kPickliste is set before the position references it.
                    this.oPickliste.insertInDB();
                    this.oPickpos = new cylatroPicklistepos();
                    this.oPickpos.kPickliste = this.oPickliste.kPickliste;
                    this.oPickpos.kWarenLager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                    this.oPickpos.kWarenLagerEingang = kWarenLagerEingang;
                    this.oPickpos.kBestellPos = oBestellung.GetInt32OrDefault("kBestellPos", -1);
                    this.oPickpos.kArtikel = oArtikel.kArtikel;
                    this.oPickpos.kBestellung = oBestellung.GetInt32OrDefault("kBestellung", -1);
                    this.oPickpos.kWarenlagerPlatz = kWarenLagerPlatz;
                    // Books the smaller of open and remaining quantity: remaining 5 with 3 open
                    // gives 3 and leaves 2; remaining 2 with 3 open gives 2 and leaves 0.
                    if (dMaxBuchungsmenge > oBestellung.GetDecimalOrDefault("fAnzahlOffen", -1))
                        this.oPickpos.fAnzahl = oBestellung.GetDoubleOrDefault("fAnzahlOffen", -1);
                    else
                        this.oPickpos.fAnzahl = (double)dMaxBuchungsmenge;
                    dMaxBuchungsmenge -= (decimal)this.oPickpos.fAnzahl;
                    this.oPickpos.insertInDB();
                    this.oPickpos.StatusAendern(cylatroPicklisteposstatusBase.Status.Angelegt);
                    // First throws InvalidOperationException when no status of the pick list has
                    // nStatus Angelegt, so this depends on such a row existing after the steps
                    // above.
                    this.oPickliste.kPicklisteStatusAngelegt = cylatroPicklistestatusList.FindByPickliste(this.oPickliste.kPickliste).First<cylatroPicklistestatus>(o => o.nStatus == cylatroPicklistestatusBase.Status.Angelegt).kPicklisteStatus;
                    this.oPickliste.Save();
                    this.oBestellung = oBestellung;
                    return Re;
                }
            }
            return Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
        }

        /// <summary>
        /// Resets the four shared fields, collects the article's orders and tries to create a pick
        /// list for one of them. Returns KeinAuftragGefunden for a null article or when no order
        /// qualifies. The caller's fAnzahl is left unchanged, because only the copy fAnzahlR is
        /// passed by ref.
        /// </summary>
        public Ergebnis_WE_Pack_Controller CheckeArtikelInLHM(jallaZa oArtikel, decimal fAnzahl, int kWarenLagerEingang, int kWarenLagerPlatz, cylatroBestellungList lNichtVerpackenkBestellungListe)
        {
            this.oPickliste = new cylatroPickliste();
            this.oPickpos = new cylatroPicklistepos();
            this.oLHM = new cylatroLhm();
            this.oBestellung = new cylatroBestellung();
            Ergebnis_WE_Pack_Controller retErgebnisWE_Pack_Controller = Ergebnis_WE_Pack_Controller.KeinAuftragGefunden;
            if (oArtikel != null)
            {
                decimal fAnzahlR = fAnzahl;
                cylatroBestellungList lBestellungen = new cylatroBestellungList();
                // With both options on, the query also receives the istWEInLeereBoxenNurBeiVorkomm
                // option, the quantity and the Zulauf option; lNichtVerpackenkBestellungListe is
                // not applied in this branch.
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE == 1 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegen == 1)
                {
                    lBestellungen.getBestellungenDiesesArtikels(oArtikel.kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWEInLeereBoxenNurBeiVorkomm, fAnzahl, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf == 1);
                }
                else
                {
                    lBestellungen.getBestellungenDiesesArtikels(oArtikel.kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, false, 0, false);
                    // Removes orders listed in lNichtVerpackenkBestellungListe, walking backwards
                    // so RemoveAt does not shift entries not yet visited.
                    for (int i = lBestellungen.Count - 1; i >= 0; i--)
                    {
                        if (lNichtVerpackenkBestellungListe.Any(oBestellung => lBestellungen[i].kBestellung == oBestellung.kBestellung))
                        {
                            lBestellungen.RemoveAt(i);
                        }

                    }
                }
               

                if (lBestellungen.Count > 0)
                {
                    this.oPickpos = (cylatroPicklistepos)null;
                    // bNurZulaufBoxen is false here, so every order goes through
                    // findeLHMFuerBestellung with the remaining quantity as its limit.
                    retErgebnisWE_Pack_Controller = this.erstellePicklisteFuerBestellpos(lBestellungen, ref fAnzahlR, kWarenLagerEingang, oArtikel, kWarenLagerPlatz, false);
                }
            }
            return retErgebnisWE_Pack_Controller;
        }

        /// <summary>
        /// Outcome of the order search; KeinAuftragGefunden is the default value 0.
        /// </summary>
        public enum Ergebnis_WE_Pack_Controller
        {
            KeinAuftragGefunden,
            EazyShippingDurchfuehren,
            VersandboxenDurchfuehren,
        }
    }
}
