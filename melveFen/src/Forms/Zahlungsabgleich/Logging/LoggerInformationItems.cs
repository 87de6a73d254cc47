/*
 * Names the logger information items: Modul, ZahlungsabgleichKonto and ZahlungsausgangViewModel.
 */
namespace melveFen.Forms.Zahlungsabgleich.Logging
{
	public enum LoggerInformationItems
	{
		Modul
		,ZahlungsabgleichKonto
		,ZahlungsausgangViewModel
	}
}
