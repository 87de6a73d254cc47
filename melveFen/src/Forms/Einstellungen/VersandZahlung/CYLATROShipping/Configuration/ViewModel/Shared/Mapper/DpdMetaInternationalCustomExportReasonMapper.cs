/*
 * Converts customs export reasons for DPD Meta international shipments between the view enum and
 * the stored enum. ToDb and FromDb map Sale, Replace and Gift by name one to one, so a round trip
 * returns the starting value. Any other value throws ArgumentOutOfRangeException with the value in
 * its message, so a new reason must be added to both switches.
 */
using System;
using viewEnum = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using dbEnums = prireTec.classes.Models.Shipping.Enum.DPDMeta;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper
{
    public static class DpdMetaInternationalCustomExportReasonMapper
    {
        /// <summary>
        /// Matching is by member name, not numeric value, so the two enums may number their members
        /// differently without breaking the mapping.
        /// </summary>
        public static dbEnums.DpdMetaInternationalCustomExportReasons ToDb(viewEnum.DpdMetaInternationalCustomExportReasons distrType)
        {
            return distrType switch
            {
                viewEnum.DpdMetaInternationalCustomExportReasons.Sale => dbEnums.DpdMetaInternationalCustomExportReasons.Sale,
                viewEnum.DpdMetaInternationalCustomExportReasons.Replace => dbEnums.DpdMetaInternationalCustomExportReasons.Replace,
                viewEnum.DpdMetaInternationalCustomExportReasons.Gift => dbEnums.DpdMetaInternationalCustomExportReasons.Gift,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unknown export reason: {distrType}")
            };
        }

        /// <summary>
        /// A stored value outside the three known reasons, for example an integer cast to the enum,
        /// throws here rather than producing a view value.
        /// </summary>
        public static viewEnum.DpdMetaInternationalCustomExportReasons FromDb(dbEnums.DpdMetaInternationalCustomExportReasons distrType)
        {
            return distrType switch
            {
                dbEnums.DpdMetaInternationalCustomExportReasons.Sale => viewEnum.DpdMetaInternationalCustomExportReasons.Sale,
                dbEnums.DpdMetaInternationalCustomExportReasons.Replace => viewEnum.DpdMetaInternationalCustomExportReasons.Replace,
                dbEnums.DpdMetaInternationalCustomExportReasons.Gift => viewEnum.DpdMetaInternationalCustomExportReasons.Gift,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unknown export reason: {distrType}")
            };
        }
    }
}
