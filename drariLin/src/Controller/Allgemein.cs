/*
 * Answers warehouse handheld requests through action methods that read query values and session
 * state (current article, quantity, pack factor, article error code), query warehouse lists, wrap
 * the rows in model objects and finish with SetResponse or SetError. The static istArtikelAufPlatz
 * does the article-on-location check and stores the allowed maximum quantity in the session.
 * artikelaufplatzAction pages through a location's articles. A call with nStart of zero or less
 * starts a background task that loads the full list into the session, and answers from a direct
 * query. Later calls wait for that task and slice the cached list by row number.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using drariLin.Core.Helper;
using drariLin.Model;

using melveFen;
using melveFen.Classes.License;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core;
using System.Threading;
using System.Threading.Tasks;

namespace drariLin.Controller
{
    public class Allgemein : drariLin.Core.Base
    {
        /// <summary>
        /// Returns every active article from vWMSArtikel with its current stock summed over stock
        /// entries in the current warehouse (Global.WarenLager). Only entries with a positive
        /// current quantity and a positive article key count. Articles with no such entry still
        /// appear, with quantity 0, through the LEFT JOIN and ISNULL.
        /// </summary>
        public void wmsartikelAction()
        {
            jallaZaList lArtikel = new jallaZaList();
            // The warehouse key is bound as the @kWarenlager parameter instead of being written
            // into the SQL text.
            lArtikel.fillListFromDB(@"
SELECT tArtikel.kArtikel , 
       tArtikel.cArtNr , 
       tArtikel.cBarcode , 
       tartikel.cHAN , 
       tartikel.cISBN , 
       tartikel.cASIN , 
       tartikel.cUPC , 
       tartikel.nCharge , 
       tartikel.nMHD , 
       tartikel.cTeilbar , 
       tArtikel.cName , 
       tArtikel.fGewicht , 
       tartikel.cEinheit , 
       tartikel.cKurzBeschreibung , 
       CONVERT( FLOAT , ISNULL( tWE.fMengeAktuell , 0 ))AS fMengeAktuell
FROM
     vWMSArtikel AS tartikel
     LEFT JOIN( 
     SELECT CONVERT( FLOAT , SUM( tWarenLagerEingang.fAnzahlAktuell ))AS fMengeAktuell , 
            CONVERT( FLOAT , SUM( tWarenLagerEingang.fAnzahlReserviertPickpos ))AS fMengeReserviert , 
            tWarenlagereingang.kArtikel
     FROM
          tWarenlagerEingang
          LEFT JOIN tWarenlagerplatz ON twarenlagerplatz.kwarenlagerplatz = twarenlagereingang.kwarenlagerplatz
     WHERE twarenlagerplatz.kWarenlager = @kWarenlager
       AND tWarenLagerEingang.fAnzahlAktuell > 0
       AND tWarenLagerEingang.kArtikel > 0
     GROUP BY tWarenlagereingang.kArtikel )AS tWE ON tWE.kArtikel = tartikel.kArtikel
WHERE 1 = 1
  AND tArtikel.cAktiv = 'Y'
GROUP BY tWE.fMengeReserviert , 
         tWE.fMengeAktuell , 
         tArtikel.kArtikel , 
         tArtikel.cArtnr , 
         tArtikel.cBarcode , 
         tartikel.cHAN , 
         tartikel.cISBN , 
         tartikel.cASIN , 
         tartikel.cUPC , 
         tartikel.nCharge , 
         tartikel.nMHD , 
         tartikel.cTeilbar , 
         tArtikel.cName , 
         tArtikel.fGewicht , 
         tartikel.cEinheit , 
         tartikel.cKurzBeschreibung; 
			   ", true, new pelriTix("@kWarenlager", Global.WarenLager));

            // Select is deferred, so each row becomes a WmsArtikelModel only while SetResponse
            // serializes the sequence.
            SetResponse(lArtikel.Select(artikel => new WmsArtikelModel(artikel)));
        }

        /// <summary>
        /// Drops the last replenishment list from the session's relocation state. The answer is
        /// "Ok" even when the session holds no such state.
        /// </summary>
        public void clearnachschubAction()
        {
            UmlagerungModel umlagerungModel = Request.Session["umlagerung"] as UmlagerungModel;

            if (umlagerungModel != null)
            {
                umlagerungModel.lLetzteNachschubListe = null;
            }
            SetResponse("Ok");
        }

        /// <summary>
        /// Sends the session article together with the session quantity and pack factor and the
        /// cCharge and cMHD query values. This happens only when an article is in the session and
        /// its error code is 0. Otherwise the session error code is turned into text.
        /// </summary>
        public void artikelAction()
        {
            jallaZa artikel = Request.Session.oArtikel;
            if (artikel != null && Request.Session.nArtikelFehlercode == 0)
            {
                // Warehouse-managed articles (cLagerArtikel "Y") need the WMS licence. Without it
                // the request ends with an error and no model is sent.
                if (artikel.cLagerArtikel == "Y" && !Global.checkLicence(Config.Applications.WMS))
                {
                    SetError(Global.getText(203000199));
                    return;
                }

                var cCharge = Request["cCharge"].asString();
                var cMHD = Request["cMHD"].asString();
                // bAbgelaufenesMHDNichtEinbuchen is true only when the warehouse option equals
                // exactly 1.
                AllgemeinModel oModel = new AllgemeinModel
                {
                    oArtikel = new ArtikelModel(artikel , cCharge , cMHD),
                    fMenge = Request.Session.fMenge,
                    nGebindeFaktor = Request.Session.nGebindeFaktor,
                    bAbgelaufenesMHDNichtEinbuchen = Global.cylatroWarenlager.WarenlagerOptionen.nAbgelaufenesMHDNichtEinbuchen == 1
                };
                
                SetResponse(oModel);
            }
            else
                SetError(Global.getText(Request.Session.nArtikelFehlercode));
        }

        public void artikelplatzAction()
        {
            // Both query keys must be present, or the action returns without setting any response.
            // cEingabe is only checked for presence and is not read.
            if (!Request.Query.ContainsKey("kWarenLagerPlatz") || !Request.Query.ContainsKey("cEingabe"))
                return;

            // A session article key of 0 is treated as no valid article, and the session error
            // code is reported instead.
            int nArtikelID = Request.Session.oArtikel.kArtikel;
            if (nArtikelID == 0)
            {
                SetError(Global.getText(Request.Session.nArtikelFehlercode));
                return;
            }

            int nPlatzID = Request["kWarenLagerPlatz"].asInt();

            int nErrorCode = 0;
            AllgemeinModel oModel;
            // Any code above 0 is a text id for the error. With 0 the filled model is sent.
            nErrorCode = istArtikelAufPlatz(nArtikelID, nPlatzID, this , out oModel);

            if (nErrorCode > 0)
                SetError(Global.getText(nErrorCode));
            else
                SetResponse(oModel);
        }

        #region "Hilfsfunktionen"

        /// <summary>
        /// Builds the model from the session article, quantity and pack factor first, then asks the
        /// location for the maximum quantity, using the query's charge and MHD. A maximum of 0
        /// returns 202000041. A requested quantity above the maximum returns 202000012; for
        /// example, fMenge 5 against a maximum of 3 fails, with fMengeMax left unset and the
        /// session untouched. On success the maximum goes into the model and the session. For
        /// charge or MHD articles, lArtikel lists that article's entries on the location. The out
        /// model is always assigned, even when an error code is returned.
        /// </summary>
        public static int istArtikelAufPlatz(int kArtikel, int kWarenLagerPlatz , drariLin.Core.Base controller , out AllgemeinModel oAllgemeinModel)
        {
            int nErrorCode = 0;

            oAllgemeinModel = new AllgemeinModel();
            string cCharge = controller.Request["cCharge"].asString();
            string cMHD = controller.Request["cMHD"].asString();
            oAllgemeinModel.oArtikel = new ArtikelModel(controller.Request.Session.oArtikel, cCharge, cMHD);
            oAllgemeinModel.fMenge = controller.Request.Session.fMenge;
            oAllgemeinModel.nGebindeFaktor = controller.Request.Session.nGebindeFaktor;

            decimal fMengeMax = cylatroWarenlagereingangList.istArtikelAufPlatz ( kArtikel , kWarenLagerPlatz , cCharge , cMHD );
            if (fMengeMax == 0)
            {
                nErrorCode = 202000041;
                return nErrorCode;
            }

            if (oAllgemeinModel.fMenge > fMengeMax)
            {
                nErrorCode = 202000012;
                return nErrorCode;
            }
            oAllgemeinModel.fMengeMax = fMengeMax;

            if (oAllgemeinModel.oArtikel.bCharge || oAllgemeinModel.oArtikel.bMHD)
            {
                cylatroWarenlagereingangList lTemp = new cylatroWarenlagereingangList();
                lTemp.fillByArticleOnLocationAndChargeMHD(kWarenLagerPlatz, oAllgemeinModel.oArtikel.kArtikel, true);

                oAllgemeinModel.lArtikel = new ArrayList(lTemp.ConvertAll<EinlagerungArtikelModel>(we => new EinlagerungArtikelModel(we)).Cast<EinlagerungArtikelModel>().ToList());
            }
            // Written only on success, so the session keeps the last limit that passed the check.
            controller.Request.Session.fMengeMax = fMengeMax;
            return nErrorCode;
        }

        public void findeplatzAction()
        {
            // Without a Name query value the action sets no response.
            if (!Request.Query.ContainsKey("Name"))
                return;

            LagerplatzModel oLagerplatzModel = FindLagerplatzByName(Request["Name"].asString());
            SetResponse(oLagerplatzModel);
        }

        /// <summary>
        /// Sends the warehouses loaded by FillWithUmlagerungsLager, each wrapped in a
        /// WarenlagerModel.
        /// </summary>
        public void warenlagerAction()
        {
            cylatroWarenlagerList lWarenlager = new cylatroWarenlagerList();
            lWarenlager.FillWithUmlagerungsLager();

            IEnumerable<WarenlagerModel> warenlager = lWarenlager.Select(a => new WarenlagerModel(a));
            SetResponse(warenlager);
        }

        #endregion

        /// <summary>
        /// Looks the location up by name in the current warehouse. The model is built from whatever
        /// was loaded, with no error check here.
        /// </summary>
        private LagerplatzModel FindLagerplatzByName(string name)
        {
            cylatroWarenlagerplatz oWarenlagerplatz = new cylatroWarenlagerplatz();

            oWarenlagerplatz.fuelleWarenlagerplatzFuerInfo(Global.WarenLager , name);
            LagerplatzModel oLagerplatzModel = new LagerplatzModel(oWarenlagerplatz);
            return oLagerplatzModel;
        }

        /// <summary>
        /// Returns two lists for one article: candidate locations, filtered by charge or MHD when
        /// given, and empty locations. MHD is validated first. Charge is validated only if the MHD
        /// passed, and the first failing check ends the request with its error text.
        /// </summary>
        public void lagerplatzAction()
        {
            if (!Request.Query.ContainsKey("kArtikel"))
            {
                return;
            }

            int nArtikelID = Request["kArtikel"].asInt();
            // A missing value becomes an empty string, so the emptiness checks below never see
            // null.
            string cCharge = Request["cCharge"].asString() ?? "";
            string cMHD = Request["cMHD"].asString() ?? "";
            int nErrorCode = 0;
            DateTime MHD = DateTime.MinValue;

            if (!string.IsNullOrEmpty(cMHD))
            {
                nErrorCode = EingabenPruefer.PruefeMHD(cMHD, out MHD);
            }

            if (!string.IsNullOrEmpty(cCharge) && nErrorCode == 0)
            {
                nErrorCode = EingabenPruefer.PruefeCharge(cCharge);
            }

            if (nErrorCode != 0)
            {
                SetError(Global.getText(nErrorCode));
                return;
            }
            // Without an MHD input the date stays at MinValue, so the filter choice below depends
            // only on the inputs.
            MHD = string.IsNullOrEmpty(cMHD) ? DateTime.MinValue : MHD;

            cylatroWarenlagerplatzList lPlaetze = new cylatroWarenlagerplatzList();
            // A whitespace-only charge passes the empty check above and is validated, but counts
            // as no charge here. With only such a charge, all of the article's locations are
            // loaded.
            if (!string.IsNullOrWhiteSpace(cCharge) || MHD > DateTime.MinValue)
            {
                lPlaetze.fillArtikelMitChargeMHDPlaetze(Global.WarenLager, nArtikelID, cCharge, MHD, 0);
            }
            else
            {
                lPlaetze.fillArtikelPlaetze(Global.WarenLager, nArtikelID, 0, true);
            }

            cylatroWarenlagerplatzList lPlaetzeLeer = new cylatroWarenlagerplatzList();
            // Empty locations are loaded regardless of charge or MHD.
            lPlaetzeLeer.fillArtikelLeerePlaetze(Global.WarenLager, nArtikelID, 0);

            AllgemeinModel oResponse = new AllgemeinModel();
            oResponse.lWarenlagerPlaetze = new ArrayList(lPlaetze.ConvertAll<EinlagerungZielplatzModel>(platz => new EinlagerungZielplatzModel(platz)).Cast<EinlagerungZielplatzModel>().ToList());
            oResponse.lWarenlagerPlaetzeLeer = new ArrayList(lPlaetzeLeer.ConvertAll<EinlagerungZielplatzModel>(platz => new EinlagerungZielplatzModel(platz)).Cast<EinlagerungZielplatzModel>().ToList());
            SetResponse(oResponse);
        }

        public void artikelaufplatzAction()
        {
            // Either a location name or a location key is enough to continue.
            if (!Request.Query.ContainsKey("cLagerPlatzName") && !Request.Query.ContainsKey("kWarenLagerPlatz") )
                return;

            int kWarenLagerPlatz = 0;
            // A positive key takes precedence. Otherwise the name is resolved in the current
            // warehouse, and a non-zero code from that lookup ends the request.
            if (Request.Query.ContainsKey("kWarenLagerPlatz") && Request["kWarenLagerPlatz"].asInt() > 0)
            {
                kWarenLagerPlatz = Request["kWarenLagerPlatz"].asInt();
            } 
            else 
            {
                cylatroWarenlagerplatz oWLP = new cylatroWarenlagerplatz();
                int errorCode = oWLP.fuelleWarenlagerPlatzundPruefeBestand( Request["cLagerPlatzName"].asString(), Global.WarenLager, true, false );
                if ( errorCode != 0)
                {
                    SetError( Global.getText( errorCode ) );
                    return;
                }
                kWarenLagerPlatz = oWLP.kWarenLagerPlatz;
            }
            

            int nStart = Request["nStart"].asInt();
            int nAnzahl = Request["nAnzahl"].asInt();

            bool bOhneReservierte = true;
            // bOhneReservierte is true when the value is missing or does not parse. bSortierung is
            // false in that case, because TryParse sets false on failure.
            if (!bool.TryParse(Request["bOhneReservierte"].asString(), out bOhneReservierte))
                bOhneReservierte = true;

            bool bSortierung = false;
            bool.TryParse(Request["bSortierung"].asString(), out bSortierung);
            AllgemeinModel oModel = new AllgemeinModel();
            cylatroWarenlagereingangList lArtikelAnzahl = new cylatroWarenlagereingangList();
            oModel.kWarenLagerPlatz = kWarenLagerPlatz;
            // Later pages rely on an earlier call with nStart of zero or less in the same session,
            // which stored "Task". The loop polls every 100 ms until that task completes, and only
            // then reads the cached full list.
            if (nStart > 0)
            {
                Task oTask = (Task)Request.Session["Task"];
                while (!oTask.IsCompleted)
                {
                    Thread.Sleep(100);
                }
                lArtikelAnzahl = (cylatroWarenlagereingangList) Request.Session["lArtikelKomplett"];
                // Keeps rows whose rownum lies in the range (nStart, nStart + nAnzahl]. For
                // example, nStart 20 and nAnzahl 20 select rows 21 to 40. Rows without rownum read
                // as -1 and are never selected.
                var lReturnListe = lArtikelAnzahl.Where(oArtikel => oArtikel.GetInt32OrDefault("rownum", -1) > nStart && oArtikel.GetInt32OrDefault("rownum", -1) <= (nStart + nAnzahl));
                ArrayList lArtikel = new ArrayList();
                foreach (cylatroWarenlagereingang oArt in lReturnListe.ToList())
                {
                    lArtikel.Add(new EinlagerungArtikelModel(oArt));
                }
                
                oModel.lArtikel = lArtikel;
                // On these pages the total is the count of the whole cached list.
                oModel.nAnzahlGes = lArtikelAnzahl.Count;
            }
            else
            {
                //Stelle Synchrone Liste zur Verfügung. Asynchrone Liste wurde leider nicht verwendet, da bei Abfragen in den ersten Durchgängen, der
                //Datenbankaufbau noch nicht abgeschlossen war.

                Request.Session["Task"] = Task.Factory.StartNew(() => loadList(kWarenLagerPlatz , bOhneReservierte , bSortierung));

                // The first page comes from a direct query with the requested start and count
                // while the task loads the full list. Its total comes from
                // getAnzahlVerschiedenerArtikelAufPlatz rather than from a list count.
                lArtikelAnzahl.fillByArticleOnLocation(kWarenLagerPlatz, nStart, nAnzahl, bOhneReservierte , bSortierung );
                oModel.lArtikel = new ArrayList(lArtikelAnzahl.ConvertAll<EinlagerungArtikelModel>(we => new EinlagerungArtikelModel(we)).Cast<EinlagerungArtikelModel>().ToList());
                oModel.nAnzahlGes = cylatroWarenlagereingangList.getAnzahlVerschiedenerArtikelAufPlatz(kWarenLagerPlatz);
            }

            SetResponse(oModel);
        }

        /// <summary>
        /// Runs on the background task. The new list is stored in the session before it is filled,
        /// and then filled with start and count of -1. The paged branch reads it only after the
        /// task completes.
        /// </summary>
        public void loadList(int kWarenLagerPlatz, bool bOhneReservierte, bool bSortierung)
        {
            Request.Session["lArtikelKomplett"] = new cylatroWarenlagereingangList();
            ((cylatroWarenlagereingangList) Request.Session["lArtikelKomplett"]).fillByArticleOnLocation(kWarenLagerPlatz, -1, -1, bOhneReservierte, bSortierung);
            Console.WriteLine("Fertig");
        }
    }
}
