/*
 * Runs a stock-increase booking flow as controller actions that share one PlusbuchungModel stored
 * in the session under "plusbuchung". Each action reads its input from the query, the request and
 * session values, moves the model to a step and ends with either SetError or SetResponse with the
 * model's view model. zielplatzAction builds a fresh model from the request, checks batch,
 * best-before date and target location, and calls buchungAusfuehren only for a location with
 * status NichtImBestand. buchungAusfuehren reads its input back from the session model, so the
 * model must be filled before it is called.
 */
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using drariLin.Core;
using drariLin.Core.Helper;
using drariLin.Core.Other;
using drariLin.Model;
using System;

namespace drariLin.Controller
{
    /// <summary>
    /// Every error path calls SetError and returns at once, so no response with the model is sent
    /// after an error.
    /// </summary>
    public class Plusbuchung : Base
    {
        /// <summary>
        /// Hauptseite des Warenzugangs, nimmt Artikelnr. entgegen
        /// Modelle: PlusbuchungModel
        /// ?cEingabe={artikelnr | ean}&amp;fMenge={Menge}
        /// </summary>
        public void indexAction()
        {
            // Replacing the session entry on each call discards any earlier flow state; the next
            // line reads back this same new instance.
            Request.Session["plusbuchung"] = new PlusbuchungModel();
            PlusbuchungModel model = (PlusbuchungModel)Request.Session["plusbuchung"];

            // Without both parameters, nothing is sent. Quantity and article come from session
            // properties, not from the query values.
            if (Request.Query.ContainsKey("cEingabe") && Request.Query.ContainsKey("fMenge"))
            {
                Decimal fMenge = Request.Session.fMenge;

                jallaZa oArtikel = Request.Session.oArtikel;
                // An article is accepted only if its key is positive and the session error code is
                // 0; otherwise the error text is looked up by that code.
                if (oArtikel.kArtikel > 0 && Request.Session.nArtikelFehlercode == 0)
                {
                    model.oArtikel = oArtikel;
                    model.fMenge = fMenge;
                    // This jumps straight to Zielplatz and skips the additional batch and
                    // best-before step.
                    model.setStep(PlusbuchungViewModel.Step.Zielplatz);
                }
                else
                {
                    SetError(Global.getText(Request.Session.nArtikelFehlercode));
                    return;
                }

                SetResponse(model.oPlusbuchungViewModel);
            }
        }

        /// <summary>
        /// Initialisiert einen neuen Ablauf als native app muss Informationen ohne Sessions wieder herstellen können
        /// </summary>
        public void initAction()
        {
            Request.Session["plusbuchung"] = new PlusbuchungModel();
            PlusbuchungModel model = (PlusbuchungModel)Request.Session["plusbuchung"];
            // A new flow starts at the Artikel step with an empty model.
            model.setStep(PlusbuchungViewModel.Step.Artikel);

            SetResponse(model.oPlusbuchungViewModel);
        }

        /// <summary>
        /// Zweite Seite des Zugangs mit charge und mhd
        /// Seite kann übersprungen werden wenn kein mhd/charge vorhanden ist
        /// Modelle: PlusbuchungModel
        /// ?cMHD={MHD}&amp;cCharge={Charge}
        /// </summary>
        public void additionalAction()
        {
            // Uses the model left in the session by an earlier action instead of creating one.
            PlusbuchungModel model = (PlusbuchungModel)Request.Session["plusbuchung"];
            // If neither cMHD nor cCharge is given, or fMenge is missing, the model stays
            // unchanged and its current view model is returned.
            if (Request.Query.ContainsKey("cMHD") || Request.Query.ContainsKey("cCharge"))
            {
                if (Request.Query.ContainsKey("fMenge"))
                {
                    // A missing value becomes an empty string, so the required-field and format
                    // checks below treat it as not entered.
                    String cCharge = Request["cCharge"].asString() ?? "";
                    String cMHD = Request["cMHD"].asString() ?? "";
                    Decimal fMenge = Request.Session.fMenge;

                    // Required-field checks run before any format check, so a missing required
                    // batch reports 202000092 even if the date is invalid.
                    if (model.oPlusbuchungViewModel.ChargenPflicht && String.IsNullOrWhiteSpace(cCharge))
                    {
                        SetError(Global.getText(202000092));
                        return;
                    }

                    if (model.oPlusbuchungViewModel.MHDPflicht && String.IsNullOrWhiteSpace(cMHD))
                    {
                        SetError(Global.getText(202000093));
                        return;
                    }

                    // A value of 0 means no error. The batch is only checked if the date passed,
                    // so the first failing check decides the error code.
                    Int32 bFehler = 0;
                    DateTime DateMHD = DateTime.MinValue;
                    if (!String.IsNullOrEmpty(cMHD)) {
                        bFehler = EingabenPruefer.PruefeMHD(cMHD, out DateMHD);
                    }

                    if (!String.IsNullOrEmpty(cCharge) && bFehler == 0)
                    {
                        bFehler = EingabenPruefer.PruefeCharge(cCharge);
                    }

                    if (bFehler != 0)
                    {
                        SetError(Global.getText(bFehler));
                        return;
                    }

                    model.cCharge = cCharge;
                    // DateTime.MinValue means "no best-before date"; buchungAusfuehren tests for
                    // it with "> DateTime.MinValue".
                    model.dMHD = String.IsNullOrEmpty(cMHD) ? DateTime.MinValue : DateMHD;
                    model.fMenge = fMenge;
                    model.setStep(PlusbuchungViewModel.Step.Zielplatz);
                }
            }

            SetResponse(model.oPlusbuchungViewModel);
        }

