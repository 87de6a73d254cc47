using System.Collections.Generic;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The numbers that a linked DHL account uses in place of its parent's: one with a number is written, a stored one
/// whose number was emptied is deleted.
/// </summary>
public class DhlAlternativeEkpDataSourceSyncToDatabase
{
    public DhlAlternativeEkpDataSourceSyncToDatabase(List<DhlAlternativeEkpViewModel> items)
    {
        Items = items;
    }

    public List<DhlAlternativeEkpViewModel> Items { get; }

    public void Sync()
    {
        foreach (DhlAlternativeEkpViewModel item in Items)
        {
            if (!string.IsNullOrWhiteSpace(item.EKP))
            {
                item.Model.saveInDB();
            }
            else if (item.Model.kDHLEKP != 0)
            {
                item.Model.deleteInDB();
            }
        }
    }
}
