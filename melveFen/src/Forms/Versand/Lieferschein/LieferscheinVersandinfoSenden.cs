/*
 * Publishes shipping information for one delivery note to the sales channels of its order. The
 * constructor loads the delivery note, its positions, the order, the order's positions and the
 * first shipment row of the note, then dispatches at once. Creating an instance is the whole
 * operation, and there is no separate call. Online orders are flagged and queued for the shop.
 * eBay orders get tracking-upload entries in the outgoing eBay queue, either per matched position
 * or else per stored eBay transaction. Amazon orders get one shipment row per matched position
 * plus status updates, and every entry written is also logged.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.utils;
using Queue = prireTec.classes.solsaTec.utils.Queue;

using System;
using System.Collections.Generic;
using System.Globalization;

namespace melveFen.Forms.Versand.Lieferschein
{
    public class LieferscheinVersandinfoSenden
    {
        private cylatroLieferschein _klsLieferschein;
        private cylatroBestellung _klsBestellung;
        /// <summary>
        /// Positions of the loaded delivery note; each is paired with an order position by equal
        /// kBestellPos.
        /// </summary>
        private cylatroLieferscheinposList _klsLieferscheinpose;
        /// <summary>
        /// Order positions; filled only when the order was found, otherwise left null.
        /// </summary>
        private cylatroBestellposList _klsBestellpose;
        /// <summary>
        /// First shipment row of the delivery note; it supplies the tracking code, the logistics id
        /// and the creation date to every entry written.
        /// </summary>
        private cylatroVersand _klsVersand;

        /// <summary>
        /// Loads everything and sends at once. An id that yields no delivery note (kLieferschein
        /// &lt;= 0) returns before any further query and sends nothing.
        /// </summary>
        public LieferscheinVersandinfoSenden(int kLieferschein)
        {
            this._klsLieferschein = new cylatroLieferschein();
            this._klsLieferschein.fillFromDB(kLieferschein);
            if ((this._klsLieferschein.kLieferschein <= 0))
            {
                return;
            }

            this._klsLieferscheinpose = new cylatroLieferscheinposList();
            this._klsLieferscheinpose.fillListFromDB(("kLieferschein = " + this._klsLieferschein.kLieferschein), true);

            this._klsBestellung = new cylatroBestellung();
            this._klsBestellung.fillFromDB(this._klsLieferschein.kBestellung);
            if (this._klsBestellung.kBestellung > 0)
            {
                this._klsBestellpose = new cylatroBestellposList();
                this._klsBestellpose.fillListFromDB(("kBestellung = " + this._klsBestellung.kBestellung), true);
            }

            this._klsVersand = new cylatroVersand();
            // LIMIT 0, 1 keeps only the first shipment row when a delivery note has several.
            this._klsVersand.fillFromDB(("kLieferschein = " + this._klsLieferschein.kLieferschein + " LIMIT 0, 1"), true);
            this.mach_Versandinfos();
        }

        private void mach_Versandinfos()
        {
            // Online orders are marked with cInet = "Y" and get a queue entry whose value is the
            // delivery note id, independent of the platform branch below.
            if (this._klsBestellung.kInetBestellung > 0)
            {
                this._klsBestellung.cInet = "Y";
                this._klsBestellung.updateInDB();

                var queue = new cylatroQueue();
                queue.kShop = this._klsBestellung.kShop;
                queue.kPlattform = 0;
                queue.cName = "speedshipping";
                queue.kWert = this._klsLieferschein.kLieferschein;
                queue.nAction = (short)Queue.Actions.InsertOrUpdate;
                queue.insertInDB();
            }

            // Only eBay and the inclusive range of Amazon platform codes send anything more; other
            // platforms stop after the shop queue step.
            if ((this._klsBestellung.nPlatform == (short)ORDER_PLATFORM.EBAY))
            {
                this.mach_Versandinfos_eBay();
            }
            else if ((this._klsBestellung.nPlatform >= (short)ORDER_PLATFORM.AMAZON &&this._klsBestellung.nPlatform <= (short)ORDER_PLATFORM.AMAZON_SELLERCENTRAL))
            {
                this.mach_Versandinfos_amazon();
            }
        }

        /// <summary>
        /// Queues one UploadTrackingInfo entry per delivery note position that matches an order
        /// position with an item id. If none qualifies, it falls back to the order's stored eBay
        /// transactions. Example: two note positions, one matching an order position with an item
        /// id and one whose match has an empty item id, give one queue entry and no fallback.
        /// </summary>
        private void mach_Versandinfos_eBay()
        {
            var found = false;
            foreach (var klsLieferscheinpos in this._klsLieferscheinpose)
            {
                foreach (var klsBestellpos in this._klsBestellpose)
                {
                    if (klsBestellpos.kBestellPos != klsLieferscheinpos.kBestellPos)
                    {
                        continue;
                    }
                    // break rather than continue: the first order position with the matching
                    // kBestellPos decides, so an empty item id ends the search for this note
                    // position without an entry.
                    if (string.IsNullOrEmpty(klsBestellpos.cItemID))
                    {
                        break;
                    }
                    // Stays 0 when the item id does not parse as an integer; the entry is still
                    // queued with user 0.
                    var kEbayUserNr = 0;
                    var itemIdSql = ItemIdLiteral(klsBestellpos.cItemID);
                    if (itemIdSql != null)
                    {
                        var eiInfo = new cylatroEbay_item();
                        eiInfo.fillFromDB("ItemID = " + itemIdSql + " LIMIT 0, 1", true);
                        // kItem 0 means no row was found in the own item table, so the seller
                        // account is taken from the alien item table instead.
                        if (eiInfo.kItem == 0)
                        {
                            var ealienI = new cylatroEbay_alienitem();
                            ealienI.fillFromDB("cItemID = " + itemIdSql + " LIMIT 0, 1", true);
                            kEbayUserNr = ealienI.kEbayuser;
                        }
                        else
                        {
                            kEbayUserNr = eiInfo.kEbayuser;
                        }
                    }
                    var kQueued = new cylatroEbay_queue_out();
                    // The carrier code is set only when the shipment has a logistics id and that
                    // row carries an eBay code; the logistics row is reloaded for every entry.
                    if (this._klsVersand.kLogistik > 0)
                    {
                        var klog = new cylatroLogistik();
                        klog.fillFromDB(this._klsVersand.kLogistik);
                        if (!string.IsNullOrEmpty(klog.cEbayCC))
                        {
                            kQueued.cCarrierCode = klog.cEbayCC;
                        }
                    }
                    kQueued.cIdentcode = this._klsVersand.cIdentCode;
                    kQueued.ItemID = klsBestellpos.cItemID;
                    kQueued.TransactionID = klsBestellpos.cTransactionID;
                    kQueued.kEbayUser = kEbayUserNr;
                    kQueued.nType = (short)eBayAction.UploadTrackingInfo;
                    kQueued.saveInDB();

                    //---Logausgabe---
                    var lausgabe = string.Format("Lieferschein-Versandinformations-Sender - Lieferschein: {0} ({1}) erstellt am: {2} - News im eBay Export, Artikel: {3}, Transaktionsnr.: {4}, Tracking-Nr.: {5}", this._klsLieferschein.cLieferscheinNr, this._klsLieferschein.kLieferschein, this._klsVersand.dErstellt, klsBestellpos.cItemID, klsBestellpos.cTransactionID, this._klsVersand.cIdentCode);
                    zenreNo.Log(lausgabe, zenreNo.Typ.Info, zenreNo.Vorgang.Eingabe, 0);
                    found = true;
                    // Stops at the first matching order position, so each note position yields at
                    // most one entry.
                    break;
                }
            }
            // The transaction fallback runs only when no position produced an entry.
            if (found)
            {
                return;
            }
            var etrans = new cylatroEbay_transactionList();
            etrans.fillListFromDB("kBestellung = " + this._klsBestellung.get("kBestellung", true), true);
            foreach (var eTrans in etrans)
            {
                var kEbayUserNr = 0;
                var transItemIdSql = ItemIdLiteral(eTrans.ItemID);
                // Unlike the loop above, the transaction's kAlien flag picks the table that
                // supplies the seller account, not a failed lookup; an unparsable item id leaves
                // the account 0.
                if (transItemIdSql == null)
                {
                }
                else if (eTrans.kAlien == 0)
                {
                    var eInfo = new cylatroEbay_item();
                    eInfo.fillFromDB("ItemID = " + transItemIdSql + ";", true);
                    kEbayUserNr = eInfo.kEbayuser;
                }
                else
                {
                    var alienI = new cylatroEbay_alienitem();
                    alienI.fillFromDB("cItemID = " + transItemIdSql + ";", true);
                    kEbayUserNr = alienI.kEbayuser;
                }
                var kQueued = new cylatroEbay_queue_out();
                if (this._klsVersand.kLogistik > 0)
                {
                    var klog = new cylatroLogistik();
                    klog.fillFromDB(this._klsVersand.kLogistik);
                    if (!string.IsNullOrEmpty(klog.cEbayCC))
                    {
                        kQueued.cCarrierCode = klog.cEbayCC;
                    }
                }
                kQueued.cIdentcode = this._klsVersand.cIdentCode;
                kQueued.ItemID = eTrans.ItemID;
                kQueued.TransactionID = eTrans.TransactionID;
                kQueued.kEbayUser = kEbayUserNr;
                kQueued.nType = (short)eBayAction.UploadTrackingInfo;
                kQueued.saveInDB();

                //---Logausgabe---
                var lausgabe = string.Format("Lieferschein-Versandinformations-Sender - Bestellung: {0} ({1}) erstellt am: {2} - News im eBay Export, Artikel: {3}, Transaktionsnr.: {4}, Tracking-Nr.: {5}", this._klsBestellung.cBestellNr, this._klsBestellung.kBestellung, this._klsVersand.dErstellt, eTrans.ItemID, eTrans.TransactionID, this._klsVersand.cIdentCode);
                zenreNo.Log(lausgabe, zenreNo.Typ.Info, zenreNo.Vorgang.Eingabe, 0);
            }
        }

        /// <summary>
        /// Turns an item id into the decimal text of a long for splicing into SQL filters, or
        /// returns null when it is null or not an integer. NumberStyles.Integer allows surrounding
        /// whitespace and a leading sign. Example: " 0123 " parses to 123 and returns "123", while
        /// "12a" returns null.
        /// </summary>
        private static string ItemIdLiteral(object itemId)
        {
            long value;
            if (itemId == null || !long.TryParse(Convert.ToString(itemId, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return null;
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes an Amazon shipment row for each delivery note position whose matching order
        /// position links to an Amazon order position without a fulfillment center id. It then
        /// marks that Amazon position as shipped and sets the status of its Amazon order.
        /// </summary>
        private void mach_Versandinfos_amazon()
        {
            cylatroLogistik klog = null;
            // The logistics row is loaded once for all positions; without it, carrier code and
            // name keep whatever the new record starts with.
            if ((this._klsVersand != null) && this._klsVersand.kLogistik > 0)
            {
                klog = new cylatroLogistik();
                klog.fillFromDB(this._klsVersand.kLogistik);
            }
            foreach (var klsLieferscheinpos in this._klsLieferscheinpose)
            {
                foreach (var klsBestellpos in this._klsBestellpose)
                {
                    if (klsBestellpos.kBestellPos != klsLieferscheinpos.kBestellPos)
                    {
                        continue;
                    }

                    //---Insert Amazon Bestellung Versand"
                    var pf_amaz_order_versand = new cylatroPf_amazon_bestellung_versand();
                    // Positions without an Amazon link get no shipment row; the break moves on to
                    // the next delivery note position.
                    if (klsBestellpos.kAmazonBestellungPos <= 0)
                    {
                        break;
                    }

                    var pf_amaz_order_pos = new cylatroPf_amazon_bestellungpos();
                    pf_amaz_order_pos.fillFromDB(klsBestellpos.kAmazonBestellungPos);
                    // Amazon positions that carry a fulfillment center id are skipped the same
                    // way.
                    if (!string.IsNullOrEmpty(pf_amaz_order_pos.cFulfillmentCenterId))
                    {
                        break;
                    }
                    pf_amaz_order_versand.kAmazonBestellungPos = klsBestellpos.kAmazonBestellungPos;
                    pf_amaz_order_versand.kLieferschein = this._klsLieferschein.kLieferschein;
                    pf_amaz_order_versand.kBenutzer = DB.kAngemeldeterBenutzer;
                    if (klog != null)
                    {
                        pf_amaz_order_versand.cCarrierCode = klog.cAmazonCC;
                        pf_amaz_order_versand.cCarrierName = klog.cName;
                    }
                    pf_amaz_order_versand.cTrackingNumber = this._klsVersand.cIdentCode;
                    pf_amaz_order_versand.set("dShipDate", this._klsVersand.dErstellt.ToShortDateString());
                    // The quantity comes from the delivery note position, not from the order
                    // position.
                    pf_amaz_order_versand.nQuantity = Convert.ToInt32(klsLieferscheinpos.fAnzahl);

                    // Normalizes carrier data. An empty code drops the tracking number, any code
                    // other than "Other" drops the name, and a remaining name forces "Other".
                    // Example: code "DHL" with name "DHL Paket" keeps "DHL" with an empty name,
                    // while code "Other" with name "Hermes" keeps both.
                    if (pf_amaz_order_versand.cCarrierCode.Length < 1)
                    {
                        pf_amaz_order_versand.cTrackingNumber = "";
                    }
                    if (pf_amaz_order_versand.cCarrierCode != "Other")
                    {
                        pf_amaz_order_versand.cCarrierName = "";
                    }
                    if (pf_amaz_order_versand.cCarrierName.Length > 0)
                    {
                        pf_amaz_order_versand.cCarrierCode = "Other";
                    }
                    pf_amaz_order_versand.insertInDB();

                    // The shipped flag is set in memory here and saved below only if the Amazon
                    // position was actually found (id > 0).
                    pf_amaz_order_pos.nVersandt = 1;

                    if(pf_amaz_order_pos.kAmazonBestellung > 0)
                    {
                        // Sets the status of the whole Amazon order directly by SQL to the integer
                        // value of WaitingForPayment; this repeats for every shipped position of
                        // the same order.
                        DB.executeCommandSQL("UPDATE tpfamazon_bestellung SET nStatus = " + (int)AmazonOrderStatus.WaitingForPayment + " WHERE kAmazonBestellung = " + pf_amaz_order_pos.kAmazonBestellung);
                    }

                    if(pf_amaz_order_pos.kAmazonBestellungPos > 0)
                    {
                        pf_amaz_order_pos.updateInDB();
                    }

                    //---Logausgabe---
                    var lausgabe = string.Format("Lieferschein-Versandinformations-Sender - Lieferschein: {0} ({1}) erstellt am: {2} - News im Amazon-MarketplaceWebService, Bestellpos.: {3}, Tracking-Nr.: {4}", this._klsLieferschein.cLieferscheinNr, this._klsLieferschein.kLieferschein, this._klsVersand.dErstellt, klsBestellpos.cOrderItemId, this._klsVersand.cIdentCode);
                    zenreNo.Log(lausgabe, zenreNo.Typ.Info, zenreNo.Vorgang.Eingabe, 0);
                    // One shipment row per delivery note position, taken from the first matching
                    // order position.
                    break;
                }
            }
        }
    }
}
