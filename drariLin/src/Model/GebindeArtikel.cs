/*
 * Extends the receipt article model with package EAN, package UPC and package count, all read from
 * the same warenlagereingang record. For a null record these three keep their defaults.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
	public class GebindeArtikel : EinlagerungArtikelModel
	{
		public GebindeArtikel(cylatroWarenlagereingang warenlagereingang) : base(warenlagereingang)
		{
			if (warenlagereingang != null)
			{
				cEANGebinde = warenlagereingang.GetStringOrDefault("cEANGebinde", "");
				cUPCGebinde = warenlagereingang.GetStringOrDefault("cUPCGebinde", "");
				fGebindeAnzahl = warenlagereingang.GetDoubleOrDefault("fAnzahlGebinde", 1);
			}
		}

		public string cEANGebinde { get; set; }
		public string cUPCGebinde { get; set; }
		public double fGebindeAnzahl { get; set; }

	}
}
