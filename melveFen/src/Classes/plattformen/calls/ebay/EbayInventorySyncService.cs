/*
 * Declares two plain data holders for eBay inventory work. One carries an item's kItem, eBay
 * ItemID, SKU, Quantity, kEigenschaftKombi and ListingDuration. The other carries an item's
 * EndTime, ItemID and nAngebotAktiv.
 */
#nullable disable
using System;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung;

namespace melveFen.Classes.plattformen.calls.ebay;

public class eBayInventoryStatusObject {
    public int kItem;
    public long ItemID;
    public string SKU;
    public int Quantity;
    public int kEigenschaftKombi;
    public string ListingDuration;

    /// <summary>
    /// Copies each argument into the field of the same name.
    /// </summary>
    public eBayInventoryStatusObject(int kItem, long ItemID, string SKU, int Quantity, int kEigenschaftKombi, string ListingDuration) {
        this.kItem = kItem;
        this.ItemID = ItemID;
        this.SKU = SKU;
        this.Quantity = Quantity;
        this.kEigenschaftKombi = kEigenschaftKombi;
        this.ListingDuration = ListingDuration;
    }
}

internal class eBayItemLaufzeit {
    public DateTime EndTime;
    public long ItemID;
    public int nAngebotAktiv;
}
