using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The billing numbers of an account as they were loaded: what the dialog removed is deleted, what it shows is
/// written, new and changed ones alike.
/// </summary>
public class DhlEkpDataSourceSyncToDatabase
{
    public DhlEkpDataSourceSyncToDatabase(List<DhlEkpViewModel> loadedItems)
    {
        LoadedItems = loadedItems;
    }

    public List<DhlEkpViewModel> LoadedItems { get; }

    public void Sync(IEnumerable<DhlEkpViewModel> currentItems)
    {
        var current = currentItems.ToList();
        foreach (DhlEkpViewModel removed in LoadedItems.Where(item => !current.Contains(item)))
        {
            removed.Model.deleteInDB();
        }

        foreach (DhlEkpViewModel item in current)
        {
            item.Model.saveInDB();
        }
    }
}
