/*
 * Categories of eBay user messages, and a handler that takes a message as lines of string fields
 * and reports whether it was handled.
 */
namespace melveFen.Classes.Ebay.UserMessages;

using System.Collections.Generic;

using CYLATRO.Framework.Core.Tools.Logging;

public enum MessageType
{
    AuctionEnd,

    AuctionRenewal,

    BestOffer,

    Feedback,

    ItemInfo,

    SellerQuestion
}

internal interface IMessageHandler
{
    bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines);
}
