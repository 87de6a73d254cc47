/*
 * Carries the cash-on-delivery settings of a shipping configuration model for editing and back.
 * The constructor reads the enabled flag, amount type, amount and purpose through the
 * IDpdMetaProperties interface, and WriteBackValues writes the same four values to it. The amount
 * type passes through DpdMetaCodAmountTypesMapper in each direction. Both methods cast the model,
 * so a model that does not implement IDpdMetaProperties throws InvalidCastException.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DpdMetaCodViewModel : ValidatableViewModelBase
{
    public DpdMetaCodViewModel(ICylatroShippingConfigurationModel model)
    {
        CodAmountPaymentTypes = DpdMetaCodAmountTypesMapper.FromDb(((IDpdMetaProperties)model).DpdMetaCodAmountType);
        CodAmount = ((IDpdMetaProperties)model).DpdMetaCodAmount;
        Enabled = ((IDpdMetaProperties)model).DpdMetaCodEnabled;
        CodPurpose = ((IDpdMetaProperties)model).DpdMetaCodPurpose;
    }

    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        ((IDpdMetaProperties)model).DpdMetaCodEnabled = Enabled;
        ((IDpdMetaProperties)model).DpdMetaCodAmountType = DpdMetaCodAmountTypesMapper.ToDb(CodAmountPaymentTypes);
        ((IDpdMetaProperties)model).DpdMetaCodAmount = CodAmount;
        ((IDpdMetaProperties)model).DpdMetaCodPurpose = CodPurpose;
    }

    public bool Enabled { get; set; }


    public DpdMetaCodAmountType CodAmountPaymentTypes { get; set; }

    /// <summary>
    /// Kept as the raw string with no parsing or check here, so the text is written back exactly as
    /// entered.
    /// </summary>
    public string CodAmount { get; set; }

    public string CodPurpose { get; set; }
}
