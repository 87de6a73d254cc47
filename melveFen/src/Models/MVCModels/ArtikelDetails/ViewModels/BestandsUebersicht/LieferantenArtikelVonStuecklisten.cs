/*
 * Holds one supplier-article row derived from a parts list, with its quantities and supplier stock
 * as settable properties of an observable object. Every value is set once through the constructor.
 */
using CYLATRO.Shared.Patterns.Observable;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.BestandsUebersicht
{
	public sealed class LieferantenArtikelVonStuecklisten : ObservableObject, ILieferantenArtikelVonStuecklisten
	{
		public LieferantenArtikelVonStuecklisten(string artikelnummer, double mengeInStueckliste, double fAnteilig, string lieferant, double lieferantenbestand)
		{
			Artikelnummer = artikelnummer;
			MengeInStueckliste = mengeInStueckliste;
			// The constructor's fAnteilig argument is stored as MengeAnteilig.
			MengeAnteilig = fAnteilig;
			LieferantName = lieferant;
			BestandLieferanten = lieferantenbestand;
		}

		public string Artikelnummer { get; set; }
		public double MengeInStueckliste { get; set; }
		public double MengeAnteilig { get; set; }
		public string LieferantName { get; set; }
		public double BestandLieferanten { get; set; }
	}
}
