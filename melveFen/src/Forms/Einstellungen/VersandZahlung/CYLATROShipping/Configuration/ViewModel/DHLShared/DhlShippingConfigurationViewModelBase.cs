/*
 * Holds the editable DHL settings of a shipping configuration for a settings form. The constructor
 * copies dimensions, weights, address validation, bulk freight, e-mail notification and
 * cash-on-delivery values out of the given model. WriteBackValues copies them back into the base
 * class's _model. Only the cash-on-delivery distribution type changes form along the way:
 * CodAmountDistributionTypesMapper.FromDb converts it when reading and ToDb when writing. Height,
 * Width, Length and AutoCalcWeight raise PropertyChanged only on a real change. FixWeight has no
 * field of its own and is always the inverse of AutoCalcWeight.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared;

public abstract class DhlShippingConfigurationViewModelBase : ShippingConfigurationViewModelBase, IEMailNotificationShippingConfig,
    IDimensionViewModel, IWeightViewModel
{
    #region Public Properties

    /// <summary>
    /// This is the only stored state behind both AutoCalcWeight and FixWeight.
    /// </summary>
    private bool _autocalcWeight;

    private decimal _height;

    private decimal _length;

    private decimal _width;

    /// <summary>
    /// The attributes give the label resource and a lower bound of 1. The setter returns early on
    /// an equal value, so a no-op assignment sends no notification. Width and Length follow the
    /// same pattern.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlShippingConfigurationViewModelBase_Height_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Height
    {
        get
        {
            return _height;
        }
        set
        {
            if (value == _height)
            {
                return;
            }

            _height = value;

            RaisePropertyChanged();
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlShippingConfigurationViewModelBase_Width_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Width
    {
        get
        {
            return _width;
        }
        set
        {
            if (value == _width)
            {
                return;
            }

            _width = value;

            RaisePropertyChanged();
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlShippingConfigurationViewModelBase_Length_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Length
    {
        get
        {
            return _length;
        }
        set
        {
            if (value == _length)
            {
                return;
            }

            _length = value;

            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Stays abstract, so each concrete DHL view model must supply its own Title.
    /// </summary>
    public abstract override string Title { get; }

    #endregion Public Properties

    #region Protected Constructors

    /// <summary>
    /// Every value below is read from model, so a null model throws NullReferenceException at the
    /// first access.
    /// </summary>
    protected DhlShippingConfigurationViewModelBase(
            ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,
            string versandartName) : base(model, possibleShipperAccounts, versandartName)
    {
        AdressValidation = model.AdressValidation;

        AutoCalcWeight = model.AutoCalcWeight;

        Bulkfreight = model.Bulkfreight;

        Height = model.Height;

        Length = model.Length;

        Width = model.Width;

        Weight = model.Weight;

        MinWeight = model.MinWeight;

        UseEMailNotification = model.UseEMailNotification;

        EMailNotificationText = model.EMailNotificationText;

        CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.CodAmountDistributionType);

        CodReference = model.CodReference;

        CodReference2 = model.CodReference2;

        // Weight is assigned a second time so that a stored 0 becomes 1 while any other value is
        // kept: model.Weight 0 gives Weight 1, and 2.5 stays 2.5.
        Weight = model.Weight == 0 ? 1 : model.Weight;
    }

    #endregion Protected Constructors

    #region DHL Properties

    public bool AdressValidation { get; set; }

    public bool Bulkfreight { get; set; }

    public string TestAbrechnungsnummer { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlShippingConfigurationViewModelBase_Weight_Text")]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal Weight { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlShippingConfigurationViewModelBase_MinWeight_Text")]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal MinWeight { get; set; }

    /// <summary>
    /// Both names are raised because FixWeight is computed from this same field, and a binding to
    /// FixWeight would otherwise not refresh.
    /// </summary>
    public bool AutoCalcWeight
    {
        get
        {
            return _autocalcWeight;
        }
        set
        {
            if (_autocalcWeight == value)
            {
                return;
            }

            _autocalcWeight = value;

            RaisePropertyChanged();

            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    public bool FixWeight
    {
        get
        {
            return !AutoCalcWeight;
        }
        set
        {
            // Returns when FixWeight already equals value. Example: with AutoCalcWeight true,
            // setting FixWeight to true passes this check and sets AutoCalcWeight to false.
            if (!AutoCalcWeight == value)
            {
                return;
            }

            AutoCalcWeight = !value;

            RaisePropertyChanged();

            RaisePropertyChanged(nameof(AutoCalcWeight));
        }
    }

    public Shared.Enums.CodAmountDistributionTypes CodAmountDistributionType { get; set; }

    public string CodReference { get; set; }

    public string CodReference2 { get; set; }

    #endregion DHL Properties

    #region IEMailNotificationShippingConfig

    public bool UseEMailNotification { get; set; }

    public string EMailNotificationText { get; set; }

    #endregion IEMailNotificationShippingConfig

    #region Public Methods

    /// <summary>
    /// Base values are written first, then the DHL values. DropShipping and DoNotSendCustomerData
    /// are not declared in this class, so they are inherited.
    /// </summary>
    public override void WriteBackValues()
    {
        base.WriteBackValues();

        _model.AdressValidation = AdressValidation;

        _model.AutoCalcWeight = AutoCalcWeight;

        _model.Bulkfreight = Bulkfreight;

        _model.Height = Height;

        _model.Length = Length;

        _model.UseEMailNotification = UseEMailNotification;

        _model.EMailNotificationText = EMailNotificationText;

        _model.DropShipping = DropShipping;

        _model.Width = Width;

        _model.Weight = Weight;

        _model.MinWeight = MinWeight;

        _model.CodReference = CodReference;

        _model.CodReference2 = CodReference2;

        // Converted with ToDb, the mirror of the FromDb call in the constructor.
        _model.CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);

        _model.DoNotSendCustomerData = DoNotSendCustomerData;
    }

    #endregion Public Methods
}
