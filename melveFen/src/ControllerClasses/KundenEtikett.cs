/*
 * Holds the customer and company values passed in for one label.
 */
namespace melveFen.ControllerClasses
{
	public class KundenEtikett
	{
		public string Kunde;
		public string Firma;
		public KundenEtikett(string kKunde, string kFirma)
		{
			this.Kunde = kKunde;
			this.Firma = kFirma;
		}
	}
}
