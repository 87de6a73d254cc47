/*
 * A settings view model for DPD shipping that copies a shipping configuration model into bindable
 * properties when constructed and copies them back to that model in WriteBackValues, after the
 * base class has written its own values. Enum-typed settings go through the static FromDb and ToDb
 * mappers, so a stored value with no matching case throws during construction or write-back. Most
 * setters raise change notifications only when the value actually changes. Predict and
 * AutoCalcWeight each drive a derived property (CanUseDoNotSendCustomerData and FixWeight), and
 * the view is notified of both whenever either one changes.
 */
using prireTec.classes.Models.Shipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD;

/// <summary>
/// Both constructors fill the properties through their setters, so change events fire while the
/// object is being built.
/// </summary>
public class DpdShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
{
	public string Reference2 { get; set; }
	
	private bool _autoCalcWeight;

	private decimal _height;
	
	private decimal _length;

	public decimal Height
	{
		get => _height;
		set
		{
			// The equality guard keeps change events from firing on no-op assignments: if Height
			// is 10 and is set to 10 again, the setter returns without an event.
			if (value == _height)
			{
				return;
			}

			_height = value;
			RaisePropertyChanged(nameof(Height));
		}
	}

	private decimal _width;

	public decimal Width
	{
		get => _width;
		set
		{
			if (value == _width)
			{
				return;
			}

			_width = value;
			RaisePropertyChanged(nameof(Width));
		}
	}

	private bool _isEnabledForReturn;

	private string _returnDescription;

	private bool _useCompanyMailForPredict;

	public bool UseCompanyMailForPredict
	{
		get => _useCompanyMailForPredict;
		set
		{
			if (_useCompanyMailForPredict != value)
			{
				_useCompanyMailForPredict = value;
				RaisePropertyChanged(nameof(UseCompanyMailForPredict));
			}
		}
	}

	public decimal Length
	{
		get => _length;
		set
		{
			if (value == _length)
			{
				return;
			}

			_length = value;
			RaisePropertyChanged(nameof(Length));
		}
	}

	private bool _predict;
	
	/// <summary>
	/// Derived from the Predict field and never stored, which is why the Predict setter raises a
	/// change event for this property as well.
	/// </summary>
	public bool CanUseDoNotSendCustomerData => !_predict;
	
	public bool Predict
	{
		get => _predict;
		set
		{
			// The clear below sits outside this change check. Setting Predict to true therefore
			// forces DoNotSendCustomerData to false even when Predict was already true.
			if (_predict != value)
			{
				_predict = value;
				RaisePropertyChanged(nameof(Predict));
				RaisePropertyChanged(nameof(CanUseDoNotSendCustomerData));
			}

			if (value)
			{
				DoNotSendCustomerData = false;
			}
		}
	}

	private DpdExpressTypes _dpdExpressType;

	private DPDPredictNotificationTypes _predictNotificationType;

