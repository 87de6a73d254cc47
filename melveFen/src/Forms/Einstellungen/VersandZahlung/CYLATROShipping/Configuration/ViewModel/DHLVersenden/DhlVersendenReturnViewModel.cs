using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden;

/// <summary>
/// The returns of a DHL Versenden method, which its returns tab (DhlVersendenRetourenControl) edits. No file holds this
/// view model: it is written from its resources (ShippingConfiguration_DhlVersendenReturnViewModel_*: the checks of the
/// portal id and the receiver's name) and the returns tab's, on the model's return settings as the first commit's DHL
/// Intraship view model reads and writes them (returns account, portal id, receiver as ReturnReceiverId) and its enclosed
/// return (IEnclosedReturn); the return service is the settings' own (ShippingConfigurationViewModelBase), which they write.
/// </summary>
public class DhlVersendenReturnViewModel : ValidatableViewModelBase
{
    private readonly ICylatroShippingConfigurationModel _model;
    private readonly ShippingConfigurationViewModelBase _settings;

    public DhlVersendenReturnViewModel(ICylatroShippingConfigurationModel model, ShippingConfigurationViewModelBase settings)
    {
        _model = model;
        _settings = settings;
        ReturnPortalId = model.ReturnPortalId;
        ReturnReceiverName = model.ReturnReceiverId;
        EnclosedReturnEnabled = model.EnclosedReturnEnabled;
        ReturnServiceShipperAccount = new SelectShipperAccountViewModel(settings.PossibleShipperAccounts, model.ReturnServiceShipperAccount, new[] { AccountTypes.Return });
    }

    public bool IsEnabledForReturnService
    {
        get => _settings.IsEnabledForReturnService;
        set => _settings.IsEnabledForReturnService = value;
    }

    public SelectShipperAccountViewModel ReturnServiceShipperAccount { get; }

    public string ReturnPortalId { get; set; }

    public string ReturnReceiverName { get; set; }

    public bool EnclosedReturnEnabled { get; set; }

    /// <summary>The portal id is needed while the method registers returns.</summary>
    public string ValidatePortalId()
    {
        return IsEnabledForReturnService && string.IsNullOrWhiteSpace(ReturnPortalId)
            ? CYLATROShippingResources.ShippingConfiguration_DhlVersendenReturnViewModel_ValidatePortalId_Empty_Error_Text
            : string.Empty;
    }

    /// <summary>The receiver's name is needed while the method registers returns.</summary>
    public string ValidateReturnReceiverName()
    {
        return IsEnabledForReturnService && string.IsNullOrWhiteSpace(ReturnReceiverName)
            ? CYLATROShippingResources.ShippingConfiguration_DhlVersendenReturnViewModel_ValidateReturnReceiverName_Empty_Error_Text
            : string.Empty;
    }

    /// <summary>
    /// The account, portal and receiver are written only while the return service is on, as DHL Intraship writes them;
    /// otherwise the stored ones stay.
    /// </summary>
    public void WriteBackValues()
    {
        _model.EnclosedReturnEnabled = EnclosedReturnEnabled;
        if (IsEnabledForReturnService)
        {
            _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount?.Model;
            _model.ReturnPortalId = ReturnPortalId;
            _model.ReturnReceiverId = ReturnReceiverName;
        }
    }
}
