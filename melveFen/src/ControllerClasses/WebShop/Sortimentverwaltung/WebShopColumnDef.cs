using melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung;

/// <summary>
/// A web shop of tShop as the assortment management lists it.
/// </summary>
internal sealed class WebShopColumnDef : IWebShopColumnDef
{
    public WebShopColumnDef(int shopPk, string shopName)
    {
        ShopPk = shopPk;
        ShopName = shopName;
    }

    public int ShopPk { get; }

    public string ShopName { get; }

    public override string ToString() => ShopName;
}
