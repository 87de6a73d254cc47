/*
 * Plain holder of four public fields; AnzahlStellen defaults to 3 and cLagerKuerzel to an empty
 * string.
 */
namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
	public class LagerAssistentTagObjekt
	{
		public bool Aktiv;
		public bool Nummer;
		public int AnzahlStellen;
		public string cLagerKuerzel;

		public LagerAssistentTagObjekt()
		{
			AnzahlStellen = 3;
			cLagerKuerzel = "";
		}
	}
}
