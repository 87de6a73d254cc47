/*
 * Updates the live auction figures of stored items from an item-info message. The first line is
 * skipped. Each following line gives item id, current price, bidder count, bid count and high
 * bidder, which are written onto the item found by item id or relisted id and saved.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class ItemInfoHandler : AbstractHandler
    {
        public ItemInfoHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator)
            : base(user, groupedLogEntryCreator)
        {
        }

        #region Overrides of AbstractHandler

        /// <summary>
        /// Bestimmt das Verhalten der Methode, wenn sie in einem eBay-Response gefunden wird
        /// </summary>
        /// <param name="messageLines"></param>
        /// <returns></returns>
        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            IEnumerable<IEnumerable<string>> parameters = messageLines.Skip(1);

            foreach (List<string> args in parameters.Select(list => list.ToList()))
            {
                string itemId = args.ElementAtOrDefault(0) ?? "";
                // Price uses the invariant culture, so "12.50" gives 12.5. The counts use
                // int.Parse with the current culture. Missing fields default to "0", but any
                // non-numeric value throws.
                double price = double.Parse((args.ElementAtOrDefault(1) ?? "0"), CultureInfo.InvariantCulture);
                int numberOfBidders = int.Parse(args.ElementAtOrDefault(2) ?? "0");
                int numberOfBids = int.Parse(args.ElementAtOrDefault(3) ?? "0");
                string highBidderUserId = args.ElementAtOrDefault(4) ?? "";

                // Lines without an item id are skipped and not counted.
                if (itemId.Length > 0)
                {
                    cylatroEbay_item Item = new cylatroEbay_item();
                    Item.fillByItemIDOrRelistedID(itemId);
                    Item.SS_BidCount = numberOfBids;
                    Item.SS_BidderCount = numberOfBidders;
                    Item.SS_CurrentPrice = price;
                    Item.SS_HighBidderUserId = highBidderUserId;
                    Item.updateInDB();
                    GroupedLogEntryCreator.Count(MessageType.ItemInfo);
                }
            }

            return true;
        }

        #endregion
    }
}
