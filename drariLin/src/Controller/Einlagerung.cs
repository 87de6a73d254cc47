/*
 * Runs a two-step put-away on a mobile device. The working state lives in the session under
 * "einlagerung". indexAction creates a fresh EinlagerungModel and fixes the source place, either
 * automatically, by offering a list or from a scanned place name. zielplatzAction reads that model
 * back and resolves the scanned target place. It then books one or several articles through
 * Umlagern, or treats the input as a new article scan when no place matches. indexAction must run
 * first in the session, because zielplatzAction casts the stored entry and never creates it.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Controller;

using System;
using System.Collections.Generic;
using System.Linq;

using drariLin.Core;
using drariLin.Annotations;
using drariLin.Model;
using prireTec.classes;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

public class Einlagerung : Base {
    [UsedImplicitly]
    public void indexAction() {
        // Each call replaces any earlier model, so every put-away starts with cleared state.
        Request.Session["einlagerung"] = new EinlagerungModel();
        var einlagerung = (EinlagerungModel)Request.Session["einlagerung"];

        // With no scanned place, the source is picked from the active receiving and return places
        // of the current warehouse. Exactly one place skips straight to the article step, several
        // show a choice list, and none ends with an error and no model.
        if (!Request.Query.ContainsKey("cWareneingangsplatz")) {
            var lagerPlaetze = new cylatroWarenlagerplatzList();
            lagerPlaetze.fillByActivWeAndRetPlaetze(Global.WarenLager);
            if (lagerPlaetze.Count == 1) {
                einlagerung.kUrsprungsPlatz = lagerPlaetze[0].kWarenLagerPlatz;
                einlagerung.setStep(EinlagerungViewModel.Step.Artikel);
            } else if (lagerPlaetze.Any()) {
                einlagerung.lWePlatzList = lagerPlaetze;
                einlagerung.setStep(EinlagerungViewModel.Step.Wareneingangsplatz);
            } else if (!lagerPlaetze.Any()) {
                SetError(Global.getText(-203000073));
                return;
            }
        } else {
            var oLagerplatz = new cylatroWarenlagerplatz();
            var cWePlatz = Request["cWareneingangsplatz"].asString();
            // A positive result is used as the text id of the error message, while zero or a
            // negative result lets the scanned place become the source.
            var nRes = oLagerplatz.fuelleWarenlagerPlatzundPruefeBestand(cWePlatz, Global.WarenLager, true);

            if (nRes > 0) {
                SetError(Global.getText(nRes));
                return;
            }

            einlagerung.kUrsprungsPlatz = oLagerplatz.kWarenLagerPlatz;
            einlagerung.setStep(EinlagerungViewModel.Step.Artikel);
        }

        // The response carries the view model at whatever step was set above.
        SetResponse(einlagerung.oEinlagerungViewModel);
    }

    [UsedImplicitly]
    public void zielplatzAction() {
        var einlagerung = (EinlagerungModel)Request.Session["einlagerung"];
        string[] lSuccessParams = new string[3];
        // The action only runs when both the target name and kArtikel are in the query, and
        // otherwise sets no response.
        if (Request.Query.ContainsKey("cLagerPlatzName") && Request.Query.ContainsKey("kArtikel")) {
            var oLagerplatz = new cylatroWarenlagerplatz();
            var cEingabe = Request["cLagerPlatzName"].asString().Trim();
            oLagerplatz.fillByWarenLagerPlatzNurLagerplatz(cEingabe, Global.WarenLager);

            // An explicit kWarenLagerPlatz in the query overrides the source place chosen in
            // indexAction.
            if (Request.Query.ContainsKey("kWarenLagerPlatz")) {
                einlagerung.kUrsprungsPlatz = Request["kWarenLagerPlatz"].asInt();
            }

            // The input matched no storage place, so it is read as an article number or packaging
            // scan and kept in the session for the next call. The quantity starts at 1 and becomes
            // the object's fAnzahl when the lookup returns true.
            if (oLagerplatz.kWarenLagerPlatz <= 0) {
                //scan article again
                Request.Session.oArtikel = new jallaZa();
                Request.Session.cEingabe = Request.Query["cLagerPlatzName"];
                Request.Session.fMenge = 1;
                var pruefeGebinde = 0;
                if (Request.Session.oArtikel.FillWMSFromNumberOrGebinde(Request.Session.cEingabe, out pruefeGebinde)) {
                    Request.Session.nGebindeFaktor = ((jallaZa)Request.Session.oArtikel).GetInt32OrDefault("fAnzahl");
                    Request.Session.fMenge = Request.Session.nGebindeFaktor;
                }

                if (((jallaZa)Request.Session.oArtikel).kArtikel > 0) {
                    // The query's cEingabe is rewritten to the article number before this
                    // controller is handed to istArtikelAufPlatz.
                    Request.Query["cEingabe"] = ((jallaZa)Request.Session.oArtikel).cArtNr;
                    var artikelAufPlatzRes = Allgemein.istArtikelAufPlatz(((jallaZa)Request.Session.oArtikel).kArtikel, einlagerung.kUrsprungsPlatz, this, out var model);
                    // Result 0 answers with the returned model and 202000012 shows its own text.
                    // Any other result, like an unknown article, gets the generic 203000101
                    // message.
                    if (artikelAufPlatzRes == 0) {
                        SetResponse(model);
                    } else if (artikelAufPlatzRes == 202000012) {
                        SetError(Global.getText(artikelAufPlatzRes));
                    } else {
                        SetError(Global.getText(203000101));
                    }
                } else {
                    SetError(Global.getText(203000101));
                }
            } else if (oLagerplatz.nStatus == cylatroWarenlagerplatz.Status.ExterneBlockiert) {
                SetError(Global.getText(203000371));
            } else if (oLagerplatz.nStatus == cylatroWarenlagerplatz.Status.InterneBlockiert) {
                SetError(Global.getText(203000372));
            } else if (oLagerplatz.nStatus == cylatroWarenlagerplatz.Status.Kommissionier) {
                SetError(Global.getText(203000373));
            } else if (oLagerplatz.nStatus != cylatroWarenlagerplatz.Status.Aktiv) {
                SetError(Global.getText(203000101));
            } else {
                List<ArtikelMDEModel> lArtikel = new List<ArtikelMDEModel>();
                if (Request.Query.ContainsKey("lArtikel")) {
                    // A JSON body of "null" deserializes to null, which the check below treats
                    // like an empty list.
                    lArtikel = JsonConvert.DeserializeObject<List<ArtikelMDEModel>>(Request["lArtikel"].asString());
                }

                // This is set before booking because Umlagern and its stock lookup read kZielPlatz
                // from the model.
                einlagerung.kZielPlatz = oLagerplatz.kWarenLagerPlatz;

                // kBenutzer from this session user is passed to the stock booking and the log
                // entry.
                var mBenutzer = (cylatroBenutzer)Request.Session["user"];
                einlagerung.lErrorListe = new List<ArtikelMDEBackModel>();
                if (lArtikel != null && lArtikel.Any()) {
                    // These are summed quantities, not item counts. For example, items with fMenge
                    // 2 and 3 where only the second fails give a success total of 2 and a failed
                    // total of 3.
                    decimal cSuccessArtikel = 0, cFailedArtikel = 0;
                    foreach (var artikel in lArtikel) {
                        int nErrorCode = 0; string cErrMsg = "";
                        // The one session model is reused for each item, so the article, quantity,
                        // batch and best-before date are overwritten every iteration.
                        einlagerung.oArtikel = new jallaZa(artikel.kArtikel);
                        einlagerung.fMenge = artikel.fMenge;
                        einlagerung.cScanCharge = artikel.cCharge ?? "";
                        einlagerung.cScanMHD = artikel.cMHD ?? "";

                        // kArtikel 0 after loading means the id did not resolve to an article.
                        if (einlagerung.oArtikel.kArtikel == 0) {
                            nErrorCode = 203000103;
                        } else {
                            // A best-before date is optional, but when given it must parse with
                            // DateTime.TryParse and is normalized to the short date string before
                            // the check and booking.
                            if (!string.IsNullOrWhiteSpace(einlagerung.cScanMHD)) {
                                if (!DateTime.TryParse(einlagerung.cScanMHD.Trim(), out var MHDDateParseResult)) {
                                    nErrorCode = 201000006;
                                } else {
                                    einlagerung.cScanMHD = MHDDateParseResult.ToShortDateString();
                                }
                            }

                            if (nErrorCode == 0) {
                                // The out array replaces lSuccessParams on each call, but the
                                // summary below overwrites the entries that are sent.
                                nErrorCode = Umlagern(einlagerung, mBenutzer, cEingabe, out lSuccessParams);
                            }
                        }

                        if (nErrorCode == 0) {
                            cSuccessArtikel += artikel.fMenge;
                        } else {
                            cFailedArtikel += artikel.fMenge;
                            var artikelMDEError = new ArtikelMDEBackModel(artikel, Global.getText(nErrorCode));
                            einlagerung.lErrorListe.Add(artikelMDEError);
                        }
                    }

                    // If any item failed, the dialog stays on the target step, and the parameters
                    // are success total, failed total and target name plus an error resource.
                    // Otherwise it returns to the article step with the success total and target
                    // name.
                    if (einlagerung.lErrorListe.Any()) {
                        lSuccessParams[0] = cSuccessArtikel.ToString();
                        lSuccessParams[1] = cFailedArtikel.ToString();
                        lSuccessParams[2] = cEingabe;

                        einlagerung.setStep(EinlagerungViewModel.Step.Zielplatz);
                        SetResponse(einlagerung.oEinlagerungViewModel, "neuerBestandMulti", lSuccessParams, talteNor.Properties.Resources.cFehlerBeimBuchen);
                    } else {
                        lSuccessParams[0] = cSuccessArtikel.ToString();
                        lSuccessParams[1] = cEingabe;
                        einlagerung.setStep(EinlagerungViewModel.Step.Artikel);
                        SetResponse(einlagerung.oEinlagerungViewModel, "neuerBestandMulti", lSuccessParams);
                    }
                } else {
                    // The single-item path uses the article and quantity kept in the session from
                    // the earlier scan. Its batch and date come from the query and are passed on
                    // without the date parsing done above.
                    einlagerung.oArtikel = Request.Session.oArtikel;
                    einlagerung.fMenge = Request.Session.fMenge;
                    einlagerung.cScanCharge = Request["cCharge"].asString() ?? "";
                    einlagerung.cScanMHD = Request["cMHD"].asString() ?? "";

                    var nErgo = Umlagern(einlagerung, mBenutzer, cEingabe, out lSuccessParams);
                    // On success, lSuccessParams holds the stock now on the target, the target
                    // name and the article number, all from Umlagern.
                    if (nErgo == 0)
                    {
                        einlagerung.setStep(EinlagerungViewModel.Step.Artikel);
                        SetResponse(einlagerung.oEinlagerungViewModel, "neuerBestand", lSuccessParams);
                    } else {
                        SetError(Global.getText(nErgo));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns 0 on success or a text id on failure. It first checks whether the article, batch and
    /// date may go to the target place and returns any nonzero answer unchanged. Then it moves the
    /// quantity from source to target, logs the booking and fills lSuccessParams.
    /// </summary>
    private int Umlagern(EinlagerungModel oEinlagerungModel, cylatroBenutzer oBenutzer, string cZielPlatz,
        out string[] lSuccessParams) {
        var oArtikel = oEinlagerungModel.oArtikel;
        lSuccessParams = new string[3];
        var nAntwortMisch = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, oEinlagerungModel.kZielPlatz,
            oEinlagerungModel.cScanCharge, oEinlagerungModel.cScanMHD);
        if (nAntwortMisch != 0) return nAntwortMisch;

        var nRes = WarenLagerBestandsBuchung.lagerPlatzUmlagern(oEinlagerungModel.kUrsprungsPlatz, oArtikel.kArtikel,
            oEinlagerungModel.kZielPlatz, oEinlagerungModel.fMenge, talteNor.Properties.Resources.Einlagerung_zielplatzAction_Einlagerung_MDE,
            oEinlagerungModel.cScanCharge, oEinlagerungModel.cScanMHD, 0, oBenutzer.kBenutzer, cylatroBuchungsart.Buchungsart.MDE);

        // The move result is mapped: 1 becomes success (0), 0 gives 203000076, and -1 or -2 give
        // 203000075. Any other value falls through, is still logged and is returned unchanged.
        switch (nRes) {
            case 0:
                return 203000076;
            case -1:
                return 203000075;
            case -2:
                return 203000075;
            case 1:
                nRes = 0;
                break;
        }

        // Text 203000624 is the format string, filled with article number, quantity, source place
        // id and target name.
        zenreNo.Log(String.Format(Global.getText(203000624), ((jallaZa)oArtikel).cArtNr, oEinlagerungModel.fMenge,
            oEinlagerungModel.kUrsprungsPlatz, cZielPlatz), zenreNoBase.Typ.Bestandsbuchung, zenreNoBase.Vorgang.WWSBuchung, oBenutzer.kBenutzer);

        var oWarenLagerEingangListe = new cylatroWarenlagereingangList();
        // The first parameter is the total quantity of this article's receipt entries on the
        // target place in the current warehouse, so it reports the stock after booking rather than
        // the moved amount.
        oWarenLagerEingangListe.fillWarenLagerEingangDataByArtNrChargeMHD(((jallaZa)oArtikel).cArtNr, Global.WarenLager,
            oEinlagerungModel.kZielPlatz);
        lSuccessParams[0] = oWarenLagerEingangListe.getMengeGesamt().ToString();
        lSuccessParams[1] = cZielPlatz;
        lSuccessParams[2] = ((jallaZa)oArtikel).cArtNr;

        return nRes;
    }
}
