/*
 * Translates DPD label sizes between the view-side DpdMetaLabelSize enum and the stored
 * DpdMetaLabelSizes enum, in both directions over the same four sizes.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Mapper;

public static class DpdMetaLabelSizeTypeMapper
{
    public static DpdMetaLabelSizes ToDb(DpdMetaLabelSize labelSize)
    {
        // Only A4 to A7 are mapped, and any other value, such as an integer cast to the enum,
        // throws ArgumentOutOfRangeException. A size added to either enum needs an arm here and in
        // FromDb.
        return labelSize switch
        {
            DpdMetaLabelSize.A4 => DpdMetaLabelSizes.A4,
            DpdMetaLabelSize.A5 => DpdMetaLabelSizes.A5,
            DpdMetaLabelSize.A6 => DpdMetaLabelSizes.A6,
            DpdMetaLabelSize.A7 => DpdMetaLabelSizes.A7,
            _ => throw new ArgumentOutOfRangeException(nameof(labelSize), $"Unknown label size: {labelSize}")
        };
    }

    public static DpdMetaLabelSize FromDb(DpdMetaLabelSizes labelSize)
    {
        // Mirrors ToDb, so for every mapped size ToDb(FromDb(x)) returns x.
        return labelSize switch
        {
            DpdMetaLabelSizes.A4 => DpdMetaLabelSize.A4,
            DpdMetaLabelSizes.A5 => DpdMetaLabelSize.A5,
            DpdMetaLabelSizes.A6 => DpdMetaLabelSize.A6,
            DpdMetaLabelSizes.A7 => DpdMetaLabelSize.A7,
            _ => throw new ArgumentOutOfRangeException(nameof(labelSize), $"Unknown label size: {labelSize}")
        };
    }
}
