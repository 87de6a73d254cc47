/*
 * Loads the express type and time from the shipping configuration model into editable properties,
 * and WriteBackValues stores them back. The model is cast to IDhlExpressProperties, so a model
 * that does not implement it throws InvalidCastException. DhlExpressTypesMapper converts between
 * the stored enum and the UI enum in both directions.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress;

public class DhlExpressShippingConfigurationViewModel : DhlShippingConfigurationViewModelBase
{
    public DhlExpressShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName)
        : base(model, possibleShipperAccounts, versandartName)
    {
        // FromDb throws ArgumentOutOfRangeException if the stored value is not one of the eight
        // mapped types, so construction fails on such data.
        DhlExpressType = DhlExpressTypesMapper.FromDb(((IDhlExpressProperties)model).DhlExpressType);
        ExpressTime = ((IDhlExpressProperties)model).ExpressTime;
    }

    /// <summary>
    /// Passes an empty string as the shipping method name.
    /// </summary>
    public DhlExpressShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        : this(model, possibleShipperAccounts, "")
    {
    }

    public DhlExpressTypes DhlExpressType { get; set; }

    public DateTime ExpressTime { get; set; }

    public override string Title => CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingConfigurationViewModel_Title_Text;
    public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingConfigurationViewModel_HotLinkUrl_Text;

    public override void WriteBackValues()
    {
        // Base values are written first. If ToDb then throws on an unmapped value, those base
        // values have already been written to _model.
        base.WriteBackValues();

        ((IDhlExpressProperties)_model).DhlExpressType = DhlExpressTypesMapper.ToDb(DhlExpressType);
        ((IDhlExpressProperties)_model).ExpressTime = ExpressTime;
    }
}
