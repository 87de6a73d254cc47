/*
 * Handles the article-state (Zustand) workflow on a warehouse place: resolving a scanned place,
 * listing the states and serial numbers available for the session article, paging through the
 * articles on a place, and changing an article's state before reporting its new stock. The actions
 * share state through the request session: the "artikelzustand" model, the article in oArtikel
 * with its error code and quantity, the logged-in "user", and the background "Task" with the full
 * list it fills under "lZustandArtikelKomplett". Order matters. lagerplatzAction creates the
 * session model that artikelAction's fallback branch reads. A paging call with nStart 0 or less
 * must come before any call with a positive nStart, because only the first kind starts the
 * background load that later pages wait for.
 */
namespace drariLin.Controller
{
    using melveFen.Classes.Retouren.Services;
    using prireTec;
    using prireTec.classes.solsaTec;
    using prireTec.classes.Models.Retouren.ValueObjects;
    using drariLin.Core;
    using drariLin.Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The artikelzustand.
    /// </summary>
    public class Artikelzustand : Base
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Artikelzustand"/> class.
        /// </summary>
        public Artikelzustand()
            : base(null)
        {
        }

        /// <summary>
        /// action to handle the local place assignment
        /// </summary>
        public void lagerplatzAction()
        {
            // A new model replaces any earlier one on every call, even when no place name is sent;
            // in that case the workflow is reset and no response is set.
            Request.Session["artikelzustand"] = new ArtikelzustandModel();
            var data = (ArtikelzustandModel)Request.Session["artikelzustand"];

            if (Request.Query.ContainsKey("cLagerPlatzName"))
            {
                var lagerplatz = new cylatroWarenlagerplatz();
                // A return value of zero means the place was found in the current warehouse
                // Global.WarenLager and the object now holds its key; any other value is a text id
                // for the error message.
                var num = lagerplatz.fuelleWarenlagerPlatzundPruefeBestand(Request["cLagerPlatzName"].asString(), Global.WarenLager, true, false);
                if (num != 0)
                {
                    this.SetError(Global.getText(num));
                    return;
                }

                // The place name and key are stored on the session model, and the workflow
                // advances to the article step.
                data.cLagerPlatz = Request["cLagerPlatzName"].asString();
                data.kWarenLagerPlatz = lagerplatz.kWarenLagerPlatz;
                data.setStep(ArtikelzustandViewModel.Step.Artikel);
                this.SetResponse(data.ArtikelzustandViewModel, string.Empty, null, null);
            }
        }

        /// <summary>
        ///  action to get available states for article
        /// </summary>
        public void zustaendeAction()
        {
            // A missing article and one whose key is 0 are treated alike and both produce the same
            // fixed error text.
            var artikel = Sesssion.oArtikel;
            if (artikel == null || artikel.kArtikel == 0)
            {
                this.SetError(Global.getText(202000052));
                return;
            }

            var state = ArtikelZustandService.Instance.GetAvailableStates(artikel.kArtikel);
            // The article's current state is filtered out, so only states it can change to are
            // offered. Example: kZustand 3 with available states {1, 3, 5} responds with {1, 5}.
            this.SetResponse(state.Where(a => a.Id.IntValue != artikel.kZustand).Select(a => new ZustandModel(a)), string.Empty, null, null);
        }

        /// <summary>
        /// action to get available serial numbers
        /// </summary>
        public void seriennummernAction()
        {
            var artikel = Request.Session.oArtikel;
            // Serial numbers are listed only when an article is present and its stored error code
            // is 0; otherwise the message for that stored code is sent.
            if (artikel != null && Request.Session.nArtikelFehlercode == 0)
            {
                var serien = new bririLiaList();
                // Only stock rows of this article in the current warehouse are read; both values
                // are bound as query parameters.
                var query = $@"
                SELECT 	LagerArtikel.kLagerArtikel
                , 		LagerArtikel.cSeriennr
                FROM tLagerArtikel LagerArtikel
                WHERE LagerArtikel.kArtikel = @kArtikel AND LagerArtikel.kWarenlager = @kWarenlager
";
                serien.fillListFromDB(query, false, new pelriTix("@kArtikel", artikel.kArtikel), new pelriTix("@kWarenlager", Global.WarenLager));
                this.SetResponse(serien.Select(a => new ArtikelzustandSeriennummerModel(a)), string.Empty, null, null);
            }
            else
            {
                this.SetError(Global.getText(Request.Session.nArtikelFehlercode));
            }
        }

