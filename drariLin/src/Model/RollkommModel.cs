/*
 * Drives step-by-step picking onto a picking cart that holds boxes. setStep loads from the
 * database whatever the chosen step needs, updates this model's state and passes it to the view
 * model. A pick runs through three calls: getNextPick loads the next position of the pick list
 * into a fresh RollkommDaten, pickAndSetNext books it, and the flow then moves to the Artikel
 * step, or to Versand (mode 1) or Uebersicht once no position is left. When pick-by-light is on,
 * the user's light entries are rebuilt after each booked pick, and the active place is set before
 * an article is shown. Boxumpacken pairs the first box on the cart with its shipping box and falls
 * through to Finish when there is nothing to repack.
 */
namespace drariLin.Model
{
	using melveFen.Classes.WMS_Alt;
	using prireTec;
	using prireTec.classes.solsaTec;
	using CYLATRO.Data.Contracts.TransferObjects.Authorization;
	using drariLin.Core.Model;
	using drariLin.Core.Other;
	using System.Collections.Generic;
	using System.Linq;

	internal class RollkommModel : BaseModel
	{
		/// <summary>
		/// Handed to the view at the Artikel step, then reset to 0 after the Artikel and Boxen
		/// steps, so each count is shown only once.
		/// </summary>
		public int nAnzahlBestellungen;



		public int kPPwarenlagerplatz
		{
			get;
			set;
		}

		public int kPPArtikel
		{
			get;
			set;
		}

		public double fPPMenge
		{
			get;
			set;
		}

		public double fPPVorgabeMenge
		{
			get;
			set;
		}

		public int kPickliste
		{
			get;
			set;
		}

		public string nPPMhdMand
		{
			get;
			set;
		}

		public string nPPChargeMand
		{
			get;
			set;
		}

		public string cPPCharge
		{
			get;
			set;
		}

		public string cPPMhd
		{
			get;
			set;
		}

		public string cCounter
		{
			get;
			set;
		}

		public string cAuftrangCounter
		{
			get;
			set;
		}

		public int kKommisionierwagen
		{
			get;
			set;
		}

		public int nFreieBoxen
		{
			get;
			set;
		}

		public int nBelegteBoxen
		{
			get;
			set;
		}

		public string cBestellNr
		{
			get;
			set;
		}

		public int nRoKoModus
		{
			get;
			set;
		}

		/// <summary>
		/// Set to null at the Kommissionierwagen step and filled at the Boxen step. Boxumpacken
		/// reloads it only while it is null.
		/// </summary>
		public cylatroLhmList lBoxenVoll
		{
			get;
			set;
		}

		/// <summary>
		/// Recomputed on every read, using kKommisionierwagen as the place key, so it always
		/// reflects the cart currently set.
		/// </summary>
		public cylatroLhmList lBoxen
		{
			get
			{
				return cylatroLhmList.FindByWarenLagerPlatz(this.kKommisionierwagen);
			}
		}

		public string cAktuelleKommwagenUmlagerBoxId
		{
			get;
			set;
		}

		public cylatroLhm oAktuelleKommwagenUmlagerBox
		{
			get;
			set;
		}

		public string cAktuelleVersandUmlagerBoxId
		{
			get;
			set;
		}

		public cylatroLhm oAktuelleVersandUmlagerBox
		{
			get;
			set;
		}

		public int nRet
		{
			get;
			set;
		}

		public int kBenutzer
		{
			get;
			set;
		}

		public cylatroBenutzer oBenutzer
		{
			get;
			set;
		}

		public cylatroPicklisteposList lPicklisteposList = new cylatroPicklisteposList();

		public RollkommViewModel oRollkommViewModel = new RollkommViewModel();

		/// <summary>
		/// Replaced by a new instance on every getNextPick, so values entered for the previous pick
		/// do not carry over.
		/// </summary>
		public RollkommDaten oRollKommDaten = new RollkommDaten();

		/// <summary>
		/// The mode is only read in pickAndSetNext, where 1 sends the flow to Versand after the
		/// last pick instead of Uebersicht.
		/// </summary>
		public RollkommModel(int nMode)
		{
			nRoKoModus = nMode;
		}

