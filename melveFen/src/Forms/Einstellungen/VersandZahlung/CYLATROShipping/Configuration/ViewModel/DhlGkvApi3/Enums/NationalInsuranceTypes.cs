/*
 * Insurance tiers for the DhlGkvApi3 shipping configuration, each shown with a localized display
 * name taken from the shipping resources.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums
{
    public enum NationalInsuranceTypes
    {
        /// <summary>
        /// Each underlying value equals the limit in its name, so a cast yields the amount
        /// directly, for example (int)UpTo2500 is 2500.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo2500_Text))]
        UpTo2500 = 2500,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo25000_Text))]
        UpTo25000 = 25000
    }
}
