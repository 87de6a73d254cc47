/*
 * Maps GLS label sizes A4, A5 and A6 between the persisted enum and the view model enum by
 * explicit case, with no numeric cast.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Mapper;

public static class GlsLabelSizesMapper
{
    public static GlsLabelSizes FromDb(prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes glsLabelSize)
    {
        switch (glsLabelSize)
        {
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A4:
                return GlsLabelSizes.A4;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A5:
                return GlsLabelSizes.A5;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A6:
                return GlsLabelSizes.A6;
            // An unlisted size throws ArgumentOutOfRangeException rather than picking a default.
            default:
                throw new ArgumentOutOfRangeException(nameof(glsLabelSize));
        }
    }

    public static prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes ToDb(GlsLabelSizes glsLabelSize)
    {
        switch (glsLabelSize)
        {
            case GlsLabelSizes.A4:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A4;
            case GlsLabelSizes.A5:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A5;
            case GlsLabelSizes.A6:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsLabelSizes.A6;
            // The reverse direction also throws for any unlisted size, so the two methods accept
            // the same three sizes.
            default:
                throw new ArgumentOutOfRangeException(nameof(glsLabelSize));
        }
    }
}
