/*
 * Holds the models for two warehouse flows, stock transfer (Umlagerung) and goods receipt
 * (Wareneingang), plus two small data holders. Each model's setStep picks the next screen step and
 * pushes the data for it into its view model, which exposes that data through read-only
 * properties. The transfer view model hands out copies of its lists as ArrayLists, and returns
 * null after a list has been cleared. Goods receipt relies on a WE_Controller created by
 * loadWeController from a supplier or a supplier order. The Ueberbuchung step reads the allowed
 * quantity from that controller, so loadWeController must run before it.
 */
namespace drariLin.Model
{
	using Core.Model;
	using Core.Other;
	using melveFen.Classes.WMS_Alt;
	using prireTec;
	using prireTec.classes.solsaTec;
	using drariLin.Core.Helper;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	internal class UmlagerungModel : BaseModel
	{
		public int kZielPlatz;

		public string cScanCharge;

		public string cScanMHD;

		/// <summary>
		/// Set once in the constructor from Global.Instance.
		/// </summary>
		private Global global
		{
			get;
			set;
		}

		public decimal fMenge
		{
			get;
			set;
		}

		public string cLagerPlatz
		{
			get;
			set;
		}

		public int kUrsprungsPlatz
		{
			get;
			set;
		}

		public List<ArtikelMDEBackModel> lErrorListe
		{
			get;
			set;
		}

		public jallaZa oArtikel
		{
			get;
			set;
		}

		public List<NachschubModel> lLetzteNachschubListe
		{
			get;
			set;
		}

		public UmlagerungViewModel oUmlagerungViewModel = new UmlagerungViewModel();

		public UmlagerungModel()
		{
			global = Global.Instance;
		}
		/// <summary>
		/// The Artikel step passes cLagerPlatz and kUrsprungsPlatz, and Zielplatz passes
		/// lErrorListe, so these must be set before the call. Unknown steps return without change.
		/// </summary>
		public void setStep(UmlagerungViewModel.Step eNextStep)
		{
			switch (eNextStep)
			{
			default:
				return;
			case UmlagerungViewModel.Step.Lagerplatz:
				oUmlagerungViewModel.setStepLagerplatz();
				return;
			case UmlagerungViewModel.Step.Artikel:
				oUmlagerungViewModel.setStepArtikel(cLagerPlatz, kUrsprungsPlatz);
				return;
			case UmlagerungViewModel.Step.Zielplatz:
				oUmlagerungViewModel.setZielPlatzErrorArtikel(lErrorListe);
				return;
			}
		}
	}

	/// <summary>
	/// None of the three lists is created here, so each stays null until assigned.
	/// </summary>
	public class UmlagerungNachschubUpdateModel
	{
		public System.Collections.ArrayList nachschublisteAdd { get; set; }
		public System.Collections.ArrayList nachschublisteUpdate { get; set; }
		public System.Collections.ArrayList nachschublisteRemove { get; set; }
	}

	internal class UmlagerungsplaetzeModel
	{
		public cylatroWarenlagerplatzBase.Status nStatus
		{
			get;
			set;
		}

		public double fAnzahlArtikel
		{
			get;
			set;
		}

		public string cName
		{
			get;
			set;
		}

		public int kWarenLagerPlatz
		{
			get;
			set;
		}

		/// <summary>
		/// Copies four values from the place at construction; later changes to the place are not
		/// reflected. fAnzahlArtikel is 0.0 when the place has no such value.
		/// </summary>
		public UmlagerungsplaetzeModel(cylatroWarenlagerplatz warenlagerplatz)
		{
			kWarenLagerPlatz = warenlagerplatz.kWarenLagerPlatz;
			cName = warenlagerplatz.cName;
			fAnzahlArtikel = warenlagerplatz.GetDoubleOrDefault("fAnzahlArtikel", 0.0);
			nStatus = warenlagerplatz.nStatus;
		}
	}

	/// <summary>
	/// Its state changes only through the three step methods. Lists are handed out as copies, so
	/// callers cannot change the internal lists.
	/// </summary>
	public class UmlagerungViewModel
	{
		public enum Step
		{
			Lagerplatz,
			Artikel,
			Zielplatz
		}

		private List<ArtikelMDEBackModel> lErrorArtikel;

		private cylatroWarenlagereingangList _lArtikel = new cylatroWarenlagereingangList();

		private cylatroGebindeList _lGebinde = new cylatroGebindeList();

		private cylatroWarenlagerplatzList _lWarenlagerPlaetze = new cylatroWarenlagerplatzList();

		private cylatroWarenlagerplatzList _lWarenlagerPlaetzeChargeMHD = new cylatroWarenlagerplatzList();

		private cylatroWarenlagerplatzList _lWarenlagerPlaetzeLeer = new cylatroWarenlagerplatzList();

		public List<ArtikelMDEBackModel> ErrorArtikelListe
		{
			get
			{
				// Returns a new copy on every read, or null when no error list was set.
				return (lErrorArtikel == null) ? null : lErrorArtikel.ToList<ArtikelMDEBackModel>();
			}
		}

