/*
 * Copies one wmslagerbereich record into settable properties for an article options view. Article,
 * place, type, minimum amount and place name are read through the OrDefault helpers; warehouse,
 * area id and cKuerzel come from the record's own properties.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
	class InfoArtikeloptionenModel
	{
		public InfoArtikeloptionenModel(cylatroWmslagerbereich wmslagerbereich)
		{
			kArtikel = wmslagerbereich.GetInt32OrDefault("kArtikel");
			kWarenlager = wmslagerbereich.kWarenLager;
			kWarenLagerPlatz = wmslagerbereich.GetInt32OrDefault("kWarenLagerPlatz");
			kWMSLagerBereich = wmslagerbereich.kWMSLagerBereich;
			nTyp = wmslagerbereich.GetInt32OrDefault("nTyp");
			fMindestMenge = wmslagerbereich.GetDoubleOrDefault("fMindestMenge");
			// A missing place name becomes an empty string.
			cLagerPlatzName = wmslagerbereich.GetStringOrDefault("cLagerPlatzName", "");
			cKuerzel = wmslagerbereich.cKuerzel;
		}

		public int kArtikel { get; set; }
		public int kWarenlager { get; set; }
		public int kWarenLagerPlatz { get; set; }
		public int kWMSLagerBereich { get; set; }
		public int nTyp { get; set; }
		public double fMindestMenge { get; set; }
		public string cLagerPlatzName { get; set; }
		public string cKuerzel { get; set; }

    }
}