	public DpdShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) : base(model, possibleShipperAccounts, versandartName)
	{
		AutoCalcWeight = model.AutoCalcWeight;
		Height = model.Height;
		Length = model.Length;
		Width = model.Width;
		Weight = model.Weight;
		MinWeight = model.MinWeight;
		PickUpToday = model.PickUpToday;
		DpdExpressType = Mapper.DpdExpressTypesMapper.FromDb(model.DpdExpressType);
		PredictNotificationType = Mapper.DPDPredictNotificationTypesMapper.FromDb(model.PredictNotificationType);
		// Predict is loaded after the base constructor has run, so a model with Predict set ends
		// up with DoNotSendCustomerData false, whatever value it held before.
		Predict = model.Predict;
		Reference2 = model.Reference2;
		CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.CodAmountDistributionType);
		CodReference = model.CodReference;
		LabelSize = Mapper.DpdLabelSizesMapper.FromDb(model.LabelSize);
		IsEnabledForReturn = model.IsEnabledForReturn;
		ReturnDescription = model.ReturnDescription;
		EnclosedReturn = model.EnclosedReturnEnabled;
        UseCompanyMailForPredict = model.UseCompanyMailForPredict;
	}

	/// <summary>
	/// Delegates to the main constructor and passes string.Empty as the shipping method name.
	/// </summary>
	public DpdShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : this(model, possibleShipperAccounts, string.Empty)
	{
	}

	public DPDPredictNotificationTypes PredictNotificationType
	{
		get => _predictNotificationType;
		set
		{
			if (_predictNotificationType != value)
			{
				_predictNotificationType = value;
				RaisePropertyChanged(nameof(PredictNotificationType));
			}
		}
	}

	public DpdExpressTypes DpdExpressType
	{
		get => _dpdExpressType;
		set
		{
			if (_dpdExpressType != value)
			{
				_dpdExpressType = value;
				// Calls RaisePropertiesChanged with no property name, unlike the other setters
				// here, which each name their own property.
				RaisePropertiesChanged();
			}
		}
	}

	public override string Title => CYLATROShippingResources.ShippingConfiguration_DpdShippingConfigurationViewModel_Title_Text;

	public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_DpdShippingConfigurationViewModel_HotLinkUrl_Text;

    public bool AutoCalcWeight
    {
        get => _autoCalcWeight;
        set
        {
            if (value.Equals(_autoCalcWeight))
            {
                return;
            }

            _autoCalcWeight = value;
            RaisePropertyChanged(nameof(AutoCalcWeight));
            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    /// <summary>
    /// Has no backing field. It is always the negation of AutoCalcWeight, and setting it stores the
    /// opposite value into AutoCalcWeight, whose setter already raises events for both properties.
    /// </summary>
    public bool FixWeight
    {
        get => !AutoCalcWeight;
        set
        {
            if (!AutoCalcWeight == value)
            {
                return;
            }

            AutoCalcWeight = !value;
            RaisePropertyChanged(nameof(FixWeight));
            RaisePropertyChanged(nameof(AutoCalcWeight));
        }
    }

    /// <summary>
    /// Weight and MinWeight are plain auto-properties with no change notification. Their 31.5 limit
    /// comes only from the validation attribute and is not enforced in the setters.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdShippingConfigurationViewModel_Weight_Text))]
    [MaxFloatingPointValueValidation(31.5D)]
    public decimal Weight { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdShippingConfigurationViewModel_MinWeight_Text))]
    [MaxFloatingPointValueValidation(31.5D)]
    public decimal MinWeight { get; set; }

    public DpdLabelSizes LabelSize { get; set; }

    public bool IsEnabledForReturn
    {
        get => _isEnabledForReturn;
        set
        {
            if (_isEnabledForReturn != value)
            {
                _isEnabledForReturn = value;
                RaisePropertyChanged(nameof(IsEnabledForReturn));
            }
        }
    }

    public string ReturnDescription
    {
        get => _returnDescription;
        set
        {
            if (_returnDescription != value)
            {
                _returnDescription = value;
                RaisePropertyChanged(nameof(ReturnDescription));
            }
        }
    }

    public CodAmountDistributionTypes CodAmountDistributionType { get; set; }

    public string CodReference { get; set; }

    public bool PickUpToday { get; set; }
    public bool EnclosedReturn { get; set; }

	/// <summary>
	/// A null or empty Reference is reported. Otherwise returns string.Empty, which
	/// means no error.
	/// </summary>
	public string ValidateReference()
	{
		// Reference is inherited from the base class, and a whitespace-only value passes this
		// check because only null and empty are tested.
		if (string.IsNullOrEmpty(Reference))
		{
			return CYLATROShippingResources.ShippingConfiguration_DpdShippingConfigurationViewModel_ValidateReference_ReferenceIsEmpty_Error_Text;
		}

		return string.Empty;
	}

	public override void WriteBackValues()
	{
		// The base values are written first. If a ToDb mapper below throws on an unmapped value,
		// the fields assigned before it are already stored on the model and the ones after it are
		// not.
		base.WriteBackValues();
		
		_model.AutoCalcWeight = AutoCalcWeight;
		_model.Height = Height;
		_model.Length = Length;
		_model.Width = Width;
		_model.Weight = Weight;
		_model.MinWeight = MinWeight;
		_model.DpdExpressType = Mapper.DpdExpressTypesMapper.ToDb(DpdExpressType);
		_model.PredictNotificationType = Mapper.DPDPredictNotificationTypesMapper.ToDb(PredictNotificationType);
		_model.Predict = Predict;
		_model.Reference2 = Reference2;
		_model.CodReference = CodReference;
		_model.CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
		_model.LabelSize = Mapper.DpdLabelSizesMapper.ToDb(LabelSize);
		_model.PickUpToday = PickUpToday;
		_model.IsEnabledForReturn = IsEnabledForReturn;
		_model.ReturnDescription = ReturnDescription;
		_model.EnclosedReturnEnabled = EnclosedReturn;
		_model.UseCompanyMailForPredict = UseCompanyMailForPredict;
	}
}
