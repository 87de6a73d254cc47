/*
 * Converts DPD label formats between the view model enum and the stored enum. Both enums are named
 * DpdMetaLabelFormat and come from the two imported namespaces, so the bare name would be
 * ambiguous, and the Db and Vm aliases tell them apart. ToDb and FromDb each cover the same
 * nineteen formats by identical member name, which makes them exact inverses for every listed
 * value.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using DbDpdMetaLabelFormat = prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaLabelFormat;
using VmDpdMetaLabelFormat = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums.DpdMetaLabelFormat;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;

public static class DpdMetaLabelFormatMapper
{
    /// <summary>
    /// The fully qualified return type is the same type as the DbDpdMetaLabelFormat alias. Matching
    /// is by name, so the two enums may number their members differently without changing the
    /// result.
    /// </summary>
    public static prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaLabelFormat ToDb(VmDpdMetaLabelFormat format)
    {
        // Any value outside the nineteen arms throws ArgumentOutOfRangeException with the value in
        // its message. An undefined value such as (VmDpdMetaLabelFormat)99 prints as its number,
        // giving "Unknown label format: 99".
        return format switch
        {
            VmDpdMetaLabelFormat.PDF => DbDpdMetaLabelFormat.PDF,
            VmDpdMetaLabelFormat.EPL => DbDpdMetaLabelFormat.EPL,
            VmDpdMetaLabelFormat.ZPL => DbDpdMetaLabelFormat.ZPL,
            VmDpdMetaLabelFormat.TIFF => DbDpdMetaLabelFormat.TIFF,
            VmDpdMetaLabelFormat.PPR => DbDpdMetaLabelFormat.PPR,
            VmDpdMetaLabelFormat.SPD => DbDpdMetaLabelFormat.SPD,
            VmDpdMetaLabelFormat.Z2D => DbDpdMetaLabelFormat.Z2D,
            VmDpdMetaLabelFormat.THE => DbDpdMetaLabelFormat.THE,
            VmDpdMetaLabelFormat.XML => DbDpdMetaLabelFormat.XML,
            VmDpdMetaLabelFormat.XML2D => DbDpdMetaLabelFormat.XML2D,
            VmDpdMetaLabelFormat.THEPSG => DbDpdMetaLabelFormat.THEPSG,
            VmDpdMetaLabelFormat.ZPLPSG => DbDpdMetaLabelFormat.ZPLPSG,
            VmDpdMetaLabelFormat.ZPL300 => DbDpdMetaLabelFormat.ZPL300,
            VmDpdMetaLabelFormat.JSON => DbDpdMetaLabelFormat.JSON,
            VmDpdMetaLabelFormat.PS => DbDpdMetaLabelFormat.PS,
            VmDpdMetaLabelFormat.DATA => DbDpdMetaLabelFormat.DATA,
            VmDpdMetaLabelFormat.CLP => DbDpdMetaLabelFormat.CLP,
            VmDpdMetaLabelFormat.HTML => DbDpdMetaLabelFormat.HTML,
            VmDpdMetaLabelFormat.PNG => DbDpdMetaLabelFormat.PNG,
            _ => throw new ArgumentOutOfRangeException(nameof(format), $"Unknown label format: {format}")
        };
    }

    /// <summary>
    /// Reverses ToDb, so FromDb(ToDb(f)) returns f for each listed format and a stored format loads
    /// into the same choice it was saved from. A stored member without an arm here throws when
    /// loaded.
    /// </summary>
    public static VmDpdMetaLabelFormat FromDb(prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaLabelFormat format)
    {
        return format switch
        {
            DbDpdMetaLabelFormat.PDF => VmDpdMetaLabelFormat.PDF,
            DbDpdMetaLabelFormat.EPL => VmDpdMetaLabelFormat.EPL,
            DbDpdMetaLabelFormat.ZPL => VmDpdMetaLabelFormat.ZPL,
            DbDpdMetaLabelFormat.TIFF => VmDpdMetaLabelFormat.TIFF,
            DbDpdMetaLabelFormat.PPR => VmDpdMetaLabelFormat.PPR,
            DbDpdMetaLabelFormat.SPD => VmDpdMetaLabelFormat.SPD,
            DbDpdMetaLabelFormat.Z2D => VmDpdMetaLabelFormat.Z2D,
            DbDpdMetaLabelFormat.THE => VmDpdMetaLabelFormat.THE,
            DbDpdMetaLabelFormat.XML => VmDpdMetaLabelFormat.XML,
            DbDpdMetaLabelFormat.XML2D => VmDpdMetaLabelFormat.XML2D,
            DbDpdMetaLabelFormat.THEPSG => VmDpdMetaLabelFormat.THEPSG,
            DbDpdMetaLabelFormat.ZPLPSG => VmDpdMetaLabelFormat.ZPLPSG,
            DbDpdMetaLabelFormat.ZPL300 => VmDpdMetaLabelFormat.ZPL300,
            DbDpdMetaLabelFormat.JSON => VmDpdMetaLabelFormat.JSON,
            DbDpdMetaLabelFormat.PS => VmDpdMetaLabelFormat.PS,
            DbDpdMetaLabelFormat.DATA => VmDpdMetaLabelFormat.DATA,
            DbDpdMetaLabelFormat.CLP => VmDpdMetaLabelFormat.CLP,
            DbDpdMetaLabelFormat.HTML => VmDpdMetaLabelFormat.HTML,
            DbDpdMetaLabelFormat.PNG => VmDpdMetaLabelFormat.PNG,
            _ => throw new ArgumentOutOfRangeException(nameof(format), $"Unknown label format: {format}")
        };
    }
}
