/*
 * A view model for an Internetmarke V2 shipping configuration. The constructor copies the label
 * type, the drop-shipping and return flags, and five registered-mail and surcharge flags out of
 * the model into properties. Each read goes through an interface cast. The UI edits these
 * properties. WriteBackValues then runs the base write-back and copies the values back into the
 * same model, converting the label type with the mapper's ToDb. AutoCalcWeight and FixWeight share
 * one backing field. This class neither loads nor stores Weight and MinWeight.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2;

public class InternetmarkeV2ShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
{
    private bool _autocalcWeight;

    private InternetmarkeV2LabelTypes _InternetmarkeV2LabelType;

    /// <summary>
    /// The model must implement IInternetmarkeV2Properties, IDropShippingProperties and
    /// ISharedProperties. Otherwise the casts below throw InvalidCastException.
    /// </summary>
    public InternetmarkeV2ShippingConfigurationViewModel(ICylatroShippingConfigurationModel model,
        BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName)
        : base(model, possibleShipperAccounts, versandartName)
    {
        // This goes through the property setter, so a PropertyChanged event fires during
        // construction whenever the mapped value differs from the enum's default.
        InternetmarkeV2LabelType =
            InternetmarkeV2LabelTypesMapper.FromDb(((IInternetmarkeV2Properties)model)
                .InternetmarkeV2EFilialeLabelType);
        DropShipping = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared.IDropShippingProperties)model).DropShipping;
        IsEnabledForReturn = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared.ISharedProperties)model).IsEnabledForReturn;

        EinschreibenNormal = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IInternetmarkeV2Properties)model).InternetmarkeV2EinschreibenNormal;
        EinschreibenEinwurf = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IInternetmarkeV2Properties)model).InternetmarkeV2EinschreibenEinwurf;
        EinschreibenRueckschein = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IInternetmarkeV2Properties)model).InternetmarkeV2EinschreibenRueckschein;
        ZusaetzlichenEntgeltMaxibrief = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IInternetmarkeV2Properties)model).InternetmarkeV2ZusaetzlichesEntgeltMaxibrief;
        Warensendung2000Gewichtszuschlag = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IInternetmarkeV2Properties)model).InternetmarkeV2Warensendung2000Gewichtszuschlag;
    }

    /// <summary>
    /// Delegates with an empty versandartName, so the base receives "" rather than null.
    /// </summary>
    public InternetmarkeV2ShippingConfigurationViewModel(ICylatroShippingConfigurationModel model,
        BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : this(model, possibleShipperAccounts, "")
    {
        // NOOP
    }

    public InternetmarkeV2LabelTypes InternetmarkeV2LabelType
    {
        get => _InternetmarkeV2LabelType;
        set
        {
            // Returning on an unchanged value avoids raising a notification when nothing changed.
            if (_InternetmarkeV2LabelType == value)
            {
                return;
            }

            _InternetmarkeV2LabelType = value;

            RaisePropertyChanged();
        }
    }
    /// <summary>
    /// This and the other auto-properties below raise no PropertyChanged, so bound controls do not
    /// refresh when code assigns them.
    /// </summary>
    public bool IsEnabledForReturn { get; set; }
    public override string Title => CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_Title_Text;
    public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_HotLinkUrl_Text;

    public bool EinschreibenNormal { get; set; }
    public bool EinschreibenEinwurf{ get; set; }
    public bool EinschreibenRueckschein{ get; set; }
    public bool ZusaetzlichenEntgeltMaxibrief{ get; set; }
    public bool Warensendung2000Gewichtszuschlag{ get; set; }

    /// <summary>
    /// Weight and MinWeight are part of IWeightViewModel. They start at zero.
    /// </summary>
    public decimal Weight { get; set; } = 0;
    public decimal MinWeight { get; set; } = decimal.Zero;

    public bool AutoCalcWeight
    {
        get => _autocalcWeight;
        set
        {
            if (_autocalcWeight == value)
            {
                return;
            }

            _autocalcWeight = value;


            RaisePropertyChanged();
            // FixWeight is computed from AutoCalcWeight, so its bindings must be told it changed
            // too.
            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    public bool FixWeight
    {
        // FixWeight is the inverse of AutoCalcWeight. For example, AutoCalcWeight true gives
        // FixWeight false.
        get => false == AutoCalcWeight;
        set
        {
            // The comparisons group left to right as (false == AutoCalcWeight) == value, which
            // means FixWeight == value. For example, with AutoCalcWeight false and value true,
            // this is true == true, so the setter returns early.
            if (false == AutoCalcWeight == value)
            {
                return;
            }

            // Writing the inverted value stores it in the shared field through the AutoCalcWeight
            // setter.
            AutoCalcWeight = !value;
            RaisePropertyChanged();
            RaisePropertyChanged(nameof(AutoCalcWeight));
        }
    }

    /// <summary>
    /// The base values are written first. The same interface casts as in the constructor must
    /// succeed on _model.
    /// </summary>
    public override void WriteBackValues()
    {
        base.WriteBackValues();

        ((IInternetmarkeV2Properties)_model).InternetmarkeV2EFilialeLabelType = InternetmarkeV2LabelTypesMapper.ToDb(InternetmarkeV2LabelType);
        ((IDropShippingProperties)_model).DropShipping = DropShipping;
        ((ISharedProperties)_model).IsEnabledForReturn = IsEnabledForReturn;

        ((IInternetmarkeV2Properties)_model).InternetmarkeV2EinschreibenNormal = EinschreibenNormal;
        ((IInternetmarkeV2Properties)_model).InternetmarkeV2EinschreibenEinwurf = EinschreibenEinwurf;
        ((IInternetmarkeV2Properties)_model).InternetmarkeV2EinschreibenRueckschein = EinschreibenRueckschein;
        ((IInternetmarkeV2Properties)_model).InternetmarkeV2ZusaetzlichesEntgeltMaxibrief = ZusaetzlichenEntgeltMaxibrief;
        ((IInternetmarkeV2Properties)_model).InternetmarkeV2Warensendung2000Gewichtszuschlag = Warensendung2000Gewichtszuschlag;
    }

}
