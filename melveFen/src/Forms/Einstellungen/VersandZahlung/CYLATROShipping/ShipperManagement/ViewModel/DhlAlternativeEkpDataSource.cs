using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Events;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The parent's billing numbers, each with the number that the linked account uses in its place;
/// <see cref="SyncToDatabase"/> writes the edit.
/// </summary>
public class DhlAlternativeEkpDataSource : BindingList<DhlAlternativeEkpViewModel>, IListViewCollection
{
    private readonly DhlAlternativeEkpDataSourceSyncToDatabase _sync;

    public DhlAlternativeEkpDataSource(DhlAlternativeEkpDataSourceSyncToDatabase sync)
        : base(sync.Items)
    {
        _sync = sync;
    }

    public void SyncToDatabase()
    {
        _sync.Sync();
    }

    /// <summary>The list's headers, in the language of the program.</summary>
    public void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args)
    {
        var listView = (ListView)sender;
        listView.Columns[nameof(DhlAlternativeEkpViewModel.ParentEkp)].Text = CYLATROShippingResources.ShipperManagement_DhlAlternativeEkpManagementControl_ParentAbrechnungsnummerColumn_Header_Text;
        listView.Columns[nameof(DhlAlternativeEkpViewModel.EKP)].Text = CYLATROShippingResources.ShipperManagement_DhlAlternativeEkpManagementControl_AbrechnungsnummerColumn_Header_Text;
        listView.Columns[nameof(DhlAlternativeEkpViewModel.Anmerkung)].Text = CYLATROShippingResources.ShipperManagement_DhlAlternativeEkpManagementControl_AnmerkungColumn_Header_Text;
    }
}
