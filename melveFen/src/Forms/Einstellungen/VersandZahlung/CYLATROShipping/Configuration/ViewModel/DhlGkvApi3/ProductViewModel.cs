/*
 * Edits the DHL product settings of a shipping configuration and builds the child view models for
 * the sub-sections. Every child receives the same model instance. Flags are loaded from the model
 * in the constructor. The list of EKPs, and the EKP selected from it, come from the repository
 * only when LoadEkp runs, or when kShipperAccount changes to a different value. WriteBackValues
 * stores the product type and the EKP id, then passes the remaining fields to a strategy chosen by
 * product type. For that reason, an EKP must be selected before changes are written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class ProductViewModel : ValidatableViewModelBase
{
    private readonly ICylatroShippingConfigurationModel _model;
    private readonly IDhlEkpRepository _ekpRepository;
    private IList<EkpViewModel> _availableEkps;

    /// <summary>
    /// The account is stored in the field directly rather than through the kShipperAccount setter.
    /// The constructor therefore loads no EKPs, and LoadEkp has to be called separately.
    /// </summary>
    public ProductViewModel(ICylatroShippingConfigurationModel model, IDhlEkpRepository ekpRepository, int kShipperAccount, Action<int> openEkpManagementCommand)
    {
        _model = model;
        _ekpRepository = ekpRepository;
        _kShipperAccount = kShipperAccount;
        _openEkpManagementCommand = openEkpManagementCommand;
        ProductType = ProductTypeMapper.FromDb(_model.ProductType);
        BulkFreight = _model.Bulkfreight;
        PackagingReturn = _model.PackagingReturn;
        ShipmentNotification = _model.ShipmentNotification;
        NoNeighbourDelivery = _model.NoNeighbourDelivery;
        ParcelOutletRouting = _model.ParcelOutletRouting;
        Premium = _model.PremiumEnabled;
        Economy = _model.EconomyEnabled;
        CDP = _model.CDPEnabled;
        ReturnImmediately = _model.ImmediateReturn;
        
        CodViewModel = new CodViewModel(_model);
        PersonenbezogeneZustellvorgabenViewModel = new PersonenbezogeneZustellvorgabenViewModel(_model);
        InsuranceViewModel = new InsuranceViewModel(_model);
        SenderRequirementsViewModel = new SenderRequirementsViewModel(_model);
        EndorsementViewModel = new EndorsementViewModel(_model);
        ExportDocumentsViewModel = new ExportDocumentsViewModel(_model);
        // Runs after ProductType has been assigned. The flag then matches the loaded product even
        // if the setter's equality check skipped the update.
        SetNationalBeilegeRetoure(ProductType);
    }

    /// <summary>
    /// Ekp is dereferenced without a null check, so Ekp must be set first. GetErrorTexts reports
    /// the case where no EKP is chosen. The strategy returned for ProductType decides which of the
    /// remaining fields are stored.
    /// </summary>
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.ProductType = ProductTypeMapper.ToDb(ProductType);
        model.ProductEkpId = Ekp.Id;
        WriteBackProductSettingsFactory.GetStrategy(ProductType).WriteBackValues(this, model);
    }

    private bool _showNationalBeilegeRetoure;

    public bool ShowNationalBeilegeRetoure
    {
        get => _showNationalBeilegeRetoure;
        set
        {
            // No equality check here, so every assignment raises a notification, even when the
            // value is unchanged.
            _showNationalBeilegeRetoure = value;
            RaisePropertyChanged(nameof(ShowNationalBeilegeRetoure));
        }
    }

    /// <summary>
    /// Collects every validation error rather than stopping at the first one. An empty list means
    /// the product section is valid.
    /// </summary>
    public List<string> GetErrorTexts()
    {
        List<string> errors = new List<string>();
        if (Ekp == null)
        {
            errors.Add(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductViewModel_NoEkpSelected_Error_Text);
        }

        // The return EKP is checked on the model, not on this view model. An id of 0 counts as not
        // selected.
        if (PackagingReturn && _model.ReturnEkpId == 0)
        {
            errors.Add(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductViewModel_PackagingReturn_NoEkpSelected_Error_Text);
        }

        return errors;
    }

    /// <summary>
    /// Replaces the available list and then picks the EKP whose id matches the model's
    /// ProductEkpId. If no entry matches, FirstOrDefault returns null, and an id of 0 also leaves
    /// Ekp null. Either case is later reported by GetErrorTexts.
    /// </summary>
    internal void LoadEkp()
    {
        _availableEkps = _ekpRepository.LoadBykShipperAccount(_kShipperAccount)
            .Select(ekp =>
            {
                var ekpVm = new EkpViewModel(ekp);
                return ekpVm;
            }).ToList();
        AvailableEkps = _availableEkps;
        if (_model.ProductEkpId != 0)
        {
            Ekp = AvailableEkps.FirstOrDefault(ekp => ekp.Id == _model.ProductEkpId);
        }
        else
        {
            Ekp = null;
        }
    }

    private int _kShipperAccount;
    public int kShipperAccount
    {
        get => _kShipperAccount;
        set
        {
            // Setting the same account again returns early, so the repository is queried only when
            // the account actually changes.
            if (value == _kShipperAccount)
            {
                return;
            }

            _kShipperAccount = value;
            LoadEkp();
        }
    }

    private readonly Action<int> _openEkpManagementCommand;

    public Action<int> OpenEkpManagementCommand => _openEkpManagementCommand;

    private EkpViewModel? _ekp;

    public EkpViewModel? Ekp
    {
        get => _ekp;
        set
        {
            // Returns before notifying when the same EKP is assigned again.
            if (value == _ekp)
            {
                return;
            }

            _ekp = value;
            RaisePropertyChanged(nameof(Ekp));
        }
    }

    private Product _productType;
    public Product ProductType
    {
        get => _productType;
        set
        {
            if (_productType == value)
            {
                return;
            }
            // The notification is raised before the flag is updated. A listener that reads
            // ShowNationalBeilegeRetoure while handling it may therefore still see the old value.
            _productType = value;
            RaisePropertyChanged(nameof(ProductType));
            SetNationalBeilegeRetoure(value);
        }
    }

    private void SetNationalBeilegeRetoure(Product type)
    {
        // Only Paket and WarenpostNational show the national enclosed-return option. For example,
        // switching from Paket to WarenpostNational keeps it true but raises the notification
        // again.
        if (type == Product.Paket || type == Product.WarenpostNational)
        {
            ShowNationalBeilegeRetoure = true;
            return;
        }
        ShowNationalBeilegeRetoure = false;
    }

    public IList<EkpViewModel> AvailableEkps
    {
        get => _availableEkps;
        // Only LoadEkp replaces the list, so outside code cannot swap it.
        private set
        {
            _availableEkps = value;
            RaisePropertiesChanged(nameof(AvailableEkps));
        }
    }

    public PersonenbezogeneZustellvorgabenViewModel PersonenbezogeneZustellvorgabenViewModel { get; set; }
    public CodViewModel CodViewModel { get; set; }
    public InsuranceViewModel InsuranceViewModel { get; set; }
    public SenderRequirementsViewModel SenderRequirementsViewModel { get; set; }
    public EndorsementViewModel EndorsementViewModel { get; set; }
    public ExportDocumentsViewModel ExportDocumentsViewModel { get; set; }
    public bool ParcelOutletRouting { get; set; }
    public bool BulkFreight { get; set; }
    public bool PackagingReturn { get; set; }
    public bool ShipmentNotification { get; set; }
    /// <summary>
    /// Unlike the other flags, this one is not loaded from the model in the constructor, so it
    /// starts as false.
    /// </summary>
    public bool NoticeOfNonDeliverability { get; set; }
    public bool NoNeighbourDelivery { get; set; }
    public bool ReturnImmediately { get; set; }
    public bool Premium { get; set; }
    public bool Economy { get; set; }
    public bool CDP { get; set; }
}