        /// <summary>
        /// action to get all articles on a local place
        /// </summary>
        public void artikelaufplatzAction()
        {
            // With neither a place name nor a place key, the action returns without setting any
            // response.
            if (!Request.Query.ContainsKey("cLagerPlatzName") && !Request.Query.ContainsKey("kWarenLagerPlatz"))
            {
                return;
            }

            var kWarenLagerPlatz = 0;
            // A positive place key takes priority; otherwise the name is resolved in the same way
            // as in lagerplatzAction.
            if (Request.Query.ContainsKey("kWarenLagerPlatz") && Request["kWarenLagerPlatz"].asInt() > 0)
            {
                kWarenLagerPlatz = Request["kWarenLagerPlatz"].asInt();
            }
            else
            {
                var lagerplatz = new cylatroWarenlagerplatz();
                var num = lagerplatz.fuelleWarenlagerPlatzundPruefeBestand(Request["cLagerPlatzName"].asString(), Global.WarenLager, true, false);
                if (num != 0)
                {
                    this.SetError(Global.getText(num));
                    return;
                }

                kWarenLagerPlatz = lagerplatz.kWarenLagerPlatz;
            }

            var nStart = Request["nStart"].asInt();
            var nAnzahl = Request["nAnzahl"].asInt();

            var ret = new WarenlagerEingangZustandLagerplatzModel();
            var artikelList = new cylatroWarenlagereingangZustandList();
            ret.kWarenLagerPlatz = kWarenLagerPlatz;
            
            // A positive nStart means a later page, served from the full list loaded in the
            // background. The first call (nStart 0 or less) must already have stored "Task", or
            // the cast and wait below have nothing to work on.
            if (nStart > 0)
            {
                var task = (Task)Request.Session["Task"];

                // Polls every 100 ms, blocking this request until the background LoadList has
                // finished filling the session list.
                while (!task.IsCompleted)
                {
                    System.Threading.Thread.Sleep(100);
                }

                artikelList = (cylatroWarenlagereingangZustandList)Request.Session["lZustandArtikelKomplett"];
                // Rownum is compared as a half-open window. Example: nStart 20 and nAnzahl 10
                // select rows 21 to 30. The Where is lazy and is evaluated again wherever it is
                // enumerated.
                var lArtikelDateizeile = artikelList.Where(oArtikel => oArtikel.Rownum > nStart && oArtikel.Rownum <= nStart + nAnzahl);
                var testlist = new ArrayList();
                foreach (cylatroWarenlagereingangZustand t in lArtikelDateizeile.ToList())
                {
                    testlist.Add(new WarenlagerEingangZustandModel(t));
                }

                ret.lArtikel = lArtikelDateizeile.Select(a => new WarenlagerEingangZustandModel(a)).ToList();
                // For later pages, the total is the size of the fully loaded list.
                ret.nAnzahlGes = artikelList.Count;
            }
            else
            {
                // The first page starts the full load in the background and meanwhile fetches only
                // the requested page directly, so this response does not wait. Its total comes
                // from a separate count of distinct articles on the place.
                Request.Session["Task"] = Task.Factory.StartNew(() => { this.LoadList(kWarenLagerPlatz); });
                artikelList.FillByArticleOnLocation(kWarenLagerPlatz, nStart, nAnzahl);
                ret.lArtikel = artikelList.Select(we => new WarenlagerEingangZustandModel(we)).ToList();
                ret.nAnzahlGes = cylatroWarenlagereingangZustandList.getAnzahlVerschiedenerArtikelAufPlatz(kWarenLagerPlatz);
            }

            this.SetResponse(ret, string.Empty, null, null);
        }

        /// <summary>
        /// load the article list of the local place
        /// </summary>
        /// <param name="kWarenLagerPlatz">local place id</param>
        public void LoadList(int kWarenLagerPlatz)
        {
            // The empty list is stored in the session before it is filled, and it is filled in
            // place with -1 for start and count. A page request therefore reads this same object
            // once the task has completed.
            Request.Session["lZustandArtikelKomplett"] = new cylatroWarenlagereingangZustandList();
            ((cylatroWarenlagereingangZustandList)Request.Session["lZustandArtikelKomplett"]).FillByArticleOnLocation(kWarenLagerPlatz, -1, -1);
        }

