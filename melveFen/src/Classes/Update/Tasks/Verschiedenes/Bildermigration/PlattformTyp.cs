/*
 * Names six platform kinds with explicit, non-contiguous integer values that have to stay as
 * written.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
	internal enum PlattformTyp
	{
		QuadeDor = 1,
		WebShop = 2,
		eBay = 30,
		Amazon = 50,
		Drucken_Mailen_Faxen = 10001,
		WMS_Packtisch = 10002
	}
}
