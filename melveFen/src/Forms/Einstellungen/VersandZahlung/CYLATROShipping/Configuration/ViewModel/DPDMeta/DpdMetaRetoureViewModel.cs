/*
 * Holds the return settings of a shipping configuration while they are edited. The constructor
 * copies three values from the model and builds a shipper-account selector, and WriteBackValues
 * copies the edited values back onto the model. A null model leaves the fields at their defaults
 * on load and makes write-back do nothing, so callers need no null check.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DpdMetaRetoureViewModel : ValidatableViewModelBase
{
    public DpdMetaRetoureViewModel(ICylatroShippingConfigurationModel? model, BindingList<SlimShipperAccountViewModel>? possibleShipperAccounts)
    {

        if (model != null)
        {
            Enabled = model.DpdMetaRetoureEnabled;
            ReturnDescription = model.DpdMetaRetoureDesciption;
            EnabledEncloseReturn = model.DpdMetaEncloseRetoureEnabled;
        }
        // The selector is built even without a model, so the property is non-null right after
        // construction. A missing account list becomes an empty list, and the only account type
        // passed as a filter is AccountTypes.Return.
        ReturnServiceShipperAccount = new SelectShipperAccountViewModel(possibleShipperAccounts ?? [], model?.ReturnServiceShipperAccount, [AccountTypes.Return]);
    }

    public void WriteBackValues(ICylatroShippingConfigurationModel? model)
    {
        if (model == null)
        {
            return;
        }
        model.DpdMetaRetoureEnabled = Enabled;
        model.DpdMetaRetoureDesciption = ReturnDescription;
        model.DpdMetaEncloseRetoureEnabled = EnabledEncloseReturn;
        // If there is no selector or no account has been chosen, the stored return account is
        // cleared rather than left at its old value.
        if (this.ReturnServiceShipperAccount != null && this.ReturnServiceShipperAccount.ShipperAccount != null)
        {
            model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
        }
        else
        {
            model.ReturnServiceShipperAccount = null;
        }
    }
    public SelectShipperAccountViewModel? ReturnServiceShipperAccount { get; set; }

    public bool Enabled { get; set; }

    public bool EnabledEncloseReturn { get; set; }

    public string? ReturnDescription { get; set; }
}
