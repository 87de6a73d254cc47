using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.Classes;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// One shipper account as the account controls of the shipper account management edit it: the values are taken from
/// the stored account and written back to it by <see cref="WriteValuesBackToModel"/>.
/// </summary>
public class ShipperAccountViewModel : ValidatableViewModelBase
{
    private string _displayName;
    private string _userName;
    private string _password;
    private IShippingServiceProviderModel _shippingServiceProviderType;
    private AccountTypes _shipperAccountType;
    private List<EnumValue> _possibleAccountTypes;
    private AddressSourceTypes _addressSource;
    private string _shipperReference;

    public ShipperAccountViewModel(cylatroShipperaccount model, List<IShippingServiceProviderModel> possibleShippingServiceProvider, IList<CountryViewModel> possibleCountries)
    {
        Model = model;
        PossibleShippingServiceProvider = possibleShippingServiceProvider;
        HermesHsiUserDataModel = new HermesHsiUserDataModel(model);
        UpsUserDataViewModel = new UpsUserDataViewModel(model);
        ParcelOneUserDataViewModel = new ParcelOneUserDataViewModel(model);
        GlsUserDataViewModel = new GlsUserDataViewModel(model);
        InternetmarkeV2UserDataViewModel = new InternetmarkeV2UserDataViewModel(model);
        PostAtUserDataViewModel = new PostAtUserDataViewModel(model);
        PostAtAccountCodViewModel = new PostAtAccountCodViewModel(model);
        DpdMetaUserDataViewModel = new DpdMetaUserDataViewModel(model);
        BankAccountViewModel = new BankAccountViewModel(model);
        _shipperReference = model.cShipperReference;
        AddressViewModel = new AddressViewModel(model, possibleCountries);
        _addressSource = AddressSourceTypesMapper.FromDb(model.nAddressSource);
        _displayName = model.kShipperAccount == 0 && string.IsNullOrEmpty(model.cName)
            ? CYLATROShippingResources.ShipperManagement_ShipperAccountViewModel_NewConfigurationDisplayName_Text
            : model.cName;
        _userName = model.cUserName;
        _password = model.cPassword;
        _shippingServiceProviderType = possibleShippingServiceProvider.FirstOrDefault(provider => provider.kShippingServiceProvider == model.kShippingServiceProvider);
        _possibleAccountTypes = PossibleAccountTypesFor(_shippingServiceProviderType);
        _shipperAccountType = AccountTypesMapper.FromDb(model.nAccountType);
        TestAccount = model.nTestAccount;
    }

    /// <summary>The stored account.</summary>
    public cylatroShipperaccount Model { get; }

