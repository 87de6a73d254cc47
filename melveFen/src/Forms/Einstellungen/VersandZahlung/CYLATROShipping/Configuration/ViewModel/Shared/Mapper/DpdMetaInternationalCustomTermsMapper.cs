/*
 * Converts customs delivery terms for DPD Meta international shipments between the view enum and
 * the stored enum. Both directions map the same seven members by name: None, DAPNotCleared,
 * DDPExcTaxes, DDPIncTaxes, EXW, DAP and DAPDDP. Any other value throws
 * ArgumentOutOfRangeException with a German message naming the value. A term added to one enum
 * must therefore be added to both switches, or converting that value fails.
 */
using viewEnum = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using dbEnums = prireTec.classes.Models.Shipping.Enum.DPDMeta;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper
{
    public static class DpdMetaInternationalCustomTermsMapper
    {
        /// <summary>
        /// None has its own arm and maps to the stored None, so a configuration without terms
        /// round-trips instead of throwing.
        /// </summary>
        public static dbEnums.DpdMetaInternationalCustomTerms ToDb(viewEnum.DpdMetaInternationalCustomTerms distrType)
        {
            // The arms compare enum members rather than their numbers, so the mapping stays
            // correct even if the two enums order their members differently.
            return distrType switch
            {
                viewEnum.DpdMetaInternationalCustomTerms.None => dbEnums.DpdMetaInternationalCustomTerms.None,
                viewEnum.DpdMetaInternationalCustomTerms.DAPNotCleared => dbEnums.DpdMetaInternationalCustomTerms.DAPNotCleared,
                viewEnum.DpdMetaInternationalCustomTerms.DDPExcTaxes => dbEnums.DpdMetaInternationalCustomTerms.DDPExcTaxes,
                viewEnum.DpdMetaInternationalCustomTerms.DDPIncTaxes => dbEnums.DpdMetaInternationalCustomTerms.DDPIncTaxes,
                viewEnum.DpdMetaInternationalCustomTerms.EXW => dbEnums.DpdMetaInternationalCustomTerms.EXW,
                viewEnum.DpdMetaInternationalCustomTerms.DAP => dbEnums.DpdMetaInternationalCustomTerms.DAP,
                viewEnum.DpdMetaInternationalCustomTerms.DAPDDP => dbEnums.DpdMetaInternationalCustomTerms.DAPDDP,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unbekannter Incoterm-Wert: {distrType}"),
            };
        }

        /// <summary>
        /// Example: a stored DDPIncTaxes returns the view DDPIncTaxes, and passing that to ToDb
        /// yields the stored DDPIncTaxes again.
        /// </summary>
        public static viewEnum.DpdMetaInternationalCustomTerms FromDb(dbEnums.DpdMetaInternationalCustomTerms distrType)
        {
            return distrType switch
            {
                dbEnums.DpdMetaInternationalCustomTerms.None => viewEnum.DpdMetaInternationalCustomTerms.None,
                dbEnums.DpdMetaInternationalCustomTerms.DAPNotCleared => viewEnum.DpdMetaInternationalCustomTerms.DAPNotCleared,
                dbEnums.DpdMetaInternationalCustomTerms.DDPExcTaxes => viewEnum.DpdMetaInternationalCustomTerms.DDPExcTaxes,
                dbEnums.DpdMetaInternationalCustomTerms.DDPIncTaxes => viewEnum.DpdMetaInternationalCustomTerms.DDPIncTaxes,
                dbEnums.DpdMetaInternationalCustomTerms.EXW => viewEnum.DpdMetaInternationalCustomTerms.EXW,
                dbEnums.DpdMetaInternationalCustomTerms.DAP => viewEnum.DpdMetaInternationalCustomTerms.DAP,
                dbEnums.DpdMetaInternationalCustomTerms.DAPDDP => viewEnum.DpdMetaInternationalCustomTerms.DAPDDP,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unbekannter Incoterm-Wert: {distrType}"),
            };
        }
    }
}
