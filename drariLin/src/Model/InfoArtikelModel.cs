/*
 * Exposes a fixed set of article fields read-only. Each property reads the wrapped article at
 * access time instead of keeping its own copy.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
	public class InfoArtikelModel
	{
		private jallaZa _artikel;

		public InfoArtikelModel(jallaZa artikel)
		{
			_artikel = artikel;
		}

		public string cArtNr => _artikel.cArtNr;

		public string cAktiv => _artikel.cAktiv;

		public string cBarcode => _artikel.cBarcode;

		public string cName => _artikel.cName;

		public string cHAN => _artikel.cHAN;

		public string cASIN => _artikel.cASIN;

		public string cISBN => _artikel.cISBN;

		public int kArtikel => _artikel.kArtikel;

	}
}
