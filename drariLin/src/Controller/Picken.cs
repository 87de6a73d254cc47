/*
 * Runs the mobile picking workflow as web actions. Each public ...Action method reads query
 * parameters and the PickenModel kept in the session under "picken", moves that model to a
 * PickViewModel step, and answers through SetResponse or SetError. indexAction puts a fresh model
 * into the session, which the step actions then cast and use, so it has to run first.
 * GetPicklisteByPicklisteNrOrBestellungNr turns a scanned code into a pick list and can create one
 * from a mobile template through CreatePickliste, with outcomes wrapped in GetPicklisteResult. The
 * listing actions return projected models and never touch the session model.
 */
namespace drariLin.Controller
{
	using melveFen;
	using prireTec;
	using prireTec.classes.solsaTec;
	using prireTec.classes.solsaTec.Verkauf;
	using CYLATRO.Data.Contracts.TransferObjects.Authorization;
	using prireTec.classes.virtualDBClasses;
	using cyteVo;
	using lanvaFen;
	using drariLin.Core;
	using drariLin.Core.Controller;
	using drariLin.Core.Helper;
	using drariLin.Model;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
	using cylatroAuftragList = prireTec.classes.solsaTec.Verkauf.cylatroAuftragList;

	public class Picken : Base
	{
		/// <summary>
		/// Replaces any earlier session model with a new one, so opening the start view drops the
		/// current pick progress. Interrupted lists (Unterbrochen) are always kept on
		/// lPicklistenFertig, while pending lists (Anstehend) go to lPicklisten only when there is
		/// at least one, and otherwise the step becomes KeineListe.
		/// </summary>
		public void indexAction()
		{
			this.Request.Session["picken"] = new PickenModel();

			PickenModel picken = (PickenModel)Request.Session["picken"];
			cylatroPicklisteList offenPicklisten = new cylatroPicklisteList();
			offenPicklisten.FillListOffenePicklistenForMde(Global.WarenLager, cylatroPicklisteList.PicklistenStatusMde.Anstehend);
			picken.lPicklistenFertig = new cylatroPicklisteList();
			picken.lPicklistenFertig.FillListOffenePicklistenForMde(Global.WarenLager, cylatroPicklisteList.PicklistenStatusMde.Unterbrochen);
			if (offenPicklisten.Count > 0)
			{
				picken.lPicklisten = offenPicklisten;
				picken.setStep(PickViewModel.Step.Picklisten);
			}
			else
			{
				picken.setStep(PickViewModel.Step.KeineListe);
			}

			this.SetResponse(picken.oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Relies on indexAction having stored the session model. The session user is attached to
		/// it before any parameter check.
		/// </summary>
		public void picklisteAction()
		{
			cylatroBenutzer user = (cylatroBenutzer)this.Request.Session["user"];
			PickenModel picken = (PickenModel)this.Request.Session["picken"];
			picken.oBenutzer = user;
			// Without a pickliste parameter the action ends with neither a response nor an error,
			// though the user stays attached.
			if (!this.Request.Query.ContainsKey("pickliste"))
			{
				return;
			}

			// The scanned value may be a pick list key, an order number or an invoice number, and
			// the helper below resolves it.
			string cNrBarcode = this.Request["pickliste"].asString();
			GetPicklisteResult result = this.GetPicklisteByPicklisteNrOrBestellungNr(cNrBarcode);
			if (!result.Success)
			{
				this.SetError(Global.getText(result.ErrorId));
				return;
			}

			cylatroPickliste oPickliste = result.Pickliste;
			int kPickliste = oPickliste.kPickliste;
			// A list with status 20 opens the box step instead of article picking. Lists whose
			// template has nEinArtikelPickliste == 1 are refused at that point with a text error.
			if (oPickliste.nStatus == 20)
			{
				if (oPickliste.Picklistenvorlage.nEinArtikelPickliste == 1)
				{
					this.SetError(Global.getText(204000016));
					return;
				}

				picken.oPicklisteInBox = oPickliste;
				picken.CreatePickByLightForPicklisteBoxen();
				picken.setStep(PickViewModel.Step.Boxen);
			}
			else
			{
				// For any other status the model takes the list key and has to find a next pick.
				// If getNextPick returns false, the error is sent and the step is left unchanged.
				picken.kPickliste = kPickliste;
				if (!picken.getNextPick())
				{
					this.SetError(Global.getText(203000079));
					return;
				}

				// Each list has its own LHM with the id "P" plus the key, so list 4711 gives
				// "P4711". When the lookup leaves kLHM at 0, the LHM is created with type 5 on the
				// warehouse's in-progress location and saved, so later scans of the same list find
				// it.
				cylatroLhm oLhm = new cylatroLhm();
				oLhm.fillByLhmId("P" + kPickliste, Global.WarenLager);
				if (oLhm.kLHM == 0)
				{
					oLhm.cLHMId = "P" + kPickliste;
					oLhm.kWarenlager = Global.WarenLager;
					oLhm.kLHMTyp = 5;
					oLhm.kWarenLagerPlatz = Global.cylatroWarenlager.WarenlagerOptionen.kWarenlagerPlatzInBearbeitung;
					oLhm.Save();
				}

				picken.oLHM = oLhm;
				picken.CreatePickByLightForPicklistePlaetze();
				picken.setStep(PickViewModel.Step.Artikel);
			}

			this.SetResponse(picken.oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Resolves input in three stages, and the first stage that yields a list wins: the numeric
		/// key, then an existing list tied to a matching order, then a new list from a mobile
		/// template. If none of them succeeds, the error type NoPicklistevorlageMDE_Error is
		/// returned.
		/// </summary>
		private GetPicklisteResult GetPicklisteByPicklisteNrOrBestellungNr(string picklisteOrBestellung)
		{
			int nPicklisteNr;
			cylatroPickliste oPickliste = new cylatroPickliste();

			// Only numeric input tries a direct key lookup. For example, "123" returns list 123 if
			// it loads with kPickliste > 0, while "B-123" skips straight to the order search.
			if (int.TryParse(picklisteOrBestellung, out nPicklisteNr))
			{
				oPickliste = new cylatroPickliste(nPicklisteNr);
				if (oPickliste.kPickliste > 0)
				{
					return new GetPicklisteResult(oPickliste);
				}
			}

			// The SQL groups tPicklistePos per list, counting distinct orders, and joins only
			// lists with exactly one order that matches the input as BestellNr or RechnungsNr. A
			// list that mixes two orders is therefore never returned here.
			oPickliste = new cylatroPickliste(nPicklisteNr);
			oPickliste.fillFromDB(
				@"
SELECT
Pickliste.*
FROM
			(SELECT
		kPickliste
	,	MAX(kBestellung) AS kBestellung
	,	count(DISTINCT kBestellung) AS nCountBestellung
	FROM
		tPicklistePos
	GROUP BY
		kPickliste)		 AS Pickpos		
	JOIN	tPickliste	 AS Pickliste	 	ON Pickpos.kPickliste = Pickliste.kPickliste
	JOIN	(
	SELECT
	Bestellung.kBestellung
	FROM
					tbestellung	 AS Bestellung	
		LEFT JOIN	tRechnung	 AS Rechnung	 ON Rechnung.tBestellung_kBestellung = Bestellung.kBestellung
	WHERE
		Bestellung.cBestellNr = @cBestellNr OR Rechnung.cRechnungsNr = @cRechnungsNr
	)					 AS Bestellung	 	ON Pickpos.kBestellung = Bestellung.kBestellung AND Pickpos.nCountBestellung = 1

", false, new pelriTix("@cBestellNr", picklisteOrBestellung), new pelriTix("@cRechnungsNr", picklisteOrBestellung));

			if (oPickliste.kPickliste > 0)
			{
				return new GetPicklisteResult(oPickliste);
			}

			// Collects the orders matching the input as order or invoice number. DISTINCT keeps an
			// order with several invoices from counting more than once.
			cylatroAuftragList oBestellungList = new cylatroAuftragList();
			oBestellungList.fillListFromDB(
				@"
SELECT DISTINCT
    Bestellung.kBestellung
FROM
				tbestellung	 AS Bestellung	
	   LEFT JOIN	tRechnung	      AS Rechnung	 ON Rechnung.tBestellung_kBestellung = Bestellung.kBestellung
WHERE
	Bestellung.cBestellNr = @cBestellNr OR Rechnung.cRechnungsNr = @cRechnungsNr
", false, new pelriTix("@cBestellNr", picklisteOrBestellung), new pelriTix("@cRechnungsNr", picklisteOrBestellung));


			////Nur wenn eine Bestellung im System gefunden wurde, ist eine Pickliste anzulegen. Wurde keine Bestellung im System gefunden, soll keine Pickliste angelegt werden.
			if (oBestellungList.Count == 1)
			{
				// Only when exactly one order matches does the code look for templates flagged
				// both as mobile-app templates and as templates, and the first one found is used
				// to build a list for that order.
				cylatroPicklistevorlageList oPicklistenvorlagen = new cylatroPicklistevorlageList();
				oPicklistenvorlagen.fillListFromDB("SELECT * FROM tPicklisteVorlage AS Vorlage WHERE Vorlage.nMobileAppPicklistenVorlage = 1 AND Vorlage.nIstVorlage = 1");
				if (oPicklistenvorlagen.Any())
				{
					GetPicklisteResult createResult = this.CreatePickliste(oPicklistenvorlagen.First().kPicklisteVorlage, oBestellungList.First().kBestellung);
					if (createResult.Success)
					{
						oPickliste = createResult.Pickliste;
						return new GetPicklisteResult(oPickliste);
					}
				}
			}

			// Every remaining path ends with this one error type: no order, several orders, no
			// template, or a creation result that is not a success.
			return new GetPicklisteResult(cylatroPicklistevorlage.ResevierenResult.ResultType.NoPicklistevorlageMDE_Error);
		}

		/// <summary>
		/// Returns the positions of the given list that are not yet in a box, each as a
		/// PickenPicklistenposModel. A missing parameter or a key of 0 or less ends without any
		/// response.
		/// </summary>
		public void picklistenposAction()
		{
			if (!this.Request.Query.ContainsKey("kPickliste"))
			{
				return;
			}

			int kPickliste = this.Request["kPickliste"].asInt();
			if (kPickliste > 0)
			{
				cylatroPicklisteposList positionList = new cylatroPicklisteposList();
				positionList.fillWithNotInBoxPos(kPickliste, Global.WarenLager);
				this.SetResponse(new ArrayList(positionList.Select(pos =>
				{
					return new PickenPicklistenposModel(pos);
				}).ToList()), "", null, null);
			}
		}

		/// <summary>
		/// Returns the positions already picked for the list, with the third filter argument set to
		/// false. The same silent exits apply.
		/// </summary>
		public void picklistenposinboxAction()
		{
			if (!this.Request.Query.ContainsKey("kPickliste"))
			{
				return;
			}

			int kPickliste = this.Request["kPickliste"].asInt();
			if (kPickliste > 0)
			{
				cylatroPicklisteposList posInBox = new cylatroPicklisteposList();
				posInBox.getAlreadyPicked(kPickliste, Global.WarenLager, false);
				this.SetResponse(new ArrayList(posInBox.Select(pos =>
				{
					return new PickenPicklistenposinboxModel(pos);
				}).ToList()), "", null, null);
			}
		}

		/// <summary>
		/// Returns the containers (Gebinde) of the list in this warehouse as GebindeModel entries.
		/// </summary>
		public void gebindelisteAction()
		{
			if (!this.Request.Query.ContainsKey("kPickliste"))
			{
				return;
			}

			int kPickliste = this.Request["kPickliste"].asInt();
			if (kPickliste > 0)
			{
				cylatroGebindeList gebinde = new cylatroGebindeList();
				gebinde.fillByPickliste(kPickliste, Global.WarenLager);
				this.SetResponse(new ArrayList(gebinde.Select(pos =>
				{
					return new GebindeModel(pos);
				}).ToList()), "", null, null);
			}
		}

		/// <summary>
		/// All five parameters are required, and if any is missing the action ends silently.
		/// cCharge and cMHD are optional and default to an empty string.
		/// </summary>
		public void putinboxAction()
		{
			if (!this.Request.Query.ContainsKey("kPickliste"))
			{
				return;
			}

			if (!this.Request.Query.ContainsKey("kArtikel"))
			{
				return;
			}

			if (!this.Request.Query.ContainsKey("fMenge"))
			{
				return;
			}

			if (!this.Request.Query.ContainsKey("kBestellung"))
			{
				return;
			}

			if (!this.Request.Query.ContainsKey("kLhm"))
			{
				return;
			}

			int kPickliste = this.Request["kPickliste"].asInt();
			int kArtikel = this.Request["kArtikel"].asInt();
			int kBestellung = this.Request["kBestellung"].asInt();
			int kLhmIn = this.Request["kLhm"].asInt();
			decimal fMenge = this.Request["fMenge"].asDecimal();
			PickenModel picken = (PickenModel)this.Request.Session["picken"];
			string cCharge = this.Request.Query.ContainsKey("cCharge") ? this.Request["cCharge"].asString() : string.Empty;
			string cMHD = this.Request.Query.ContainsKey("cMHD") ? this.Request["cMHD"].asString() : string.Empty;
			cylatroPickliste oPickliste = new cylatroPickliste(kPickliste);
			// PutInBox returns a text id for errors. Any value of 0 or less counts as success, and
			// only a positive value is shown as an error.
			int fehler = oPickliste.PutInBox(kArtikel, cMHD, cCharge, fMenge, kBestellung, kLhmIn, 0, 30, 0);
			if (fehler > 0)
			{
				this.SetError(Global.getText(fehler));
				return;
			}

			// When somethingToDo(6, 7) holds and an order split from kBestellung into box kLhmIn
			// exists, receiver 7 gets an update notification for order kBestellung.
			if (cyteVo.somethingToDo(6, 7))
			{
				cylatroBestellung oOriginalBestellung = new cylatroBestellung();
				oOriginalBestellung.fillByBestellungInBoxGesplittetVon(kBestellung, kLhmIn);
				if (oOriginalBestellung.kBestellung > 0)
				{
					cyteVo.NotifyReceiver(new cylatroAuftrag(kBestellung), 7, NotifyArguments.Update);
				}
			}

			// The pick-by-light data is rebuilt after oPicklisteInBox is replaced, so it uses the
			// list just updated.
			picken.oPicklisteInBox = oPickliste;
			picken.CreatePickByLightForPicklisteBoxen();
			// Boxen2 is a separate step from Boxen, which picklisteAction sets when a box list is
			// opened.
			picken.setStep(PickViewModel.Step.Boxen2);
			this.SetResponse(picken.oPickViewModel, "", null, null);
		}

		/// <summary>
		/// The error code and the entered quantity come from the session fields nArtikelFehlercode
		/// and fMenge, not from the query. Any stored error code above 0 stops the action before
		/// any scan is checked.
		/// </summary>
		public void artikelAction()
		{
			PickenModel picken = (PickenModel)this.Request.Session["picken"];
			if (!this.Request.Query.ContainsKey("kArtikel"))
			{
				return;
			}

			if (this.Request.Session.nArtikelFehlercode > 0)
			{
				this.SetError(Global.getText(this.Request.Session.nArtikelFehlercode));
				return;
			}

			decimal eingegebeneMenge = this.Request.Session.fMenge;

			// A positive quantity needs a scanned artikel, which is checked against the current
			// pick's storage location. The charge and MHD duty flags are refreshed afterwards
			// because the checks below read them.
			if (eingegebeneMenge > 0)
			{
				if (string.IsNullOrWhiteSpace(this.Request["artikel"].asString()))
				{
					this.SetError(Global.getText(203000077));
					return;
				}

				jallaZa oArtikel = new jallaZa();
				decimal pickmenge;
				int fehlerfuelle = oArtikel.fuelleWarenlagerPlatzundPruefePickBestand(picken.kPickliste, this.Request["artikel"].asString(), picken.oPickdaten.kWarenlagerplatz, true, eingegebeneMenge, out pickmenge, this.Request["kArtikel"].asInt());
				if (fehlerfuelle > 0)
				{
					this.SetError(Global.getText(fehlerfuelle));
					return;
				}

				picken.oPickdaten.checkChargenPflicht();
				picken.oPickdaten.checkMHDPflicht();
			}

			// A quantity of 0 skips every scan and input check but is still stored on the pick
			// data.
			picken.oPickdaten.fEingegebeneMenge = eingegebeneMenge;
			if (picken.oPickdaten.bChargenPflicht || picken.oPickdaten.bMHDPflicht)
			{
				if (eingegebeneMenge > 0)
				{
					int fehlerMHD = this.checkEingabeundMenge(this.Request["mhd"].asString(), this.Request["charge"].asString());
					if (fehlerMHD > 0)
					{
						this.SetError(Global.getText(fehlerMHD));
						return;
					}
				}
			}

			// A short quantity switches to the Mindermenge step so the user can choose what
			// happens next. Otherwise the pick is booked and the next one loaded with no button.
			if (picken.oPickdaten.isMindermenge())
			{
				picken.setStep(PickViewModel.Step.Mindermenge);
			}
			else
			{
				int fehler = picken.pickAndSetNext(PickViewModel.PickButtons.None);
				if (fehler != 0)
				{
					this.SetError(Global.getText(fehler));
					return;
				}
			}

			this.SetResponse(((PickenModel)this.Request.Session["picken"]).oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Without a button parameter nothing is sent. Button values outside the three cases leave
		/// the step unchanged but still send the view.
		/// </summary>
		public void mindermengeAction()
		{
			if (this.Request.Query.ContainsKey("button"))
			{
				((PickenModel)this.Request.Session["picken"]).oPickdaten.ePickButton = (PickViewModel.PickButtons)this.Request["button"].asInt();
				switch (((PickenModel)this.Request.Session["picken"]).oPickdaten.ePickButton)
				{
					// A different MHD or charge books the pick with no button and returns to the
					// article step.
					case PickViewModel.PickButtons.Anderes_MHD_Charge:
						{
							int fehler = ((PickenModel)this.Request.Session["picken"]).pickAndSetNext(PickViewModel.PickButtons.None);
							if (fehler != 0)
							{
								this.SetError(Global.getText(fehler));
								return;
							}
							((PickenModel)this.Request.Session["picken"]).setStep(PickViewModel.Step.Artikel);
							break;
						}

					// Users holding the right MDE_Mindermenge_Ignorieren go to the Fehlmenge step,
					// where fehlmengeAction settles the pick. All other users book with
					// Neu_Reservieren and return to the article step.
					case PickViewModel.PickButtons.Ausbuchen:
					case PickViewModel.PickButtons.Nicht_Ausbuchen:
						{
							bool isFull = Global.checkRecht(BenutzerRecht.MDE_Mindermenge_Ignorieren);
							if (isFull)
							{
								((PickenModel)this.Request.Session["picken"]).setStep(PickViewModel.Step.Fehlmenge);
							}
							else
							{
								int fehler = ((PickenModel)this.Request.Session["picken"]).pickAndSetNext(PickViewModel.PickButtons.Neu_Reservieren);
								if (fehler != 0)
								{
									this.SetError(Global.getText(fehler));
									return;
								}

								((PickenModel)this.Request.Session["picken"]).setStep(PickViewModel.Step.Artikel);
							}

							break;
						}
				}

				this.SetResponse(((PickenModel)this.Request.Session["picken"]).oPickViewModel, "", null, null);
			}
		}

		public void fehlmengeAction()
		{
			// The button value is cast and passed on directly, and the parameter is read without
			// checking that it is present.
			int fehler = ((PickenModel)this.Request.Session["picken"]).pickAndSetNext((PickViewModel.PickButtons)this.Request["button"].asInt());
			if (fehler != 0)
			{
				this.SetError(Global.getText(fehler));
				return;
			}

			this.SetResponse(((PickenModel)this.Request.Session["picken"]).oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Returns the first failing text id or 0. The checks run in order: MHD, then charge, then
		/// stock on the location. Values stored by an earlier check stay in place even when a later
		/// check fails.
		/// </summary>
		private int checkEingabeundMenge(string cMHD, string cCharge)
		{
			int fehler;
			if (((PickenModel)this.Request.Session["picken"]).oPickdaten.bMHDPflicht)
			{
				DateTime dtMHD;
				// A valid MHD is stored as a short date string in the current culture.
				fehler = EingabenPruefer.PruefeMHD(cMHD, out dtMHD);
				if (fehler > 0)
				{
					return fehler;
				}

				((PickenModel)this.Request.Session["picken"]).oPickdaten.cMHD = dtMHD.ToShortDateString();
			}

			if (((PickenModel)this.Request.Session["picken"]).oPickdaten.bChargenPflicht)
			{
				fehler = EingabenPruefer.PruefeCharge(cCharge);
				if (fehler > 0)
				{
					return fehler;
				}

				((PickenModel)this.Request.Session["picken"]).oPickdaten.cCharge = cCharge;
			}

			////Prüfe den Bestand im Lagerplatz, ob er noch reicht. Bei Fehler hole ggf. neuen Lagerplatz.
			if (!((PickenModel)this.Request.Session["picken"]).pruefeMengeAufPlatz())
			{
				////Kein Platz mehr mit Menge, Zeige Meldung
				return 203000082;
			}

			return 0;
		}

		/// <summary>
		/// Only switches the session model to the overview step and sends its view.
		/// </summary>
		public void uebersichtAction()
		{
			((PickenModel)this.Request.Session["picken"]).setStep(PickViewModel.Step.Uebersicht);
			this.SetResponse(((PickenModel)this.Request.Session["picken"]).oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Moves the current pick to later, loads the next one and shows the article step.
		/// </summary>
		public void ueberspringenAction()
		{
			((PickenModel)this.Request.Session["picken"]).delayPickForLater();
			((PickenModel)this.Request.Session["picken"]).getNextPick();
			((PickenModel)this.Request.Session["picken"]).setStep(PickViewModel.Step.Artikel);
			this.SetResponse(((PickenModel)this.Request.Session["picken"]).oPickViewModel, "", null, null);
		}

		/// <summary>
		/// Lists the quick-slot templates of the warehouse, building each model with the flag
		/// false.
		/// </summary>
		public void picklistenvorlagenAction()
		{
			cylatroPicklistevorlageList vorlagen = new cylatroPicklistevorlageList();
			vorlagen.fillListQuickSlotVorlagen(Global.WarenLager, false, false);
			List<PicklistenVorlageModel> acount = vorlagen.Select(vorlage =>
				{
					return new PicklistenVorlageModel(vorlage, false);
				}).ToList();
			this.SetResponse(acount, "", null, null);
		}

		/// <summary>
		/// Unlike the template list, this passes true to the model, using a template object that
		/// carries only the key and the warehouse and is not loaded from the database.
		/// </summary>
		public void vorlagenanzahlAction()
		{
			if (!this.Request.Query.ContainsKey("kPicklisteVorlage"))
			{
				return;
			}

			cylatroPicklistevorlage vorlage = new cylatroPicklistevorlage();
			vorlage.kPicklisteVorlage = this.Request["kPicklisteVorlage"].asInt();
			vorlage.kWarenlager = Global.WarenLager;
			PicklistenVorlageModel model = new PicklistenVorlageModel(vorlage, true);
			this.SetResponse(model, "", null, null);
		}

		/// <summary>
		/// On success indexAction sends the start view, and in doing so it also resets the
		/// session's PickenModel.
		/// </summary>
		public void picklisteerstellenAction()
		{
			if (!this.Request.Query.ContainsKey("kPicklisteVorlage"))
			{
				return;
			}

			int kPicklisteVorlage = this.Request["kPicklisteVorlage"].asInt();
			GetPicklisteResult result = this.CreatePickliste(kPicklisteVorlage);
			if (!result.Success)
			{
				this.SetError(Global.getText(result.ErrorId));
				return;
			}

			this.indexAction();
		}

		/// <summary>
		/// Copies a template into a new record. The source key is kept and the key cleared, so
		/// insertInDB creates a new row, and blank location bounds become null. The record is
		/// marked as not a template, the pick cart is cleared, and the order key is set, which
		/// stays 0 when the list is not tied to an order.
		/// </summary>
		private GetPicklisteResult CreatePickliste(int kPicklisteVorlage, int kBestellung = 0)
		{
			cylatroPicklistevorlage picklistevorlage = new cylatroPicklistevorlage();
			picklistevorlage.fillFromDB(kPicklisteVorlage);
			int kVorlageQuelle = picklistevorlage.kPicklisteVorlage;
			picklistevorlage.SetValue("kPicklisteVorlage", null);
			if (string.IsNullOrWhiteSpace(picklistevorlage.cWarenLagerPlatzBis))
			{
				picklistevorlage.cWarenLagerPlatzBis = null;
			}

			if (string.IsNullOrWhiteSpace(picklistevorlage.cWarenLagerPlatzVon))
			{
				picklistevorlage.cWarenLagerPlatzVon = null;
			}

			picklistevorlage.kWarenlager = Global.WarenLager;
			picklistevorlage.dAngelegt = DateTime.Now;
			picklistevorlage.nIstVorlage = 0;
			picklistevorlage.kRollendeKommissionierungPickwagen = 0;
			picklistevorlage.kBestellNr = kBestellung;
			// The new key is assigned before the boxes of the source template are copied.
			// Reservation then runs for the session user.
			picklistevorlage.kPicklisteVorlage = picklistevorlage.insertInDB();
			picklistevorlage.BoxenKopieren(kVorlageQuelle);

			cylatroBenutzer user = (cylatroBenutzer)this.Request.Session["user"];
			picklistevorlage.kBenutzer = user.kBenutzer;
			cylatroPicklistevorlage.ResevierenResult res = picklistevorlage.ReservierenForMobile(picklistevorlage.kBenutzer);
			if (res.Result == cylatroPicklistevorlage.ResevierenResult.ResultType.Success_Result)
			{
				return new GetPicklisteResult(res.Pickliste);
			}

			// A failed reservation returns its result type, which callers show as a text id.
			return new GetPicklisteResult(res.Result);
		}

		/// <summary>
		/// Passes null to the Base constructor.
		/// </summary>
		public Picken()
			: base(null)
		{
		}

		/// <summary>
		/// Carries either a list on success or an error id. The failure constructor casts the
		/// reservation result type to int, and callers pass that value to Global.getText.
		/// </summary>
		internal class GetPicklisteResult
		{
			public bool Success { get; set; }

			public int ErrorId { get; set; }

			public cylatroPickliste Pickliste { get; private set; }

			public GetPicklisteResult(cylatroPickliste pickliste)
			{
				this.Pickliste = pickliste;
				this.Success = true;
			}

			public GetPicklisteResult(cylatroPicklistevorlage.ResevierenResult.ResultType errorId)
			{
				this.ErrorId = (int)errorId;
				this.Success = false;
			}
		}
	}
}
