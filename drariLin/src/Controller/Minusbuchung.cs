/*
 * Books a quantity of an article out of stock at one storage location in two steps. First a
 * location is checked and saved in a session model, then an article with an optional batch and
 * best-before filter is booked out of that location's stock receipts. The two actions share state
 * only through the session key "minusbuchung", so lagerplatzAction must run before artikelAction.
 * After booking, the location's new total and available amounts are read back and returned, and a
 * stock update is sent.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core;
using drariLin.Model;
using System.Linq;
using WMS.Core.Hilfsklassen;

namespace drariLin.Controller
{
    public class Minusbuchung : Base
    {
        public Minusbuchung() : base(null)
        {
        }

        public void lagerplatzAction()
        {
            // A new model is stored on every call, so earlier progress is discarded even when the
            // location check below fails.
            Request.Session["minusbuchung"] = new MinusbuchungModel();
            MinusbuchungModel model = (MinusbuchungModel)Request.Session["minusbuchung"];
            if (Request.Query.ContainsKey("cLagerPlatzName"))
            {
                cylatroWarenlagerplatz oLagerplatz = new cylatroWarenlagerplatz();
                var Rc = oLagerplatz.fuelleWarenlagerPlatzundPruefeBestand(Request["cLagerPlatzName"].asString(), Global.WarenLager, true, false);

                // A nonzero result is treated as a text code and shown as the error message.
                if (Rc != 0)
                {
                    SetError(Global.getText(Rc));
                    return;
                }
                model.cLagerPlatz = Request["cLagerPlatzName"].asString();
                model.kWarenLagerPlatz = oLagerplatz.kWarenLagerPlatz;
                model.setStep(MinusbuchungViewModel.Step.Artikel);
                SetResponse(model.oMinusbuchungViewModel);
            }
        }
        public void artikelAction()
        {
            MinusbuchungModel model = (MinusbuchungModel)Request.Session["minusbuchung"];
            if (Request.Query.ContainsKey("cEingabe") && Request.Query.ContainsKey("fMenge"))
            {
                var Eingabe = Request["cEingabe"].asString();
                var aCharge = Request["cCharge"].asString() ?? "";
                var aMHD = Request["cMHD"].asString() ?? "";
                var Kommentar = Request["cKommentar"].asString() ?? "";
                // The quantity comes from the session value fMenge; the query key fMenge only
                // needs to be present to enter this branch.
                var menge = (decimal)Request.Session.fMenge;
                var fMengeAngefordert = menge;

                //Eingabe von ArtNr/EAN/PZN
                cylatroWarenlagereingangList list = new cylatroWarenlagereingangList();
                list.fillWarenLagerEingangDataByArtNrChargeMHD(Eingabe.Trim(), Global.WarenLager, model.kWarenLagerPlatz, aCharge, aMHD);
                // If the matching receipts hold less than the requested quantity in total, nothing
                // is booked at all.
                if (list.getMengeGesamt() < menge)
                {
                    SetError(Global.getText(202000012));
                    return;
                }
                cylatroBenutzer Mobiler = (cylatroBenutzer)Request.Session["user"];
                decimal minusMenge = 0;
                foreach (cylatroWarenlagereingang wle in list)
                {
                    // Each receipt gives the smaller of the remaining request and its unreserved
                    // amount (current minus reserved for pick positions). For example, a request
                    // of 10 against receipts with 6 and 8 unreserved books 6, then 4, and then
                    // stops.
                    minusMenge = (decimal)(wle.fAnzahlAktuell - wle.fAnzahlReserviertPickpos) > menge ? menge : (decimal)(wle.fAnzahlAktuell - wle.fAnzahlReserviertPickpos);
                    if (minusMenge > 0)
                    {
                        // The booking text gets ": " and the comment appended only when a
                        // non-blank comment was given.
                        wle.BucheAus(minusMenge, string.Format("Minusbuchung MDE{0}{1}", string.IsNullOrWhiteSpace(Kommentar) ? "" : ": ", Kommentar), cylatroBuchungsart.Buchungsart.NullauflagerausWaWi, 0, Mobiler.kBenutzer);
                        menge -= minusMenge;
                    }
                    if (menge <= 0)
                        break;
                }

                // Serial numbers are removed only when the first receipt's cLagerArtikel is "Y",
                // using the count from model.fMenge.
                if (list[0].GetStringOrDefault("cLagerArtikel") == "Y")
                {
                    bririLiaList.löscheSeriennummern((int)model.fMenge, list[0].GetInt32OrDefault("kArtikel"), Global.WarenLager);
                }
                // Log schreiben
                zenreNo.Log(string.Format(Global.getText(203000620), Eingabe, (fMengeAngefordert - menge).ToString(), model.cLagerPlatz), zenreNo.Typ.WaWiLagerbestand, zenreNo.Vorgang.ManuelleBestandsAenderung, Mobiler.kBenutzer);
                // The step goes back to Lagerplatz, so the next scan starts with a location again.
                model.setStep(MinusbuchungViewModel.Step.Lagerplatz);

                cylatroObject oData = new cylatroObject();
                // Sums current and unreserved quantities for the session's article at this
                // location and warehouse, counting only receipts with a positive current amount.
                oData.fillFromDB(@"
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
                        AND twarenlagerplatz.kwarenlager = @kwarenlager",
                    true,
                    new pelriTix("@kArtikel", Request.Session.oArtikel.kArtikel),
                    new pelriTix("@kWarenLagerPlatz", model.kWarenLagerPlatz),
                    new pelriTix("@kwarenlager", Global.WarenLager));
                // The "neuerBestand" payload is total, location, input and available amount, in
                // that order.
                SetResponse(model.oMinusbuchungViewModel, "neuerBestand", new string[] { oData.GetStringOrDefault("fAnzahlGes"), model.cLagerPlatz, Eingabe, oData.GetStringOrDefault("fAnzahlVer") });
                // Sends a stock update for the articles of all listed receipts, including any that
                // were not booked.
                TorveTo.Instance.SendStockupdate(list.Select(a => a.kArtikel));
                return;
            }
            // If either query key is missing, the current view model is returned without any
            // booking.
            SetResponse(model.oMinusbuchungViewModel);
        }
    }
}
