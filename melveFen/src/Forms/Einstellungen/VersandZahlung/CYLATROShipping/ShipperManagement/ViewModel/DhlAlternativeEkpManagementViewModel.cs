namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The numbers that a linked DHL account uses in place of the billing numbers (EKP) of the account it is linked to.
/// </summary>
public class DhlAlternativeEkpManagementViewModel
{
    public DhlAlternativeEkpManagementViewModel(int kShipperAccount)
    {
        this.kShipperAccount = kShipperAccount;
    }

    public int kShipperAccount { get; }

    public DhlAlternativeEkpDataSource DhlEkpCollection { get; set; }
}
