/*
 * Holds the UPS settings of a shipping configuration for editing. The constructor reads them from
 * the model, mostly through the model's IUpsProperties view, and WriteBackValues writes them back
 * after the base class has written its shared values. The service is converted between the stored
 * enum and the screen enum by its integer value. The cash on delivery distribution goes through
 * CodAmountDistributionTypesMapper, FromDb on load and ToDb on save. AutoCalcWeight is the only
 * stored weight-mode flag, and FixWeight is its inverse.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS;

/// <summary>
/// The UPS settings of a shipping method (written from its resources, ShippingConfiguration_UpsShippingConfigurationViewModel_*
/// and the panel's keys; no file holds it): service, Saturday delivery, grouped packages, description of goods, carbon
/// neutral shipping, weight and the cash on delivery with its document copies; copied from the model on construction and
/// back in WriteBackValues.
/// </summary>
public class UpsShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
{
    private bool _autoCalcWeight;

    /// <summary>
    /// The model must also implement IUpsProperties, or the first cast below throws
    /// InvalidCastException before any field is loaded.
    /// </summary>
    public UpsShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName)
        : base(model, possibleShipperAccounts, versandartName)
    {
        // The stored service has the numbers of the screen's services.
        UpsShipmentType = (UpsShipmentTypes)(int)((IUpsProperties)model).UpsShipmentType;
        IsSaturdayDelivery = ((IUpsProperties)model).IsSaturdayDelivery;
        DescriptionOfGoods = ((IUpsProperties)model).DescriptionOfGoods;
        CarbonNeutral = ((IUpsProperties)model).CarbonNeutral;
        SkipCarbonNeutral = ((IUpsProperties)model).SkipCarbonNeutral;
        CodDocumentCopies = ((IUpsProperties)model).CodDocumentCopies;
        GroupByReceiver = model.GroupByReceiver;
        // The stored distribution value is converted here with FromDb, and WriteBackValues
        // converts it back with ToDb from the same mapper.
        CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.CodAmountDistributionType);
        CodReference = model.CodReference;
        // Loading through the property starts from a false field. A stored true raises
        // PropertyChanged for both AutoCalcWeight and FixWeight, while a stored false raises
        // nothing.
        AutoCalcWeight = model.AutoCalcWeight;
        Weight = model.Weight;
        MinWeight = model.MinWeight;
    }

    /// <summary>
    /// Delegates to the main constructor with an empty shipping method name, so every UPS field is
    /// still loaded from the model.
    /// </summary>
    public UpsShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        : this(model, possibleShipperAccounts, string.Empty)
    {
    }

    public override string Title => CYLATROShippingResources.ShippingConfiguration_UpsShippingConfigurationViewModel_Title_Text;

    public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_UpsShippingConfigurationViewModel_HotLinkUrl_Text;

    public UpsShipmentTypes UpsShipmentType { get; set; }

    public bool IsSaturdayDelivery { get; set; }

    public bool GroupByReceiver { get; set; }

    public string DescriptionOfGoods { get; set; }

    public bool CarbonNeutral { get; set; }

    public bool SkipCarbonNeutral { get; set; }

    public CodAmountDistributionTypes CodAmountDistributionType { get; set; }

    public string CodReference { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_UpsShippingConfigurationViewModel_CodDocumentCopies_Text))]
    public int CodDocumentCopies { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_UpsShippingConfigurationViewModel_Weight_Text))]
    public decimal Weight { get; set; }

    public decimal MinWeight { get; set; }

    /// <summary>AutoCalcWeight and FixWeight are one flag seen from two sides; each setter notifies both names.</summary>
    public bool AutoCalcWeight
    {
        get => _autoCalcWeight;
        set
        {
            // An unchanged value returns early, so neither name is notified.
            if (_autoCalcWeight == value)
            {
                return;
            }

            _autoCalcWeight = value;
            RaisePropertyChanged(nameof(AutoCalcWeight));
            // FixWeight has no field of its own, so its notification has to be raised here, or a
            // view bound to FixWeight would not refresh.
            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    public bool FixWeight
    {
        // The setter routes through AutoCalcWeight. With AutoCalcWeight true, setting FixWeight to
        // true stores false and notifies both names.
        get => !AutoCalcWeight;
        set => AutoCalcWeight = !value;
    }

    public override void WriteBackValues()
    {
        // The base class writes its shared values first, and the UPS values follow.
        base.WriteBackValues();

        ((IUpsProperties)_model).UpsShipmentType = (prireTec.classes.Models.Shipping.Enum.UPS.UpsShipmentTypes)(int)UpsShipmentType;
        ((IUpsProperties)_model).IsSaturdayDelivery = IsSaturdayDelivery;
        ((IUpsProperties)_model).DescriptionOfGoods = DescriptionOfGoods;
        ((IUpsProperties)_model).CarbonNeutral = CarbonNeutral;
        ((IUpsProperties)_model).SkipCarbonNeutral = SkipCarbonNeutral;
        ((IUpsProperties)_model).CodDocumentCopies = CodDocumentCopies;
        _model.GroupByReceiver = GroupByReceiver;
        _model.CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
        _model.CodReference = CodReference;
        // Only AutoCalcWeight is stored, and FixWeight is derived from it again on the next load.
        _model.AutoCalcWeight = AutoCalcWeight;
        _model.Weight = Weight;
        _model.MinWeight = MinWeight;
    }
}
