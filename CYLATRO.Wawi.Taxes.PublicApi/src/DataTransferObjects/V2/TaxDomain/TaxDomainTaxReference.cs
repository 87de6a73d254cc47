using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

/// <summary>
/// Specifies which address to use as tax reference
/// </summary>
[Serializable]
public enum TaxDomainTaxReference
{
    /// <summary>
    /// Shipment address
    /// </summary>
    [EnumMember]
    [Display(
        Name = nameof(ShipmentAddress),
        Description = "Shipment address is used for tax calculation."
    )]
    ShipmentAddress = 0,

    /// <summary>
    /// Billing address
    /// </summary>
    [EnumMember]
    [Display(
        Name = nameof(BillingAddress),
        Description = "Billing address is used for tax calculation."
    )]
    BillingAddress = 1,
}
