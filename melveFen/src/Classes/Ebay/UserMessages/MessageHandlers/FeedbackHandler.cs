/*
 * Stores an incoming eBay rating and, depending on the seller's feedback strategy, answers it with
 * an automatic positive rating for the buyer. HandleMessage maps the first message line onto a
 * cylatroEbay_data_feedback_in record and inserts it. It then loads the matching transaction by
 * item id and transaction id and passes it to CheckFeedback. CheckFeedback stops if an outgoing
 * rating already exists, finds the eBay user owning the item, loads that user's feedback manager
 * and, when its option matches the FeedbackType, calls CreateFeedback. CreateFeedback picks a
 * random text template and inserts an outgoing positive rating for the buyer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class FeedbackHandler : AbstractHandler
    {
        public FeedbackHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator)
            : base(user, groupedLogEntryCreator)
        {
        }

        #region Overrides of AbstractHandler

        /// <summary>
        /// Behandelt die Feedback-Nachrichten
        /// </summary>
        /// <param name="messageLines"></param>
        /// <returns></returns>
        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            bool success = true;
            // Only the first message line is read, and an empty messageLines leaves every field at
            // its default.
            List<string>? arguments = messageLines.FirstOrDefault()?.ToList();

            cylatroEbay_data_feedback_in Feedback = new cylatroEbay_data_feedback_in();

            if (arguments != null)
            {
                // Positional layout: item id, commenting user, score, text, time, type, feedback
                // id, role, transaction id. Missing trailing fields come back as null and are
                // skipped.
                string? itemId = arguments.ElementAtOrDefault(0);
                string? commentingUser = arguments.ElementAtOrDefault(1);
                string? commentingUserScore = arguments.ElementAtOrDefault(2);
                string? commentText = arguments.ElementAtOrDefault(3);
                string? commentTime = arguments.ElementAtOrDefault(4);
                string? commentType = arguments.ElementAtOrDefault(5);
                string? feedbackId = arguments.ElementAtOrDefault(6);
                string? feedbackRole = arguments.ElementAtOrDefault(7);
                string? transactionId = arguments.ElementAtOrDefault(8);

                if (itemId != null)
                {
                    Feedback.ItemID = itemId;
                }

                if (commentingUser != null)
                {
                    Feedback.CommentingUser = commentingUser;
                }

                if (commentingUserScore != null)
                {
                    // A non-numeric score leaves 0 because the TryParse result is not checked.
                    int.TryParse(commentingUserScore, out int intCommentingUserScore);
                    Feedback.CommentingUserScore = intCommentingUserScore;
                }

                if (commentText != null)
                {
                    Feedback.CommentText = commentText;
                }

                if (commentTime != null)
                {
                    // The time is kept as the raw string without parsing.
                    Feedback.CommentTime = commentTime;
                }

                if (commentType != null)
                {
                    Feedback.CommentType = commentType;
                }

                if (feedbackId != null)
                {
                    Feedback.FeedbackID = feedbackId;
                }

                if (feedbackRole != null)
                {
                    Feedback.FeedbackRole = feedbackRole;
                }

                if (transactionId != null)
                {
                    Feedback.TransactionID = transactionId;
                }
            }

            // The transaction lookup below runs even if this insert failed, so an auto-reply can
            // still be created for a positive rating.
            try
            {
                Feedback.insertInDB();
            }
            catch (Exception)
            {
                success = false;
            }

            cylatroEbay_transaction transaction = new cylatroEbay_transaction();
            // Item id and transaction id together identify the sale this rating belongs to. The
            // loaded transaction supplies the item id, kAlien and kBuyer used by CheckFeedback and
            // CreateFeedback.
            transaction.fillFromDB(
                "SELECT * FROM dbo.ebay_transaction WHERE ebay_transaction.ItemID=@ItemID AND ebay_transaction.TransactionID=@TransactionID",
                false,
                new pelriTix("ItemID", Feedback.ItemID),
                new pelriTix("TransactionID", Feedback.TransactionID));

            // The comparison is ordinal and case-sensitive, so "positive" would not match. After a
            // successful insert, CheckFeedback runs for every comment type, and its own check of
            // the stored ratings decides whether to reply.
            if (success || string.Equals(Feedback.CommentType, "Positive"))
            {
                CheckFeedback(transaction, FeedbackType.Customer);
            }

            GroupedLogEntryCreator.Count(MessageType.Feedback);
            // The log takes the item id from the loaded transaction, not from the feedback record.
            cylatroEbay_log.Log(string.Format(EbayResources.FeedbackHandler_HandleMessage_Bewertung_zu___0___von__1_____2_, transaction.ItemID, Feedback.CommentingUser, Feedback.CommentType));

            return success;
        }

        /// <summary>
        /// Prüft, ob das übergebene Feedback vom Typem soeben von der Gegenseite gesendet wurde. Ist dies der Fall, wird für die Gegenseite ein Feedback zurückgesendet
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="feedbackType"></param>
        private void CheckFeedback(
            cylatroEbay_transaction transaction,
            FeedbackType feedbackType)
        {
            cylatroEbay_data_feedback_outList FeedbackOutList = new cylatroEbay_data_feedback_outList();
            // The query has no Sent filter, so an outgoing record that has not been sent yet also
            // ends the check.
            FeedbackOutList.fillListFromDB("SELECT * FROM dbo.ebay_data_feedback_out WHERE ebay_data_feedback_out.ItemID=@ItemID AND ebay_data_feedback_out.TransactionID=@TransactionID",
                false,
                new pelriTix("ItemID", transaction.ItemID),
                new pelriTix("TransactionID", transaction.TransactionID));

            if (FeedbackOutList.Any())
            {
                return; // Wir haben selbst Feedback vergeben
            }

            int EbayUserID;

            // A positive kAlien makes the lookup go to cylatroEbay_alienitem. Otherwise the item
            // is looked up by item id or relisted id. Either way only the owning kEbayuser is
            // kept, to find the feedback manager.
            if (transaction.kAlien > 0)
            {
                cylatroEbay_alienitem Item = new cylatroEbay_alienitem();
                Item.fillByItemID(transaction.ItemID);
                EbayUserID = Item.kEbayuser;
            }
            else
            {
                cylatroEbay_item Item = new cylatroEbay_item();
                Item.fillByItemIDOrRelistedID(transaction.ItemID);
                EbayUserID = Item.kEbayuser;
            }

            cylatroEbay_data_feedbackmgr FeedbackManager = new cylatroEbay_data_feedbackmgr();
            // The manager's nOption holds the strategy that the switch below compares with
            // feedbackType.
            FeedbackManager.fillFromDB("SELECT * FROM dbo.ebay_data_feedbackmgr WHERE ebay_data_feedbackmgr.kEbayUser=@EbayUser", false,
                new pelriTix("EbayUser", EbayUserID));

            switch (feedbackType)
            {
                case FeedbackType.Customer:
                {
                    if (FeedbackManager.nOption != cylatroEbay_data_feedbackmgr.Option._1) // Nur, wenn Bewertungsstrategie auf Kunde gesetzt wurde
                    {
                        return;
                    }

                    cylatroEbay_data_feedback_inList FeedbackInList = new cylatroEbay_data_feedback_inList();
                    // This list includes the rating just inserted by HandleMessage when that
                    // insert succeeded.
                    FeedbackInList.fillListFromDB("SELECT * FROM dbo.ebay_data_feedback_in WHERE ebay_data_feedback_in.ItemID=@ItemID AND ebay_data_feedback_in.TransactionID=@TransactionID",
                        false,
                        new pelriTix("ItemID", transaction.ItemID),
                        new pelriTix("TransactionID", transaction.TransactionID));

                    // Example: one "Positive" and one "Neutral" rating stop here. An empty list
                    // passes, so a reply is created even when no incoming rating was stored.
                    if (FeedbackInList.Any(feedback => !feedback.CommentType.Equals("Positive"))) // Hat der Käufer keine positive Bewertung, dann machen wir auch keine Bewertung
                    {
                        return;
                    }

                    CreateFeedback(transaction, FeedbackManager); // Ansonsten Bewertung vergeben
                    cylatroEbay_log.Log(string.Format(EbayResources.FeedbackHandler_CheckFeedback_Mgr__Bewertung_für__0__nach_Bewertung_Kunde_erstellt_, transaction.ItemID));
                    break;
                }
                case FeedbackType.Paid:
                {
                    if (FeedbackManager.nOption != cylatroEbay_data_feedbackmgr.Option._2) // Nur, wenn Bewertungsstrategie auf Zahlung gesetzt wurde
                    {
                        return;
                    }

                    CreateFeedback(transaction, FeedbackManager);
                    cylatroEbay_log.Log(string.Format(EbayResources.FeedbackHandler_CheckFeedback_mgr__Bewertung_für__0__nach_Zahlungseingang_erstellt_, transaction.ItemID));
                    break;
                }
            }
        }

        /// <summary>
        /// Builds and inserts one outgoing rating for the transaction's buyer, using a template
        /// text belonging to the manager's eBay user.
        /// </summary>
        private void CreateFeedback(
            cylatroEbay_transaction transaction,
            cylatroEbay_data_feedbackmgr FeedbackManager)
        {
            cylatroEbay_data_feedbackList BasicFeedbackList = new cylatroEbay_data_feedbackList();
            BasicFeedbackList.fillByEbayUser(FeedbackManager.kEbayUser);
            // First() throws if PickRandom yields no element.
            cylatroEbay_data_feedback BasicFeedback = BasicFeedbackList.PickRandom(1).First();

            cylatroEbay_buyer Buyer = new cylatroEbay_buyer();
            // The buyer record supplies the UserID that becomes TargetUser.
            Buyer.fillFromDB(transaction.kBuyer);

            // Created with Sent "N" and always as "Positive", whatever the template text says.
            cylatroEbay_data_feedback_out Feedback = new cylatroEbay_data_feedback_out
            {
                CommentType = "Positive",
                CommentText = BasicFeedback.cString,
                ItemID = transaction.ItemID,
                TransactionID = transaction.TransactionID,
                Sent = "N",
                TargetUser = Buyer.UserID
            };
            // Unlike HandleMessage's insert, this one is not wrapped in try/catch, so a failure
            // propagates through CheckFeedback out of HandleMessage.
            Feedback.insertInDB();
            zenreNo.Log(string.Format(EbayResources.FeedbackHandler_CreateFeedback_, transaction.ItemID, transaction.TransactionID, Feedback.CommentText),
                zenreNo.Typ.INFO, zenreNo.Vorgang.ADD, 0);
        }

        #endregion

        #region Nested type: FeedbackType

        /// <summary>
        /// Each value selects which feedback manager option triggers a reply: Customer is compared
        /// with Option._1, Paid with Option._2.
        /// </summary>
        private enum FeedbackType
        {
            Customer = 1,
            Paid = 2
        }

        #endregion
    }
}
