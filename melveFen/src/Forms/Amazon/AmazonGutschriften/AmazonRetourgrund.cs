using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Amazon.AmazonGutschriften.Resources;

namespace melveFen.Forms.Amazon.AmazonGutschriften;

/// <summary>
/// The reason of a return as Amazon reports it (the value stored with the return). The members are the keys of <see cref="AmazonGutschriftenResources"/> (AmazonRetourgrund_*), which give their texts.
/// </summary>
public enum AmazonRetourgrund
{
    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_APPAREL_STYLE))]
    APPAREL_STYLE,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_APPAREL_TOO_LARGE))]
    APPAREL_TOO_LARGE,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_APPAREL_TOO_SMALL))]
    APPAREL_TOO_SMALL,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_DEFECTIVE))]
    DEFECTIVE,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_MISSED_ESTIMATED_DELIVERY))]
    MISSED_ESTIMATED_DELIVERY,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_NO_REASON_GIVEN))]
    NO_REASON_GIVEN,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_NOT_AS_DESCRIBED))]
    NOT_AS_DESCRIBED,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_ORDERED_WRONG_ITEM))]
    ORDERED_WRONG_ITEM,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_UNDELIVERABLE_INSUFFICIENT_ADDRESS))]
    UNDELIVERABLE_INSUFFICIENT_ADDRESS,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_UNDELIVERABLE_UNKNOWN))]
    UNDELIVERABLE_UNKNOWN,

    [Display(ResourceType = typeof(AmazonGutschriftenResources), Name = nameof(AmazonGutschriftenResources.AmazonRetourgrund_UNWANTED_ITEM))]
    UNWANTED_ITEM
}
