using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Events;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The billing numbers that the management's list shows and edits; <see cref="SyncToDatabase"/> writes the edit.
/// </summary>
public class DhlEkpDataSource : BindingList<DhlEkpViewModel>, IListViewCollection
{
    private readonly DhlEkpDataSourceSyncToDatabase _sync;

    public DhlEkpDataSource(DhlEkpDataSourceSyncToDatabase sync)
        : base(sync.LoadedItems.ToList())
    {
        _sync = sync;
    }

    /// <summary>Deletes the removed numbers and writes the shown ones.</summary>
    public void SyncToDatabase()
    {
        _sync.Sync(this);
    }

    /// <summary>The list's headers, in the language of the program.</summary>
    public void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args)
    {
        var listView = (ListView)sender;
        listView.Columns[nameof(DhlEkpViewModel.EKP)].Text = CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_AbrechnungsnummerColumn_Header_Text;
        listView.Columns[nameof(DhlEkpViewModel.Anmerkung)].Text = CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_AnmerkungColumn_Header_Text;
    }
}
