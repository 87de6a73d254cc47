/*
 * Holds the lookup state for an article, a place or a box and pushes it into an InfoViewModel.
 * Callers fill the matching fields first, then call setStep, which passes only that step's data
 * on. Any other step value leaves the view untouched.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Model;
using System;
using drariLin.Core.Other;

namespace drariLin.Model
{
	class InfoModel : BaseModel
	{
		private Global global { get; set; }
		public String cEingabe { get; set; }
		public InfoViewModel.Auswahl eAuswahl { get; set; }
		public InfoViewModel.Step eNextStep { get; set; }
		public cylatroObject oArtikel { get; set; }
		public cylatroWarenlagerplatz oWarenlagerplatz { get; set; }
		public cylatroWarenlagerplatzList lWarenlagerplaetze { get; set; }
		/// <summary>
		/// These two lists start empty, so the Lagerplatz and Box steps pass an empty list rather
		/// than null. The other list properties start as null.
		/// </summary>
		public cylatroWarenlagereingangList lArtikelLagerplatz = new cylatroWarenlagereingangList();
		public cylatroVwmsboxartikelList lArtikelBox = new cylatroVwmsboxartikelList();
		public cylatroLhmList lBoxen { get; set; }
		public cylatroLhm oLhm;
		public String cURL { get; set; }

		public InfoViewModel oInfoViewModel = new InfoViewModel();

		public InfoModel()
		{
			global = Global.Instance;
		}

		public void setStep(InfoViewModel.Step eNextStep)
		{
			switch (eNextStep)
			{
				case InfoViewModel.Step.Artikel:
					oInfoViewModel.setArtikel(oArtikel, lWarenlagerplaetze, lBoxen);
					break;

				case InfoViewModel.Step.Lagerplatz:
					oInfoViewModel.setLagerplatz(oWarenlagerplatz, lArtikelLagerplatz);
					break;

				case InfoViewModel.Step.Box:
					oInfoViewModel.setBox(oLhm, lArtikelBox);
					break;
			}
		}
	}
}
