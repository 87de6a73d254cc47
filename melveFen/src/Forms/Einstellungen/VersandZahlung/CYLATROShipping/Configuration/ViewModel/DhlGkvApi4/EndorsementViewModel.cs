/*
 * Holds the endorsement type of the configuration. The constructor converts it from the stored
 * value with EndorsementTypeMapper, and WriteBackValues converts it back with ToDb into whichever
 * model the caller passes.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

public class EndorsementViewModel : ValidatableViewModelBase
{
    #region Constructors
    public EndorsementViewModel(ICylatroShippingConfigurationModel model)
    {
        EndorsementType = EndorsementTypeMapper.FromDb(model.DhlGkvApi4EndorsementType);
    }
    #endregion Constructors
    #region Properties
    public EndorsementType EndorsementType
    {
        get;
        set;
    }
    #endregion Properties
    #region Methods
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        // Mirrors the FromDb call in the constructor, so an unedited type goes back in its stored
        // form.
        model.DhlGkvApi4EndorsementType = EndorsementTypeMapper.ToDb(EndorsementType);
    }
    #endregion Methods
}
