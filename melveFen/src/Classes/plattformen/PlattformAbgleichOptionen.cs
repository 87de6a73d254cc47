/*
 * Carries the switches for one platform sync run as a value type: the constructor copies each
 * optional argument, all defaulting to false or null, into a property. The Amazon flags, the eBay
 * flag and the message-box flag are get-only, while the other settings keep setters and can still
 * be changed after construction.
 */
using System;

namespace melveFen.Classes.plattformen;

public struct PlattformAbgleichOptionen : IPlattformAbgleichOptionen
{
    /// <summary>
    /// Calling it without arguments gives every flag false and ModificationTimeFrom null, which
    /// equals default(PlattformAbgleichOptionen); the argument order matters because the builder
    /// passes its first seven values by position.
    /// </summary>
    public PlattformAbgleichOptionen(
        bool mitAmazonAbgleichen = false,
        bool bestellungenAutomatischUebernehmen = false,
        bool gutschriftErzeugen = false,
        bool mfnGutschriftErzeugen = false,
        bool mitEbayAbgleichen = false,
        bool bilderUndBeschreibungenAktualisieren = false,
        bool keineMessageboxenAnzeigen = false,
        bool loadStoreCategories = false,
        bool importShippingProfiles = false,
        bool updateShippingRules = false,
        bool createOrdersForPurchases = false,
        DateTime? modificationTimeFrom = null,
        bool initiatedByWorker = false)
    {
        MitAmazonAbgleichen = mitAmazonAbgleichen;
        BestellungenAutomatischUebernehmen = bestellungenAutomatischUebernehmen;
        GutschriftErzeugen = gutschriftErzeugen;
        MfnGutschriftErzeugen = mfnGutschriftErzeugen;
        MitEbayAbgleichen = mitEbayAbgleichen;
        BilderUndBeschreibungenAktualisieren = bilderUndBeschreibungenAktualisieren;
        KeineMessageboxenAnzeigen = keineMessageboxenAnzeigen;
        LoadStoreCategories = loadStoreCategories;
        ImportShippingProfiles = importShippingProfiles;
        UpdateShippingRules = updateShippingRules;
        CreateOrdersForPurchases = createOrdersForPurchases;
        ModificationTimeFrom = modificationTimeFrom;
        InitiatedByWorker = initiatedByWorker;
    }

    public bool MitAmazonAbgleichen { get; }

    public bool BestellungenAutomatischUebernehmen { get; }

    public bool GutschriftErzeugen { get; }

    public bool MfnGutschriftErzeugen { get; }

    public bool MitEbayAbgleichen { get; }

    /// <summary>
    /// Being a struct, an assignment copies the whole value, so setting this or any other settable
    /// property changes only the copy it is called on.
    /// </summary>
    public bool LoadStoreCategories { get; set; }

    public bool ImportShippingProfiles { get; set; }

    public bool UpdateShippingRules { get; set; }

    public bool CreateOrdersForPurchases { get; set; }

    public bool BilderUndBeschreibungenAktualisieren { get; set; }

    public DateTime? ModificationTimeFrom { get; set; }

    public bool InitiatedByWorker { get; set; }

    public bool KeineMessageboxenAnzeigen { get; }
}
