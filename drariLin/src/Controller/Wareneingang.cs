/*
 * Handles the goods-receipt steps of a handheld client. These steps find suppliers or open orders
 * from scanned codes, list order positions, prepare serial-number entry, and book one or several
 * articles into a storage place. The steps share state through the request session:
 * lieferantAction and bestellungAction store a fresh WareneingangModel under "wareneingang", and
 * the later actions cast and reuse it, so one of those two must run first. Scanned input, the
 * current article, the quantity and an article error code are also read from the session.
 * einlagern is the booking path used by both zielplatzAction and multiartikelAction.
 * offenewelisteAction pages open positions, loading the full list in a background task on the
 * first request.
 */
using melveFen.Classes.WMS_Alt;
using prireTec.classes.solsaTec;
using mellaRel;
using lanvaFen;
using drariLin.Core;
using drariLin.Core.Net;
using drariLin.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace drariLin.Controller
{
	#region Wareneingang

	public class Wareneingang : Base
	{
		/// <summary>
		/// This field is replaced by the list stored in the session under "UuidList", so the UUIDs
		/// it records persist across requests rather than per controller instance.
		/// </summary>
		private List<string> _uuidList = new List<string>();

		public void lieferantAction()
		{
			// Each call replaces the session's model, which throws away any state from earlier
			// steps.
			this.Request.Session["wareneingang"] = new WareneingangModel();
			var oWareneingang = (WareneingangModel)this.Request.Session["wareneingang"];
			// Only this one error code aborts here. Any other article error code lets the search
			// go on.
			if (Request.Session.nArtikelFehlercode == 202000052)
			{
				this.SetError(Global.getText(Request.Session.nArtikelFehlercode));
				return;
			}

			if (this.Request.Query.ContainsKey("cEingabe"))
			{
				string eingabe = Request.Session.cEingabe;

				if (!String.IsNullOrWhiteSpace(eingabe))
				{
					// lArtikel holds the codes the client scanned before. The current input is
					// added so the supplier search matches all scanned codes together, and a code
					// that was already scanned is rejected first.
					List<string> lArtikel = JsonConvert.DeserializeObject<List<string>>(this.Request["lArtikel"].asString());

					if (lArtikel.Contains(eingabe))
					{
						this.SetError(Global.getText(203000097));
						return;
					}

					lArtikel.Add(eingabe);

					cylatroLieferantList oLieferanten = new cylatroLieferantList();
					oLieferanten.SearchLieferantenWithOpenOrdersByScannedEANs(lArtikel, Global.WarenLager, 20);
					//+ Limit, mehr müssen nicht geladen werden

					if (oLieferanten.Count == 0)
					{
						// The input is removed only so the count picks the message. For example,
						// with ["A"] already scanned and "B" finding no supplier, one code remains
						// and 203000093 is sent; if "B" was the first scan, 203000094 is sent.
						lArtikel.Remove(eingabe);
						this.SetError((lArtikel.Count > 0) ? Global.getText(203000093) : Global.getText(203000094));
						return;
					}

					oWareneingang.oWareneingangViewModel.setLieferanten(oLieferanten);
					oWareneingang.oWareneingangViewModel.cArtikel = Request.Session.oArtikel.cArtNr;
					oWareneingang.setStep(WareneingangViewModel.Step.Lieferant);
				}
			}

			// When cEingabe is missing or blank, this still answers, using the fresh, empty view
			// model.
			this.SetResponse(oWareneingang.oWareneingangViewModel, "");
		}

		public void bestellungAction()
		{
			this.Request.Session["wareneingang"] = new WareneingangModel();
			var oWareneingang = (WareneingangModel)this.Request.Session["wareneingang"];
			if (Request.Session.nArtikelFehlercode == 202000052)
			{
				this.SetError(Global.getText(Request.Session.nArtikelFehlercode));
				return;
			}

			if (this.Request.Query.ContainsKey("cEingabe"))
			{
				string eingabe = Request.Session.cEingabe;
				// Unlike lieferantAction, the list is parsed before the blank check, so lArtikel
				// is needed whenever cEingabe is present.
				List<string> lArtikel = JsonConvert.DeserializeObject<List<string>>(this.Request["lArtikel"].asString());

				if (!String.IsNullOrWhiteSpace(eingabe))
				{
					if (lArtikel.Contains(eingabe))
					{
						this.SetError(Global.getText(203000097));
						return;
					}

					lArtikel.Add(eingabe);

					cylatroLieferantenbestellungList oBestellungen = new cylatroLieferantenbestellungList();
                    oBestellungen.SearchOpenOrdersByScannedEANs(lArtikel, Global.WarenLager, false);

					if (oBestellungen.Count == 0)
					{
						lArtikel.Remove(eingabe);
						this.SetError((lArtikel.Count > 0) ? Global.getText(203000093) : Global.getText(203000094));
						return;
					}

					oWareneingang.oWareneingangViewModel.setLieferantenbestellungen(oBestellungen);
					oWareneingang.oWareneingangViewModel.cArtikel = Request.Session.oArtikel.cArtNr;
					oWareneingang.setStep(WareneingangViewModel.Step.Bestellung);
				}
			}

			this.SetResponse(oWareneingang.oWareneingangViewModel, "");
		}

		public void sernolisteAction()
		{
			// Without kArtikel the method returns without setting any response.
			if (!this.Request.Query.ContainsKey("kArtikel")) return;

			// Here any positive article error code aborts, not only 202000052 as in the first two
			// steps.
			if (Request.Session.nArtikelFehlercode > 0)
			{
				this.SetError(Global.getText(Request.Session.nArtikelFehlercode));
				return;
			}

			WareneingangModel oWareneingang = (WareneingangModel)this.Request.Session["wareneingang"];
			oWareneingang.oArtikel = Request.Session.oArtikel;

			// The session quantity is stored as float on the model. einlagern later truncates it
			// to int to check the serial-number count.
			oWareneingang.fMenge = (float)Request.Session.fMenge;
			oWareneingang.setStep(WareneingangViewModel.Step.Serno);

			this.SetResponse(oWareneingang.oWareneingangViewModel, "");

		}

		public void artikelvorhandenAction()
		{
			// The method needs cEingabe and at least one of kLieferant or kLieferantenbestellung;
			// otherwise it returns with no response.
			if (!this.Request.Query.ContainsKey("cEingabe") || (!this.Request.Query.ContainsKey("kLieferant") && !this.Request.Query.ContainsKey("kLieferantenbestellung"))) return;

			if (Request.Session.nArtikelFehlercode > 0)
			{
				this.SetError(Global.getText(Request.Session.nArtikelFehlercode));
				return;
			}

			string cEingabe = Request.Session.cEingabe.Trim();
			int kLieferantenbestellung = 0;
			int kLieferant = 0;

			kLieferantenbestellung = this.Request["kLieferantenbestellung"].asInt();
			kLieferant = this.Request["kLieferant"].asInt();

			cylatroLieferantenbestellungposList oArtikelPositionen = new cylatroLieferantenbestellungposList();
			oArtikelPositionen.FillWithOffenePositionenMDE(Global.cylatroWarenlager.kWarenLager, kLieferant, kLieferantenbestellung, -1, -1, Request.Session.oArtikel.kArtikel, cEingabe);

			var vmodel = new AllgemeinModel
			{
				nGebindeFaktor = Request.Session.nGebindeFaktor,
				lArtikel = new System.Collections.ArrayList(new List<object> { oArtikelPositionen.Select(pos => new WeoffenModel(pos)).ToList() })
			};
			this.SetResponse(vmodel, "");
		}

		public void multiartikelAction()
		{
			// If lArtikel is absent from the query, the method ends without setting any response.
			var lArtikel = new List<ArtikelMDEModel>();

			if (this.Request.Query.ContainsKey("lArtikel"))
			{
				cylatroBenutzer oBenutzer = (cylatroBenutzer)Request.Session["user"];

				string cLagerPlatzName = this.Request["cLagerPlatzName"].asString().Trim();
				string clieferschein = this.Request["clieferschein"].asString();
				int kLieferant = this.Request["kLieferant"].asInt();
				int kLieferantenbestellung = this.Request["kLieferantenbestellung"].asInt();

				// Each cUuid may be used once per session. A repeated request carrying an already
				// recorded UUID is refused with "cUuidUsed" and books nothing.
				_uuidList = this.Request.Session["UuidList"] as List<string>;
				if (_uuidList == null)
				{
					_uuidList = new List<string>();
					this.Request.Session["UuidList"] = _uuidList;
				}

				string cUuid = this.Request["cUuid"].asString();

				if (_uuidList.Any(id => id.Equals(cUuid)))
				{
					this.SetError("cUuidUsed");
					return;
				}

				cylatroWarenlagerplatz targetPlace = new cylatroWarenlagerplatz();
				targetPlace.fillByWarenAktivLagerPlatz(cLagerPlatzName, Global.WarenLager);
				// Unlike zielplatzAction, this uses the active-place lookup and checks no place
				// status. A kWarenLagerPlatz of 0 is treated as place not found.
				if (targetPlace.kWarenLagerPlatz == 0)
				{
					this.SetError(Global.getText(203000101));
					return;
				}

				lArtikel = JsonConvert.DeserializeObject<List<ArtikelMDEModel>>(this.Request["lArtikel"].asString());

				WareneingangModel wareneingang = (WareneingangModel)Request.Session["wareneingang"];
				wareneingang.lErrorListe = new List<ArtikelMDEBackModel>();

				decimal i = 0;
				decimal errorCount = 0;
				string[] param = new string[3];

				// A list naming the same kArtikel twice is rejected as a whole. This happens
				// before the UUID is recorded, so a corrected request with the same UUID is still
				// accepted.
				var artikelListeGruppiert = lArtikel.GroupBy(a => a.kArtikel);
				var artikelArtNrRepeat = artikelListeGruppiert.Any(a => a.Count() > 1);

				if (artikelArtNrRepeat)
				{
					SetError("Nicht eindeutige Artikelliste");
					return;
				}

				// The UUID is recorded before any booking. Even if every article then fails, the
				// same UUID cannot be sent again.
				_uuidList.Add(cUuid);

				foreach (ArtikelMDEModel oArtikel in lArtikel)
				{
					// Each article's quantity and article are written into the session, and its
					// batch and best-before date into the query, replacing the previous article's
					// values. They are then read back the same way the single-article path reads
					// them.
					Request.Session.fMenge = oArtikel.fMenge;
					Request.Session.oArtikel = new jallaZa(oArtikel.kArtikel);
					this.Request.Query["cCharge"] = oArtikel.cCharge;
					this.Request.Query["cMHD"] = oArtikel.cMHD;
					string cCharge = this.Request["cCharge"].asString() ?? "";
					string cMHD = this.Request["cMHD"].asString() ?? "";
					double dMenge = (double)Request.Session.fMenge;
					jallaZa oArtikelEinlagerung = Request.Session.oArtikel;

					var error = einlagern(kLieferant, kLieferantenbestellung, clieferschein, cMHD, cCharge,
						oArtikelEinlagerung, targetPlace, dMenge, oBenutzer);

					// A failure does not stop the loop; failed and booked quantities are summed
					// apart. For example, article A with 3 booked and B with 2 failing gives i=3
					// and errorCount=2, and param becomes ["3","2",place].
					if (error > 0)
					{
						errorCount += Request.Session.fMenge;
						SetError(Global.getText(error));
						var errorArtikel = new ArtikelMDEBackModel(oArtikel, Global.getText(error));
						wareneingang.lErrorListe.Add(errorArtikel);
					}
					else
					{
						i += Request.Session.fMenge;
					}
				}

				// Any single failure switches the response to the error step, which reports booked
				// and failed totals. Otherwise only the booked total and the place name are sent.
				if (wareneingang.lErrorListe.Any())
				{
					param[0] = i.ToString();
					param[1] = errorCount.ToString();
					param[2] = cLagerPlatzName;
					wareneingang.setStep(WareneingangViewModel.Step.ErrorMultiArtikel);
					this.SetResponse(wareneingang.oWareneingangViewModel, "neuerBestandMultiWe", param, talteNor.Properties.Resources.cFehlerBeimBuchen);
					return;
				}
				else
				{
					param[0] = i.ToString();
					param[1] = cLagerPlatzName;
					wareneingang.setStep(WareneingangViewModel.Step.Artikel);
					this.SetResponse(wareneingang.oWareneingangViewModel, "neuerBestandMultiWe", param);
					return;
				}
			}
		}

		public void zielplatzAction()
		{
			cylatroBenutzer oBenutzer = (cylatroBenutzer)Request.Session["user"];

			string cLagerPlatzName = this.Request["cLagerPlatzName"].asString().Trim();
			string clieferschein = this.Request["clieferschein"].asString();
			int kLieferant = this.Request["kLieferant"].asInt();
			int kLieferantenbestellung = this.Request["kLieferantenbestellung"].asInt();

			cylatroWarenlagerplatz oWarenlagerplatz = new cylatroWarenlagerplatz();
			// The place must exist and have status Ok. Each other status maps to its own message,
			// and an unlisted one maps to the not-found message 203000101.
			oWarenlagerplatz.fillByWarenLagerPlatzNurLagerplatz(cLagerPlatzName, Global.WarenLager);
			if (oWarenlagerplatz.kWarenLagerPlatz == 0)
			{
				SetError(Global.getText(203000101));
				return;
			}

			cylatroWarenlagerplatzBase.Status nStatus = oWarenlagerplatz.nStatus;
			if (nStatus != cylatroWarenlagerplatzBase.Status.Ok)
			{
				switch (nStatus)
				{
					case cylatroWarenlagerplatzBase.Status.Fixiert:
						SetError(Global.getText(203000371));
						break;
					case cylatroWarenlagerplatzBase.Status.Kommissioniert:
						SetError(Global.getText(203000372));
						break;
					case cylatroWarenlagerplatzBase.Status.Gesperrt:
						SetError(Global.getText(203000373));
						break;

					default:
						SetError(Global.getText(203000101));
						break;
				}
				return;
			}

			string cCharge = this.Request["cCharge"].asString() ?? "";
			string cMHD = this.Request["cMHD"].asString() ?? "";
			// The quantity and article come from the session rather than from this request.
			double dMenge = (double)Request.Session.fMenge;
			jallaZa oArtikel = Request.Session.oArtikel;

			int error = einlagern(kLieferant, kLieferantenbestellung, clieferschein, cMHD, cCharge, oArtikel, oWarenlagerplatz, dMenge, oBenutzer);

			if (error > 0)
			{
				SetError(Global.getText(error));
				return;
			}

			WareneingangModel wareneingang = (WareneingangModel)Request.Session["wareneingang"];
			string[] param = new string[3];
			param[0] = dMenge.ToString();
			param[1] = cLagerPlatzName;
			// The supplier and order are stored on the model only after a successful booking.
			wareneingang.kLieferant = kLieferant;
			wareneingang.kLieferantenbestellung = kLieferantenbestellung;
			wareneingang.setStep(WareneingangViewModel.Step.Artikel);
			this.SetResponse(wareneingang.oWareneingangViewModel, talteNor.Properties.Resources.Einlagerung_zielplatzAction_NeuerBestandMulti, param);
		}

		//boolean -> int Fehlernummer, kein Fehler = 0
		private int einlagern(int kLieferant, int kLieferantenbestellung, string cLieferscheinnummer, string cMHD, string cCharge,
			jallaZa oArtikel, cylatroWarenlagerplatz oWarenlagerplatz, double dMenge, cylatroBenutzer oBenutzer)
		{
			// Returns 0 on success and an error code otherwise. The order is: load the booking
			// controller for supplier, order and delivery note; run the WMS place check; run
			// TestAction; check serial numbers; then book according to the test result.
			var oWareneingang = (WareneingangModel)Request.Session["wareneingang"];
			int errorCode = 0;

			oWareneingang.loadWeController(kLieferant, kLieferantenbestellung, Global.cylatroWarenlager, cLieferscheinnummer);
			WE_Controller oWE = oWareneingang.WEController;

			// The WMS place check runs only when a best-before date or a batch is given.
			if (!String.IsNullOrWhiteSpace(cMHD) || !String.IsNullOrWhiteSpace(cCharge))
			{
				int checkObZielplatzErlaubtWMS = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, oWarenlagerplatz.kWarenLagerPlatz, cCharge, cMHD);

				if (checkObZielplatzErlaubtWMS > 0)
				{
					errorCode = checkObZielplatzErlaubtWMS;
					return errorCode;
				}
			}

			// TestAction only decides the outcome. Stock is booked later in the switch, and only
			// after the serial-number check has passed.
			var result = oWE.TestAction(oArtikel, dMenge, cMHD, cCharge, oWarenlagerplatz.kWarenLagerPlatz, "", 0);

			// The number of serial numbers must equal the model's fMenge truncated to int. For
			// example, with a quantity of 2.0, a list of 3 serials gives error 203000490. A JSON
			// null list skips the check.
			if (Request.Query.ContainsKey("lSeriennummern"))
			{
				int menge = (int)((WareneingangModel)Request.Session["wareneingang"]).fMenge;
				((WareneingangModel)Request.Session["wareneingang"]).lSerNos = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(this.Request["lSeriennummern"].asString());
				if (((WareneingangModel)Request.Session["wareneingang"]).lSerNos != null && ((WareneingangModel)Request.Session["wareneingang"]).lSerNos.Count != menge)
				{
					errorCode = 203000490;
					return errorCode;
				}
			}

			//LA2013-10603
			switch (result)
			{
				case WE_Controller.BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErp:
					// einlagerung buchen
					oWE.VerbucheWarenlagerEingaenge(dMenge, false, oWareneingang.lSerNos);
					zenreNo.Log(String.Format(Global.getText(203000621), oArtikel.cArtNr, dMenge, oWarenlagerplatz.cName), zenreNo.Typ.Info, zenreNo.Vorgang.Buchung, oBenutzer.kBenutzer);
					break;

				case WE_Controller.BuchungsErgebnis_WE_Controller.bBuchungRechtAufErpOk:
					// einlagerung buchen
					oWE.VerbucheWarenlagerEingaenge(dMenge, true, oWareneingang.lSerNos);
					zenreNo.Log(String.Format(Global.getText(203000622), oArtikel.cArtNr, dMenge, oWarenlagerplatz.cName), zenreNo.Typ.Info, zenreNo.Vorgang.Buchung, oBenutzer.kBenutzer);
					break;

				case WE_Controller.BuchungsErgebnis_WE_Controller.ArtikelIstNichtVorhanden:
					errorCode = 201000002;
					break;

				case WE_Controller.BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErpLagerpltzUngueltig:
					errorCode = 203000102;
					break;

				case WE_Controller.BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErpMaxStueckLimitUeberschritten:
					errorCode = 203000103;
					break;
			}

			return errorCode;
		}

		public void welisteAction()
		{
			// Both keys are required; otherwise the method returns without a response.
			if (!this.Request.Query.ContainsKey("kLieferantenbestellung") || !this.Request.Query.ContainsKey("kLieferant")) return;

			int kLieferantenbestellung = 0;
			int kLieferant = 0;

			kLieferantenbestellung = this.Request["kLieferantenbestellung"].asInt();
			kLieferant = this.Request["kLieferant"].asInt();

			AllgemeinModel vmodel = new AllgemeinModel();
			jallaZaList lArtikelListe = new jallaZaList();

			lArtikelListe.fillWithWEArtikelMDE(((cylatroWarenlagerBase)Global.cylatroWarenlager).kWarenLager, -1, -1, kLieferant, kLieferantenbestellung);
			// Unlike artikelvorhandenAction, each article becomes its own WeModel element, so the
			// list is flat.
			vmodel.lArtikel = new System.Collections.ArrayList(lArtikelListe.Select(artikel => new WeModel(artikel)).ToList());
			this.SetResponse(vmodel, "");
		}

        public void offenewelisteAction()
        {
            if (!this.Request.Query.ContainsKey("kLieferantenbestellung") || !this.Request.Query.ContainsKey("kLieferant")) return;

            int kLieferantenbestellung = 0;
            int kLieferant = 0;

            kLieferantenbestellung = this.Request["kLieferantenbestellung"].asInt();
            kLieferant = this.Request["kLieferant"].asInt();
            int nStart = this.Request["nStart"].asInt();
            int nAnzahl = this.Request["nAnzahl"].asInt();

            AllgemeinModel vmodel = new AllgemeinModel();

            cylatroLieferantenbestellungposList lWEArtikel = new cylatroLieferantenbestellungposList();

            var oldTask = (System.Threading.Tasks.Task)Request.Session["Task"];
            // Later pages wait for the background load by polling every 100 ms, then take rows
            // from the cached full list whose rownum is above nStart and at most nStart+nAnzahl.
            // For example, nStart 20 with nAnzahl 20 yields rownums 21 to 40, and rows lacking
            // rownum default to -1 and drop out.
            if (nStart > 0 && oldTask != null)
            {
                while (!oldTask.IsCompleted)
                {
                    System.Threading.Thread.Sleep(100);
                }
                lWEArtikel = (cylatroLieferantenbestellungposList)Request.Session["lWEArtikelKomplett"];

                var list = lWEArtikel;
                var oArtikelPositionen = list.Where(oArtikel => oArtikel.GetInt32OrDefault("rownum", -1) > nStart && oArtikel.GetInt32OrDefault("rownum", -1) <= nStart + nAnzahl);

                var ilist = new System.Collections.ArrayList();

                foreach (var oArtikel in oArtikelPositionen.ToList())
                {
                    // Rows from the cached list are sent via toList(), not wrapped in WeoffenModel
                    // as on the first page.
                    ilist.Add(oArtikel.toList());
                }

                vmodel.lArtikel = ilist;
                vmodel.nAnzahlGes = lWEArtikel.Count;

            }
            else
            {
                //laden in extra thread während man die Antwort zum Client schickt
                //erste Seite im vordergrund
                Request.Session["Task"] = System.Threading.Tasks.Task.Factory.StartNew(() => loadWEList(kLieferantenbestellung, kLieferant));
                lWEArtikel.FillWithOffenePositionenMDE(((cylatroWarenlagerBase)Global.cylatroWarenlager).kWarenLager, kLieferant, kLieferantenbestellung, nStart, nStart + nAnzahl);


                vmodel.lArtikel = new System.Collections.ArrayList(lWEArtikel.Select(pos => new WeoffenModel(pos)).ToList());
                vmodel.nAnzahlGes = cylatroLieferantenbestellungposList.getAnzahlOffenerPositionen(((cylatroWarenlagerBase)Global.cylatroWarenlager).kWarenLager, kLieferant, kLieferantenbestellung);

            }
            this.SetResponse(vmodel, "");

        }

        /// <summary>
        /// Stores the complete list of open positions for the warehouse, supplier and order under
        /// "lWEArtikelKomplett". offenewelisteAction reads this list for later pages once the task
        /// has completed.
        /// </summary>
        public void loadWEList(int kLieferantenbestellung, int kLieferant)
        {
            Request.Session["lWEArtikelKomplett"] = new cylatroLieferantenbestellungposList();
            ((cylatroLieferantenbestellungposList)Request.Session["lWEArtikelKomplett"]).FillWithOffenePositionenMDE(((cylatroWarenlagerBase)Global.cylatroWarenlager).kWarenLager, kLieferant, kLieferantenbestellung);
            Console.WriteLine("lWEArtikelKomplett Fertig");
        }

    }

	#endregion Wareneingang
}
