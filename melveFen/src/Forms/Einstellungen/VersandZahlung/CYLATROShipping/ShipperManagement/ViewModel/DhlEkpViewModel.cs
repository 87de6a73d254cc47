using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Account.Data;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// One DHL billing number (EKP) of an account in its management: the number and a note; a number that a shipping
/// method's settings use names those methods.
/// </summary>
public class DhlEkpViewModel : INotifyPropertyChanged
{
    /// <summary>The digits of a billing number, as the management's error message names them.</summary>
    private const int EkpLength = 9;

    private List<(cylatroVersandart Versandart, int kDHLEKP)> _versandkonfigurationen;

    public DhlEkpViewModel()
        : this(new cylatroDhlekp())
    {
    }

    public DhlEkpViewModel(cylatroDhlekp model)
    {
        Model = model;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>The stored number; a new one is written by the management's save.</summary>
    public cylatroDhlekp Model { get; }

    public int kShipperAccount
    {
        get => Model.kShipperAccount;
        set => Model.kShipperAccount = value;
    }

    [ListViewColumn("EKP", DisplayIndex = 0, Width = 150, IsEditable = true)]
    public string EKP
    {
        get => Model.cEkp;
        set
        {
            Model.cEkp = value;
            RaisePropertyChanged();
        }
    }

    [ListViewColumn("Anmerkung", DisplayIndex = 1, FillsFreeSpace = true, IsEditable = true)]
    public string Anmerkung
    {
        get => Model.cAnmerkung;
        set
        {
            Model.cAnmerkung = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>The shipping methods whose settings use the number; none for a number not stored yet.</summary>
    public IEnumerable<(cylatroVersandart Versandart, int kDHLEKP)> Versandkonfigurationen =>
        _versandkonfigurationen ??= Model.kDHLEKP == 0
            ? new List<(cylatroVersandart, int)>()
            : Model.FindVersandarten().Select(versandart => (versandart, Model.kDHLEKP)).ToList();

    /// <summary>True when the number has its digits and nothing else.</summary>
    public bool IsValid => string.IsNullOrEmpty(ValidationMessage);

    /// <summary>Why the number is not valid; empty where it is.</summary>
    public string ValidationMessage => EKP?.Trim().Length == EkpLength && EKP.Trim().All(char.IsDigit)
        ? string.Empty
        : CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_ValdiateLength_Error_Text;

    private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
