/*
 * Lists the choices for a DHLVersenden delivery time frame, from None to six Item values. Each
 * member carries a Display attribute, so its user-facing text is a localized string from
 * CYLATROShippingResources.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums
{
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using System.ComponentModel.DataAnnotations;

    public enum DHLVersendenDeliveryTimeFrameTypes
    {
        /// <summary>
        /// None is 0, so it is the value of an unset field, that is
        /// default(DHLVersendenDeliveryTimeFrameTypes).
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_None_Text))]
        None = 0,

        /// <summary>
        /// The Display Name is a resource key. With ResourceType set, DataAnnotations reads the
        /// static property of that name, and nameof makes a renamed key fail at compile time.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item10001200_Text))]
        Item10001200 = 1,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item12001400_Text))]
        Item12001400 = 2,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item14001600_Text))]
        Item14001600 = 3,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item16001800_Text))]
        Item16001800 = 4,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item18002000_Text))]
        Item18002000 = 5,

        /// <summary>
        /// The members have fixed explicit numbers, so code that casts from int or reads the number
        /// gets 1 through 6 even if members are reordered.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item19002100_Text))]
        Item19002100 = 6
    }
}
