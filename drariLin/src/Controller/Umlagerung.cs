/*
 * Handles the mobile scanner's stock-transfer requests. It moves single articles, lists of
 * articles or a whole location between storage locations, and moves a location's stock to another
 * warehouse either directly or through a transit warehouse. It also serves the article,
 * batch/best-before and packaging lists for a location, and the replenishment list. Transfer state
 * is carried between requests in an UmlagerungModel stored in the session under "umlagerung":
 * lagerplatzAction records the source location, and zielplatzAction later reads it. Errors are
 * numeric codes that Global.getText turns into text for SetError; results go out through
 * SetResponse. Replenishment rows handed to one session are stored in its model and left out of
 * every other session's queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using talteNor.Properties;
using privaNix;
using melveFen.Factories.CylatroObjectFactories;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using lanvaFen;
using drariLin.Annotations;
using drariLin.Core;
using drariLin.Core.Net;
using drariLin.Model;
using Newtonsoft.Json;

namespace drariLin.Controller
{
    /// <summary>
    /// Public "...Action" methods are marked UsedImplicitly and answer requests. Every handler
    /// reads its input from Request and reports exactly one of SetError or SetResponse, or returns
    /// without a response when the required parameters are absent.
    /// </summary>
    public class Umlagerung : Base
    {
        /// <summary>
        /// Column names a client may pass as "orderBy" for the replenishment list. The match
        /// ignores case, and any value not in this set leaves the default sort on nRow.
        /// </summary>
        private static readonly HashSet<string> lNachschubSortierSpalten = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "kArtikel", "cArtNr", "cArtName", "cBarcode", "cHAN", "cISBN", "cASIN", "cUPC", "nCharge", "nMHD",
            "kWarenLagerPlatz", "fBenoetigteMenge", "fMenge", "cWarenlagerPlatz", "nSort", "fMengeMax", "nBild",
            "nRow", "OffeneMenge", "Bestellungen", "dErstellt", "fMengeImPickbereich", "fFehlendeMengeImPickbereich"
        };

        public Umlagerung() : base(null)
        {
        }

        /// <summary>
        /// First step of the scanner transfer flow: it validates the source location named by
        /// cLagerPlatzName and stores it for zielplatzAction.
        /// </summary>
        [UsedImplicitly]
        public void lagerplatzAction()
        {
            // The session model is replaced on every call, even when cLagerPlatzName is missing,
            // so any earlier transfer state is discarded. Without the parameter no response is
            // set.
            Request.Session["umlagerung"] = new UmlagerungModel();
            UmlagerungModel oUmlagerungModel = (UmlagerungModel) Request.Session["umlagerung"];
            if (Request.Query.ContainsKey("cLagerPlatzName"))
            {
                cylatroWarenlagerplatz oWarenLagerPlatz = new cylatroWarenlagerplatz();
                string cLagerPlatzName = Request["cLagerPlatzName"].asString();
                // A nonzero code from the lookup, which also checks stock, stops here before
                // anything is stored in the model.
                int nErrorCode = oWarenLagerPlatz.fuelleWarenlagerPlatzundPruefeBestand(cLagerPlatzName, Global.WarenLager);
                if (nErrorCode != 0)
                {
                    SetError(Global.getText(nErrorCode));
                    return;
                }
                // Both the scanned name and the resolved key are kept; zielplatzAction books from
                // kUrsprungsPlatz.
                oUmlagerungModel.cLagerPlatz = cLagerPlatzName;
                oUmlagerungModel.kUrsprungsPlatz = oWarenLagerPlatz.kWarenLagerPlatz;
                // Moves the client's dialog on to scanning articles.
                oUmlagerungModel.setStep(UmlagerungViewModel.Step.Artikel);
                SetResponse(oUmlagerungModel.oUmlagerungViewModel);
            }
        }

        /// <summary>
        /// Second step of the scanner flow. It needs the session model from lagerplatzAction for
        /// the source key. With nPlatzUmlagern=1 it moves the whole source location. With kArtikel
        /// it moves either a JSON list of articles or the single article from the session. When the
        /// scanned "target" does not resolve to a location, it is treated as an article scan
        /// instead. If neither branch applies, no response is set.
        /// </summary>
        [UsedImplicitly]
        public void zielplatzAction()
        {
            // The cast gives null if lagerplatzAction never ran in this session, and later uses of
            // the model would then throw.
            UmlagerungModel oUmlagerungModel = (UmlagerungModel)Request.Session["umlagerung"];
            // Sized for the multi-article messages: moved quantity, failed quantity, target name.
            string[] lSuccessParams = new string[3];
            if (!Request.Query.ContainsKey("cLagerPlatzName"))
            {
                SetError(Global.getText(203000108));  // Kein Ziellagerplatz vorhanden
                return;
            }
            // Optional free-text remark that is appended to the booking comment.
            string cKommentar = Request["cKommentar"].asString() ?? "";
            // Check ob der Zielplatz existiert
            string cZielLagerPlatzName = Request["cLagerPlatzName"].asString().Trim();
            cylatroWarenlagerplatz oWarenLagerPlatzZiel = new cylatroWarenlagerplatz();
            // A name that matches no location leaves kWarenLagerPlatz at 0 or below. Both branches
            // below test for this.
            oWarenLagerPlatzZiel.fillByWarenLagerPlatzNurLagerplatz(cZielLagerPlatzName, Global.WarenLager);
            // Benutzer für Datenbankeintrag
            cylatroBenutzer oBenutzer = (cylatroBenutzer)Request.Session["user"];
            // Whole-location transfer. The target must exist and its status must be NotInUse,
            // since each other status returns its own error code.
            if (Request.Query.ContainsKey("nPlatzUmlagern"))
            {
                if (oWarenLagerPlatzZiel.kWarenLagerPlatz <= 0)
                {
                    SetError(Global.getText(203000101)); // Kein Lagerplatz vorhanden
                    return;
                }
                // check ob Zielplatz belegbar
                switch (oWarenLagerPlatzZiel.nStatus)
                {
                    case cylatroWarenlagerplatz.Status.Blocked:
                        SetError(Global.getText(203000371));
                        return;
                    case cylatroWarenlagerplatz.Status.ItemLocked:
                        SetError(Global.getText(203000372));
                        return;
                    case cylatroWarenlagerplatz.Status.OrderLocked:
                        SetError(Global.getText(203000373));
                        return;
                    case cylatroWarenlagerplatz.Status.NotInUse:
                        // Only the value 1 books anything. Any other value breaks out of the
                        // switch and falls through to the kArtikel branch.
                        int nPlatzUmlagern = Request["nPlatzUmlagern"].asInt();
                        if (nPlatzUmlagern == 1)
                        {
                            // Comment example: remark "Regal 4" gives "Platzumlagerung MDE: Regal
                            // 4", and an empty remark gives just "Platzumlagerung MDE".
                            int nErrorCode = WarenLagerBestandsBuchung.alleArtikelUmlagernMitWarenlager(oUmlagerungModel.kUrsprungsPlatz, oWarenLagerPlatzZiel.kWarenLagerPlatz, oBenutzer.kBenutzer, String.Format("Platzumlagerung MDE{0}{1}", string.IsNullOrWhiteSpace(cKommentar) ? "" : ": ", cKommentar));
                            if (nErrorCode != 0)
                            {
                                SetError(Global.getText(nErrorCode));
                                return;
                            }
                            // After a full move the dialog returns to choosing a new source
                            // location.
                            oUmlagerungModel.setStep(UmlagerungViewModel.Step.Lagerplatz);
                            SetResponse(oUmlagerungModel.oUmlagerungViewModel, "Platz erfolgreich umgelagert");
                            return;
                        }
                        break;
                    default:
                        SetError(Global.getText(203000101)); // Kein Lagerplatz vorhanden
                        return;
                }
            }
            // Article transfer branch. The comment gets the prefix "Umlagerung MDE", plus ": " and
            // the remark when one is given.
            if (Request.Query.ContainsKey("kArtikel"))
            {
                cKommentar = String.Format("{0}{1}{2}", "Umlagerung MDE", string.IsNullOrWhiteSpace(cKommentar) ? "" : ": ", cKommentar);
                // The scanned value is not a location, so it is looked up as an article number or
                // packaging unit and checked against the source location.
                if (oWarenLagerPlatzZiel.kWarenLagerPlatz <= 0)
                {
                    // get Artikel
                    Request.Session.oArtikel = new jallaZa();
                    Request.Session.cEingabe = Request.Query["cLagerPlatzName"];
                    Request.Session.fMenge = 1;
                    int nUMC;
                    // When the input matched a packaging unit, its "fAnzahl" becomes the quantity
                    // in place of 1. A missing value gives -1.
                    if (Request.Session.oArtikel.FillWMSFromNumberOrGebinde(Request.Session.cEingabe, out nUMC))
                    {
                        Request.Session.nGebindeFaktor = Request.Session.oArtikel.GetInt32OrDefault("fAnzahl", -1);
                        Request.Session.fMenge = Request.Session.nGebindeFaktor;
                    }
                    // Only a found article (kArtikel > 0) is checked against the source location.
                    // Everything else ends in the "no location" error below.
                    if (Request.Session.oArtikel.kArtikel > 0)
                    {
                        // Artikel Gefunden
                        Request.Query["cEingabe"] = Request.Session.oArtikel.cArtNr;
                        AllgemeinModel oAllgemeinModel;
                        int nErrorCode = Allgemein.istArtikelAufPlatz(Request.Session.oArtikel.kArtikel, oUmlagerungModel.kUrsprungsPlatz, this, out oAllgemeinModel);
                        // Code 0 means the article lies on the source location, so the scan is
                        // answered with the article model instead of a booking.
                        if (nErrorCode == 0)
                        {
                            SetResponse(oAllgemeinModel);
                            return;
                        }
                        // This specific code is shown as its own text. Any other nonzero code
                        // falls through to the generic "no location" error.
                        if (nErrorCode == 202000012)
                        {
                            SetError(Global.getText(nErrorCode));
                            return;
                        }
                    }
                    SetError(Global.getText(203000101)); // Kein Lagerplatz vorhanden
                    return;
                }
                // A resolved target must have status NotInUse to receive stock, the same gate as
                // in the whole-location branch.
                switch (oWarenLagerPlatzZiel.nStatus)
                {
                    case cylatroWarenlagerplatz.Status.Blocked:
                        SetError(Global.getText(203000371));
                        return;
                    case cylatroWarenlagerplatz.Status.ItemLocked:
                        SetError(Global.getText(203000372));
                        return;
                    case cylatroWarenlagerplatz.Status.OrderLocked:
                        SetError(Global.getText(203000373));
                        return;
                    case cylatroWarenlagerplatz.Status.NotInUse:
                        break;
                    default:
                        SetError(Global.getText(203000101));
                        return;
                }
                // Mehrere Artikel
                List<ArtikelMDEModel> lArtikel = new List<ArtikelMDEModel>();
                // Optional JSON array of the articles to move. A missing or empty array selects
                // the single-article path that uses the session.
                if (Request.Query.ContainsKey("lArtikel"))
                {
                    lArtikel = JsonConvert.DeserializeObject<List<ArtikelMDEModel>>(Request["lArtikel"].asString());
                }
                // The target key is stored for Umlagern. The error list is recreated so only this
                // request's failures are reported.
                oUmlagerungModel.kZielPlatz = oWarenLagerPlatzZiel.kWarenLagerPlatz;
                oUmlagerungModel.lErrorListe = new List<ArtikelMDEBackModel>();
                if (lArtikel != null && lArtikel.Any())
                {
                    // Running totals example: entries with quantities 2, 3 and 5 where the second
                    // fails give fGesamt 7 and fGesamtFehlend 3, with one entry in lErrorListe.
                    decimal fGesamt = 0, fGesamtFehlend = 0;
                    foreach (var oArtikelMDEModel in lArtikel)
                    {
                        int nErrorCode = 0;
                        // Each entry reloads its article by key into the shared model, which
                        // Umlagern reads. A key that is not found leaves kArtikel at 0.
                        oUmlagerungModel.oArtikel = new jallaZa(oArtikelMDEModel.kArtikel);
                        oUmlagerungModel.fMenge = oArtikelMDEModel.fMenge;
                        oUmlagerungModel.cScanCharge = oArtikelMDEModel.cCharge ?? "";
                        oUmlagerungModel.cScanMHD = oArtikelMDEModel.cMHD ?? "";
                        if (oUmlagerungModel.oArtikel.kArtikel == 0)
                        {
                            // Artikel nicht gefunden
                            nErrorCode = 203000103;
                        }
                        else
                        {
                            // A non-empty best-before text must parse as a date, otherwise the
                            // entry fails. A parsed date is rewritten with ToShortDateString,
                            // which uses the current thread culture.
                            if (!string.IsNullOrWhiteSpace(oUmlagerungModel.cScanMHD))
                            {
                                DateTime mhd;
                                if (!DateTime.TryParse(oUmlagerungModel.cScanMHD.Trim(), out mhd))
                                {
                                    nErrorCode = 201000006;
                                }
                                else
                                {
                                    oUmlagerungModel.cScanMHD = mhd.ToShortDateString();
                                }
                            }
                            if (nErrorCode == 0)
                            {
                                // Umlagerung durchführen
                                nErrorCode = Umlagern(oUmlagerungModel, oBenutzer, cZielLagerPlatzName, cKommentar, out lSuccessParams);
                            }
                        }
                        // Every entry counts toward exactly one of the two totals, whether it
                        // failed on lookup, date parsing or booking.
                        if (nErrorCode == 0)
                        {
                            fGesamt += oArtikelMDEModel.fMenge;
                        }
                        else
                        {
                            fGesamtFehlend += oArtikelMDEModel.fMenge;
                            var oArtikelMDEBackModel = new ArtikelMDEBackModel(oArtikelMDEModel, Global.getText(nErrorCode));
                            oUmlagerungModel.lErrorListe.Add(oArtikelMDEBackModel);
                        }
                    }
                    // If any entry failed, the dialog stays on the target step so the failed
                    // entries can be scanned again. The error list travels with the view model.
                    if (oUmlagerungModel.lErrorListe.Any())
                    {
                        // bei fehlern beim scannen nochmal gehen
                        lSuccessParams[0] = fGesamt.ToString();
                        lSuccessParams[1] = fGesamtFehlend.ToString();
                        lSuccessParams[2] = cZielLagerPlatzName;
                        oUmlagerungModel.setStep(UmlagerungViewModel.Step.Zielplatz);
                        // The last argument adds the booking-error text to the response for the
                        // partial-failure case.
                        SetResponse(oUmlagerungModel.oUmlagerungViewModel, Resources.Einlagerung_zielplatzAction_NeuerBestandMulti, lSuccessParams, Resources.cFehlerBeimBuchen);
                        return;
                    }
                    else  // soweit alles gut gelaufen ist
                    {
                        // The success message gets the moved total and the target name, and the
                        // dialog goes back to scanning articles.
                        lSuccessParams[0] = fGesamt.ToString();
                        lSuccessParams[1] = cZielLagerPlatzName;
                        oUmlagerungModel.setStep(UmlagerungViewModel.Step.Artikel);
                        SetResponse(oUmlagerungModel.oUmlagerungViewModel, Resources.Einlagerung_zielplatzAction_NeuerBestandMulti, lSuccessParams);
                        return;
                    }
                }
                else
                {
                    // The single-article path uses the article and quantity left in the session by
                    // an earlier request, such as the packaging lookup above. Batch and
                    // best-before come from this request.
                    oUmlagerungModel.oArtikel = Request.Session.oArtikel;
                    oUmlagerungModel.fMenge = Request.Session.fMenge;
                    oUmlagerungModel.cScanCharge = Request["cCharge"].asString() ?? "";
                    oUmlagerungModel.cScanMHD = Request["cMHD"].asString() ?? "";
                    // On success, Umlagern fills lSuccessParams with the new target stock, the
                    // target name and the article number for the "neuerBestand" message.
                    int nErrorCode = Umlagern(oUmlagerungModel, oBenutzer, cZielLagerPlatzName, cKommentar, out lSuccessParams);
                    if (nErrorCode != 0)
                    {
                        SetError(Global.getText(nErrorCode));
                        return;
                    }
                    oUmlagerungModel.setStep(UmlagerungViewModel.Step.Artikel);
                    SetResponse(oUmlagerungModel.oUmlagerungViewModel, "neuerBestand", lSuccessParams);
                    return;
                }
            }

        }

        /// <summary>
        /// Books one article from the model's source location to its target location. The target
        /// check must pass first; the booking result is then mapped to this controller's codes. It
        /// returns 0 on success and fills lSuccessParams with the article's total stock now on the
        /// target, the target name and the article number.
        /// </summary>
        private int Umlagern(UmlagerungModel oUmlagerungModel, cylatroBenutzer oBenutzer, string cZielPlatz, string cKommentar, out string[] lSuccessParams)
        {
            jallaZa oArtikel = oUmlagerungModel.oArtikel;
            lSuccessParams = new string[3];
            int  kZielPlatz = oUmlagerungModel.kZielPlatz;
            int kUrsprungsPlatz = oUmlagerungModel.kUrsprungsPlatz;
            string cScanCharge = oUmlagerungModel.cScanCharge;
            string cScanMHD = oUmlagerungModel.cScanMHD;

            int kArtikel = oArtikel.kArtikel;
            decimal fMenge = oUmlagerungModel.fMenge;

            // check ob zielplatz belegt
            int nErrorCode = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(kArtikel, kZielPlatz, cScanCharge, cScanMHD);

            // A nonzero code from the target check returns before any booking, so a refused target
            // leaves the stock unchanged.
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }
            // Buchung auf den Zielplatz
            nErrorCode = WarenLagerBestandsBuchung.lagerPlatzUmlagern(kUrsprungsPlatz, kArtikel, kZielPlatz, fMenge, cKommentar, cScanCharge, cScanMHD, 0, oBenutzer.kBenutzer, cylatroBuchungsart.Buchungsart.Umlagerung);
            // The booking reports success as 1, so 1 becomes 0 here. The value 0 becomes the
            // booking-error code, and -1 or -2 become the locked-location code. Any other value is
            // kept as the result, and the log and parameters below are still produced.
            switch (nErrorCode)
            {
                case 0:
                    return 203000076;  // wenn es probleme bei der Einlagerung gibt: Fehler bei der Einlagerung
                case -1:
                case -2: // Platz gesperrt
                    return 203000075;  // Platz gesperrt
                case 1: // Alles gut ging!
                    nErrorCode = 0;
                    break;
            }
            // The log line is formatted from a text resource with the article number, quantity,
            // source key and target name.
            zenreNo.Log(
                String.Format(Global.getText(203000624), oArtikel.cArtNr, fMenge, kUrsprungsPlatz, cZielPlatz),
                zenreNo.Typ.MDEWarenuebersicht,zenreNo.Vorgang.Einlagern,oBenutzer.kBenutzer);
            // The stock shown to the user is reread from the warehouse entries for this article
            // number on the target location, so it includes stock that was already there.
            cylatroWarenlagereingangList oWarenEingangList = new cylatroWarenlagereingangList();
            oWarenEingangList.fillWarenLagerEingangDataByArtNrChargeMHD(oArtikel.cArtNr, Global.WarenLager, kZielPlatz);
            lSuccessParams[0] = oWarenEingangList.getMengeGesamt().ToString();
            lSuccessParams[1] = cZielPlatz;
            lSuccessParams[2] = oArtikel.cArtNr;
            return nErrorCode;
        }

        /// <summary>
        /// Lists the articles on a location that is resolved by key or name and must pass the
        /// status check in getWarenLagerPlatzByParam.
        /// </summary>
        [UsedImplicitly]
        public void umlagerungsplatzAction()
        {
            int nErrorCode;
            cylatroWarenlagerplatz oWarenlagerplatz = getWarenLagerPlatz(eWarenLagerPlatzTyp.Platz, out nErrorCode);
            if (nErrorCode > 0)
            {
                SetError(Global.getText(nErrorCode));
                return;
            }
            SendArtikelliste(oWarenlagerplatz.kWarenLagerPlatz);
        }


        /// <summary>
        /// Lists the articles on a location given directly by key, without status or existence
        /// checks. Without the parameter no response is set.
        /// </summary>
        public void ursprungsplatzAction()
        {
            if (Request.Query.ContainsKey("kWarenLagerPlatz"))
            {
                SendArtikelliste(Request["kWarenLagerPlatz"].asInt());
            }
        }

        /// <summary>
        /// Entry point for the app's transfer screen. It picks one of three transfer kinds from the
        /// parameters present, and the order of checks matters: a request that fits the article
        /// transfer is handled as one, even if it also carries the warehouse-transfer parameters.
        /// </summary>
        [UsedImplicitly]
        public void umlagerungsplatzupdateAction()
        {
            if (IstArtikelUmlagerung)
            {
                // Checken ob die Umlagerung Artikel von einem Platz zum anderem Platz umlagert
                string[] lSuccessParams; string err = string.Empty;
                List<ArtikelUpdateModel> lUpdateArtikel;
                if (artikelUmlagern(out lUpdateArtikel, out lSuccessParams, out err))
                {
                    // The message key depends on how many articles were moved. On the
                    // whole-location path the list is empty, so "neuerBestand" is used.
                    SetResponse(lUpdateArtikel, lUpdateArtikel.Count > 1 ? "neuerBestandMulti" : "neuerBestand", lSuccessParams);
                }
                else
                {
                    SetError(err);
                }
                return;
            }
            // nDirektOderStrecke=1: whole location into the standard location of another
            // warehouse.
            if (IstWawiLagerUmlagerungDirekt)
            {
                WawiLagerUmlagerungDirekt();
                return;
            }
            // nDirektOderStrecke=2: transfer to another warehouse through the transit warehouse.
            if (IstLagerUmlagerungStrecke)
            {
                LagerUmlagerungStrecke();
            }
        }

        /// <summary>
        /// Resolves source and target locations, both validated by key or name, and either moves
        /// the whole source location or the articles in the JSON "update" list. It returns false
        /// with an error text when something fails. On the whole-location path lUpdateArtikel stays
        /// empty and lSuccessParams stays all null.
        /// </summary>
        private bool artikelUmlagern(out List<ArtikelUpdateModel> lUpdateArtikel, out string[] lSuccessParams, out string err)
        {
            err = string.Empty;
            lSuccessParams = new string[4];
            lUpdateArtikel = new List<ArtikelUpdateModel>();
            int nErrorCode;
            cylatroWarenlagerplatz oWarenLagerplatzQuelle = getWarenLagerPlatz(eWarenLagerPlatzTyp.Quelle, out nErrorCode);
            if (nErrorCode > 0)
            {
                err = Global.getText(nErrorCode);
                return false;
            }
            int kWarenLagerPlatzQuelle = oWarenLagerplatzQuelle.kWarenLagerPlatz;

            cylatroWarenlagerplatz oWarenLagerplatzZiel = getWarenLagerPlatz(eWarenLagerPlatzTyp.Ziel, out nErrorCode);
            if (nErrorCode > 0)
            {
                err = Global.getText(nErrorCode);
                return false;
            }
            int kWarenLagerPlatzZiel = oWarenLagerplatzZiel.kWarenLagerPlatz;
            // Source and target are compared by key, so a name and a key pointing at the same
            // location are also refused.
            if (kWarenLagerPlatzQuelle == kWarenLagerPlatzZiel)
            {
                SetError("Sie versuchen auf den selben Platz umzulagern. Bitte anderen Platz wählen."); 
                return false;
            }
            // nPlatzUmlagern=1 selects the whole-location move, and the "update" list is then not
            // read.
            if (IstKomplettenPlatzUmlagern)
            {
                return komplettenPlatzUmlagern(oWarenLagerplatzQuelle, oWarenLagerplatzZiel, out err);
            }
            else
            {
                // Each entry carries article key, batch, best-before and a quantity text in
                // fGesAnzahlRes.
                List<ArtikelUpdateModel> lUpdate = JsonConvert.DeserializeObject<List<ArtikelUpdateModel>>(Request["update"].asString());
                bool nReturn = einzelneArtikelUmlagern(kWarenLagerPlatzQuelle, kWarenLagerPlatzZiel, lUpdate);
                if (nReturn)
                {
                    lUpdateArtikel = lUpdate;
                    cylatroWarenlagereingangList oWarenLagereingangList = new cylatroWarenlagereingangList();
                    // With exactly one entry the response describes the target location's stock
                    // for that article. With more entries only the summed quantity is given, for
                    // example "1,5" and "2" give 3.5, because commas are read as decimal points
                    // under the invariant culture.
                    if (lUpdate.Count == 1)
                    {
                        oWarenLagereingangList.fillWarenLagerEingangDataBykArtikelChargeMHD(lUpdate.First().kArtikel, Global.WarenLager, kWarenLagerPlatzZiel);
                        lSuccessParams[0] = oWarenLagereingangList.getMengeGesamt().ToString();
                        // Abfragen was auf dem Zielplatz liegt 
                        cylatroObject oErrorParams = new cylatroObject();
                        // Sums the article's current and available stock on the target location in
                        // the current warehouse, counting only entries with stock above 0.
                        // Available is current minus the amount reserved for pick positions. The
                        // min() columns return one article number and location name alongside the
                        // sums.
                        const string cSqlErrorMessage = @"
                        SELECT 
                            sum(twarenlagereingang.fAnzahlAktuell) AS fAnzahlGes, 
                            sum(twarenlagereingang.fAnzahlAktuell - twarenlagereingang.fAnzahlReserviertPickpos) AS fAnzahlVer,
					   min(tartikel.kArtikel) AS kArtikel, 
					   min(tartikel.cArtNr) AS cArtNr,
					   min(tWarenlagerPlatz.cName) AS cLagerplatzName
                        FROM
                            twarenlagereingang LEFT JOIN vwmsartikel tartikel
                            ON tArtikel.kArtikel = twarenlagereingang.kartikel
                                                LEFT JOIN tWarenlagerPlatz
                            ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz
                        WHERE tArtikel.kArtikel = @kArtikel
                        AND tWarenlagerPlatz.kWarenLagerPlatz = @kWarenLagerPlatz
                        AND fAnzahlAktuell > 0
                        AND twarenlagerplatz.kwarenlager = @kwarenlager";
                        // The third argument is passed as true, as in every fillFromDB call in
                        // this class. Its parameters bind article, target location and warehouse.
                        oErrorParams.fillFromDB(cSqlErrorMessage, true,
                            new pelriTix("@kArtikel", lUpdate.First().kArtikel),
                            new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatzZiel),
                            new pelriTix("@kwarenlager", Global.WarenLager));
                        lSuccessParams[0] = oErrorParams.GetStringOrDefault("fAnzahlGes", null);  // Bestand gesamt
                        // Logical locations report their own name, while normal locations get the
                        // fixed word "Zielplatz".
                        if (oWarenLagerplatzZiel.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Logical) 
                            lSuccessParams[1] = oErrorParams.GetStringOrDefault("cLagerplatzName", null);  // Lagerplatzname bei Logischen Platzen
                        else
                            lSuccessParams[1] = "Zielplatz"; // generischer wert bei normalen Lagerplätzen
                        lSuccessParams[2] = oErrorParams.GetStringOrDefault("cArtNr", null);  //Artikelnummer
                        lSuccessParams[3] = oErrorParams.GetStringOrDefault("fAnzahlVer", null);  //Menge verfügbar
                    }
                    else
                    {
                        // Hier gibt es nur die wenigk sinnvolle Information die man sagen kann
                        lSuccessParams[0] = lUpdate.Sum(oArtikel => decimal.Parse(oArtikel.fGesAnzahlRes.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture)).ToString();

                    }
                }
                return nReturn;
            }
        }

        /// <summary>
        /// Books each entry of the update list from source to target and stops at the first failing
        /// entry, except for repeats. It returns true only if nReturn is 0 or below after the loop;
        /// otherwise it sets the error text itself and returns false.
        /// </summary>
        private bool einzelneArtikelUmlagern(int kWarenLagerPlatzQuelle, int kWarenLagerPlatzZiel, List<ArtikelUpdateModel> lUpdate)
        {
            // Comment example: remark "Fach 2" gives "Umlagerung Mobile App: Fach 2".
            string cKommentar = "Umlagerung Mobile App";
            cylatroBenutzer oBenutzer = Request.Session["user"] as cylatroBenutzer;
            string cBemerkung = Request["cKommentar"].asString() ?? "";
            if (!String.IsNullOrWhiteSpace(cBemerkung))
            {
                cKommentar = String.Format("{0}: {1}", cKommentar, cBemerkung);
            }
            int nReturn = 0;
            // Keys of entries already handled in this request, used to refuse booking the same
            // article, batch and best-before twice.
            List<string> uberUmlagerundSchutz = new List<string>();
            const int nUberUmlagern = 203000719;
            foreach (ArtikelUpdateModel oUpdate in lUpdate)
            {
                // Quantities may arrive with a decimal comma and are parsed under the invariant
                // culture after replacing commas with points.
                string cMenge = oUpdate.fGesAnzahlRes.Replace(",", ".");
                // Key example: article 42, batch "A1", no best-before gives "42-A1-", because a
                // null argument formats as empty.
                string gebuchterArtikel = String.Format("{0}-{1}-{2}", oUpdate.kArtikel, oUpdate.cCharge, oUpdate.cMHD);
                // A repeat is skipped with the repeat code and does not stop the loop, so a later
                // entry can overwrite that code.
                if (uberUmlagerundSchutz.Any(a => a.Equals(gebuchterArtikel)))
                {
                    nReturn = nUberUmlagern;
                    continue;
                }

                decimal fMenge;
                if (decimal.TryParse(cMenge, NumberStyles.Number, CultureInfo.InvariantCulture, out fMenge))
                {
                    // PlatzUmlagern gibt false wenn er auf den Platz nicht buchen darf
                    nReturn = WarenLagerBestandsBuchung.lagerPlatzUmlagern(kWarenLagerPlatzQuelle, oUpdate.kArtikel, kWarenLagerPlatzZiel, fMenge, cKommentar, oUpdate.cCharge, oUpdate.cMHD, 0, oBenutzer.kBenutzer, cylatroBuchungsart.Buchungsart.Umlagerung);
                    // The key is recorded right after the booking call, whatever its result.
                    uberUmlagerundSchutz.Add(gebuchterArtikel);
                    // Same mapping as in Umlagern: 1 means success and becomes 0, 0 becomes the
                    // booking-error code, and -1 or -2 become the locked-location code.
                    switch (nReturn)
                    {
                        case 0: // wenn es probleme bei der Einlagerung gibt: Fehler bei der Einlagerung
                            nReturn = 203000076;
                            break;
                        case -1:
                        case -2: // Platz gesperrt
                            nReturn = 203000075;  // Platz gesperrt
                            break;
                        case 1: // Alles gut ging!
                            nReturn = 0;
                            break;
                    }
                }
                else
                {
                    // An unparsable quantity yields code 1, which is positive and ends the loop.
                    nReturn = 1;
                }
                // Any positive code except the repeat code stops further bookings, and entries
                // already booked stay booked.
                if (nReturn > 0 && nReturn != nUberUmlagern)
                {
                    break;
                }
            }
            // nReturn holds the code of the last entry processed, or of the entry that stopped the
            // loop.
            if (nReturn > 0)
            {
                SetError(Global.getText(nReturn));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the location role to the request parameters it is read from: a key and a name
        /// parameter for source, target and plain location, or a warehouse key for the
        /// other-warehouse case.
        /// </summary>
        private cylatroWarenlagerplatz getWarenLagerPlatz(eWarenLagerPlatzTyp warenLagerPlatzTyp, out int nErrorCode)
        {
            switch (warenLagerPlatzTyp)
            {
                case eWarenLagerPlatzTyp.Quelle:
                    return getWarenLagerPlatzByParam("cWarenLagerPlatzQuelle", "kWarenLagerPlatzQuelle", out nErrorCode);
                case eWarenLagerPlatzTyp.Ziel:
                    return getWarenLagerPlatzByParam("cWarenLagerPlatzZiel", "kWarenLagerPlatzZiel", out nErrorCode);
                case eWarenLagerPlatzTyp.Platz:
                    return getWarenLagerPlatzByParam("cLagerPlatzName", "kWarenLagerPlatz", out nErrorCode);
                case eWarenLagerPlatzTyp.AnderesWawiLager:
                    return getStandardWawiPlatzByParam("kWarenLagerZiel", out nErrorCode);
                default:
                    throw new ArgumentOutOfRangeException("warenLagerPlatzTyp");
            }
        }

        /// <summary>
        /// Resolves the standard location of the warehouse given by key, with no status check. A
        /// missing parameter returns an empty location object with code 204000017.
        /// </summary>
        private cylatroWarenlagerplatz getStandardWawiPlatzByParam(string kRequestParamkWarenLagerZiel, out int nErrorCode)
        {
            cylatroWarenlagerplatz oWarenLagerPlatzZiel = new cylatroWarenlagerplatz();

            nErrorCode = 0;
            if (Request.Query.ContainsKey(kRequestParamkWarenLagerZiel))
            {
                int kWarenLagerZiel = Request[kRequestParamkWarenLagerZiel].asInt();
                oWarenLagerPlatzZiel.fillByWawiStandardWarenLagerPlatz(kWarenLagerZiel);
            }
            else
            {
                nErrorCode = 204000017;
            }
            return oWarenLagerPlatzZiel;
        }

        /// <summary>
        /// Loads a location by key if the key parameter is present, otherwise by name in the
        /// current warehouse. A missing parameter gives code 204000017. Callers treat any code
        /// above 0 as failure and still receive the location object.
        /// </summary>
        private cylatroWarenlagerplatz getWarenLagerPlatzByParam(string cRequestParamWarenLagerPlatz, string kRequestParamWarenLagerPlatz, out int nErrorCode)
        {
            cylatroWarenlagerplatz oWarenLagerPlatz = new cylatroWarenlagerplatz();
            if (Request.Query.ContainsKey(kRequestParamWarenLagerPlatz))
            {
                int kWarenLagerPlatz = Request[kRequestParamWarenLagerPlatz].asInt();
                oWarenLagerPlatz = new cylatroWarenlagerplatz(kWarenLagerPlatz);
            }
            else if (Request.Query.ContainsKey(cRequestParamWarenLagerPlatz))
            {
                string cWarenLagerPlatz = Request[cRequestParamWarenLagerPlatz].asString();
                oWarenLagerPlatz.fillByWarenLagerPlatzNurLagerplatz(cWarenLagerPlatz, Global.WarenLager);
            }
            else
            {
                nErrorCode = 204000017;
                return oWarenLagerPlatz;
            }

            // Only NotInUse with a real key yields 0. Blocked, item-locked and order-locked each
            // have their own code, and every other status counts as "no location".
            switch (oWarenLagerPlatz.nStatus)
            {
                case cylatroWarenlagerplatz.Status.Blocked:
                    nErrorCode = 203000371;
                    return oWarenLagerPlatz;
                case cylatroWarenlagerplatz.Status.ItemLocked:
                    nErrorCode = 203000372;
                    return oWarenLagerPlatz;
                case cylatroWarenlagerplatz.Status.OrderLocked:
                    nErrorCode = 203000373;
                    return oWarenLagerPlatz;
                default:
                    nErrorCode = 203000101;
                    return oWarenLagerPlatz;
                case cylatroWarenlagerplatz.Status.NotInUse:
                    // A name that matched nothing keeps key 0, which counts as "no location" even
                    // though the status may be NotInUse.
                    if (oWarenLagerPlatz.kWarenLagerPlatz == 0)
                    {
                        nErrorCode = 203000101;
                        return oWarenLagerPlatz;
                    }
                    nErrorCode = 0;
                    return oWarenLagerPlatz;
            }
        }

        /// <summary>
        /// Moves all stock from a validated source location into the standard location of the
        /// warehouse in kWarenLagerZiel, with a comment that marks the move as a transfer out of
        /// the WMS warehouse.
        /// </summary>
        public void WawiLagerUmlagerungDirekt()
        {
            int nErrorCode;
            cylatroWarenlagerplatz oWarenLagerplatzQuelle = getWarenLagerPlatz(eWarenLagerPlatzTyp.Quelle, out nErrorCode);
            if (nErrorCode > 0)
            {
                SetError(Global.getText(nErrorCode));
                return;
            }
            cylatroWarenlagerplatz oWarenLagerplatzZiel = getWarenLagerPlatz(eWarenLagerPlatzTyp.AnderesWawiLager, out nErrorCode);
            if (nErrorCode > 0)
            {
                SetError(Global.getText(nErrorCode));
                return;
            }
            string err = String.Empty;
            bool bKomplettenPlatzUmlagern = komplettenPlatzUmlagern(oWarenLagerplatzQuelle, oWarenLagerplatzZiel, out err, "MDE Umlagerung aus WMSLager");
            if (bKomplettenPlatzUmlagern)
            {
                SetResponse("Komplett umgelagert");
            }
            else
            {
                SetError(err);
            }
        }

        /// <summary>
        /// Transit transfer: reads source location and target warehouse keys straight from the
        /// request, with no status check on the location, and leaves the bookings to
        /// ArtikelVonPlatzZumLagerUmbuchen.
        /// </summary>
        public void LagerUmlagerungStrecke()
        {
            int nErrorCode;
            int kWarenLagerPlatzQuelle = Request["kWarenLagerPlatzQuelle"].asInt();
            int kWarenLagerZiel = Request["kWarenLagerZiel"].asInt();
            cylatroBenutzer oBenutzer = Request.Session["user"] as cylatroBenutzer;
            // The session user supplies the key recorded on the bookings. Any code above 0 from
            // the transfer becomes the error text.
            ArtikelVonPlatzZumLagerUmbuchen(kWarenLagerPlatzQuelle, kWarenLagerZiel, oBenutzer.kBenutzer, out nErrorCode);
            if (nErrorCode > 0)
            {
                SetError(Global.getText(nErrorCode));
                return;
            }
            SetResponse("Komplett umgelagert");
        }

        /// <summary>
        /// This route only needs to exist; the client posts the actual transit transfer to
        /// umlagerungsplatzupdateAction.
        /// </summary>
        [UsedImplicitly]
        public void lagerUmlagerungStreckeAction()
        {
            // Nichst zu tun man landet in die richtige Aktion umlagerungsplatzUpdate!
        }


        /// <summary>
        /// True when source location key, target warehouse key and "update" are all present and
        /// nDirektOderStrecke is 1. "update" is required here even though the direct path does not
        /// read it.
        /// </summary>
        public bool IstWawiLagerUmlagerungDirekt
        {
            get
            {
                bool bKWarenLagerPlatzQuelle = Request.Query.ContainsKey("kWarenLagerPlatzQuelle");
                bool bKWarenLagerZiel = Request.Query.ContainsKey("kWarenLagerZiel");
                bool bUpdate = Request.Query.ContainsKey("update");
                bool bDirektOderStrecke = Request.Query.ContainsKey("nDirektOderStrecke") && Request["nDirektOderStrecke"].asInt() == 1;
                if (bKWarenLagerPlatzQuelle
                    && bKWarenLagerZiel
                    && bUpdate
                    && bDirektOderStrecke)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same test as IstWawiLagerUmlagerungDirekt but with nDirektOderStrecke 2, so at most one
        /// of the two is true for a request.
        /// </summary>
        public bool IstLagerUmlagerungStrecke
        {
            get
            {
                bool bKWarenLagerPlatzQuelle = Request.Query.ContainsKey("kWarenLagerPlatzQuelle");
                bool bKWarenLagerZiel = Request.Query.ContainsKey("kWarenLagerZiel");
                bool bUpdate = Request.Query.ContainsKey("update");
                bool bDirektOderStrecke = Request.Query.ContainsKey("nDirektOderStrecke") && Request["nDirektOderStrecke"].asInt() == 2;
                if (bKWarenLagerPlatzQuelle
                    && bKWarenLagerZiel
                    && bUpdate
                    && bDirektOderStrecke)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when source and target locations are each given by key or name and "update" is
        /// present. Because it names target locations rather than a target warehouse, it is checked
        /// before the warehouse variants.
        /// </summary>
        private bool IstArtikelUmlagerung
        {
            get
            {
                bool bKWarenLagerPlatzQuelle = Request.Query.ContainsKey("kWarenLagerPlatzQuelle") || Request.Query.ContainsKey("cWarenLagerPlatzQuelle");
                bool bKWarenLagerPlatzZiel = Request.Query.ContainsKey("kWarenLagerPlatzZiel") || Request.Query.ContainsKey("cWarenLagerPlatzZiel");
                bool bUpdate = Request.Query.ContainsKey("update");
                if (bKWarenLagerPlatzQuelle && bKWarenLagerPlatzZiel && bUpdate)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when nPlatzUmlagern is present and equal to 1.
        /// </summary>
        private bool IstKomplettenPlatzUmlagern
        {
            get
            {   
                bool bNPlatzUmlagern = Request.Query.ContainsKey("nPlatzUmlagern");
                return bNPlatzUmlagern && Request["nPlatzUmlagern"].asInt() == 1;
            }
        }

        /// <summary>
        /// Moves all stock between two already resolved locations in one booking call. The comment
        /// starts with the given prefix and gets ": " plus the request's cKommentar when that is
        /// not blank. It returns false with the error text on a nonzero code.
        /// </summary>
        public bool komplettenPlatzUmlagern(cylatroWarenlagerplatz warenLagerPlatzQuelle, cylatroWarenlagerplatz warenLagerPlatzZiel, out string err, string cKommentar = "Platzumlagerung MDE")
        {
            err = string.Empty;
            cylatroBenutzer oBenutzer = Request.Session["user"] as cylatroBenutzer;
            string cBemerkung = Request["cKommentar"].asString() ?? "";
            if (!String.IsNullOrWhiteSpace(cBemerkung))
            {
                cKommentar = String.Format("{0}: {1}", cKommentar, cBemerkung);
            }
            int nErrorCode = WarenLagerBestandsBuchung.alleArtikelUmlagernMitWarenlager(warenLagerPlatzQuelle.kWarenLagerPlatz, warenLagerPlatzZiel.kWarenLagerPlatz, oBenutzer.kBenutzer, cKommentar);

            if (nErrorCode != 0)
            {
                err = Global.getText(nErrorCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses with 204000015 if any stock on the location is reserved for pick positions, and with
        /// 203000101 if the transit warehouse has no normal location.
        /// Otherwise it records a transfer as an already delivered order plus a fully returned
        /// supplier order with positions for everything on the location, then books all stock onto
        /// the first normal location of the transit warehouse between source and target warehouse.
        /// </summary>
        public static void ArtikelVonPlatzZumLagerUmbuchen(int kWarenLagerPlatz, int kWarenLager, int kBenutzer, out int nErrorCode)
        {
            nErrorCode = 0;

            // All warehouse entries on the source location are loaded first, so a pick reservation
            // on any of them blocks the transfer before any record is created.
            cylatroWarenlagereingangList oZiellagerWarenlagereingang = cylatroWarenlagereingangList.FindByWarenLagerPlatz(kWarenLagerPlatz);
            if (oZiellagerWarenlagereingang.Any(o => o.fAnzahlReserviertPickpos > 0))
            {
                nErrorCode = 204000015;
                return;
            }
            IUmlagerungFactory oUmlagerungFactory = new UmlagerungFactory();
            IBestellPositionFactory oBestellPositionFactory = new BestellPositionFactory();
            var lieferantenBestellPositionPositionenFactory = new LieferantenBestellPositionFactory();
            var oUmlagerung = oUmlagerungFactory.CreateNewUmlagerung();
            cylatroWarenlagerplatz oWarenLagerPlatz = new cylatroWarenlagerplatz(kWarenLagerPlatz);
            // The transit warehouse is looked up from the source location's warehouse and the
            // target warehouse. Only its first normal location is used as the entry location.
            var oEingangsLagerplatzList = cylatroWarenlager.GetStreckenLager(oWarenLagerPlatz.kWarenLager, kWarenLager).WarenlagerPlaetze;
            cylatroWarenlagerplatz oEingangLagerPlatz = oEingangsLagerplatzList.FirstOrDefault(o => o.kWarenLagerPlatzTyp == cylatroWarenlagerplatz.Platztyp.Normal);
            if (oEingangLagerPlatz == null)
            {
                nErrorCode = 203000101; // Kein Lagerplatz vorhanden
                return;
            }

            // Erstelle Fake Bestellung und Liefer-Adresse für Lagerplatzumbuchung im Lager
            var oLieferadresse = new cylatroLieferadresse();
            // The delivery address is built from the target warehouse and saved first, because the
            // order needs its key.
            oLieferadresse.FillFromWarenlager(kWarenLager);
            oLieferadresse.Save();
            // The order is saved as fully delivered and gets a new "Umlagerung" running number,
            // which the supplier order then reuses as its own order number.
            oUmlagerung.Bestellung.nKomplettAusgeliefert = cylatroBestellung.KomplettAusgeliefertStatus.Abgeschlossen;
            oUmlagerung.Bestellung.cBestellNr = cylatroLaufendenummern.GetNextLaufendeNummer("Umlagerung", true);
            oUmlagerung.Bestellung.kLieferAdresse = oLieferadresse.kLieferAdresse;
            oUmlagerung.Bestellung.Save();
            // The supplier order is marked completely returned and tied to the target warehouse.
            // It has to be saved before positions are created against it.
            oUmlagerung.Lieferantenbestellung.nStatus = cylatroLieferantenbestellung.Status.CompletelyRetoured;
            oUmlagerung.Lieferantenbestellung.kLager = kWarenLager;
            oUmlagerung.Lieferantenbestellung.cEigeneBestellnummer = oUmlagerung.Bestellung.cBestellNr;
            oUmlagerung.Lieferantenbestellung.Save();
            oUmlagerung.kBestellung = oUmlagerung.Bestellung.kBestellung;
            oUmlagerung.kLieferantenBestellung = oUmlagerung.Lieferantenbestellung.kLieferantenBestellung;
            // The transfer record links both orders and the source, transit and target warehouses,
            // and it is saved with status Sent.
            oUmlagerung.kStreckenLager = cylatroWarenlager.GetStreckenLager(oWarenLagerPlatz.kWarenLager, kWarenLager).kWarenLager;
            oUmlagerung.kZielLager = kWarenLager;
            oUmlagerung.kQuellLager = oWarenLagerPlatz.kWarenLager;
            oUmlagerung.nStatus = cylatroUmlagerung.UmlagerungStatus.Sent;
            oUmlagerung.Save();

            // Order positions are created from the articles currently on the source location.
            var oBestellpositinen = oBestellPositionFactory.CreateBestellposForArtikelOnLagerplatz(kWarenLagerPlatz, oUmlagerung.kBestellung);

            // The query is lazy, so each supplier position is built from its order position while
            // the loop below runs.
            var lPositionen = from oBestellpos in oBestellpositinen
                              let lieferantenbestellungpos = lieferantenBestellPositionPositionenFactory.CreateLieferantenBestellPosFromBestellPos(oBestellpos, oUmlagerung.Lieferantenbestellung)
                              select lieferantenbestellungpos;
            foreach (var position in lPositionen)
            {
                StoredProcedures.SpLieferantenBestellungPosErstellen(oUmlagerung.Lieferantenbestellung, position);
            }

            #region Buchung auf Strecken Platz
            // Lager-Verwaltungs-Buchung
            nErrorCode = WarenLagerBestandsBuchung.alleArtikelUmlagernMitWarenlager(kWarenLagerPlatz, oEingangLagerPlatz.kWarenLagerPlatz, kBenutzer, "Umlagerung Mobile-App");
            // The stock moves to the transit entry location only after all records exist. If that
            // booking fails, the order, supplier order and transfer record are deleted, and the
            // nonzero code reaches the caller.
            if (nErrorCode != 0)
            {
                StoredProcedures.spBestellungLoeschen(null, oUmlagerung.Bestellung.kBestellung);
                StoredProcedures.SpLieferantenBestellungLoeschen(oUmlagerung.Lieferantenbestellung);
                oUmlagerung.Delete();
                return;
            }
            #endregion
        }

        /// <summary>
        /// Builds the article list for a location in pages. Rows with rownum in (nStart,
        /// nStart+nAnzahl] and nGebinde 0 form the current page, rows after the page go to
        /// lAlleArtikel, and packaging rows (nGebinde 1) are always sent in full. Example: nStart 0
        /// and nAnzahl 20 put rownum 1–20 on the page and 21 upward in the rest, while rows up to
        /// nStart are omitted.
        /// </summary>
        private void SendArtikelliste(int kWarenLagerPlatz)
        {
            int nStart = Request["nStart"].asInt();
            int nAnzahl = Request["nAnzahl"].asInt();

            ArtikelListeModel oArtikelListeModelBack = new ArtikelListeModel();
            oArtikelListeModelBack.kWarenLagerPlatz = kWarenLagerPlatz;

            cylatroWarenlagereingangList oArtikelAufPlatz = new cylatroWarenlagereingangList();
            // One query fills both single-article and packaging rows for the location. Rows
            // without "rownum" or "nGebinde" get -1 and fall into none of the lists.
            oArtikelAufPlatz.ifArtikelAufLagerplatzGebinde(kWarenLagerPlatz);
            var oPlatzBestand =
                oArtikelAufPlatz.Where(
                    oArtikel =>
                        oArtikel.GetInt32OrDefault("rownum", -1) > nStart &&
                        oArtikel.GetInt32OrDefault("rownum", -1) <= nStart + nAnzahl &&
                        oArtikel.GetInt32OrDefault("nGebinde", -1) == 0);

            oArtikelListeModelBack.lArtikel =
                oPlatzBestand.Select(we => new EinlagerungArtikelModel(we)).ToList();

            var oGanzenPlatzBestand =
                oArtikelAufPlatz.Where(
                    oArtikel =>
                        oArtikel.GetInt32OrDefault("rownum", -1) > nStart + nAnzahl &&
                        oArtikel.GetInt32OrDefault("nGebinde", -1) == 0);

            var oGebindeBestand =
                oArtikelAufPlatz.Where(oArtikel => oArtikel.GetInt32OrDefault("nGebinde", -1) == 1);

            oArtikelListeModelBack.lAlleArtikel =
                oGanzenPlatzBestand.Select(we => new EinlagerungArtikelModel(we)).ToList();
            oArtikelListeModelBack.lGebinde =
                oGebindeBestand.Select(we => new GebindeArtikel(we)).ToList();

            // The total count of distinct articles comes from a separate call, independent of
            // paging.
            oArtikelListeModelBack.nAnzahlGes =
                cylatroWarenlagereingangList.getAnzahlVerschiedenerArtikelAufPlatz(kWarenLagerPlatz);

            SetResponse(oArtikelListeModelBack);
        }

        /// <summary>
        /// Returns the packaging units defined for the article in kArtikel. Without the parameter
        /// no response is set.
        /// </summary>
        [UsedImplicitly]
        public void gebindelisteAction()
        {
            if (!Request.Query.ContainsKey("kArtikel"))
                return;

            cylatroGebindeList oGebindeList = new cylatroGebindeList();
            int kArtikel = Request["kArtikel"].asInt();
            oGebindeList.fillByArtikel(kArtikel);

            var oGebindeModelList =
                oGebindeList.Select(gebinde => new GebindeModel(gebinde)).ToList();

            SetResponse(new ArrayList(oGebindeModelList));
        }

        /// <summary>
        /// Returns the current stock of one article on one location, grouped by batch number and
        /// best-before date. Without both keys no response is set.
        /// </summary>
        [UsedImplicitly]
        public void chargemhdAction()
        {
            if (!Request.Query.ContainsKey("kArtikel") || !Request.Query.ContainsKey("kWarenLagerPlatz"))
                return;

            // The sum is grouped by batch and best-before, so entries that match in both are
            // merged into one row.
            const string cSql = @"SELECT sum(fAnzahlAktuell) AS fAnzahl , 
                                               cChargenNr AS cCharge, 
                                               dbo.tWarenLagerEingang.dMHD
                                          FROM dbo.tWarenLagerEingang
                                          WHERE dbo.tWarenLagerEingang.kArtikel = @kArtikel
                                            AND dbo.tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz
                                            GROUP BY dbo.tWarenLagerEingang.cChargenNr, dbo.tWarenLagerEingang.dMHD;";

            int kArtikel = Request["kArtikel"].asInt();
            int kWarenLagerPlatz = Request["kWarenLagerPlatz"].asInt();

            cylatroObjectList<cylatroObject> chargemhdList = new cylatroObjectList<cylatroObject>();
            chargemhdList.fillListFromDB(cSql, true, new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));

            var chargemhdBackList = chargemhdList.Select(obj => new ChargemhdModel(obj)).ToList();
            SetResponse(new ArrayList(chargemhdBackList));


        }

        /// <summary>
        /// Returns the transfer locations of the current warehouse. If there are none, a logical
        /// location "Umlagerungsplatz" with status NotInUse is inserted and returned, so the first
        /// call in a warehouse creates it.
        /// </summary>
        [UsedImplicitly]
        public void umlagerungsplaetzeAction()
        {
            var umlagerungsplaetzeList = new cylatroWarenlagerplatzList();
            umlagerungsplaetzeList.fillWithUmlagerungsplaezten(Global.WarenLager);
            if (!umlagerungsplaetzeList.Any())
            {
                var neuerUmlagerungsplatz = new cylatroWarenlagerplatz
                {
                    kWarenLager = Global.WarenLager,
                    kWarenLagerPlatzTyp = cylatroWarenlagerplatz.Platztyp.Logical,
                    cName = "Umlagerungsplatz",
                    cKommentar = "Automatisch erstellter Umlagerungsplatz",
                    nStatus = cylatroWarenlagerplatz.Status.NotInUse
                };
                neuerUmlagerungsplatz.insertInDB();
                umlagerungsplaetzeList.Add(neuerUmlagerungsplatz);
            }
            var umlagerungsplaetzeBackList = umlagerungsplaetzeList.Select(platz => new UmlagerungsplaetzeModel(platz)).ToList();
            SetResponse(new ArrayList(umlagerungsplaetzeBackList));
        }

        /// <summary>
        /// Returns two counts from the replenishment list of the current warehouse: all rows, and
        /// rows with a shortfall in the pick area. Rows held by other sessions are excluded from
        /// both.
        /// </summary>
        public void nachschublisteanzahlAction()
        {
            
            // The warehouse key is formatted into the text directly, as is the WHERE clause from
            // GetWhereForNachschubCount.
            string sql = String.Format("SELECT COUNT(*) FROM ifNachschubListe( {0} ) {1}", Global.WarenLager, GetWhereForNachschubCount(false));
            string sqlfehl = String.Format("SELECT COUNT(*) FROM ifNachschubListe( {0} ) {1}", Global.WarenLager, GetWhereForNachschubCount(true));

            var anz = DB.ExecuteScalarSingle(new SqlCommand(sql)).ToString();
            var anzfehl = DB.ExecuteScalarSingle(new SqlCommand(sqlfehl)).ToString();
            int anzahl = 0;
            int anzahlFehlbestand = 0;
            // A result that does not parse leaves its count at 0.
            Int32.TryParse(anz, out anzahl);
            Int32.TryParse(anzfehl, out anzahlFehlbestand);
            NachschubAnzahlModel oGE = new NachschubAnzahlModel
            {
                anzahl = anzahl,
                anzahlFehlbestand = anzahlFehlbestand
            };
            SetResponse(oGE);
        }
    
        /// <summary>
        /// Returns up to 20 replenishment rows and stores them in the session model. Other sessions
        /// then exclude these nRow values, so two scanners do not get the same rows.
        /// </summary>
        [UsedImplicitly]
        public void nachschublisteAction()
        {
            var umlagerungModel = UmlagerungModel;
            var nachschubList = new cylatroObjectList<NachschubModel>();
            // The WHERE and ORDER BY come from GetWhereForNachschub. TOP 20 applies after that
            // filter and sort.
            string cSql = String.Format(@"SELECT TOP 20
[kArtikel]
,	[cArtNr]
,	[cArtName]
,	[cBarcode]
,	[cHAN]
,	[cISBN]
,	[cASIN]
,	[cUPC]
,	[nCharge]
,	[nMHD]
,	[kWarenLagerPlatz]
,	[fBenoetigteMenge]
,	[fMenge]
,	[cWarenlagerPlatz]
,	[nSort]
,	[fMengeMax]
,	[nBild]
,	[nRow]
,	[OffeneMenge]
,	[Bestellungen]
,	[dErstellt]
,    [fMengeImPickbereich] 
,    [fFehlendeMengeImPickbereich]
FROM ifNachschubListe( @kWarenLager ) {0}",
                GetWhereForNachschub());

            nachschubList.fillListFromDB(cSql, true, new pelriTix("@kWarenLager", Global.WarenLager));
            umlagerungModel.lLetzteNachschubListe = nachschubList.ToList();

            SetResponse(umlagerungModel.lLetzteNachschubListe);
        }

        /// <summary>
        /// Refetches the replenishment list the same way as nachschublisteAction and reports only
        /// the differences to the previous list in this session: new rows, changed rows and rows
        /// that disappeared. Rows are matched by article and location.
        /// </summary>
        [UsedImplicitly]
        public void nachschublisteupdateAction()
        {
            var umlagerungModel = UmlagerungModel;
            var nachschubList = new cylatroObjectList<NachschubModel>();
            string cSql = String.Format(@"SELECT TOP 20
[kArtikel]
,	[cArtNr]
,	[cArtName]
,	[cBarcode]
,	[cHAN]
,	[cISBN]
,	[cASIN]
,	[cUPC]
,	[nCharge]
,	[nMHD]
,	[kWarenLagerPlatz]
,	[fBenoetigteMenge]
,	[fMenge]
,	[cWarenlagerPlatz]
,	[nSort]
,	[fMengeMax]
,	[nBild]
,	[nRow]
,	[OffeneMenge]
,	[Bestellungen]
,	[dErstellt]
,    [fMengeImPickbereich]
,    [fFehlendeMengeImPickbereich]
FROM ifNachschubListe( @kWarenLager ) {0}",
                GetWhereForNachschub());

            nachschubList.fillListFromDB(cSql, true, new pelriTix("@kWarenLager", Global.WarenLager));

            var nachschublisteUpdate = new cylatroObjectList<cylatroObject>();
			var nachschublisteAdd = new cylatroObjectList<NachschubModel>();
            var nachschublisteRemove = new cylatroObjectList<NachschubModel>();
            // With no previous list, every current row counts as new.
            if (umlagerungModel.lLetzteNachschubListe == null || !umlagerungModel.lLetzteNachschubListe.Any())
            {
                nachschublisteAdd = nachschubList;
            }
            else
            {
                // A current row with no match in the previous list is new, and one whose values
                // differ from its match is changed.
                foreach (var artikel in nachschubList)
                {
                    var oldArtikel = getArtikelFromLetzteNachschubListe(umlagerungModel.lLetzteNachschubListe, artikel);
                    if (oldArtikel == null)
                    {
                        nachschublisteAdd.Add(artikel);
                        continue;
                    }
                    bool equal = isNachschubArtikelEqual(artikel, oldArtikel);
                    if (!equal)
                    {
                        nachschublisteUpdate.Add(artikel);
                    }
                }
                // A previous row with no match in the current list is reported as removed.
                foreach (var artikel in umlagerungModel.lLetzteNachschubListe)
                {
                    var oldArtikel = getArtikelFromLetzteNachschubListe(nachschubList, artikel);
                    if (oldArtikel == null)
                    {
                        nachschublisteRemove.Add(artikel);
                    }
                }
            }
            UmlagerungNachschubUpdateModel oNachschublisteUpdate =
                new UmlagerungNachschubUpdateModel
                {
                    nachschublisteUpdate = new ArrayList(nachschublisteUpdate),
                    nachschublisteAdd = new ArrayList(nachschublisteAdd),
                    nachschublisteRemove = new ArrayList(nachschublisteRemove)
                };

            // The current list becomes the baseline for the next update call and for other
            // sessions' exclusion.
            umlagerungModel.lLetzteNachschubListe = nachschubList;

            SetResponse(oNachschublisteUpdate);
        }

        /// <summary>
        /// Returns the session's transfer model and creates and stores a new one if none exists.
        /// Unlike lagerplatzAction, it never replaces an existing model.
        /// </summary>
        private UmlagerungModel UmlagerungModel
        {
            get
            {
                UmlagerungModel umlagerungModel = (UmlagerungModel)Request.Session["umlagerung"];
                if (umlagerungModel != null)
                {
                    return umlagerungModel;
                }
                Request.Session["umlagerung"] = new UmlagerungModel();
                umlagerungModel = (UmlagerungModel)Request.Session["umlagerung"];
                return umlagerungModel;
            }
        }

        /// <summary>
        /// Builds "WHERE … ORDER BY …" for the replenishment query. It excludes nRow values held in
        /// other sessions' last lists and in the optional lIgnoreList, allows sorting by a listed
        /// column with ASC or DESC, and applies the nNachschub filter. Example: other sessions hold
        /// rows 3 and 5, with no further parameters, giving "WHERE 1=1 AND NOT nRow IN (3, 5) ORDER
        /// BY nRow".
        /// </summary>
        private string GetWhereForNachschub()
        {
            var sessions = Server.sessions;
            // Walks every server session and collects the distinct nRow values from each other
            // session's last replenishment list. The current session is skipped, so its own rows
            // can come back to it.
            List<int> nUsedIndices = sessions
                                //Alle aktuellen Sessions
                                .Cast<object>()
                                .Select(session => session is DictionaryEntry ? (DictionaryEntry)session : new DictionaryEntry())
                                .Select(dictionaryEntry => dictionaryEntry.Value as Core.Net.Session)
                                .Where(mobileSession => mobileSession != null && mobileSession != Sesssion)
                                .Select(mobileSession => mobileSession["umlagerung"])
                                .OfType<UmlagerungModel>()
                                // alle Umlagerungmodel die eine lLetzteNachschubListe haben
                                .Where(a => a.lLetzteNachschubListe != null && a.lLetzteNachschubListe.Any())
                                .Select(a => a.lLetzteNachschubListe.Select(__ => __.nRow))
                                .SelectMany(a => a)
                                .Distinct()
                //fill to list
                                .ToList();
            if (nUsedIndices.Any())
            {
                Trace.WriteLine(String.Join(", ", nUsedIndices));
            }
            // The client may name further row numbers to leave out. Duplicates of collected values
            // are harmless inside IN.
            if (Request.Query.ContainsKey("lIgnoreList"))
            {
                var lIgnore = Request["lIgnoreList"].asList<int>();
                if (lIgnore.Any())
                {
                    nUsedIndices.AddRange(lIgnore);
                    Trace.WriteLine(String.Join(", ", lIgnore));

                }
            }
            string orderBy = "nRow";
            string where = "1=1";
            if (nUsedIndices.Any())
            {
                where = String.Format("{0} AND NOT nRow IN ({1})", where, String.Join(", ", nUsedIndices));
            }

            // Only names in lNachschubSortierSpalten replace the default, after trimming.
            if (Request.Query.ContainsKey("orderBy"))
            {
                string cOrderBy = (Request["orderBy"].asString() ?? "").Trim();
                if (lNachschubSortierSpalten.Contains(cOrderBy))
                {
                    orderBy = cOrderBy;
                }
            }

            // The direction is upper-cased and accepted only as ASC or DESC; anything else keeps
            // the column's default direction.
            if (Request.Query.ContainsKey("orderDirection") && !string.IsNullOrEmpty(orderBy))
            {
                string cOrderDirection = (Request["orderDirection"].asString() ?? "").Trim().ToUpperInvariant();
                if (cOrderDirection == "ASC" || cOrderDirection == "DESC")
                {
                    orderBy = orderBy + " " + cOrderDirection;
                }
            }

            if (Request.Query.ContainsKey("nNachschub"))
            {
                var nNachschub = Request["nNachschub"].asInt();
                // Mode 2 keeps only shortfall rows and replaces the sort, including any requested
                // direction, with the largest shortfall first.
                if (nNachschub == 2)
                {
                    where = String.Format("{0} AND {1}", where, "fFehlendeMengeImPickbereich > 0");
                    orderBy = "fFehlendeMengeImPickbereich DESC";
                }
                // Mode 3 applies the same shortfall filter but keeps the requested or default
                // sort.
                if (nNachschub == 3)
                {
                    where = String.Format("{0} AND {1}", where, "fFehlendeMengeImPickbereich > 0");
                }
            }

            string whereForNachschub = String.Format("WHERE {0} ORDER BY {1}", where, orderBy);
            Trace.WriteLine(where);
            return whereForNachschub;
        }

        /// <summary>
        /// Builds the WHERE clause for the counts with the same cross-session row exclusion as
        /// GetWhereForNachschub. It ignores lIgnoreList and ordering, and adds the shortfall filter
        /// when fehlbestand is true.
        /// </summary>
        private string GetWhereForNachschubCount(bool fehlbestand)
        {
            var sessions = Server.sessions;
            List<int> nUsedIndices = sessions
                                //Alle aktuellen Sessions
                                .Cast<object>()
                                .Select(session => session is DictionaryEntry ? (DictionaryEntry)session : new DictionaryEntry())
                                .Select(dictionaryEntry => dictionaryEntry.Value as Core.Net.Session)
                                .Where(mobileSession => mobileSession != null && mobileSession != Sesssion)
                                .Select(mobileSession => mobileSession["umlagerung"])
                                .OfType<UmlagerungModel>()
                                // alle Umlagerungmodel die eine lLetzteNachschubListe haben
                                .Where(a => a.lLetzteNachschubListe != null && a.lLetzteNachschubListe.Any())
                                .Select(a => a.lLetzteNachschubListe.Select(__ => __.nRow))
                                .SelectMany(a => a)
                                .Distinct()
                                //fill to list
                                .ToList();

            string where = "1=1";
            if (nUsedIndices.Any())
            {
                where = String.Format("{0} AND NOT nRow IN ({1})", where, String.Join(", ", nUsedIndices));
            }

            if (fehlbestand)
            {
                    where = String.Format("{0} AND {1}", where, "fFehlendeMengeImPickbereich > 0");
            }


            string whereForNachschub = String.Format("WHERE {0}", where);
            return whereForNachschub;
        }

        /// <summary>
        /// Finds the first row in the list with the same kArtikel and kWarenLagerPlatz as the given
        /// row, or null. Missing values read as -1 on both sides.
        /// </summary>
        private cylatroObject getArtikelFromLetzteNachschubListe(List<NachschubModel> nachschubListe, cylatroObject artikel)
        {

            var artikelliste = nachschubListe.Where(obj => obj.GetInt32OrDefault("kArtikel", -1) == artikel.GetInt32OrDefault("kArtikel", -1) && obj.GetInt32OrDefault("kWarenLagerPlatz", -1) == artikel.GetInt32OrDefault("kWarenLagerPlatz", -1)).ToList();
            if (!artikelliste.Any())
            {
                return null;
            }
            return artikelliste.FirstOrDefault();
        }

        /// <summary>
        /// Compares every property of artikel1 with the same-named member of artikel2 as strings,
        /// where null and "" count as equal. A member missing from artikel2 makes them unequal, and
        /// extra members on artikel2 are not checked.
        /// </summary>
        private bool isNachschubArtikelEqual(cylatroObject artikel1, cylatroObject artikel2)
        {
            foreach (var propertyInfo in artikel1.GetProperties())
            {
                if (!artikel2.memberExists(propertyInfo.Name))
                {
                    return false;
                }
                string cMember1 = artikel1.GetStringOrDefault(propertyInfo.Name, null);
                string cMember2 = artikel2.GetStringOrDefault(propertyInfo.Name, null);
                cMember1 = cMember1 ?? "";
                cMember2 = cMember2 ?? "";
                if (!cMember1.Equals(cMember2))
                {
                    return false;
                }
            }


            return artikel1.GetProperties().All(member => artikel1.memberExists(member.Name));
        }

        /// <summary>
        /// Selects which request parameters getWarenLagerPlatz reads: source, target, plain
        /// location, or the standard location of another warehouse.
        /// </summary>
        private enum eWarenLagerPlatzTyp
        {
            Quelle,
            Ziel,
            Platz,
            AnderesWawiLager
        };
    }
}
