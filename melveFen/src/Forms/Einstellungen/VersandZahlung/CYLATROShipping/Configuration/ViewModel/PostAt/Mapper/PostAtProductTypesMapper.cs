/*
 * Converts Post AT product codes between two enums, PostAtProductType, which FromDb reads and ToDb
 * returns, and PostAtProductTypes from the view-model Enums namespace. The two methods are static,
 * hold no state, and can be called in any order. They are not exact inverses: both Paket and
 * Paket2 read as PaketOesterreich, and ToDb writes PaketOesterreich back as Paket2. So a value
 * loaded as Paket and saved again comes back as Paket2.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.PostAT;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Mapper;

public static class PostAtProductTypesMapper
{
    /// <summary>
    /// Converts with a single switch and has no fallback. Any value without a case throws instead
    /// of returning a default, including an integer cast to the enum that matches no named member.
    /// </summary>
    public static PostAtProductTypes FromDb(PostAtProductType postAtProductType)
    {
        switch (postAtProductType)
        {
            // Paket and Paket2 (further down) map to the same PaketOesterreich, so after reading,
            // the two codes cannot be told apart.
            case PostAtProductType.Paket:
                return PostAtProductTypes.PaketOesterreich;
            case PostAtProductType.Retourpaket:
                return PostAtProductTypes.Retourpaket;
            case PostAtProductType.Premiumlight:
                return PostAtProductTypes.Premiumlight;
            case PostAtProductType.PremiumSelect:
                return PostAtProductTypes.PremiumSelect;
            case PostAtProductType.Kleinpaket:
                return PostAtProductTypes.Kleinpaket;
            case PostAtProductType.SameDay:
                return PostAtProductTypes.SameDay;
            case PostAtProductType.NextDay:
                return PostAtProductTypes.NextDay;
            // Paket2 joins Paket on PaketOesterreich. Because of this, the reverse lookup in ToDb
            // can pick only one of the two, and it picks Paket2.
            case PostAtProductType.Paket2:
                return PostAtProductTypes.PaketOesterreich;
            case PostAtProductType.PaketInternational:
                return PostAtProductTypes.PaketInternational;
            case PostAtProductType.PaketPremiumInternational:
                return PostAtProductTypes.PaketPremiumInternational;
            case PostAtProductType.CombiFreightOesterreich:
                return PostAtProductTypes.CombiFreightOesterreich;
            case PostAtProductType.CombiFreightInternational:
                return PostAtProductTypes.CombiFreightInternational;
            case PostAtProductType.PaketPremiumOesterreichB2B:
                return PostAtProductTypes.PaketPremiumOesterreichB2B;
            case PostAtProductType.PostExpressOesterreich:
                return PostAtProductTypes.PostExpressOesterreich;
            case PostAtProductType.PostExpressInternational:
                return PostAtProductTypes.PostExpressInternational;
            case PostAtProductType.PaeckchenMmitSendungsverfolgung:
                return PostAtProductTypes.PaeckchenMmitSendungsverfolgung;
            case PostAtProductType.PaketPlusInternationalOutbound:
                return PostAtProductTypes.PaketPlusInternationalOutbound;
            case PostAtProductType.PaketLightInternationalNonBoxableOutbound:
                return PostAtProductTypes.PaketLightInternationalNonBoxableOutbound;
            // Reached for any PostAtProductType that is not listed above. It raises
            // ArgumentOutOfRangeException, which carries only the parameter name and not the value
            // that was passed.
            default:
                throw new ArgumentOutOfRangeException(nameof(postAtProductType));
        }
    }

    /// <summary>
    /// Reverses FromDb case by case, except that PaketOesterreich has just one target.
    /// PostAtProductType.Paket has no case that returns it, so this method never returns Paket.
    /// </summary>
    public static PostAtProductType ToDb(PostAtProductTypes postAtProductType)
    {
        switch (postAtProductType)
        {
            case PostAtProductTypes.Retourpaket:
                return PostAtProductType.Retourpaket;
            case PostAtProductTypes.Premiumlight:
                return PostAtProductType.Premiumlight;
            case PostAtProductTypes.PremiumSelect:
                return PostAtProductType.PremiumSelect;
            case PostAtProductTypes.Kleinpaket:
                return PostAtProductType.Kleinpaket;
            case PostAtProductTypes.SameDay:
                return PostAtProductType.SameDay;
            case PostAtProductTypes.NextDay:
                return PostAtProductType.NextDay;
            // Chooses Paket2 as the saved form of PaketOesterreich. Example: FromDb(Paket) gives
            // PaketOesterreich, and ToDb of that gives Paket2, not Paket. Every other member goes
            // back to its own name.
            case PostAtProductTypes.PaketOesterreich:
                return PostAtProductType.Paket2;
            case PostAtProductTypes.PaketInternational:
                return PostAtProductType.PaketInternational;
            case PostAtProductTypes.PaketPremiumInternational:
                return PostAtProductType.PaketPremiumInternational;
            case PostAtProductTypes.CombiFreightOesterreich:
                return PostAtProductType.CombiFreightOesterreich;
            case PostAtProductTypes.CombiFreightInternational:
                return PostAtProductType.CombiFreightInternational;
            case PostAtProductTypes.PaketPremiumOesterreichB2B:
                return PostAtProductType.PaketPremiumOesterreichB2B;
            case PostAtProductTypes.PostExpressOesterreich:
                return PostAtProductType.PostExpressOesterreich;
            case PostAtProductTypes.PostExpressInternational:
                return PostAtProductType.PostExpressInternational;
            case PostAtProductTypes.PaeckchenMmitSendungsverfolgung:
                return PostAtProductType.PaeckchenMmitSendungsverfolgung;
            case PostAtProductTypes.PaketPlusInternationalOutbound:
                return PostAtProductType.PaketPlusInternationalOutbound;
            case PostAtProductTypes.PaketLightInternationalNonBoxableOutbound:
                return PostAtProductType.PaketLightInternationalNonBoxableOutbound;
            // Any PostAtProductTypes value without a case above ends up here and throws. That
            // includes a member added to that enum later but not added to this switch.
            default:
                throw new ArgumentOutOfRangeException(nameof(postAtProductType));
        }
    }
}
