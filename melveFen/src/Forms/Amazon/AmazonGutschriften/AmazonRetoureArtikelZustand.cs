using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Amazon.AmazonGutschriften.Resources;

namespace melveFen.Forms.Amazon.AmazonGutschriften;

/// <summary>
/// The condition of a returned article as Amazon reports it (the value stored with the return). The members are the keys of <see cref="AmazonGutschriftenResources"/> (AmazonRetoureArtikelZustand_*), which give their texts.
/// </summary>
public enum AmazonRetoureArtikelZustand
{
    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetoureArtikelZustand_CARRIER_DAMAGED))]
    CARRIER_DAMAGED,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetoureArtikelZustand_CUSTOMER_DAMAGED))]
    CUSTOMER_DAMAGED,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetoureArtikelZustand_DEFECTIVE))]
    DEFECTIVE,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetoureArtikelZustand_SELLABLE))]
    SELLABLE
}
