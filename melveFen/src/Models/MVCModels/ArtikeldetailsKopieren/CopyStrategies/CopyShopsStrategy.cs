/*
 * Replaces the destination's ArtikelShopList with new ArtikelShop entries built from the source's
 * shops. Each new entry keeps the source's Aktiv and ZumLoeschenMarkiert flags. Only replace is
 * offered.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Shop.Artikel;
using lanvaFen.Linq;
using System.Linq;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyShopsStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.OnlineshopsKopierstrategie_Anzeigenamen;
        public override System.Collections.Generic.List<CopyMode> AvailableModes => ReplaceOnlyModes;
        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel) => throw new System.NotSupportedException(nameof(AppendToArtikel));
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // RemoveAll receives a ToList snapshot of the current entries, not the list being
            // emptied. Its result is discarded.
            _ = destinationArtikel.ArtikelShopList.RemoveAll(destinationArtikel.ArtikelShopList.ToList());
            foreach (var shopEintrag in clone.ArtikelShopList)
            {
                // Entries are rebuilt, not shared. Each one gets a new jallaZashop made from 0 and
                // the source shop's Pk, plus the source Shop object and its Aktiv flag.
                destinationArtikel.ArtikelShopList.Add(new ArtikelShop(new jallaZashop(0, shopEintrag.Shop.Pk), shopEintrag.Shop, shopEintrag.Aktiv)
                {
                    ZumLoeschenMarkiert = shopEintrag.ZumLoeschenMarkiert
                });
            }
        }
    }
}