        /// <summary>
        /// Eingabe des Zielplatzes bzw. Abschliessen der Einbuchung
        /// Modelle: PlusbuchungModel
        /// ?cKommentar={Kommentar}&amp;cLagerPlatzName={Zielplatz}
        /// </summary>
        public void zielplatzAction()
        {
            // Values entered through additionalAction do not carry over: a new model replaces the
            // session entry, and batch, date and quantity come from this request and the session.
            Request.Session["plusbuchung"] = new PlusbuchungModel();
            PlusbuchungModel model = (PlusbuchungModel)Request.Session["plusbuchung"];

            String[] sData = new String[4];
            cylatroWarenlagerplatz lagerPlatz = new cylatroWarenlagerplatz();
            String cLagerPlatzName = Request["cLagerPlatzName"].asString().Trim();
            String cCharge = Request["cCharge"].asString() ?? "";
            String cMHD = Request["cMHD"].asString() ?? "";
            String cKommentar = Request["cKommentar"].asString() ?? "";
            // With an empty comment this gives "Plusbuchung MDE"; with "abc" it gives "Plusbuchung
            // MDE: abc".
            cKommentar = String.Format("Plusbuchung MDE{0}{1}", String.IsNullOrWhiteSpace(cKommentar) ? "" : ": ", cKommentar);
            Decimal fMenge = Request.Session.fMenge;

            int bFehler = 0;
            DateTime DateMHD = DateTime.MinValue;

            //Prüfe Charge und MHD
            if (!String.IsNullOrEmpty(cMHD)) {
                bFehler = EingabenPruefer.PruefeMHD(cMHD, out DateMHD);
            }
            
            if (!String.IsNullOrEmpty(cCharge) && bFehler == 0) {
                bFehler = EingabenPruefer.PruefeCharge(cCharge);
            }

            if (bFehler != 0) {
                SetError(Global.getText(bFehler));
                return;
            }
            
            // Filled before the booking because buchungAusfuehren reads these values from the
            // session model, not from parameters.
            model.fMenge = fMenge;
            model.cCharge = cCharge;
            model.dMHD = String.IsNullOrEmpty(cMHD) ? DateTime.MinValue : DateMHD;
            model.oArtikel = Request.Session.oArtikel;

            // Looks up the location by name in Global.WarenLager. A key above 0 means it was
            // found; otherwise the else branch reports 203000108.
            lagerPlatz.fillByWarenLagerPlatzNurLagerplatz(cLagerPlatzName, Global.WarenLager);
            if (lagerPlatz.kWarenLagerPlatz > 0) {
                // Gesperrt, Inventur and Blockiert each give their own error. Only NichtImBestand
                // books, and any other status gives 203000101.
                switch (lagerPlatz.nStatus) {
                    case cylatroWarenlagerplatz.Status.Gesperrt:
                        SetError(Global.getText(203000371));
                        return;
                    case cylatroWarenlagerplatz.Status.Inventur:
                        SetError(Global.getText(203000372));
                        return;
                    case cylatroWarenlagerplatz.Status.Blockiert:
                        SetError(Global.getText(203000373));
                        return;
                    case cylatroWarenlagerplatz.Status.NichtImBestand:
                        bFehler = buchungAusfuehren(cKommentar, lagerPlatz.kWarenLagerPlatz);
                        if (bFehler != 0)
                        {
                            SetError(Global.getText(bFehler));
                            return;
                        }

                        cylatroObject oLagerPos = new cylatroObject();
                        // Sums the current quantity, and the current quantity minus the quantity
                        // reserved for pick positions, for this article at this location in the
                        // current warehouse. Only rows with a current quantity above zero count.
                        // Because the query runs after the booking, the sums include the quantity
                        // just booked.
                        String aSql = $@"
                        SELECT 
                            sum(twarenlagereingang.fAnzahlAktuell) AS fAnzahlGes, 
                            sum(twarenlagereingang.fAnzahlAktuell - twarenlagereingang.fAnzahlReserviertPickpos) AS fAnzahlVer
                        FROM
                            twarenlagereingang LEFT JOIN vwmsartikel tartikel
                            ON tArtikel.kArtikel = twarenlagereingang.kartikel
                                                LEFT JOIN tWarenlagerPlatz
                            ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz
                        WHERE tArtikel.kArtikel = @kArtikel
                        AND tWarenlagerPlatz.kWarenLagerPlatz = @kWarenLagerPlatz
                        AND fAnzahlAktuell > 0
                        AND twarenlagerplatz.kwarenlager = @kwarenlager";


                        // Values are bound as named parameters, not pasted into the SQL text.
                        oLagerPos.fillFromDB(aSql, true, new pelriTix("@kArtikel", Request.Session.oArtikel.kArtikel)
                                                        , new pelriTix("@kWarenLagerPlatz", lagerPlatz.kWarenLagerPlatz)
                                                        , new pelriTix("@kwarenlager", Global.WarenLager));
                        // The array order the response relies on is: total quantity, location
                        // name, article number, available quantity. It is sent as "neuerBestand".
                        sData[0] = oLagerPos.GetStringOrDefault("fAnzahlGes");
                        sData[1] = cLagerPlatzName;
                        sData[2] = model.oArtikel.cArtNr;
                        sData[3] = oLagerPos.GetStringOrDefault("fAnzahlVer");
                        // Back to the Artikel step so the next booking can start.
                        model.setStep(PlusbuchungViewModel.Step.Artikel);
                        break;
                    default:
                        SetError(Global.getText(203000101));
                        return;
                }
            } else {
                SetError(Global.getText(203000108));
                return;
            }

            SetResponse(model.oPlusbuchungViewModel, "neuerBestand", sData);
        }

