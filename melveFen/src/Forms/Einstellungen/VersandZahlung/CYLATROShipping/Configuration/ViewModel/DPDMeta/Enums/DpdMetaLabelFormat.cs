/*
 * Lists the DPDMeta label output formats: nineteen members numbered 0 to 18 with no gaps, each
 * labelled from CYLATROShippingResources through its Display attribute. PDF is 0 and is the value
 * default(DpdMetaLabelFormat) gives, so a field of this type that was never assigned reads as PDF.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdMetaLabelFormat
{
    /// <summary>
    /// Every key follows ShippingConfiguration_DPDMeta_LabelFormat_&lt;member&gt;_Text and matches
    /// the member name exactly. Adding a format therefore needs both a member and a resource entry
    /// with that name, or the nameof reference fails to compile.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_PDF_Text))]
    PDF = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_EPL_Text))]
    EPL = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_ZPL_Text))]
    ZPL = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_TIFF_Text))]
    TIFF = 3,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_PPR_Text))]
    PPR = 4,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_SPD_Text))]
    SPD = 5,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_Z2D_Text))]
    Z2D = 6,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_THE_Text))]
    THE = 7,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_XML_Text))]
    XML = 8,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_XML2D_Text))]
    XML2D = 9,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_THEPSG_Text))]
    THEPSG = 10,
    /// <summary>
    /// Some members build on another member's name: ZPLPSG and ZPL300 sit beside ZPL, and THEPSG
    /// beside THE. Each is a separate value with its own label, and there is no Flags attribute, so
    /// they are not meant to be combined.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_ZPLPSG_Text))]
    ZPLPSG = 11,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_ZPL300_Text))]
    ZPL300 = 12,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_JSON_Text))]
    JSON = 13,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_PS_Text))]
    PS = 14,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_DATA_Text))]
    DATA = 15,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_CLP_Text))]
    CLP = 16,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_HTML_Text))]
    HTML = 17,
    /// <summary>
    /// PNG = 18 ends the list with a trailing comma, so a new member can follow at 19 without
    /// editing this line.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelFormat_PNG_Text))]
    PNG = 18,
}