		/// <summary>
		/// Unknown steps return without any change. Several cases move on to another step
		/// themselves: Mindermenge to Fehlmenge, Box through pickAndSetNext, and Boxumpacken to
		/// Finish.
		/// </summary>
		public void setStep(RollkommViewModel.Step NextStep)
		{
			switch (NextStep)
			{
			default:
				return;
			case RollkommViewModel.Step.Kommissionierwagen:
				// Clearing the list forces a later Boxumpacken step to reload the boxes from the
				// newly chosen cart.
				lBoxenVoll = null;
				oRollkommViewModel.setStep(NextStep);
				return;

			case RollkommViewModel.Step.Hinweis:
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Picklistenvorlage:
				{
					cylatroPicklistevorlageList cylatroPicklistevorlageList = new cylatroPicklistevorlageList();
					cylatroPicklistevorlageList.fillListQuickSlotVorlagenRoko(Global.Instance.WarenLager);
					oRollkommViewModel.setStep(NextStep, cylatroPicklistevorlageList, oRollKommDaten);
					return;
				}

			case RollkommViewModel.Step.Artikel:
				{
					cylatroLhm cylatroLhm = new cylatroLhm();
					// Only a positive box number replaces kLhmBox; otherwise the previous box
					// stays. cLHMId is read from the same instance after the lookup.
					int boxNrByBestellung = cylatroLhm.getBoxNrByBestellung(oRollKommDaten.kBestellung, Global.Instance.WarenLager, kKommisionierwagen);
					if (boxNrByBestellung > 0)
					{
						oRollKommDaten.kLhmBox = boxNrByBestellung;
						oRollKommDaten.cBoxAktuell = cylatroLhm.cLHMId;
					}
					// Total box count shown for the cart, e.g. 3 occupied + 5 free = 8.
					oRollKommDaten.nLhmBoxAnzahl = nBelegteBoxen + nFreieBoxen;
					// The lights are updated before the view switches, so the place lit matches
					// the article shown.
					SetAktivPlatzForPickbyLightLight();
					oRollkommViewModel.setStep(NextStep, lPicklisteposList, oRollKommDaten, RollkommViewModel.PickButtons.None, nAnzahlBestellungen, lBoxenVoll, lBoxen);
					nAnzahlBestellungen = 0;
					return;
				}

			case RollkommViewModel.Step.Boxen:
				lBoxenVoll = new cylatroLhmList();
				lBoxenVoll.getBoxenInfoFuerPlatz(Global.Instance.WarenLager, kKommisionierwagen);
				oRollkommViewModel.setStep(NextStep, lBoxenVoll);
				nAnzahlBestellungen = 0;
				return;

			case RollkommViewModel.Step.MHDCharge:
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Mindermenge:
				{
					bool flag = Global.Instance.checkRecht(BenutzerRecht.WMSPickenMindermenge);
					// A user without the shortfall right, on a pick with neither charge nor MHD,
					// is sent to Fehlmenge instead. With the right, the Staffelware button is
					// offered.
					if (string.IsNullOrWhiteSpace(oRollKommDaten.cCharge) && string.IsNullOrWhiteSpace(oRollKommDaten.cMHD) && !flag)
					{
						setStep(RollkommViewModel.Step.Fehlmenge);
					}
					else
					{
						oRollkommViewModel.setStep(NextStep, oRollKommDaten, flag ? RollkommViewModel.PickButtons.Staffelware : RollkommViewModel.PickButtons.None);
					}
					return;
				}

			case RollkommViewModel.Step.Fehlmenge:
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Versand:
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Box:
				// A quantity of 0 or less skips box selection and books the pick at once;
				// pickAndSetNext then chooses the following step.
				if (oRollKommDaten.fEingegebeneMenge <= 0m)
				{
					pickAndSetNext();
					return;
				}
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Uebersicht:
				oRollkommViewModel.setStep(NextStep, lPicklisteposList, oRollKommDaten, RollkommViewModel.PickButtons.None);
				return;

			case RollkommViewModel.Step.Finish:
				// Every box still on the cart is marked as done picking before the finish screen
				// appears.
				setAllNotDoneLhmStatus();
				oRollkommViewModel.setStep(NextStep, oRollKommDaten);
				return;

			case RollkommViewModel.Step.Boxumpacken:
				if (lBoxenVoll == null)
				{
					lBoxenVoll = new cylatroLhmList();
					lBoxenVoll.getBoxenAufPlatzRoKo(kKommisionierwagen);
				}
				// Only the first box of the list is processed. An empty box list, or a box with no
				// repackable articles, ends in Finish.
				if (lBoxenVoll.Count > 0)
				{
					cylatroWarenlagereingangList artikelForBoxAndSetup = getArtikelForBoxAndSetup(lBoxenVoll[0]);
					if (artikelForBoxAndSetup.Count > 0)
					{
						oRollkommViewModel.setStep(NextStep, artikelForBoxAndSetup, cAktuelleKommwagenUmlagerBoxId, cAktuelleVersandUmlagerBoxId, cBestellNr);
					}
					else
					{
						setStep(RollkommViewModel.Step.Finish);
					}
				}
				else
				{
					setStep(RollkommViewModel.Step.Finish);
				}
				return;
			}
		}

