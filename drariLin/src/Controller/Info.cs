/*
 * Answers info lookups for the current warehouse (Global.WarenLager). eingabeAction takes one
 * input and tries it as an article, a storage place and, if numeric, a box. It stores what it
 * finds in a fresh InfoModel under the session key "info" and returns that model's view model. The
 * helpers artikel, lagerplatz and box read that session model, so they rely on eingabeAction
 * having created it first. The other actions list storage areas and read or save an article's
 * warehouse options, which point the article either at a storage area or at one storage place.
 */
using System;
using System.Collections;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Annotations;
using drariLin.Core;
using drariLin.Model;
using Newtonsoft.Json;

namespace drariLin.Controller
{
    public class Info : Base
    {
        public Info() : base(null)
        {
        }

        public void eingabeAction()
        {
            // A new model replaces any earlier one on every call, even when the query is
            // incomplete and the method returns early, so results of a previous lookup never carry
            // over.
            Request.Session["info"] = new InfoModel();
            InfoModel oModel        = (InfoModel)Request.Session["info"];

            // Text id shown when nothing matches; it is replaced by the id artikel returns when
            // the article lookup runs and fails.
            int nFeedId     = 204000013;

            // Without both parameters the action returns with no response set.
            if(!Request.Query.ContainsKey("cEingabeInfo") || !Request.Query.ContainsKey("nAuswahl"))
            {
                return;
            }

            int nTreffer              = 0;
            string cEingabe           = Request["cEingabeInfo"].asString();
            int nAuswahl              = Request["nAuswahl"].asInt();

            if(string.IsNullOrEmpty(cEingabe))
            {
                return;
            }

            // nAuswahl chooses the kinds to try. 0 tries all three in the order article, place,
            // box, and 1, 2 and 3 each try one kind. Any other value tries none and ends in the
            // not-found error.
            if(nAuswahl == 0 || nAuswahl == 1)
            {
                // artikel returns 0 on a hit, otherwise the text id to show.
                int nResult = artikel(cEingabe);

                if(nResult == 0)
                {
                    oModel.setStep(InfoViewModel.Step.Artikel);
                    nTreffer++;
                }
                else
                {
                    nFeedId = nResult;
                }
            }
            if(nAuswahl == 0 || nAuswahl == 2)
            {
                // Each later kind is tried only while nothing has matched, so with nAuswahl 0 the
                // first hit wins: an input that is both an article number and a place name shows
                // the article.
                if(nTreffer == 0)
                {
                    if(lagerplatz(cEingabe))
                    {
                        oModel.setStep(InfoViewModel.Step.Lagerplatz);
                        nTreffer++;
                    }
                }
            }
            if(nAuswahl == 0 || nAuswahl == 3)
            {
                int nBox;
                // The box lookup only runs for input that parses as an Int32; for example "1234"
                // is tried as a box, "A-01" is not.
                if(Int32.TryParse(cEingabe, out nBox))
                {
                    if(nTreffer == 0)
                    {
                        if(box(cEingabe))
                        {
                            oModel.setStep(InfoViewModel.Step.Box);
                            nTreffer++;
                        }
                    }
                }
            }

            if(nTreffer > 1)
            {
                oModel.setStep(InfoViewModel.Step.Auswahl);
            }
            else if(nTreffer == 0)
            {
                // Trace: with nAuswahl 0 and no match, artikel fails and sets nFeedId to its own
                // id, so that text is shown instead of the default. With nAuswahl 2 the default id
                // stays.
                SetError(Global.getText(nFeedId));
                return;
            }

            // The response is the view model held by the session model, whose step was set by the
            // branch that matched.
            SetResponse(oModel.oInfoViewModel);
        }

        /// <summary>
        /// Looks up the input as an article number in the current warehouse. On a hit it fills the
        /// session model with the article, the article's warehouse places and the boxes found for
        /// it. Returns 0 on success or a text id for Global.getText on failure.
        /// </summary>
        public int artikel(string cEingabe)
        {
            InfoModel oModel = (InfoModel) Request.Session["info"];

            cylatroLhmList lBoxen         = new cylatroLhmList();
            cylatroWarenlagerplatzList lWePlaetze = new cylatroWarenlagerplatzList();

            // Passing kArtikel 0 makes the query match by article number instead of by key.
            cylatroObject oArtikel = getArtikelWithCustomDetails(cEingabe, Global.WarenLager, 0);
            // The article counts as found only when its key is positive.
            int kArtikel              = oArtikel.GetInt32OrDefault("kArtikel");
            int nFeedId = 0;

            if(kArtikel > 0)
            {
                lWePlaetze.fillArtikelPlaetzeMDE(Global.WarenLager, kArtikel);

                // The input goes into a different argument position than in box, where it fills
                // the first two string arguments.
                lBoxen.getBoxenInfo(Global.WarenLager, "", "", 1, true, "", cEingabe, "", 0);

                oModel.oArtikel        = oArtikel;
                oModel.lBoxen          = lBoxen;
                oModel.lWarenlagerplaetze = lWePlaetze;
            }
            else
            {
                nFeedId        = 202000052;
                // On failure only oArtikel is reset; lBoxen and lWarenlagerplaetze in the model
                // are left as they were.
                oModel.oArtikel = null;
            }

            return nFeedId;
        }

