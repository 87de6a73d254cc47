/*
 * Carries the cash-on-delivery settings: a distribution type converted through its mapper and two
 * reference texts, all read from the configuration model in the constructor. WriteBackValues takes
 * the target model as a parameter instead of keeping one, so the caller decides which model
 * receives the values.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

public class CodViewModel : ValidatableViewModelBase
{
    #region Constructors
    public CodViewModel(ICylatroShippingConfigurationModel model)
    {
        CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.DhlGkvApi4CodDistributionType);
        CodReference = model.DhlGkvApi4CodNote1;
        CodReference2 = model.DhlGkvApi4CodNote2;
    }
    #endregion Constructors
    #region Properties
    public CodAmountDistributionTypes CodAmountDistributionType
    {
        get;
        set;
    }

    public string CodReference
    {
        get;
        set;
    }

    public string CodReference2
    {
        get;
        set;
    }
    #endregion Properties
    #region Methods
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        // ToDb reverses the FromDb conversion done in the constructor, so an unedited value goes
        // back to the model in the form it was read.
        model.DhlGkvApi4CodDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
        model.DhlGkvApi4CodNote1 = CodReference;
        model.DhlGkvApi4CodNote2 = CodReference2;
    }
    #endregion Methods
}
