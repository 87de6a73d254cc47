/*
 * Selects how a package list is filtered: General or Tracking.
 */
namespace melveFen.Forms.Versandverwaltung.CylatroShippingPaketListe.Forms
{
	internal enum FilterMode
	{
		General,
		Tracking
	}
}
