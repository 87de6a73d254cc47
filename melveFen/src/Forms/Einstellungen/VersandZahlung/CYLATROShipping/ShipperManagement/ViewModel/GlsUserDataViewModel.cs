using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The customer and contact ID of a GLS account; both are needed to create labels, and both are copied from the
/// account once and written back by <see cref="WriteValuesBackToModel"/>.
/// </summary>
public class GlsUserDataViewModel : ValidatableViewModelBase
{
    private readonly cylatroShipperaccount _model;

    public GlsUserDataViewModel(cylatroShipperaccount model)
    {
        _model = model;
        CustomerId = model.cCustomerId;
        ContactId = model.cContactId;
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_lblCustomerId_Text))]
    [NotNullOrEmptyValidation]
    public string CustomerId { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_lblContactId_Text))]
    [NotNullOrEmptyValidation]
    public string ContactId { get; set; }

    public void WriteValuesBackToModel()
    {
        _model.cCustomerId = CustomerId;
        _model.cContactId = ContactId;
    }
}
