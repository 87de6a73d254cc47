using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Account.Data;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The number that a linked DHL account uses in place of one billing number (EKP) of the account it is linked to; an
/// empty number means the linked account has none for it.
/// </summary>
public class DhlAlternativeEkpViewModel : INotifyPropertyChanged
{
    /// <summary>The digits of a billing number, as the management's error message names them.</summary>
    private const int EkpLength = 9;

    private string _parentEkp;

    public DhlAlternativeEkpViewModel()
        : this(new cylatroDhlekp())
    {
    }

    public DhlAlternativeEkpViewModel(cylatroDhlekp model)
    {
        Model = model;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public cylatroDhlekp Model { get; }

    public int kShipperAccount
    {
        get => Model.kShipperAccount;
        set => Model.kShipperAccount = value;
    }

    public int kParentDHLEkp
    {
        get => Model.kParentDHLEKP;
        set => Model.kParentDHLEKP = value;
    }

    /// <summary>The number of the account it is linked to that this one stands for.</summary>
    [ListViewColumn("ParentEkp", DisplayIndex = 0, Width = 150)]
    public string ParentEkp
    {
        get
        {
            if (_parentEkp == null)
            {
                var parent = new cylatroDhlekp();
                _parentEkp = kParentDHLEkp != 0 && parent.fillFromDB(kParentDHLEkp) ? parent.cEkp : string.Empty;
            }

            return _parentEkp;
        }
    }

    [ListViewColumn("EKP", DisplayIndex = 1, Width = 150, IsEditable = true)]
    public string EKP
    {
        get => Model.cEkp;
        set
        {
            Model.cEkp = value;
            RaisePropertyChanged();
        }
    }

    [ListViewColumn("Anmerkung", DisplayIndex = 2, FillsFreeSpace = true, IsEditable = true)]
    public string Anmerkung
    {
        get => Model.cAnmerkung;
        set
        {
            Model.cAnmerkung = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>True without a number, or with its digits and nothing else.</summary>
    public bool IsValid => string.IsNullOrEmpty(ValidationMessage);

    /// <summary>Why the number is not valid; empty where it is.</summary>
    public string ValidationMessage => string.IsNullOrWhiteSpace(EKP) || EKP.Trim().Length == EkpLength && EKP.Trim().All(char.IsDigit)
        ? string.Empty
        : CYLATROShippingResources.ShipperManagement_DhlAlternativeEkpManagementControl_ValdiateLength_Error_Text;

    private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