		public string cArtNr
		{
			get;
			private set;
		}

		public int kArtikel
		{
			get;
			private set;
		}

		public int kWarenLagerPlatz
		{
			get;
			private set;
		}

		public string cCharge
		{
			get;
			private set;
		}

		public string cMHD
		{
			get;
			private set;
		}

		public decimal fMenge
		{
			get;
			private set;
		}

		public string cLagerplatz
		{
			get;
			private set;
		}

		public ArrayList lArtikel
		{
			get
			{
				// Builds a new ArrayList on every read, so repeated reads in a loop copy the list
				// each time. It returns null after setStepLagerplatz.
				return (_lArtikel == null) ? null : new ArrayList(_lArtikel.Cast<cylatroObject>().ToList<cylatroObject>());
			}
		}

		public ArrayList lGebinde
		{
			get
			{
				return (_lGebinde == null) ? null : new ArrayList(_lGebinde.Cast<cylatroObject>().ToList<cylatroObject>());
			}
		}

		public ArrayList lWarenlagerPlaetze
		{
			get
			{
				return (_lWarenlagerPlaetze == null) ? null : new ArrayList(_lWarenlagerPlaetze.Cast<cylatroObject>().ToList<cylatroObject>());
			}
		}

		public ArrayList lWarenlagerPlaetzeChargeMHD
		{
			get
			{
				return (_lWarenlagerPlaetzeChargeMHD == null) ? null : new ArrayList(_lWarenlagerPlaetzeChargeMHD.Cast<cylatroObject>().ToList<cylatroObject>());
			}
		}

		public ArrayList lWarenlagerPlaetzeLeer
		{
			get
			{
				return (_lWarenlagerPlaetzeLeer == null) ? null : new ArrayList(_lWarenlagerPlaetzeLeer.Cast<cylatroObject>().ToList<cylatroObject>());
			}
		}

		public Step eNextStep
		{
			get;
			private set;
		}

		/// <summary>
		/// The lists are set to null rather than emptied, so their properties return null until
		/// refilled. _lGebinde and kWarenLagerPlatz are not reset here.
		/// </summary>
		public void setStepLagerplatz()
		{
			eNextStep = Step.Lagerplatz;
			_lWarenlagerPlaetze = null;
			_lWarenlagerPlaetzeChargeMHD = null;
			_lWarenlagerPlaetzeLeer = null;
			_lArtikel = null;
			cArtNr = "";
			kArtikel = 0;
			fMenge = 0m;
			cCharge = "";
			cMHD = "";
			cLagerplatz = "";
		}

		/// <summary>
		/// Only the step and the source place change; the article fields keep their earlier values.
		/// </summary>
		public void setStepArtikel(string cLagerplatz, int kWarenLagerPlatz)
		{
			eNextStep = Step.Artikel;
			this.cLagerplatz = cLagerplatz;
			this.kWarenLagerPlatz = kWarenLagerPlatz;
		}

		public void setZielPlatzErrorArtikel(List<ArtikelMDEBackModel> errorListe)
		{
			eNextStep = Step.Zielplatz;
			// Stores the list reference as given; ErrorArtikelListe copies it on each read.
			lErrorArtikel = errorListe;
		}
	}

	internal class WareneingangModel : BaseModel
	{
		/// <summary>
		/// Null until loadWeController creates it; the Ueberbuchung step reads its allowed
		/// quantity.
		/// </summary>
		public WE_Controller WEController;
		public int kLieferant
		{
			get;
			set;
		}

		public int kLieferantenbestellung
		{
			get;
			set;
		}

		public string cLieferscheinnummer
		{
			get;
			set;
		}

		public jallaZa oArtikel
		{
			get;
			set;
		}

		public float fMenge
		{
			get;
			set;
		}

		public string cMHD
		{
			get;
			set;
		}

		public string cCharge
		{
			get;
			set;
		}

		public List<string> lSerNos
		{
			get;
			set;
		}

		public string cArtNr
		{
			get
			{
				// Returns null instead of failing while no article is set.
				if (this.oArtikel == null)
				{
					return null;
				}
				return this.oArtikel.cArtNr;
			}
		}

		protected Global oGlobal
		{
			get;
			set;
		}

		public List<ArtikelMDEBackModel> lErrorListe
		{
			get;
			set;
		}

		public List<string> lArtikel = new List<string>();

		public WareneingangViewModel oWareneingangViewModel = new WareneingangViewModel();
		public WareneingangModel()
		{
			this.oGlobal = Global.Instance;
		}

		/// <summary>
		/// True when any entry has the article key; an empty list gives false.
		/// </summary>
		private bool hasArtikel(List<ArtikelDaten> lArtikel, int kArtikel)
		{
			return lArtikel.Any(delegate (ArtikelDaten artikelDaten)
			{
				return artikelDaten.kArtikel == kArtikel;
			});
		}


