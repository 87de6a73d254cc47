/*
 * Holds the supplier and company values passed in for one supplier label.
 */
namespace melveFen.ControllerClasses
{
	public class LieferantenEtikett
	{
		public string Lieferant;
		public string Firma;
		public LieferantenEtikett(string kLieferant, string kFirma)
		{
			this.Lieferant = kLieferant;
			this.Firma = kFirma;
		}
	}
}