        /// <summary>
        /// Books the goods receipt from the session model. It returns 0 on success or a text code
        /// that the caller passes to Global.getText.
        /// </summary>
        public int buchungAusfuehren(string cKommentar, int kZielplatz)
        {
            PlusbuchungModel model = (PlusbuchungModel)Request.Session["plusbuchung"];

            int nError = 0;
            int nArtikel = model.oArtikel.kArtikel;            
            Decimal fMenge = model.fMenge;
            string cCharge = model.cCharge;
            DateTime dMHD = model.dMHD;
            string cLagerArtikel = model.oArtikel.cLagerArtikel;

            // Checks run in this order: article key, then quantity, then (only if a batch or date
            // is present) whether the target location is allowed.
            if (nArtikel == 0)
            {
                return 203000077;                
            }            
                        
            if (fMenge <= 0M)
            {
                return 203000078;
            }
            
            if (dMHD > DateTime.MinValue || !string.IsNullOrWhiteSpace(cCharge))
            {
                // The date is passed as a short date string in the current culture, or as an empty
                // string when none is set.
                nError = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(nArtikel, kZielplatz, cCharge, dMHD > DateTime.MinValue ? dMHD.ToShortDateString() : "");

                if (nError != 0)
                {
                    return nError;
                }
            }            

            cylatroBenutzer user = (cylatroBenutzer)Request.Session["user"];

            // An article that is not stock-active is switched to active and saved before the
            // booking. Negative stock is also allowed if the warehouse option
            // nLagerKleinerNullImWESetzen is 1.
            if (model.oArtikel.cLagerAktiv != "Y")
            {
                model.oArtikel.cLagerAktiv = "Y";
                if (Global.cylatroWarenlager.WarenlagerOptionen.nLagerKleinerNullImWESetzen == 1)
                {
                    model.oArtikel.cLagerKleinerNull = "Y";
                }

                model.oArtikel.updateInDB();
            }

            // The article is loaded again by its key to get fEKNetto for the receipt.
            jallaZa oArtikelEkChange = new jallaZa(nArtikel);
            // The quantity is converted from decimal to double for this call.
            cylatroWarenlagereingang oWE = WarenLagerBestandsBuchung.erzeugeWareneingang(
                nArtikel,
                (double)fMenge,
                kZielplatz,
                dMHD > DateTime.MinValue ? dMHD.ToShortDateString() : "",
                cCharge,
                cKommentar,
                0, 0, 0,
                user.kBenutzer,
                oArtikelEkChange.fEKNetto,
                "",
                null,
                false, false,
                1,
                cylatroBuchungsart.Buchungsart.MDEEinbuchung,
                cLagerArtikel == "Y");
            // A positive receipt key means the receipt was created and a log entry is written. The
            // location name in the log comes from the request again, not from the key. Otherwise
            // 202000025 is returned.
            if (oWE.kWarenLagerEingang > 0)
            {
                zenreNo.Log(
                    String.Format(Global.getText(203000619), 
                                  model.oArtikel.cArtNr, fMenge, Request["cLagerPlatzName"].asString().Trim()
                    ),
                    zenreNo.Typ.MDE,
                    zenreNo.Vorgang.Keine,
                    user.kBenutzer
               );
            }
            else {
                nError = 202000025;
            }

            return nError;
        }
    }
}
