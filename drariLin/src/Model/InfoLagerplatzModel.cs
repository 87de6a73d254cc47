/*
 * Wraps a place record for a detail view, reading each value on access. cTyp and cGroesse give
 * null when missing.
 */
using prireTec.classes.solsaTec;
namespace drariLin.Model
{
	public class InfoLagerplatzModel
	{
		private cylatroWarenlagerplatz oWarenlagerplatz;

		public InfoLagerplatzModel(cylatroWarenlagerplatz oWarenlagerplatz)
		{
			this.oWarenlagerplatz = oWarenlagerplatz;
		}

		public string cName => oWarenlagerplatz.cName;

		public string cTyp => oWarenlagerplatz.GetStringOrDefault("cTyp", null);

		public string cGroesse => oWarenlagerplatz.GetStringOrDefault("cGroesse", null);

		public string cStatus => oWarenlagerplatz.cStatus;

		public string cKommentar => oWarenlagerplatz.cKommentar;

		public int nStatus => (int)oWarenlagerplatz.nStatus;

		public int kWarenLagerPlatz => oWarenlagerplatz.kWarenLagerPlatz;

		public double fGewichtMax => oWarenlagerplatz.fGewichtMax;

		public string cWmsInventurDatum
		{
			get
			{
				// A count date equal to DateTime.MinValue is shown as an empty string rather than
				// formatted.
				if (oWarenlagerplatz.dWmsInventurDatum != System.DateTime.MinValue)
				{
					return oWarenlagerplatz.dWmsInventurDatum.ToShortDateString();
				}
				else
				{
					return "";
				}
			}
		}
	}
}