		/// <summary>
		/// Records the cart box as current and loads its stock entries. It then looks for the
		/// shipping box of the order stored on the box, using -1 when no order is present. If no
		/// shipping box is found (kLHM 0), it returns an empty list, which makes Boxumpacken go to
		/// Finish; the cart box ids are already set by then.
		/// </summary>
		private cylatroWarenlagereingangList getArtikelForBoxAndSetup(cylatroLhm oLhm)
		{
			cAktuelleKommwagenUmlagerBoxId = oLhm.cLHMId;
			oAktuelleKommwagenUmlagerBox = oLhm;
			cylatroWarenlagereingangList cylatroWarenlagereingangList = new cylatroWarenlagereingangList();
			cylatroWarenlagereingangList.getWarenLagerEingangByLhm(oLhm.kLHM);
			cylatroLhm cylatroLhm = new cylatroLhm();
			cylatroLhm.getBoxFromVersand(oLhm.GetInt32OrDefault("kBestellung", -1), oLhm.kWarenlager, Global.Instance.cylatroWarenlager.WarenlagerOptionen.nArtikelAttributeBeachten);
			if (cylatroLhm.kLHM == 0)
			{
				return new cylatroWarenlagereingangList();
			}
			cBestellNr = oLhm.GetStringOrDefault("cBestellNr");
			cAktuelleVersandUmlagerBoxId = cylatroLhm.GetStringOrDefault("cLHMId");
			// The box is reloaded by its key before its status is read.
			cylatroLhm.fillFromDB(cylatroLhm.kLHM);
			// The repack status is set only when the status value is below 20, so a box already
			// further along keeps its status.
			if ((int)cylatroLhm.Status.nStatus < 20)
			{
				cylatroLhm.setStatus(cylatroLhmstatus.eStatus.LHMLHMEinUmmlagerung, oLhm.GetInt32OrDefault("kBestellung", -1));
			}
			oAktuelleVersandUmlagerBox = cylatroLhm;
			return cylatroWarenlagereingangList;
		}

		private void setAllNotDoneLhmStatus()
		{
			cylatroLhmList cylatroLhmList = new cylatroLhmList();
			cylatroLhmList.getBoxenAufPlatzRoKo(kKommisionierwagen);
			foreach (cylatroLhm current in cylatroLhmList)
			{
				current.setStatus(cylatroLhmstatus.eStatus.LHMArtikelsPickenFertig, current.GetInt32OrDefault("kBestellung", -1));
			}
		}

