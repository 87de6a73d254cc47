/*
 * Edits the DHL Intraship part of a shipping configuration model. The constructor copies
 * insurance, minimum-age, export-document and return-service values from the model into
 * properties, builds two shipper-account selectors limited to tracking and return account types,
 * and wraps the model in an export-document settings view model. The UI edits these properties.
 * WriteBackValues then copies them back after the base class has written its own values, and hands
 * the export-document fields to the child view model. CreateExportDocuments is the value shared
 * with the child, and its setter forwards each assignment so both stay in step.
 */
using melveFen.Extensions;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using talteNor.Actions;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;

public class DhlIntrashipShippingConfigurationViewModel : DhlShippingConfigurationViewModelBase, IMinimumAgeShippingConfig
{
    #region Fields
    private bool _createExportDocuments;

    private readonly SimpleAction _openExportDocumentSettingsAction = new();

    private readonly SelectShipperAccountViewModel _trackingAccountViewModel;

    private readonly SelectShipperAccountViewModel _returnServiceShipperAccount;
    #endregion Fields
    #region Constructors
    public DhlIntrashipShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) : base(model, possibleShipperAccounts, versandartName)
    {
        CreateExportDocuments = model.CreateExportDocuments;
        // The model stores the insurance type in its database form; the mapper turns it into the
        // enum here, and ToDb in WriteBackValues reverses it.
        InsuranceType = DhlInsuranceTypesMapper.FromDb(model.InsuranceType);
        MinimumAge = model.MinimumAge;
        UseMinimumAge = model.UseMinimumAge;
        MinimumAge = model.MinimumAge;
        IsEnabledForReturnService = model.IsEnabledForReturn;
        ReturnPortalId = model.ReturnPortalId;
        ReturnReceiverId = model.ReturnReceiverId;
        // Each selector gets the full list of possible accounts, the account stored in the model
        // and one allowed account type, Tracking here and Return on the next line.
        _trackingAccountViewModel = new(possibleShipperAccounts, model.TrackingServiceAccount, [AccountTypes.Tracking]);
        _returnServiceShipperAccount = new(possibleShipperAccounts, model.ReturnServiceShipperAccount, [AccountTypes.Return]);
        // The child is created after CreateExportDocuments was assigned above, so that assignment
        // found the child null and skipped its forwarding step; the child's flag changes only when
        // the property is set again.
        IntrashipExportDocumentsSettingsViewModel = new(model);
    }

    /// <summary>
    /// Passes an empty shipping-method name to the main constructor.
    /// </summary>
    public DhlIntrashipShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : this(model, possibleShipperAccounts, "")
    {
    }
    #endregion Constructors
    #region Properties
    public bool TrackingEnabled
    {
        get;
        set;
    }

    public DhlInsuranceTypes InsuranceType
    {
        get;
        set;
    }

    public bool CreateExportDocuments
    {
        get => _createExportDocuments;
        set
        {
            // A change notification is raised only when the value actually changes.
            if (_createExportDocuments != value)
            {
                _createExportDocuments = value;
                RaisePropertyChanged();
            }

            // The value is forwarded even when unchanged, which re-syncs the child; the null check
            // covers construction, when the property is set before the child exists.
            if (IntrashipExportDocumentsSettingsViewModel is not null)
            {
                IntrashipExportDocumentsSettingsViewModel.CreateExportDocuments = value;
            }
        }
    }

    public SelectShipperAccountViewModel TrackingAccountViewModel => _trackingAccountViewModel;

    public SelectShipperAccountViewModel ReturnServiceShipperAccount => _returnServiceShipperAccount;

    public string ReturnPortalId
    {
        get;
        set;
    }

    public string ReturnReceiverId
    {
        get;
        set;
    }

    public override string Title => CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_Title_Text;

    public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_HotLinkUrl_Text;

    public bool UseMinimumAge
    {
        get;
        set;
    }

    public int MinimumAge
    {
        get;
        set;
    }

    /// <summary>
    /// Returns an empty string when the age check is off or the age is valid, and the resource
    /// error text otherwise; the accepted range is 2 to 99, so 1 and 100 fail while 2 and 99 pass.
    /// </summary>
    public string ValidateMinimumAge()
    {
        if (UseMinimumAge)
        {
            if (MinimumAge is <= 1 or > 99)
            {
                return CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingConfigurationViewModel_ValidateMinimumAge_AgeNotInValidRange_Error_Text;
            }

            return string.Empty;
        }

        return string.Empty;
    }
    #endregion Properties
    #region Methods
    public override void WriteBackValues()
    {
        // The base class writes its shared values into the model first, then the
        // Intraship-specific fields follow.
        base.WriteBackValues();

        _model.InsuranceType = DhlInsuranceTypesMapper.ToDb(InsuranceType);
        _model.UseMinimumAge = UseMinimumAge;
        _model.MinimumAge = MinimumAge;
        _model.CreateExportDocuments = CreateExportDocuments;
        // The child writes the export-document fields into the model it was constructed from.
        IntrashipExportDocumentsSettingsViewModel.WriteBackValues();

        _model.IsEnabledForReturn = IsEnabledForReturnService;
        // With no account selected, the tracking account already stored in the model is left
        // unchanged.
        if (TrackingAccountViewModel.ShipperAccount is not null)
        {
            _model.TrackingServiceAccount = TrackingAccountViewModel.ShipperAccount.Model;
        }

        // When the return service is off, only the disabled flag is written; the stored return
        // account, portal id and receiver id keep their previous values.
        if (IsEnabledForReturnService)
        {
            if (ReturnServiceShipperAccount.ShipperAccount is not null)
            {
                _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            }
            _model.ReturnPortalId = ReturnPortalId;
            _model.ReturnReceiverId = ReturnReceiverId;
        }
    }

    public SimpleAction OpenExportDocumentSettingsForm => _openExportDocumentSettingsAction;

    public IntrashipExportDocumentsSettingsViewModel IntrashipExportDocumentsSettingsViewModel
    {
        get;
        set;
    }

    public string InvoiceNumber
    {
        get;
        set;
    }
    #endregion Methods
}
