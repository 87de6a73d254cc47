/*
 * Factory methods that each fill one platform's part of PlattformAbgleichOptionen and leave the
 * other platform's flags false, returning the result through the interface type.
 */
using System;

namespace melveFen.Classes.plattformen;

public static class PlattformAbgleichOptionenBuilder
{
    /// <summary>
    /// Arguments map by position: true goes to MitAmazonAbgleichen, false to MitEbayAbgleichen and
    /// BilderUndBeschreibungenAktualisieren; for example gutschriftErzeugen: true yields only those
    /// two flags set.
    /// </summary>
    public static IPlattformAbgleichOptionen CreateAmazonAbgleichOptionen(
        bool bestellungenAutomatischUebernehmen = false,
        bool gutschriftErzeugen = false,
        bool mfnGutschriftErzeugen = false,
        bool keineMessageboxenAnzeigen = false)
            => new PlattformAbgleichOptionen(
                true,
                bestellungenAutomatischUebernehmen,
                gutschriftErzeugen,
                mfnGutschriftErzeugen,
                false,
                false,
                keineMessageboxenAnzeigen);

    /// <summary>
    /// Named arguments leave every Amazon-related flag at its false default, so only
    /// MitEbayAbgleichen is forced true.
    /// </summary>
    public static IPlattformAbgleichOptionen CreateEbayAbgleichOptionen(
        bool bilderUndBeschreibungenAktualisieren = false,
        bool keineMessageboxenAnzeigen = false,
        bool loadStoreCategories = false,
        bool importShippingProfiles = false,
        bool updateShippingRules = false,
        bool createOrdersForPurchases = false,
        DateTime? modificationTimeFrom = null,
        bool initiatedByWorker = false)
            => new PlattformAbgleichOptionen(
                mitEbayAbgleichen: true,
                bilderUndBeschreibungenAktualisieren: bilderUndBeschreibungenAktualisieren,
                keineMessageboxenAnzeigen: keineMessageboxenAnzeigen,
                loadStoreCategories: loadStoreCategories,
                importShippingProfiles: importShippingProfiles,
                updateShippingRules: updateShippingRules,
                createOrdersForPurchases: createOrdersForPurchases,
                modificationTimeFrom: modificationTimeFrom,
                initiatedByWorker: initiatedByWorker);
}
