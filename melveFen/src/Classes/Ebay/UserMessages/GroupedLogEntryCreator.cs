/*
 * Tallies eBay user messages per message type while a batch is processed, then turns the tallies
 * into one summary log entry per type. The same instance is given to MessageHandlerForwarder,
 * which passes it to each handler it creates. Handlers call Count for the messages they process,
 * and WriteLogMessages is called afterwards to report the totals.
 */
using System.Collections.Generic;
using melveFen.Forms.Ebay.Resources;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

namespace melveFen.Classes.Ebay.UserMessages
{
    public class GroupedLogEntryCreator
    {
        /// <summary>
        /// Keys are seeded in the constructor, and their values change only through Count.
        /// </summary>
        private readonly Dictionary<MessageType, int> _occurenceCounter;

        public GroupedLogEntryCreator()
        {
            // Only these six types have entries. Count with any other MessageType throws
            // KeyNotFoundException, because ++ on the indexer reads the value first.
            _occurenceCounter = new Dictionary<MessageType, int>
            {
                {MessageType.AuctionEnd, 0 },
                {MessageType.AuctionRenewal, 0 },
                {MessageType.BestOffer, 0 },
                {MessageType.Feedback, 0 },
                {MessageType.ItemInfo, 0 },
                {MessageType.SellerQuestion, 0 }
            };
        }

        public void Count(MessageType messageType)
        {
            _occurenceCounter[messageType]++;
        }

        /// <summary>
        /// Writes one Success entry per type whose count is above zero, in this fixed order, each
        /// under the given user. Example: three AuctionEnd counts and one Feedback count produce
        /// two entries, formatted with 3 and 1, and types still at zero write nothing. Counters are
        /// not reset, so a second call writes the same entries again.
        /// </summary>
        public void WriteLogMessages(ILogManager logManager, string user)
        {
            if (_occurenceCounter[MessageType.AuctionEnd] > 0)
            {
                logManager.WriteLog(user,
                    string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages__0__beendete_Auktionen_abgeholt, _occurenceCounter[MessageType.AuctionEnd]),
                    LogEntry.Type.Success);
            }

            if (_occurenceCounter[MessageType.AuctionRenewal] > 0)
            {
                logManager.WriteLog(user, string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages__0__Auktionen_wurden_verlängert, _occurenceCounter[MessageType.AuctionRenewal]), LogEntry.Type.Success);
            }

            if (_occurenceCounter[MessageType.BestOffer] > 0)
            {
                logManager.WriteLog(user, string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages__0__Preisvorschläge_erhalten, _occurenceCounter[MessageType.BestOffer]), LogEntry.Type.Success);
            }

            if (_occurenceCounter[MessageType.Feedback] > 0)
            {
                logManager.WriteLog(user, string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages__0__Bewertungen_erhalten, _occurenceCounter[MessageType.Feedback]), LogEntry.Type.Success);
            }

            if (_occurenceCounter[MessageType.ItemInfo] > 0)
            {
                logManager.WriteLog(user, string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages_Informationen_zu__0__Angeboten_abgeholt, _occurenceCounter[MessageType.ItemInfo]), LogEntry.Type.Success);
            }

            if (_occurenceCounter[MessageType.SellerQuestion] > 0)
            {
                logManager.WriteLog(user, string.Format(EbayResources.GroupedLogEntryCreator_WriteLogMessages__0__Fragen_zu_Angeboten_abgeholt, _occurenceCounter[MessageType.SellerQuestion]), LogEntry.Type.Success);
            }
        }
    }
}
