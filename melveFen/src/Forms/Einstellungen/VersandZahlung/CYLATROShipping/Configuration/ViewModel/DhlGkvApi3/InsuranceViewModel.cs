/*
 * Edits the insurance settings of a shipping configuration: whether insurance is on, the amount,
 * and whether the amount is calculated automatically or chosen by the user. The constructor loads
 * these values from the model, and WriteBackValues stores them again. The DHL insurance type is
 * not taken from its own property; it is always worked out from the amount by a mapper.
 */
using prireTec.classes.Models.Shipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class InsuranceViewModel : ValidatableViewModelBase
{
    public InsuranceViewModel(ICylatroShippingConfigurationModel model)
    {
        Enabled = model.InsuranceEnabled;
        Amount = model.InsuranceAmount;
        // If neither auto-calculation nor self-selection is set, auto-calculation is forced on
        // in the model itself. So the model changes while the screen is only opening.
        if (!model.InsuranceAutoCalc 
            && !model.InsuranceSelfSelection)
        {
            model.InsuranceAutoCalc = true;
        }
        // AutoCalc and SelfSelection are read after the correction above. At least one of them is
        // therefore true, but nothing here stops both from being true.
        AutoCalc = model.InsuranceAutoCalc;
        SelfSelection = model.InsuranceSelfSelection;
        
        // The type is worked out from the stored amount. Setting DhlGkvInsuranceType later has no
        // effect on what gets saved.
        DhlGkvInsuranceType = InsuranceAmountToDhlGkvInsuranceTypesMapper.FromDb(model.InsuranceAmount);
    }
    

    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.InsuranceEnabled = Enabled;
        model.InsuranceAmount = Amount;
        model.InsuranceAutoCalc = AutoCalc;
        model.InsuranceSelfSelection = SelfSelection;
        // The saved type comes from Amount through the mapper, not from the DhlGkvInsuranceType
        // property. Editing the amount is the only way to change the stored type.
        model.DhlGkvInsuranceType = InsuranceAmountToDhlGkvInsuranceTypesMapper.ToDb(Amount);
    }

    public bool Enabled { get; set; }

    public bool AutoCalc { get; set; }

    public bool SelfSelection { get; set; }

    public decimal Amount { get; set; }

    public DhlGkvInsuranceTypes DhlGkvInsuranceType { get; set; }
}
