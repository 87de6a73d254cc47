namespace melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;

/// <summary>
/// A web shop as the assortment management lists it.
/// </summary>
public interface IWebShopColumnDef
{
    int ShopPk { get; }

    string ShopName { get; }
}
