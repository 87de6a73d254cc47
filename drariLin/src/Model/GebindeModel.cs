/*
 * Copies article id, quantity, EAN and UPC from a package record into settable properties. The
 * record must not be null.
 */
using prireTec.classes.solsaTec;
namespace drariLin.Model
{
	class GebindeModel
	{
		public GebindeModel(cylatroGebinde gebinde)
		{
			kArtikel = gebinde.kArtikel;
			fAnzahl = gebinde.fAnzahl;
			cEAN = gebinde.cEAN;
			cUPC = gebinde.cUPC;
		}

		public string cUPC { get; set; }
		public string cEAN { get; set; }
		public double fAnzahl { get; set; }
		public int kArtikel { get; set; }
	}
}
