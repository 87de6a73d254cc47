/*
 * Handles the end of a listing. It finds the stored item by the ID in the first field, decides its
 * new status from the remaining stock, saves it, then counts the message and writes a log line.
 * Messages without an item ID are reported as handled without any change. Past those checks,
 * HandleMessage returns true whether or not the item was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class AuctionEndHandler : AbstractHandler
    {
         public AuctionEndHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator) : base(user,
             groupedLogEntryCreator)
        {
        }

        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            var line = messageLines.FirstOrDefault();
            if (line is null)
            {
                return true;
            }

            var itemId = line.ElementAtOrDefault(0) ?? "";

            if (itemId.Length == 0)
            {
                return true;
            }

            var item = new cylatroEbay_item();
            item.fillByItemIDOrRelistedID(itemId);

            // Only an exact ItemID match with a stored key is updated. A record loaded with a
            // different ItemID is left unchanged, but the message is still counted and logged.
            if (item.ItemID == itemId && item.kItem > 0)
            {
                CheckAllTransaktions(item);

                // A status of 4 set by CheckAllTransaktions is kept; every other case becomes 5.
                if (item.Status != 4)
                {
                    item.Status = 5;
                }

                item.updateInDB();
                item.logInsertInDb();
            }
            GroupedLogEntryCreator.Count(MessageType.AuctionEnd);

            cylatroEbay_log.Log(String.Format(EbayResources.AuctionEndHandler_HandleMessage_Auktion_abgelaufen___0_____1__, item.Title, item.ItemID));

            return true;
        }

        /// <summary>
        /// Sets Status to 4 when no stock is left. Stock is the item's Quantity, or, with
        /// variations, the sum of fAnzahl over its ebay_item2kombi rows; for example, rows of 2, 0
        /// and 1 give 3 and leave the status alone. GTC listings, compared case-insensitively, get
        /// 4 only when the owning user's nOutOfStockControl is below 1. Every other duration gets 4
        /// whenever stock is zero or negative.
        /// </summary>
        private void CheckAllTransaktions(cylatroEbay_item item)
        {
            if (item.kItem == 0)
            {
                return;
            }

            var freeStock = item.Quantity;
            // The user is loaded from the item's own kEbayuser, not taken from the handler's User.
            var user = new cylatroEbay_user(item.kEbayuser);

            if (item.nVariationenAktiv > 0)
            {
                var combinations = new cylatroEbay_item2kombiList();
                combinations.fillListFromDB($"SELECT * FROM dbo.ebay_item2kombi WHERE ebay_item2kombi.kItem = '{item.kItem}'");

                freeStock = combinations.Sum(combination => Convert.ToInt32(combination.fAnzahl));
            }

            if (freeStock <= 0)
            {
                if (item.ListingDuration.ToLower().Equals("gtc"))
                {
                    if (user.nOutOfStockControl < 1)
                    {
                        item.Status = 4;
                    }
                }
                else
                {
                    item.Status = 4;
                }
            }
        }
    }
}
