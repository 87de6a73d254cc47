/*
 * Takes a semicolon-separated list of article keys, keeps only the entries made of digits, and
 * handles them in chunks of up to 100. For each chunk it marks the articles inactive, queues one
 * delete entry per shop the article is linked to, skipping entries that are already queued, and
 * then removes the shop links. The queue insert must run before the link delete because it reads
 * the links that the delete removes.
 */
namespace melveFen.Services
{
	using System.Linq;
	using prireTec;
	using prireTec.classes;

	public class DeaktivateArtikelAndRemoveFromShopService
	{
		public static void DeaktivateArtikelAndDeleteFromShop(string semicolonSeperatedkArtikelList)
		{
			string[] split = semicolonSeperatedkArtikelList.Split(';');
			string[] kArtikle = split.Where(a => !string.IsNullOrWhiteSpace(a) && a.Trim().All(c => c >= '0' && c <= '9')).ToArray();
			if (kArtikle.Any())
			{
				// Grouping by index / 100 splits 250 keys into chunks of 100, 100 and 50, and each
				// chunk is joined as "1,2,3" for the IN list.
				var kArtikelStringChunks =
					kArtikle
						.Select((x, i) => new { Index = i, Value = x })
						.GroupBy(x => x.Index / 100)
						.Select(x => x.Select(v => v.Value).ToList())
						.ToList()
						.Select(m=> string.Join(",", m));

				
				foreach (string artikelKeys in kArtikelStringChunks)
				{
					DB.executeNonQuery($"UPDATE tArtikel SET cAktiv = 'N' WHERE kArtikel in ({artikelKeys})" );

					DB.executeNonQuery($@"INSERT INTO dbo.tQueue (kShop, kPlattform, cName, kWert, nAction, kOption1, kOption2)
										SELECT dbo.tArtikelShop.kShop, 0 AS kPlattform, 'tArtikel' as cName, dbo.tArtikelShop.kArtikel as kWert, {(int)QueueAction.Delete} as nAction, 0 as kOption1, 0 AS kOption2
										FROM dbo.tArtikelShop
										WHERE dbo.tArtikelShop.kArtikel IN ({artikelKeys})
										  AND NOT EXISTS ( SELECT * 
																FROM dbo.tQueue 
																WHERE dbo.tQueue.kShop = dbo.tArtikelShop.kShop
																  AND dbo.tQueue.kPlattform = 0
																  AND dbo.tQueue.cName = 'tArtikel'
																  AND dbo.tQueue.kWert = dbo.tArtikelShop.kArtikel
																  AND dbo.tQueue.nAction = {(int)QueueAction.Delete}
																  AND dbo.tQueue.kOption1 = 0
																  AND dbo.tQueue.kOption2 = 0);");



					DB.executeNonQuery($"DELETE FROM dbo.tArtikelShop WHERE dbo.tArtikelShop.kArtikel in ({artikelKeys})");
				}
			}
		}
	}
}
