/*
 * Drains the per-user message queue table. Each pass loads the oldest row not yet marked deleted,
 * parses its body with MessageCsvParser, picks a handler from the type in the first field, and
 * passes it the remaining lines. Each row is then flagged in nDel: 1 when the handler returned
 * true, and 2 when it returned false or no handler exists. All handlers share the user and the
 * GroupedLogEntryCreator given to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ebay.UserMessages.MessageHandlers;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages
{
    public class MessageHandlerForwarder
    {
        private readonly cylatroEbay_user _ebayUser;
        private readonly GroupedLogEntryCreator _groupedLogEntryCreator;

        public MessageHandlerForwarder(cylatroEbay_user ebayUser, GroupedLogEntryCreator groupedLogEntryCreator)
        {
            _ebayUser = ebayUser;
            _groupedLogEntryCreator = groupedLogEntryCreator;
        }

        /// <summary>
        /// Returns the key of the last row processed, or 0 when the user had no queued rows. The
        /// loop ends when the loaded row's key is 0, which is how an empty result is recognised.
        /// </summary>
        public long HandleMessages()
        {
            long id = 0;

            while (true)
            {
                var message = LoadNextMessageFromDb();
                if (message.kEbayDataUserOutputQueue == 0)
                {
                    break;
                }

                var lines = MessageCsvParser.Parse(message.cMessage).ToList();
                // The first field of the first parsed line names the message type. An empty body
                // yields an empty type, which maps to no handler.
                var type = lines.FirstOrDefault()?.FirstOrDefault() ?? string.Empty;
                var messageLines = lines.Skip(1).ToList();

                // A missing handler gives null, which counts as failure.
                var success = ForwardMessage(type, messageLines) ?? false;
                // Flagging the row moves the next query on to the following row; without it, the
                // same row would be loaded on every pass.
                MarkMessageAsDeleted(message.kEbayDataUserOutputQueue, success ? 1 : 2);
                id = message.kEbayDataUserOutputQueue;
            }

            return id;
        }

        private cylatroEbay_usermessagequeue LoadNextMessageFromDb()
        {
            var tQueue = new cylatroEbay_usermessagequeue();
            tQueue.fillFromDB($"SELECT TOP 1 * FROM ebay_usermessagequeue WHERE nDel=0 AND kEbayUser={_ebayUser.kEbayuser} ORDER BY kEbayDataUserOutputQueue ASC");

            return tQueue;
        }

        private void MarkMessageAsDeleted(long id, int flag)
        {
            prireTec.DB.executeNonQuery($"UPDATE ebay_usermessagequeue SET nDel={flag} WHERE kEbayDataUserOutputQueue={id}");
        }

        /// <summary>
        /// Known types get a handler built with the shared user and counter, and the types listed
        /// under the NullHandler cases get a NullHandler. Any other string, including an empty one,
        /// returns null. Matching is exact and case-sensitive.
        /// </summary>
        private IMessageHandler? GetHandlerByType(string type)
        {
            switch (type)
            {
                case "GETMYEBAYSELLING":
                    return new ItemInfoHandler(_ebayUser, _groupedLogEntryCreator);
                case "Auktionsende":
                    return new AuctionEndHandler(_ebayUser, _groupedLogEntryCreator);
                case "AskSellerQuestion":
                    return new SellerQuestionHandler(_ebayUser, _groupedLogEntryCreator);
                case "Feedback":
                    return new FeedbackHandler(_ebayUser, _groupedLogEntryCreator);
                case "GETSTORE":
                    return new GetStoreHandler(_ebayUser, _groupedLogEntryCreator);
                case "Auktionsverlaengerung":
                    return new AuctionRenewalHandler(_ebayUser, _groupedLogEntryCreator);
                case "BestOffer":
                    return new BestOfferHandler(_ebayUser, _groupedLogEntryCreator);
                case "ADDMEMBERMESSAGE":
                    return new AddMemberMessageHandler(_ebayUser, _groupedLogEntryCreator);

                //Nullhandler
                case "ALIENTRANSACTION":
                case "ea_co_pp_zahlung":
                case "ShippingProfiles":
                case "eBayCheckout":
                case "GETSELLERTRANSACTIONS":
                case "GETALIENITEMS":
                    return new NullHandler();

                default:
                    return null;
            }
        }

        private bool? ForwardMessage(string type, IEnumerable<IEnumerable<string>> messageLines)
        {
            return GetHandlerByType(type)?.HandleMessage(messageLines);
        }
    }
}