		/// <summary>
		/// Both the article key and the EAN must match; the EAN is compared with string equality.
		/// </summary>
		private bool hasArtikelGebinde(List<ArtikelDaten> lArtikel, int kArtikel, string cGebindeEAN)
		{
			return lArtikel.Any(delegate (ArtikelDaten artikelDaten)
			{
				return artikelDaten.kArtikel == kArtikel && artikelDaten.cGebindeEAN == cGebindeEAN;
			});
		}

		public void setStep(WareneingangViewModel.Step eNextStep)
		{
			switch (eNextStep)
			{
			default:
				return;
			case WareneingangViewModel.Step.LieferantOderBestellung:
				// Starting over at supplier or order choice drops the articles collected so far.
				this.lArtikel = new List<string>();
				this.oWareneingangViewModel.setStep(eNextStep);
				return;
			case WareneingangViewModel.Step.Artikel:
				{
					// Entering the Artikel step clears the article, quantity, MHD and charge of
					// the previous item. The view is told whether no open order positions are
					// left.
					this.oArtikel = new jallaZa();
					this.fMenge = 0f;
					this.cMHD = "";
					this.cCharge = "";
					cylatroLieferantenbestellungposList cylatroLieferantenbestellungposList = new cylatroLieferantenbestellungposList();
					cylatroLieferantenbestellungposList.FillWithOffenePositionenMDE(this.oGlobal.WarenLager, this.kLieferant, this.kLieferantenbestellung, 0, 1, 0, "");
					this.oWareneingangViewModel.setArtikelStep(!cylatroLieferantenbestellungposList.Any<cylatroLieferantenbestellungpos>());
					return;
				}

			case WareneingangViewModel.Step.Ueberbuchung:
				this.oWareneingangViewModel.setStep(eNextStep, this.WEController.ErlaubteMenge);
				return;
			case WareneingangViewModel.Step.Serno:
				{
					bririLiaList bririLiaList = new bririLiaList();
					bririLiaList.fillWithAllSerNosFromOneArtikelInLager(this.oArtikel.kArtikel);
					// The quantity is cast to int, so a fraction is cut off, e.g. 2.7 becomes 2.
					this.oWareneingangViewModel.setStep(eNextStep, bririLiaList, (int)this.fMenge, this.oArtikel.cArtNr);
					return;
				}

			case WareneingangViewModel.Step.Zielplatz:
				{
					// Three lists go to the view: the article's places, empty places, and places
					// matching charge or MHD. Only one of the first and third is filled, depending
					// on whether charge or MHD is given; the other stays empty.
					cylatroWarenlagerplatzList cylatroWarenlagerplatzList = new cylatroWarenlagerplatzList();
					cylatroWarenlagerplatzList cylatroWarenlagerplatzList2 = new cylatroWarenlagerplatzList();
					cylatroWarenlagerplatzList2.fillArtikelLeerePlaetze(this.oGlobal.WarenLager, this.oArtikel.kArtikel, 0);
					cylatroWarenlagerplatzList cylatroWarenlagerplatzList3 = new cylatroWarenlagerplatzList();
					if (!string.IsNullOrWhiteSpace(this.cCharge) || !string.IsNullOrEmpty(this.cMHD))
					{
						cylatroWarenlagerplatzList3.fillArtikelMitChargeMHDPlaetze(this.oGlobal.WarenLager, this.oArtikel.kArtikel, this.cCharge, EingabenPruefer.GetMHD(this.cMHD), 0);
					}
					else
					{
						cylatroWarenlagerplatzList.fillArtikelPlaetze(this.oGlobal.WarenLager, this.oArtikel.kArtikel, 0, true);
					}
					this.oWareneingangViewModel.setStep(eNextStep, cylatroWarenlagerplatzList, cylatroWarenlagerplatzList2, cylatroWarenlagerplatzList3, this.cArtNr, (double)this.fMenge);
					return;
				}

			case WareneingangViewModel.Step.Lieferant:
			case WareneingangViewModel.Step.Bestellung:
				this.oWareneingangViewModel.setStep(eNextStep);
				return;
			}
		}
		public void loadWeController(int nLieferant, int nLieferantenbestellungen, cylatroWarenlager oWarenlager, string cLieferscheinnummer = null)
		{
			// A supplier takes precedence over an order, and only the supplier path passes the
			// delivery note number. If both keys are 0 or less, WEController keeps its previous
			// value.
			if (nLieferant > 0)
			{
				cylatroLieferant cylatroLieferant = new cylatroLieferant();
				cylatroLieferant.fillFromDB(nLieferant);
				this.WEController = new WE_Controller(cylatroLieferant, oWarenlager, cLieferscheinnummer);
				return;
			}
			if (nLieferantenbestellungen > 0)
			{
				cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung();
				cylatroLieferantenbestellung.fillFromDB(nLieferantenbestellungen);
				this.WEController = new WE_Controller(cylatroLieferantenbestellung, oWarenlager);
			}
		}
	}
}
