/*
 * Wraps a place record for one row of a place list, reading each value from the record on access.
 * A missing cTyp gives null, and cMenge returns the numeric fMenge column.
 */
using prireTec.classes.solsaTec;
namespace drariLin.Model
{
	public class InfoLagerplatzListeModel
	{
		private cylatroWarenlagerplatz oWarenlagerplatz;

		public InfoLagerplatzListeModel(cylatroWarenlagerplatz oWarenlagerplatz)
		{
			this.oWarenlagerplatz = oWarenlagerplatz;
		}

		public string cLagerPlatz => oWarenlagerplatz.cName;

		public string cLagerplatzTyp => oWarenlagerplatz.GetStringOrDefault("cTyp", null);

		public string cStatus => oWarenlagerplatz.cStatus;

		public int kWarenLagerPlatz => oWarenlagerplatz.kWarenLagerPlatz;

		public double cMenge => oWarenlagerplatz.GetDoubleOrDefault("fMenge");

	}
}
