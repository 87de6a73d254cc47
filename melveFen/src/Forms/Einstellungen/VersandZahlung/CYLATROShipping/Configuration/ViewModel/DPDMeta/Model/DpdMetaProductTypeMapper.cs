/*
 * Converts product types between the view-model enum and the persisted enum in both directions.
 * Each named member has one switch arm and is matched by name, not by numeric value. Any value
 * without an arm, such as a number cast to the enum, throws ArgumentOutOfRangeException naming the
 * parameter and the value. A member added to either enum needs an arm in both methods, or
 * converting it throws.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Model;
using DbModel = prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaProduct;
using VmModel = DpdMetaProduct;

public static class DpdMetaProductTypeMapper
{
    public static DbModel ToDb(VmModel productType)
    {
        // For example, VmModel.Express1000 becomes DbModel.Express1000 whatever numbers lie behind
        // the two members.
        return productType switch
        {
            VmModel.Standard => DbModel.Standard,
            VmModel.Kleinpaket => DbModel.Kleinpaket,
            VmModel.Parcelletter => DbModel.Parcelletter,
            VmModel.Express0830 => DbModel.Express0830,
            VmModel.Express1000 => DbModel.Express1000,
            VmModel.Express1200 => DbModel.Express1200,
            VmModel.Express1800 => DbModel.Express1800,
            VmModel.DTyre => DbModel.DTyre,
            VmModel.DB2CTyre => DbModel.DB2CTyre,
            VmModel.InternatMailBag => DbModel.InternatMailBag,
            VmModel.PrivatKunden => DbModel.PrivatKunden,
            _ => throw new ArgumentOutOfRangeException(nameof(productType),
                $"Unknown product type: {productType}")
        };
    }

    public static VmModel FromDb(DbModel productType)
    {
        return productType switch
        {
            DbModel.Standard => VmModel.Standard,
            DbModel.Kleinpaket => VmModel.Kleinpaket,
            DbModel.Parcelletter => VmModel.Parcelletter,
            DbModel.Express0830 => VmModel.Express0830,
            DbModel.Express1000 => VmModel.Express1000,
            DbModel.Express1200 => VmModel.Express1200,
            DbModel.Express1800 => VmModel.Express1800,
            DbModel.DTyre => VmModel.DTyre,
            DbModel.DB2CTyre => VmModel.DB2CTyre,
            DbModel.InternatMailBag => VmModel.InternatMailBag,
            DbModel.PrivatKunden => VmModel.PrivatKunden,
            _ => throw new ArgumentOutOfRangeException(nameof(productType),
                $"Unknown product type: {productType}")
        };
    }
}