		/// <summary>
		/// Sums the current stock of the article on the place, counting only entries with positive
		/// stock. It narrows the sum by charge and by MHD (compared as dd.mm.yyyy text) when these
		/// are given. Returns true when the sum covers the entered quantity; e.g. a stock of 4
		/// against an entry of 5 gives false. If the sum can't be read, -1 is compared, so any
		/// entry of 0 or more fails.
		/// </summary>
		public bool pruefeMengeAufPlatz()
		{
			List<pelriTix> list = new List<pelriTix>
			{
				new pelriTix("@kArtikel", oRollKommDaten.kArtikel),
				new pelriTix("@kWarenlagerPlatz", oRollKommDaten.kWarenlagerplatz)
			};
			string text = "Select sum(tWarenLagerEingang.fAnzahlaktuell)  fAnzahlaktuell\r\n                            from tWarenlagerEingang \r\n                            WHERE kwarenlagerplatz = @kWarenlagerPlatz and fAnzahlaktuell > 0\r\n                              and kArtikel = @kArtikel";
			if (!string.IsNullOrWhiteSpace(oRollKommDaten.cCharge))
			{
				text += " and cChargenNr = @cCharge ";
				list.Add(new pelriTix("@cCharge", oRollKommDaten.cCharge));
			}
			if (!string.IsNullOrWhiteSpace(oRollKommDaten.cMHD))
			{
				text += " and CONVERT(varchar(255), tWarenlagerEingang.dMHD, 104) = @dMHD ";
				list.Add(new pelriTix("@dMHD", oRollKommDaten.cMHD));
			}
			cylatroWarenlagereingang cylatroWarenlagereingang = new cylatroWarenlagereingang();
			cylatroWarenlagereingang.fillFromDB(text, true, list.ToArray());
			return cylatroWarenlagereingang.GetDecimalOrDefault("fAnzahlaktuell", -1m) >= oRollKommDaten.fEingegebeneMenge;
		}

		public bool getNextPick()
		{
			// With no pick list set, there is nothing to load and the flow ends.
			if (kPickliste == 0)
			{
				return false;
			}
			lPicklisteposList.fillPickPosToRollKomm(kPickliste);
			oRollKommDaten = new RollkommDaten();
			return oRollKommDaten.fillWithNextPick(lPicklisteposList);
		}

		public int pickAndSetNext()
		{
			// A non-zero result from booking is returned unchanged. The step, the lights and the
			// current pick then stay as they were.
			int num = oRollKommDaten.pickePick(oBenutzer.kBenutzer, oRollKommDaten.kLhmBox);
			if (num != 0)
			{
				return num;
			}
			// The lights are rebuilt only after a successful booking, so a booked place no longer
			// shows.
			CreatePickByLightForPicklistePlaetze();
			if (getNextPick())
			{
				setStep(RollkommViewModel.Step.Artikel);
			}
			else
			{
				setStep((nRoKoModus == 1) ? RollkommViewModel.Step.Versand : RollkommViewModel.Step.Uebersicht);
			}
			return 0;
		}

		public void delayPickForLater()
		{
			// Only changes the priority of the current pick. The step is left to the caller.
			oRollKommDaten.updatePrioForPick();
		}

		public void CreatePickByLightForPicklistePlaetze()
		{
			if (cylatroOptions.PickByLight)
			{
				// All light entries of the user are deleted before new ones are created for the
				// pick list places, so old entries do not stay lit.
				cylatroWmsbylightList cylatroWmsbylightList = cylatroWmsbylightList.FindByBenutzer(oBenutzer.kBenutzer);
				cylatroWmsbylightList.deleteInDB(true);
				cylatroWmsbylightList.CreateForPicklistePlaetze(kPickliste, oBenutzer.kBenutzer);
			}
		}

		private void SetAktivPlatzForPickbyLightLight()
		{
			// Skipped when the current pick has no place name. Otherwise all of the user's places
			// are reset first, then the current place is marked active.
			if (cylatroOptions.PickByLight && !string.IsNullOrEmpty(oRollKommDaten.cWarenlagerPlatz))
			{
				cylatroWmsbylightList.ResetAktivToAllFromBenutzer(oBenutzer.kBenutzer);
				cylatroWmsbylightList.SetPlatzToAktiv(oBenutzer.kBenutzer, oRollKommDaten.cWarenlagerPlatz);
				string pickPlatzVorschau = oRollKommDaten.GetPickPlatzVorschau(lPicklisteposList, 2);
				// The preview from the pick list is marked as next only when it is not empty.
				if (pickPlatzVorschau.Length > 0)
				{
					cylatroWmsbylightList.SetPlatzToNextAktiv(oBenutzer.kBenutzer, pickPlatzVorschau);
				}
			}
		}
	}
}