        /// <summary>
        /// action to change states of an article
        /// </summary>
        public void artikelAction()
        {
            var artikel = Request.Session.oArtikel;
            if (artikel == null)
            {
                this.SetError(Global.getText(202000052));
                return;
            }

            // A positive article key performs the state change. Otherwise the current session
            // model is returned, which requires lagerplatzAction to have stored it.
            if (artikel.kArtikel > 0)
            {
                // The null-coalescing fallback guarantees that charge and best-before values are
                // never null in the change parameters.
                var cCharge = Request["cCharge"].asString() ?? "";
                var cMHD = Request["cMHD"].asString() ?? "";
                var kRMRetourePos = Request["kRMRetourePos"].asInt();

                var nChangeRetoureState = Request["nChangeRetoureState"].asInt();

                var lSeriennummern = Request["lSeriennummern"].asString();
                // The quantity to change is taken from the session, not from this request.
                var fMenge = Request.Session.fMenge;
                var kWarenLagerPlatz = Request["kWarenLagerPlatz"].asInt();
                 
                {
                    var user = (cylatroBenutzer)Request.Session["user"];

                    var nError = 0;
                    lSeriennummern = lSeriennummern.Trim();

                    var seriennummern = new List<string>();

                    if (!string.IsNullOrEmpty(lSeriennummern))
                    {
                        // Serial numbers arrive as one comma-separated string. Example: "A1,B2"
                        // becomes ["A1", "B2"], and an empty string leaves the list empty. Entries
                        // are not trimmed one by one.
                        seriennummern = lSeriennummern.Split(',').ToList();
                    }

                    var kZustand = Request["kZustand"].asInt();
                    var zustand = ArtikelZustandService.Instance.GetZustand(ArtikelZustandId.Create(kZustand));

                    var param = new ChangeStateParams(artikel.kArtikel, Global.WarenLager, kWarenLagerPlatz, kRMRetourePos, zustand);
                    param.Charge = cCharge;
                    param.Mhd = cMHD;
                    // The return position's state is changed only when the flag is exactly 1 and a
                    // positive position key was sent.
                    param.ChangeRetourePosState = nChangeRetoureState == 1 && kRMRetourePos > 0;
                    param.Menge = fMenge;
                    param.Seriennummern = seriennummern;
                    param.Benutzer = user;

                    prireTec.classes.solsaTec.jallaZa artAfter = null;
                    // The service reports failure through nError; any positive code aborts with
                    // its text before the stock is read.
                    ArtikelZustandService.Instance.ChangeState(param, out artAfter, out nError);
                    if (nError > 0)
                    {
                        this.SetError(Global.getText(nError));
                        return;
                    }
    
                    var objData = new cylatroObject();
                    // Sums the current quantity, and the quantity not reserved for pick positions,
                    // of the article on this place in the current warehouse, counting only rows
                    // with positive stock; min(cName) yields the place's single name.
                    string strQuery = $@"
                        SELECT 	sum(twarenlagereingang.fAnzahlAktuell) 								 AS fAnzahlGes
                        , 		sum(twarenlagereingang.fAnzahlAktuell - twarenlagereingang.fAnzahlReserviertPickpos) AS fAnzahlVer
                        , 		min(tWarenLagerPlatz.cName)												 AS cName
                        FROM 		twarenlagereingang
                        LEFT JOIN 	vwmsartikel tartikel ON tArtikel.kArtikel = twarenlagereingang.kartikel
                        LEFT JOIN 	tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz
                        WHERE tWarenlagerPlatz.kWarenLagerPlatz = @kWarenLagerPlatz
	                        AND fAnzahlAktuell > 0
	                        AND twarenlagerplatz.kwarenlager = @kwarenlager
	                        AND tartikel.kArtikel = @kArtikel";

                    // Uses the article returned by ChangeState, not the session article, so the
                    // stock shown belongs to the article after the change.
                    objData.fillFromDB(strQuery, true, new pelriTix("@kArtikel", artAfter.kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kwarenlager", Global.WarenLager));
                    // The extra response data has a fixed order: total quantity, place name,
                    // article number, available quantity. It is sent under "neuerBestand".
                    var dataList = new[] { objData.GetStringOrDefault("fAnzahlGes"), objData.GetStringOrDefault("cName", string.Empty), artAfter.cArtNr, objData.GetStringOrDefault("fAnzahlVer") };

                    // A fresh model set to the article step is returned, so the client is ready to
                    // scan the next article on the same place.
                    var model = new ArtikelzustandModel();
                    model.setStep(ArtikelzustandViewModel.Step.Artikel);
                    model.ArtikelzustandViewModel.cLagerplatz = objData.GetStringOrDefault("cName", string.Empty);
                    this.SetResponse(model.ArtikelzustandViewModel, "neuerBestand", dataList, null);
                }
            }
            else
            {
                var data = (ArtikelzustandModel)Request.Session["artikelzustand"];
                this.SetResponse(data.ArtikelzustandViewModel, string.Empty, null, null);
            }
        }
    }
}
