using System.Linq.Expressions;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;

/// <summary>
/// Offers one entry per shop. Shops without a name sort last and get a shared "no shop" label.
/// </summary>
internal class ScxLogbuchShopFilterModel : ComboboxFilterViewModel<Expression<Func<ScxLogbuchEntity, bool>>>
{
    public ScxLogbuchShopFilterModel(IEnumerable<(int ShopId, string? ShopName)>? shops)
        : base(null, ScxResources.Logbuch_AllShops)
    {
        // With no shops, only the "all shops" entry is offered.
        if (shops is null)
        {
            return;
        }
        
        // Unnamed shops are put at the end, the named ones sorted by name before them; Distinct
        // drops only pairs whose id and name are both equal.
        foreach (var value in shops.Distinct().OrderBy(x => string.IsNullOrWhiteSpace(x.ShopName)).ThenBy(x => x.ShopName))
        {
            var displayName = string.IsNullOrWhiteSpace(value.ShopName)
                ? ScxResources.Logbuch_NoShop
                : value.ShopName;
            // The id is copied into a local so each expression captures its own value.
            var shopId = value.ShopId;
            ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchEntity, bool>>>(
                    displayName, 
                    e => e.ShopId == shopId)
            );
        }
    }
}
