/*
 * Passes DPD Meta cash-on-delivery amount types through a switch in each direction. ToDb and
 * FromDb both take and return the stored enum, so each returns its input unchanged for Unknown,
 * CashPayment, CheckPayment and DebitCard. Any other value throws ArgumentOutOfRangeException, and
 * the message names that value, so a new member needs an arm in both switches.
 */
using System;
using viewEnum = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using dbEnums = prireTec.classes.Models.Shipping.Enum.DPDMeta;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper
{
    public static class DpdMetaCodAmountTypesMapper
    {
        /// <summary>
        /// Example: CheckPayment comes back as CheckPayment; an integer cast to the enum that
        /// matches none of the four members throws with a message such as "Unknown COD type: "
        /// followed by its number.
        /// </summary>
        public static dbEnums.DpdMetaCodAmountType ToDb(dbEnums.DpdMetaCodAmountType distrType)
        {
            return distrType switch
            {
                dbEnums.DpdMetaCodAmountType.Unknown => dbEnums.DpdMetaCodAmountType.Unknown,
                dbEnums.DpdMetaCodAmountType.CashPayment => dbEnums.DpdMetaCodAmountType.CashPayment,
                dbEnums.DpdMetaCodAmountType.CheckPayment => dbEnums.DpdMetaCodAmountType.CheckPayment,
                dbEnums.DpdMetaCodAmountType.DebitCard => dbEnums.DpdMetaCodAmountType.DebitCard,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unknown COD type: {distrType}")
            };
        }

        /// <summary>
        /// Uses the same four arms as ToDb, so any value accepted here also passes ToDb unchanged.
        /// </summary>
        public static dbEnums.DpdMetaCodAmountType FromDb(dbEnums.DpdMetaCodAmountType distrType)
        {
            return distrType switch
            {
                dbEnums.DpdMetaCodAmountType.Unknown => dbEnums.DpdMetaCodAmountType.Unknown,
                dbEnums.DpdMetaCodAmountType.CashPayment => dbEnums.DpdMetaCodAmountType.CashPayment,
                dbEnums.DpdMetaCodAmountType.CheckPayment => dbEnums.DpdMetaCodAmountType.CheckPayment,
                dbEnums.DpdMetaCodAmountType.DebitCard => dbEnums.DpdMetaCodAmountType.DebitCard,
                _ => throw new ArgumentOutOfRangeException(nameof(distrType), $"Unknown COD type: {distrType}")
            };
        }
    }
}
