/*
 * Runs a stepwise stock-count dialog driven by query parameters. The user picks an open count,
 * scans places, enters articles with Charge and MHD data where required, and records quantities.
 * indexAction puts a new InventurModel into the session under "inventur", and every other action
 * reads it back, so indexAction must run first in a session. Each action changes the model, moves
 * it on with setStep and sends its oInventurViewModel through SetResponse. On bad input an action
 * calls SetError with a text id and returns without sending the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using drariLin.Core;
using drariLin.Model;
using Newtonsoft.Json;
using drariLin.Annotations;

namespace drariLin.Controller
{
	public class Inventur : Base
	{
		public Inventur() : base(null)
		{
		}

		/// <summary>
		/// Starts or restarts a count. Without kWmsInventur it offers the uncounted counts of the
		/// current warehouse. With a positive id it selects that count and goes straight to place
		/// scanning.
		/// </summary>
		public void indexAction()
		{
			// A new model replaces whatever the session held, so earlier progress in this session
			// is dropped.
			Request.Session["inventur"] = new InventurModel(((cylatroBenutzer)Request.Session["user"]).kBenutzer);
			InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

			cylatroWmsinventurList lWMSInventuren = new cylatroWmsinventurList();
			lWMSInventuren.fillWithUngezählteInventuren(Global.WarenLager);

			#region Request.Query["kWmsInventur"]
			if (Request.Query.ContainsKey("kWmsInventur"))
			{
				int kWmsInventur = Request["kWmsInventur"].asInt();
				if (kWmsInventur > 0)
				{
					oInventurModel.kWmsInventur = kWmsInventur;
					// The id is stored even if it is not among the uncounted counts. Only an exact
					// single match sets bInventurBearbeiten; otherwise that flag keeps the value
					// the new model starts with.
					var matches = from inv in lWMSInventuren where inv.kWmsInventur == kWmsInventur select inv;
					if (matches.Count() == 1)
					{
						var oInventur = matches.First();
						// A missing nAnzahl column gives -1. For example, nAnzahl 0 makes the
						// count editable, while 5 or a missing value does not.
						int nAnzahl = oInventur.GetInt32OrDefault("nAnzahl", -1);
						oInventurModel.bInventurBearbeiten = nAnzahl == 0;
					}
					oInventurModel.setStep(InventurViewModel.Step.Warenlagerplatz);

					jallaZaList lArtikel = new jallaZaList();
					lArtikel.fillWithChargeMHDArtikelNummern();
					oInventurModel.oInventurViewModel.lChargenMHDArtikel = lArtikel.Select(oArtikel => new ArtikelInventurModel(oArtikel, "", "")).ToList();
				}
				else
				{
					SetError(Global.getText(203000150));
					return;
				}
			}
			#endregion
			else
			{
				// Only this branch hands the list of counts to the model for the selection screen.
				oInventurModel.lWmsInventuren = lWMSInventuren;
				oInventurModel.setStep(InventurViewModel.Step.InventurNummer);
			}

			SetResponse(oInventurModel.oInventurViewModel);
		}

		public void warenlagerplatzAction()
		{
			InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

			// Clearing the Charge/MHD list loaded by indexAction keeps later responses from
			// carrying it again.
			if (oInventurModel.oInventurViewModel.lChargenMHDArtikel.Count > 0)
				oInventurModel.oInventurViewModel.lChargenMHDArtikel.Clear();

			#region Request.Query["cLagerPlatzName"]
			if (Request.Query.ContainsKey("cLagerPlatzName"))
			{
				int nNextStep = 2;

				if (oInventurModel.oWarenlagerplatz.cName == Request["cLagerPlatzName"].asString().Trim())
				{
					oInventurModel.setStep(nNextStep == 1 ? InventurViewModel.Step.Artikel : InventurViewModel.Step.MultiArtikel);
				}
				else if (Global.checkRecht(BenutzerRecht.PLATZ_NICHT_IN_INVENTUR_WMS) || oInventurModel.bInventurBearbeiten)
				{
					if (oInventurModel.setPlatzIfInInventur(Request["cLagerPlatzName"].asString().Trim()))
					{
						oInventurModel.setStep(nNextStep == 1 ? InventurViewModel.Step.Artikel : InventurViewModel.Step.MultiArtikel);
					}
					else
					{
						SetError(Global.getText(203000152));
						return;
					}
				}
				else
				{
					SetError(Global.getText(203000152));
					return;
				}
			}
			#endregion
			#region Request.Query["nButton"]
			else if (Request.Query.ContainsKey("nButton"))
			{
				InventurViewModel.Buttons nButton = (InventurViewModel.Buttons)Request["nButton"].asInt();

				if (nButton == InventurViewModel.Buttons.Platz_Leer)
				{
					// The place is marked counted before it is recorded as empty, then the dialog
					// waits for the next place.
					oInventurModel.setPlatzToGezählt();
					oInventurModel.setEmptyPlatz();
					oInventurModel.setStep(InventurViewModel.Step.Warenlagerplatz);
				}
			}
			#endregion

			SetResponse(oInventurModel.oInventurViewModel);
		}

		public void artikelAction()
		{
			InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];
			#region Request.Query["cEingabe"]
			if (Request.Query.ContainsKey("cEingabe"))
			{
				// The article comes from the session rather than from the cEingabe value. No
				// article there means error 203000153.
				jallaZa oArtikel = Request.Session.oArtikel;
				if (oArtikel != null)
				{
					oInventurModel.oInventurDaten.oArtikel = oArtikel;
					if (oArtikel.cLagerArtikel == "Y" && Global.checkLicence(melveFen.Classes.License.Config.Applications.Artikelverwaltung) == false)
					{
						SetError(Global.getText(203000199));
						return;
					}
					// Articles needing Charge or MHD go to the extra step only if the warehouse
					// options enable that data. The Charge check runs first, so an article with
					// both flags and both options off reports 202000064.
					if (oArtikel.nCharge == 1 || oArtikel.nMHD == 1)
					{
						if (Global.cylatroWarenlager.WarenlagerOptionen.nChargen == 0 && oArtikel.nCharge == 1)
						{
							SetError(Global.getText(202000064));
							return;
						}
						else if (Global.cylatroWarenlager.WarenlagerOptionen.nMHD == 0 && oArtikel.nMHD == 1)
						{
							SetError(Global.getText(202000063));
							return;
						}

						oInventurModel.setStep(InventurViewModel.Step.ChargeMHD);
					}
					else
					{
						oInventurModel.setStep(InventurViewModel.Step.MengenEingabe);
					}
				}
				else
				{
					SetError(Global.getText(203000153));
					return;
				}
			}
			#endregion
			#region Request.Query["nButton"]
			else if (Request.Query.ContainsKey("nButton"))
			{
				switch ((InventurViewModel.Buttons)Request["nButton"].asInt())
				{
					case InventurViewModel.Buttons.Platz_Leer:
					case InventurViewModel.Buttons.Keine_Weiteren_Art:
						oInventurModel.setPlatzToGezählt();
						if (Request["nButton"].asInt() == (int)InventurViewModel.Buttons.Platz_Leer)
						{
							oInventurModel.setEmptyPlatz();
						}
						oInventurModel.setStep(InventurViewModel.Step.Warenlagerplatz);
						break;
				}
			}
			#endregion

			SetResponse(oInventurModel.oInventurViewModel);
		}

		public void chargemhdAction()
		{
			if (Request.Query.ContainsKey("cMHD") || Request.Query.ContainsKey("cCharge"))
			{
				InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

				if (oInventurModel.oInventurDaten.oArtikel.nMHD == 1)
				{
					DateTime dMHD;
					// DateTime.TryParse uses the current culture. An unparsable date stops with
					// 203000155 and leaves the step unchanged.
					if (!DateTime.TryParse(Request["cMHD"].asString().Trim(), out dMHD))
					{
						SetError(Global.getText(203000155));
						return;
					}
					oInventurModel.oInventurDaten.dMHD = dMHD;
				}
				if (oInventurModel.oInventurDaten.oArtikel.nCharge == 1)
				{
					oInventurModel.oInventurDaten.cCharge = Request["cCharge"].asString().Trim();
				}

				oInventurModel.setStep(InventurViewModel.Step.MengenEingabe);
				SetResponse(oInventurModel.oInventurViewModel);
			}
		}

		public void mengeneingabeAction()
		{
			if (Request.Query.ContainsKey("fMenge"))
			{
				InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

				double fMenge;
				if (double.TryParse(Request["fMenge"].asString(), out fMenge))
				{
					oInventurModel.oInventurDaten.fAnzahl = fMenge;
					var oLog = oInventurModel.createWmsInventurlog();
					// When createNewLog returns true the dialog continues with the next article;
					// otherwise it moves to Finish.
					oInventurModel.setStep(oLog.createNewLog(Global.WarenLager, true, false, false) ? InventurViewModel.Step.Artikel : InventurViewModel.Step.Finish);
				}
				else
				{
					SetError(Global.getText(203000154));
					return;
				}
				SetResponse(oInventurModel.oInventurViewModel);
			}
		}
		public void multiartikelAction()
		{
			if (Request.Query.ContainsKey("lArtikel"))
			{
				List<ArtikelMDEModel> lArtikel = JsonConvert.DeserializeObject<List<ArtikelMDEModel>>(Request["lArtikel"].asString());
				InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

				// The place is marked counted only when saveArtikelList succeeds. On failure the
				// multi-article step is shown again.
				if (oInventurModel.saveArtikelList(lArtikel))
				{
					oInventurModel.setPlatzToGezählt();
					oInventurModel.setStep(InventurViewModel.Step.Warenlagerplatz);
				}
				else
					oInventurModel.setStep(InventurViewModel.Step.MultiArtikel);

				SetResponse(oInventurModel.oInventurViewModel);
			}
		}

		[UsedImplicitly]
		public void closeAction()
		{
			if (Request.Query.ContainsKey("kWmsInventur"))
			{
				int kWmsInventur = Request["kWmsInventur"].asInt();
				cylatroWmsinventur oWMSInventur = new cylatroWmsinventur(kWmsInventur);

				if (oWMSInventur.kWmsInventur > 0)
				{
					// Status 70 is written and saved only when the loaded record has a positive
					// id.
					oWMSInventur.nStatus = 70;
					oWMSInventur.Save();

					// Clearing the query makes indexAction take its no-id branch, so the response
					// is the refreshed list of uncounted counts with a new session model.
					Request.Query.Clear();
					indexAction();
				}
			}
		}

		public void finishAction()
		{
			if (Request.Query.ContainsKey("nButton"))
			{
				InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];

				oInventurModel.setStep(InventurViewModel.Step.InventurNummer);
				SetResponse(oInventurModel.oInventurViewModel);
			}
		}

		public void mengencheckAction()
		{
			if (Request.Query.ContainsKey("nButton"))
			{
				InventurModel oInventurModel = (InventurModel)Request.Session["inventur"];
				var oLog = ((InventurModel)Request.Session["inventur"]).createWmsInventurlog();
				// Only the second createNewLog flag differs between adding and replacing. Any
				// other button writes no log but still returns to article entry.
				switch ((InventurViewModel.Buttons)Request["nButton"].asInt())
				{
					case InventurViewModel.Buttons.Addieren:
						oLog.createNewLog(Global.WarenLager, false, false, false);
						break;

					case InventurViewModel.Buttons.Ersetzen:
						oLog.createNewLog(Global.WarenLager, false, true, false);
						break;
				}

				oInventurModel.setStep(InventurViewModel.Step.Artikel);
				SetResponse(oInventurModel.oInventurViewModel);
			}
		}
	}
}
