/*
 * Translates GLS incoterm settings between the persisted enum in the prireTec models namespace and
 * the view model's GlsIncoterms. There are seven explicit cases in each direction, and None is
 * mapped like any other member. Because the mapping goes by name rather than by numeric cast, the
 * two enums can differ in order or value without breaking it.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Mapper;

public static class GlsIncotermsMapper
{
    /// <summary>
    /// Each listed persisted incoterm returns the view model member with the same name.
    /// </summary>
    public static GlsIncoterms FromDb(prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms glsIncoterm)
    {
        switch (glsIncoterm)
        {
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP:
                return GlsIncoterms.DDP;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_LOW_VALUE:
                return GlsIncoterms.DDP_LOW_VALUE;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_VAT_UNPAID:
                return GlsIncoterms.DDP_VAT_UNPAID;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DAP:
                return GlsIncoterms.DAP;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DAP_CLEARED:
                return GlsIncoterms.DAP_CLEARED;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.None:
                return GlsIncoterms.None;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_VAT_Registration_Scheme:
                return GlsIncoterms.DDP_VAT_Registration_Scheme;
            // An unlisted value throws ArgumentOutOfRangeException naming the parameter, so a new
            // member added to only one enum surfaces here at runtime.
            default:
                throw new ArgumentOutOfRangeException(nameof(glsIncoterm));
        }
    }

    /// <summary>
    /// This is the exact inverse of FromDb, with the same seven cases and the same throw on
    /// anything else.
    /// </summary>
    public static prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms ToDb(GlsIncoterms glsIncoterm)
    {
        switch (glsIncoterm)
        {
            case GlsIncoterms.DDP:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP;
            case GlsIncoterms.DDP_LOW_VALUE:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_LOW_VALUE;
            case GlsIncoterms.DDP_VAT_UNPAID:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_VAT_UNPAID;
            case GlsIncoterms.DAP:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DAP;
            case GlsIncoterms.DAP_CLEARED:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DAP_CLEARED;
            case GlsIncoterms.None:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.None;
            case GlsIncoterms.DDP_VAT_Registration_Scheme:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsIncoterms.DDP_VAT_Registration_Scheme;
            default:
                throw new ArgumentOutOfRangeException(nameof(glsIncoterm));
        }
    }
}
