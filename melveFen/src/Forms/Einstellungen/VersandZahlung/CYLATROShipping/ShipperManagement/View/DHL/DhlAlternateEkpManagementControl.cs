using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

/// <summary>
/// The list of the parent account's billing numbers (EKP), in which a linked DHL account enters the number it uses in
/// place of each; a row with a wrong number shows why in its tool tip.
/// </summary>
public class DhlAlternateEkpManagementControl : ValidatableControlBase
{
    private readonly DataListView dlvEKPList = new DataListView { Name = "dlvEKPList", Dock = DockStyle.Fill, MultiSelect = false };
    private readonly TypedDataListView<DhlAlternativeEkpViewModel> _dlvEKPList;
    private DhlAlternativeEkpManagementViewModel _dataSource;

    public DhlAlternateEkpManagementControl()
    {
        Controls.Add(dlvEKPList);
        _dlvEKPList = new TypedDataListView<DhlAlternativeEkpViewModel>(dlvEKPList);
        dlvEKPList.EmptyListMessage = CYLATROShippingResources.ShipperManagement_DhlAlternativeEkpManagementControl_dlvEKPList_ListEmpty_Text;
        dlvEKPList.CellToolTipShowing += (sender, e) =>
        {
            if (e.Model is DhlAlternativeEkpViewModel item && !item.IsValid)
            {
                e.Text = item.ValidationMessage;
            }
        };
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DhlAlternativeEkpManagementViewModel DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _dlvEKPList.DataSource = value.DhlEkpCollection;
        }
    }
}