    [Required(AllowEmptyStrings = false)]
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_ShipperAccountViewModel_DisplayName_Name))]
    public string DisplayName
    {
        get => _displayName;
        set
        {
            _displayName = value;
            RaisePropertyChanged();
        }
    }

    [Required(AllowEmptyStrings = false)]
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_ShipperAccountViewModel_UserName_Name))]
    public string UserName
    {
        get => _userName;
        set
        {
            _userName = value;
            RaisePropertyChanged();
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_ShipperAccountViewModel_Password_Name))]
    public string Password
    {
        get => _password;
        set
        {
            _password = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>The carrier of the account; choosing another one narrows the account types to those it allows.</summary>
    public IShippingServiceProviderModel ShippingServiceProviderType
    {
        get => _shippingServiceProviderType;
        set
        {
            if (Equals(_shippingServiceProviderType, value))
            {
                return;
            }

            _shippingServiceProviderType = value;
            PossibleAccountTypes = PossibleAccountTypesFor(value);
            RaisePropertyChanged();
        }
    }

    public List<IShippingServiceProviderModel> PossibleShippingServiceProvider { get; }

    /// <summary>The account types that the carrier of the account allows.</summary>
    public List<EnumValue> PossibleAccountTypes
    {
        get => _possibleAccountTypes;
        private set
        {
            _possibleAccountTypes = value;
            RaisePropertyChanged();
        }
    }

    public AccountTypes ShipperAccountType
    {
        get => _shipperAccountType;
        set
        {
            _shipperAccountType = value;
            RaisePropertyChanged();
        }
    }

    public bool TestAccount { get; set; }

    /// <summary>A stored account keeps its carrier; a new one chooses it.</summary>
    public bool CanEditVersanddienstleister
    {
        get => Model.kShipperAccount == 0;
        set { }
    }

    public bool CanEditShippingProvider
    {
        get => CanEditVersanddienstleister;
        set { }
    }

    public bool CanEditConfigname { get; set; } = true;

    public bool CanEditUsername { get; set; } = true;

    public bool CanEditAccountType { get; set; } = true;

    /// <summary>The OAuth sign-in of a Hermes HSI account.</summary>
    public HermesHsiUserDataModel HermesHsiUserDataModel { get; }

    /// <summary>The OAuth sign-in of a UPS account.</summary>
    public UpsUserDataViewModel UpsUserDataViewModel { get; }

    /// <summary>The consigner and mandator of a ParcelOne account.</summary>
    public ParcelOneUserDataViewModel ParcelOneUserDataViewModel { get; }

    /// <summary>The customer and contact ID of a GLS account.</summary>
    public GlsUserDataViewModel GlsUserDataViewModel { get; }

    /// <summary>The postage customer number of an Internetmarke account.</summary>
    public InternetmarkeV2UserDataViewModel InternetmarkeV2UserDataViewModel { get; }

    /// <summary>The organisation unit of an Austrian Post account.</summary>
    public PostAtUserDataViewModel PostAtUserDataViewModel { get; }

    /// <summary>The bank account that an Austrian Post account's cash on delivery is paid to.</summary>
    public PostAtAccountCodViewModel PostAtAccountCodViewModel { get; }

    /// <summary>The business unit of a DPD Meta account and the bank account of its cash on delivery.</summary>
    public DpdMetaUserDataViewModel DpdMetaUserDataViewModel { get; }

    /// <summary>The bank account that a DHL account's cash on delivery is paid to.</summary>
    public BankAccountViewModel BankAccountViewModel { get; }

    /// <summary>Opens the DHL billing numbers (EKP) of the stored account with this key; none where the management does not offer them.</summary>
    public Action<int> OpenDhlEkpManagementCommand { get; set; }

    /// <summary>The shipper reference of a DHL account in the carrier's business customer portal.</summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DhlGkvApi3UserDataViewModel_ShipperReference_Name))]
    public string ShipperReference
    {
        get => _shipperReference;
        set
        {
            _shipperReference = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>Where the sender address of the account's labels comes from.</summary>
    public AddressSourceTypes AddressSource
    {
        get => _addressSource;
        set
        {
            _addressSource = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>The sender address kept in the account, used when <see cref="AddressSource"/> is Custom.</summary>
    public AddressViewModel AddressViewModel { get; }

    /// <summary>Writes the edited values into the stored account.</summary>
    public void WriteValuesBackToModel()
    {
        Model.cName = DisplayName;
        Model.cUserName = UserName;
        Model.cPassword = Password;
        Model.kShippingServiceProvider = ShippingServiceProviderType?.kShippingServiceProvider ?? 0;
        Model.nAccountType = AccountTypesMapper.ToDb(ShipperAccountType);
        Model.nTestAccount = TestAccount;
        Model.cConsignerId = ParcelOneUserDataViewModel.ConsignerId;
        Model.cMandatorId = ParcelOneUserDataViewModel.MandatorId;
        GlsUserDataViewModel.WriteValuesBackToModel();
        InternetmarkeV2UserDataViewModel.WriteBackValues();
        PostAtUserDataViewModel.WriteValuesBackToModel();
        Model.cShipperReference = ShipperReference;
        // Post AT, DPD Meta and DHL keep their cash-on-delivery bank account in the same columns: only the carrier's
        // own view model writes them.
        switch (ShippingServiceProviderType?.nShippingServiceProviderType)
        {
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt:
                PostAtAccountCodViewModel.WriteValuesBackToModel();
                break;
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta:
                DpdMetaUserDataViewModel.WriteValuesBackToModel();
                break;
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3:
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4:
                BankAccountViewModel.WriteValuesBackToModel();
                break;
        }
        Model.nAddressSource = AddressSourceTypesMapper.ToDb(AddressSource);
        AddressViewModel.WriteValuesBackToModel();
    }

    private static List<EnumValue> PossibleAccountTypesFor(IShippingServiceProviderModel provider)
    {
        return ShippingProviderToAccountTypeMapper.GetPossibleAccountTypesForShippingProvider(provider)
            .Select(accountType => EnumReader.GetEnumValue(AccountTypesMapper.FromDb((cylatroShipperaccountBase.AccountType)accountType.EnumInstance)))
            .ToList();
    }
}
