/*
 * Translates payment-info values in both directions between the stored enum and the view-model
 * enum of the same name. Each member is matched by name rather than cast by number, so the two
 * enums may number their members differently. FromDb and ToDb cover the same fourteen members, so
 * a round trip returns the starting value for each of them. Any other value, such as an integer
 * cast into either enum, throws.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper;

/// <summary>
/// The class is stateless and static, so it can be called from any constructor or write-back
/// without setup.
/// </summary>
public static class DhlExpressGwsPaymentInfoMapper
{
    /// <summary>
    /// A stored value is mapped case by case to the view-model member with the same name. For
    /// example, a stored DDP returns the view-model DDP whatever numbers the two enums assign to
    /// it.
    /// </summary>
    public static DhlExpressGwsPaymentInfo FromDb(prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo paymentInfo)
    {
        switch (paymentInfo)
        {
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CFR:
                return DhlExpressGwsPaymentInfo.CFR;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CIF:
                return DhlExpressGwsPaymentInfo.CIF;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CIP:
                return DhlExpressGwsPaymentInfo.CIP;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CPT:
                return DhlExpressGwsPaymentInfo.CPT;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DAF:
                return DhlExpressGwsPaymentInfo.DAF;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DDP:
                return DhlExpressGwsPaymentInfo.DDP;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DDU:
                return DhlExpressGwsPaymentInfo.DDU;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DAP:
                return DhlExpressGwsPaymentInfo.DAP;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DEQ:
                return DhlExpressGwsPaymentInfo.DEQ;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DES:
                return DhlExpressGwsPaymentInfo.DES;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.EXW:
                return DhlExpressGwsPaymentInfo.EXW;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FAS:
                return DhlExpressGwsPaymentInfo.FAS;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FCA:
                return DhlExpressGwsPaymentInfo.FCA;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FOB:
                return DhlExpressGwsPaymentInfo.FOB;
            // This is reached by an undefined numeric value or a member added to the stored enum
            // without a case here. The exception carries only the parameter name, not the
            // offending value.
            default:
                throw new ArgumentOutOfRangeException(nameof(paymentInfo));
        }
    }
    
    /// <summary>
    /// This is the mirror of FromDb with the same fourteen cases, so ToDb(FromDb(x)) equals x for
    /// every listed stored value x.
    /// </summary>
    public static prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo ToDb(DhlExpressGwsPaymentInfo paymentInfo)
    {
        switch (paymentInfo)
        {
            case DhlExpressGwsPaymentInfo.CFR:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CFR;
            case DhlExpressGwsPaymentInfo.CIF:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CIF;
            case DhlExpressGwsPaymentInfo.CIP:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CIP;
            case DhlExpressGwsPaymentInfo.CPT:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.CPT;
            case DhlExpressGwsPaymentInfo.DAF:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DAF;
            case DhlExpressGwsPaymentInfo.DDP:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DDP;
            case DhlExpressGwsPaymentInfo.DDU:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DDU;
            case DhlExpressGwsPaymentInfo.DAP:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DAP;
            case DhlExpressGwsPaymentInfo.DEQ:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DEQ;
            case DhlExpressGwsPaymentInfo.DES:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.DES;
            case DhlExpressGwsPaymentInfo.EXW:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.EXW;
            case DhlExpressGwsPaymentInfo.FAS:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FAS;
            case DhlExpressGwsPaymentInfo.FCA:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FCA;
            case DhlExpressGwsPaymentInfo.FOB:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsPaymentInfo.FOB;
            // A view-model value outside the fourteen listed members throws here, so a caller
            // writing back to a model fails before this property is assigned.
            default:
                throw new ArgumentOutOfRangeException(nameof(paymentInfo));
        }
    }
}
