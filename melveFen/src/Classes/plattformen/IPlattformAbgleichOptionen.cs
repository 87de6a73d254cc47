/*
 * Carries the switches for a marketplace sync run. They set which platforms to sync, whether
 * orders and credit notes are created, and which optional eBay data is loaded or updated. They
 * also hold an optional modification start time, worker origin and message-box suppression.
 */
using System;

namespace melveFen.Classes.plattformen;

public interface IPlattformAbgleichOptionen
{
    bool MitAmazonAbgleichen { get; }
    bool BestellungenAutomatischUebernehmen { get; }
    bool GutschriftErzeugen { get; }
    bool MfnGutschriftErzeugen { get; }
    bool MitEbayAbgleichen { get; }
    bool LoadStoreCategories { get; set; }
    bool ImportShippingProfiles { get; set; }
    bool UpdateShippingRules { get; set; }
    bool CreateOrdersForPurchases { get; set; }
    bool BilderUndBeschreibungenAktualisieren { get; set; }
    DateTime? ModificationTimeFrom { get; set; }
    bool InitiatedByWorker { get; set; }
    bool KeineMessageboxenAnzeigen { get; }
}