  		/// <summary>
  		/// Loads one article row with stock sums plus the configured extra columns. kArtikel &gt; 0
  		/// selects by key; otherwise cArtNr is matched against the article's stored active numbers.
  		/// </summary>
  		public cylatroObject getArtikelWithCustomDetails(string cArtNr, int kWarenlager, int kArtikel = 0)
		{
            cylatroWarenlageroptionenartikelbildList oCustomDetails = new cylatroWarenlageroptionenartikelbildList();
            oCustomDetails.fetchAllObjects();
            string cSelect = "";
            string preFix = "";

            // Builds the select list from every configured detail: rows (cName A, cCustomName X)
            // and (B, Y) give "A as [X], B as [Y]".
            foreach (cylatroWarenlageroptionenartikelbild oDetail in oCustomDetails)
            {
                cSelect += preFix + oDetail.cName + " as [" + oDetail.cCustomName + "]";
                preFix = ", ";
            }

            // With no configured details the select list would be empty, so cName alone is
            // selected.
            if (string.IsNullOrWhiteSpace(cSelect))
            {
                cSelect = " cName ";
            }

            // An article matches if any of its active entries in tArtikelSpeicher carries the
            // given number, so it can be found through any of its active stored numbers.
            string cWhere = "WHERE exists (select kArtikel from tArtikelSpeicher where tartikel.kArtikel = tArtikelSpeicher.kArtikel and tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1)";

            if (kArtikel > 0)
            {
                // A positive key replaces the number match entirely.
                cWhere = $"where tartikel.kArtikel = {kArtikel}";
            }

			// The inner query sums current and pick-reserved quantities over stock entries with a
			// positive current quantity on places of @kWarenlager. ISNULL turns an article with no
			// such stock into 0. The outer select appends kArtikel after the custom columns so
			// callers can read the key.
			string cSql = $@"
            SELECT {cSelect}, kArtikel 
            FROM
            (
                SELECT tArtikel.* ,ISNULL(tWE.fMengeReserviert ,0) AS fMengeReserviert ,ISNULL(tWE.fMengeAktuell ,0) AS fMengeAktuell ,tWarengruppe.cName AS cWarengruppe ,Versandklasse.cName AS cVersandklasse, StandardLieferant.cFirma		 AS cStandardLieferant
                FROM vWMSArtikel AS tArtikel
	                LEFT JOIN twarengruppe ON twarengruppe.kwarengruppe = tartikel.kwarengruppe
	                LEFT JOIN
                                (
	                               SELECT CONVERT( FLOAT ,SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fMengeAktuell ,CONVERT(FLOAT ,SUM(tWarenLagerEingang.fAnzahlReserviertPickpos)) AS fMengeReserviert ,tWarenlagereingang.kArtikel
	                               FROM tWarenlagerEingang
		                               LEFT JOIN tWarenlagerplatz ON twarenlagerplatz.kwarenlagerplatz = twarenlagereingang.kwarenlagerplatz
	                               WHERE twarenlagerplatz.kWarenlager = @kWarenlager
		                                AND tWarenLagerEingang.fAnzahlAktuell > 0
	                               GROUP BY tWarenlagereingang.kArtikel
                                ) AS tWE ON tWE.kArtikel = tArtikel.kArtikel 
                    LEFT JOIN tVersandklasse AS Versandklasse ON Versandklasse.kVersandklasse = tArtikel.kVersandklasse
	                LEFT JOIN tliefartikel	AS LieferantenArtikel ON LieferantenArtikel.tArtikel_kArtikel = tArtikel.kArtikel AND LieferantenArtikel.nStandard = 1
					LEFT JOIN tLieferant AS StandardLieferant ON StandardLieferant.kLieferant = LieferantenArtikel.tLieferant_kLieferant 
            {cWhere}) tmpArtikel";
            

		    cylatroObject oArtikel = new cylatroObject();
            // Fills oArtikel from the query result; artikel then checks kArtikel to tell whether
            // an article was found.
            oArtikel.fillFromDBExakt1Ergebnis($@"{cSql}",
                                     true,
                                     new pelriTix("@cArtikel", cArtNr),
                                     new pelriTix("@kWarenlager", kWarenlager),
                                     new pelriTix("@cSelect", cSelect));

            return oArtikel;
		}

        /// <summary>
        /// Treats the input as a place name in the current warehouse; on a hit it stores the place
        /// in the session model and returns true.
        /// </summary>
        public bool lagerplatz(string cEingabe)
        {
            InfoModel oModel         = (InfoModel) Request.Session["info"];
            cylatroWarenlagerplatz oLagerplatz = new cylatroWarenlagerplatz();
            oLagerplatz.fuelleWarenlagerplatzFuerInfo(Global.WarenLager, cEingabe);

            // A positive key marks a found place.
            if(oLagerplatz.kWarenLagerPlatz > 0)
            {
                oModel.oWarenlagerplatz = oLagerplatz;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the storage areas of the current warehouse, each wrapped in an
        /// InfoArtikeloptionenModel.
        /// </summary>
        [UsedImplicitly]
        public void lagerbereicheAction()
        {
            cylatroWmslagerbereichList lagerbereichList = cylatroWmslagerbereichList.FindByWarenLager(Global.WarenLager);
            // One default-constructed area is appended, so the response always has one entry more
            // than the warehouse's areas, even when the warehouse has none.
            lagerbereichList.Add(new cylatroWmslagerbereich());

            SetResponse(
                new ArrayList(lagerbereichList.Select(bereich => new InfoArtikeloptionenModel(bereich)).ToList())
            );
        }

        /// <summary>
        /// Returns the saved warehouse options of an article in the current warehouse as a list;
        /// without kArtikel nothing is returned.
        /// </summary>
        [UsedImplicitly]
        public void artikeloptionenAction()
        {
            if(!Request.Query.ContainsKey("kArtikel"))
            {
                return;
            }

            int nArtikelId          = Request["kArtikel"].asInt();

            cylatroWarenlagerartikeloptionen oOptionen = new cylatroWarenlagerartikeloptionen();

            oOptionen.fillByArtikel(nArtikelId, Global.WarenLager);
            
            SetResponse(oOptionen.toList());
        }

        /// <summary>
        /// Saves an article's options from the JSON in Result. A non-empty cLagerPlatzName assigns
        /// that place and clears the area. Otherwise the posted kWMSLagerBereich is assigned and
        /// the place is cleared, so at most one of the two is nonzero.
        /// </summary>
        [UsedImplicitly]
        public void artikeloptionenupdateAction()
        {
            if(!Request.Query.ContainsKey("kArtikel") || !Request.Query.ContainsKey("Result"))
            {
                return;
            }

            int nArtikelId          = Request["kArtikel"].asInt();
            string cResult          = Request["Result"].asString();

            cylatroWarenlagerartikeloptionen oOptionen = new cylatroWarenlagerartikeloptionen(nArtikelId, Global.WarenLager);

            // When no stored row exists kArtikel is 0, so the keys are set here for the insert
            // below to write the right article and warehouse.
            if(oOptionen.kArtikel == 0)
            {
                oOptionen.kArtikel = nArtikelId;
                oOptionen.kWarenlager = Global.WarenLager;
            }

            artikeloptionenModel oModel = JsonConvert.DeserializeObject<artikeloptionenModel>(cResult);

            string cLagerplatzName = oModel.cLagerPlatzName;

            if(!string.IsNullOrEmpty(cLagerplatzName))
            {
                cylatroWarenlagerplatz oLagerplatz = new cylatroWarenlagerplatz();
                oLagerplatz.fuelleWarenlagerplatzFuerInfo(Global.WarenLager, cLagerplatzName);    

                // An unknown place name gets the same text id as an unsuitable status below.
                if(oLagerplatz.kWarenLagerPlatz == 0)
                {
                    SetError(Global.getText(203000101));
                    return;
                }
                
                // Only places with status Abholstation or ArtikelEinlagernMoeglich are accepted.
                // Gesperrt and UmlagerungGesperrt get their own messages and any other status gets
                // the generic one. Where the default label sits does not change which case
                // matches.
                switch (oLagerplatz.nStatus)
                {                        
                    case cylatroWarenlagerplatzBase.Status.Gesperrt:
                        SetError(Global.getText(203000371));
                        return;
                    case cylatroWarenlagerplatzBase.Status.UmlagerungGesperrt:
                        SetError(Global.getText(203000373));
                        return;
                    default:
                        SetError(Global.getText(203000101));
                        return;                    
                    case cylatroWarenlagerplatzBase.Status.Abholstation:                            
                    case cylatroWarenlagerplatzBase.Status.ArtikelEinlagernMoeglich:                        
                        oOptionen.kWMSLagerBereich = 0;
                        oOptionen.kWarenLagerPlatz = oLagerplatz.kWarenLagerPlatz;
                        break;
                }
            }
            else
            {
                oOptionen.kWMSLagerBereich = oModel.kWMSLagerBereich;
                oOptionen.kWarenLagerPlatz = 0;
            }
            
            //Speichern          
            if(oOptionen.FilledFromDB)
            {
                oOptionen.updateInDB();
            }
            else
            {
                oOptionen.insertInDB();
            }
        }

        /// <summary>
        /// Assigns a storage area to an article in the current warehouse and saves the options row.
        /// </summary>
        [UsedImplicitly]
        public void setlagerbereichAction()
        {
            if(!Request.Query.ContainsKey("kArtikel") || !Request.Query.ContainsKey("kWMSLagerBereich"))
            {
                return;
            }

            int nArtikelId          = Request["kArtikel"].asInt();
            int kWMSLagerBereich    = Request["kWMSLagerBereich"].asInt();

            cylatroWarenlagerartikeloptionen oOptionen = new cylatroWarenlagerartikeloptionen(nArtikelId, Global.WarenLager);

            if(oOptionen.kArtikel == 0)
            {
                oOptionen.kArtikel = nArtikelId;
                oOptionen.kWarenlager = Global.WarenLager;
            }

            oOptionen.kWMSLagerBereich = kWMSLagerBereich;
            // Area and place are exclusive, so setting an area resets the place to 0.
            oOptionen.kWarenLagerPlatz = 0;

            //Speichern          
            if(oOptionen.FilledFromDB)
            {
                oOptionen.updateInDB();
            }
            else
            {
                oOptionen.insertInDB();
            }
        }

        /// <summary>
        /// Assigns a fixed place by name, with the same status checks as
        /// artikeloptionenupdateAction. When the place is rejected, the options are neither loaded
        /// nor written.
        /// </summary>
        [UsedImplicitly]
        public void setlagerplatzAction()
        {
            if (!Request.Query.ContainsKey("kArtikel") || !Request.Query.ContainsKey("cLagerPlatzName"))
            {
                return;
            }

            int nArtikelId = Request["kArtikel"].asInt();
            string cLagerplatzName = Request["cLagerPlatzName"].asString();

            cylatroWarenlagerplatz oLagerplatz = new cylatroWarenlagerplatz();
            oLagerplatz.fuelleWarenlagerplatzFuerInfo(Global.WarenLager, cLagerplatzName);

            if(oLagerplatz.kWarenLagerPlatz == 0)
            {
                SetError(Global.getText(203000101));
                return;
            }

            switch (oLagerplatz.nStatus)
            {
                case cylatroWarenlagerplatzBase.Status.Gesperrt:
                    SetError(Global.getText(203000371));
                    return;
                case cylatroWarenlagerplatzBase.Status.UmlagerungGesperrt:
                    SetError(Global.getText(203000373));
                    return;
                default:
                    SetError(Global.getText(203000101));
                    return;
                case cylatroWarenlagerplatzBase.Status.Abholstation:
                case cylatroWarenlagerplatzBase.Status.ArtikelEinlagernMoeglich:
                    cylatroWarenlagerartikeloptionen oOptionen = new cylatroWarenlagerartikeloptionen(nArtikelId, Global.WarenLager);

                    if(oOptionen.kArtikel == 0)
                    {
                        oOptionen.kArtikel = nArtikelId;
                        oOptionen.kWarenlager = Global.WarenLager;
                    }

                    // Setting a place clears the area.
                    oOptionen.kWMSLagerBereich = 0;
                    oOptionen.kWarenLagerPlatz = oLagerplatz.kWarenLagerPlatz;  

                    //Speichern          
                    if(oOptionen.FilledFromDB)
                    {
                        oOptionen.updateInDB();
                    }
                    else
                    {
                        oOptionen.insertInDB();
                    }                     
                    break;
            }                     
        }

        /// <summary>
        /// Treats the input as a box. The first box found in the current warehouse is stored in the
        /// session model together with the articles it holds, read from vWMSBoxArtikel.
        /// </summary>
        public bool box(string cEingabe)
        {
            InfoModel oModel         = (InfoModel)Request.Session["info"];
            cylatroLhmList lBoxen         = new cylatroLhmList();
            lBoxen.getBoxenInfo(Global.WarenLager, cEingabe, cEingabe, 1, true, "", "", "", 0);

            // If several boxes match, only the first result is used.
            if(lBoxen.Count > 0)
            {
                oModel.oLhm = lBoxen[0];
                cylatroVwmsboxartikelList lArtikelInBox = new cylatroVwmsboxartikelList();
                lArtikelInBox.fillListFromDB("select * from vWMSBoxArtikel where kLHM=@kLHM", false, new pelriTix("@kLHM", oModel.oLhm.kLHM));
                oModel.lArtikelBox = lArtikelInBox;
                return true;
            }
            return false;
        }
    }
}
