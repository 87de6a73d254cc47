/*
 * Holds the state the sync dialog binds to: the connection, one shared filter, and the child data
 * sources for the shop-user list, the detail rows and the footer. Shop entities are loaded lazily,
 * limited to ShopTyp.DBES, and cached for the lifetime of this instance. The constructor builds
 * the user list from those entities. CreateNewAbgleichViewModels is called once per shop during a
 * run to add that shop's detail rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.SCX;
using prireTec.Collections;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Wawi.Sync.Core.Services;

namespace melveFen.Forms.OnlineshopAbgleich;

[HasSettings("OnlineshopAbgleich")]
public class OnlineshopAbgleichDataSource : ICanSaveToDatabase, INotifyPropertyChanged
{
     private readonly ShopRepository _shopRepository;
     private List<ShopEntity>? _shopEntities;

    #region CTor

    /// <summary>
    /// Order matters here. _shopRepository must be set before GetShopUsers triggers the lazy
    /// ShopEntities load, and Filter must exist before the user and detail data sources receive it.
    /// </summary>
    public OnlineshopAbgleichDataSource(IDatabaseConnection connection)
    {
        Connection                     = connection;
        _shopRepository                = new ShopRepository(connection);

        Filter                         = new OnlineshopAbgleichFilter();
        ShopUserDataSource             = new OnlineshopUserDataSource(Filter, GetShopUsers());
        OnlineshopAbgleichDetailDataSource  = new OnlineshopAbgleichDetailDataSource(Filter);
        OnlineshopAbgleichFooterDataSource  = new OnlineshopAbgleichFooterDataSource();
    }

    public void CreateNewAbgleichViewModels(IEnumerable<ISyncStep> syncSteps, int shopId)
    {
        // Builds one row per SyncStepType. Steps of types A, A and B become two rows holding two
        // steps and one step.
        var items = syncSteps.GroupBy(item => item.SyncStepType).Select(item => new OnlineshopAbgleichDetailViewModel(item.ToList(), shopId)).ToList();

        // Appends to rows from earlier shops rather than replacing them; the filter's shop id
        // later separates them.
        OnlineshopAbgleichDetailDataSource.AddRange(items);
        OnlineshopAbgleichDetailDataSource.Refresh();

        // Replaced on every call, so it holds only the rows of the most recently processed shop.
        OnlineshopCurrentQueueEntitites = items;
    }
    #endregion

    #region Private Methods

    private List<ShopEntity> GetShopEntities()
    {
        return _shopRepository.GetShopEntities()
                              .Where(item => item.ShopTyp == ShopTyp.DBES)
                              .ToList();
    }

    private List<ShopUserViewModel> GetShopUsers()
    {
        var shopEntities = ShopEntities.Select(item => new ShopUserViewModel(item.Name, item.ShopId));

        return shopEntities.ToList();
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    public IDatabaseConnection Connection { get; }
    public SellerUserDataSource SellerUserDataSource { get; set; }
    public OnlineshopAbgleichFilter Filter { get; }

    [IsSetting("OnlineshopUser")]
    public OnlineshopUserDataSource ShopUserDataSource { get; }

    [IsSetting("OnlineshopAbgleichDetail")]
    public OnlineshopAbgleichDetailDataSource OnlineshopAbgleichDetailDataSource { get; }

    [IsSetting("ScxAbgleichDetail")]
    public ScxAbgleichDetailDataSource ScxAbgleichDetailDataSource { get; }

    [IsSetting("OnlineshopAbgleichFooter")]
    public OnlineshopAbgleichFooterDataSource OnlineshopAbgleichFooterDataSource { get; }

    /// <summary>
    /// Loaded on first access and cached, so later changes in the database are not seen by this
    /// instance.
    /// </summary>
    public List<ShopEntity> ShopEntities => _shopEntities ??= GetShopEntities();

    public List<OnlineshopAbgleichDetailViewModel> OnlineshopCurrentQueueEntitites { get; set; }

    public void SyncToDatabase()
    {
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
