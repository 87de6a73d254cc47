/*
 * Applies a listing renewal to the stored item. It sets the new end time and, for items without
 * variations, the quantity, marks the item sent with status 3, and logs the change. When no record
 * is found, it logs a missing-item line instead. Either way the message is counted and reported as
 * handled.
 */
using System;
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class AuctionRenewalHandler : AbstractHandler
    {
        public AuctionRenewalHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator) : base(user,
            groupedLogEntryCreator)
        {
        }

        public override bool HandleMessage(System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> messageLines)
        {
            // Fields are item ID, end time and quantity. Missing fields become empty strings, and
            // a quantity that does not parse becomes 0, which is then written to the item.
            var lines = messageLines.FirstOrDefault()?.ToList();

            var itemId = string.Empty;
            var endTime = string.Empty;
            var quantity = 0;

            if (lines != null)
            {
                itemId = lines.ElementAtOrDefault(0) ?? "";
                endTime = lines.ElementAtOrDefault(1) ?? "";
                var elementAt = lines.ElementAtOrDefault(2);
                if (elementAt != null)
                {
                    int.TryParse(elementAt ?? "", out quantity);
                }
            }

            var item = new cylatroEbay_item();
            item.fillByItemIDOrRelistedID(itemId);

            if (item.kItem != 0)
            {
                // DateTime.Parse throws on an empty or unreadable end time. ToLocalTime treats a
                // parsed time without zone information as UTC.
                item.EndTime = DateTime.Parse(endTime).ToLocalTime();

                // Items with variations keep their stored quantity.
                if (!item.VariationenAktiv)
                {
                    item.Quantity = quantity;
                }

                item.Sent = "Y";
                item.Status = 3;
                item.updateInDB();

                cylatroEbay_log.Log(String.Format(EbayResources.AuctionRenewalHandler_HandleMessage_Auktion_wurde_verlängert____0_____1__, item.Title, item.ItemID));
            }
            else
            {
                cylatroEbay_log.Log(String.Format(EbayResources.AuctionRenewalHandler_HandleMessage_Auktion_wurde_verlängert___0_____1___ITEM_Fehlt_, item.Title, item.ItemID));
            }
            GroupedLogEntryCreator.Count(MessageType.AuctionRenewal);
            return true;
        }
    }
}
