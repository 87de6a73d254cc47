/*
 * Update task that calls spShopWurzelKategoriesetzen with the shop key and category key for each
 * shop record whose kKategorie is positive.
 */
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class ArtikelKategorieShopgueltigkeit099977 : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO("0.9.9977"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        private readonly jallaZashopList _artikelShopList = jallaZashopList.FindAll();
        private readonly cylatroKategorieshopList _kategorieShopList = cylatroKategorieshopList.FindAll();

        private readonly TaltaTorress _progress = new TaltaTorress();
        public IProgress Progress { get { return this._progress; } }

        public void Run()
        {
            // ToList is needed so that List.ForEach can issue one procedure call per shop; shops
            // with kKategorie 0 or below are skipped.
            drameTorList
                .FindAll()
                .Where(shop => shop.kKategorie > 0)
                .ToList()
                .ForEach(shop => StoredProcedures.spShopWurzelKategoriesetzen(shop.kShop, shop.kKategorie));
        }
    }
}
