/*
 * Lists the two ident-check kinds offered in the settings. Each Display attribute names the
 * resource entry for its caption, and the values 0 and 1 are set explicitly.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums
{
    public enum IdentCheckType
    {
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlGkvApi3_IdentCheckType_IdentCheck_Text")]
        IdentCheck = 0,

        [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlGkvApi3_IdentCheckType_Alterssichtpruefung_Text")]
        Alterssichtpruefung = 1,
    }
}
