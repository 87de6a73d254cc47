/*
 * Turns one seller-question message into a saved question record, then raises the question count
 * on the matching item and logs the question. HandleMessage reads only the first group of lines
 * and maps positions 0 to 9 onto the record's fields. It returns false only if saving throws. The
 * item update, the grouped count and the log line all come after a successful save.
 */
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    class SellerQuestionHandler : AbstractHandler
    {
        #region Constructors

        public SellerQuestionHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator)
            : base(user, groupedLogEntryCreator)
        { }

        #endregion

        #region Methods

        #region public

        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines) 
        {
            // Only the first inner sequence is used. If the outer one is empty, lines is null and
            // a record with no fields set is still saved.
            var lines = messageLines.FirstOrDefault()?.ToList();
            var question = new cylatroEbay_data_membermessage_in();

            if (lines is not null)
            {
                // Fields are read by fixed position, and a missing position gives null, which
                // leaves that field at its default. For example, a three-line group sets only
                // ItemID, CreationDate and QuestionBody.
                var itemId = lines.ElementAtOrDefault(0);
                var date = lines.ElementAtOrDefault(1);
                var body = lines.ElementAtOrDefault(2);
                var displayToPublic = lines.ElementAtOrDefault(3);
                var messageId = lines.ElementAtOrDefault(4);
                var messageType = lines.ElementAtOrDefault(5);
                var questionType = lines.ElementAtOrDefault(6);
                var recipientId = lines.ElementAtOrDefault(7);
                var senderId = lines.ElementAtOrDefault(8);
                var subject = lines.ElementAtOrDefault(9);

                if (itemId != null)
                    question.ItemID = itemId;
                if (date != null)
                    question.CreationDate = date;
                if (body != null)
                    question.QuestionBody = body;
                if (displayToPublic != null)
                {
                    int publicId;
                    // A non-numeric value makes TryParse fail and leaves publicId at 0, so "true"
                    // is stored as 0.
                    int.TryParse(displayToPublic, out publicId);

                    question.QuestionDisplayToPublic = publicId;
                }
                if (messageId != null)
                    question.QuestionMessageID = messageId;
                if (messageType != null)
                    question.QuestionMessageType = messageType;
                if (questionType != null)
                    question.QuestionQuestionType = questionType;
                if (recipientId != null)
                    question.QuestionRecipientID = recipientId;
                if (senderId != null)
                    question.QuestionSenderID = senderId;
                if (subject != null)
                    question.QuestionSubject = subject;

                // The owning user is set only when a group of lines exists.
                question.kEbayuser = User.kEbayuser;
            }

            try
            {
                question.Save();
            }
            catch (Exception ex)
            {
                cylatroEbay_log.Log(ex.Message);
                // A failed save is logged by its message alone and ends handling, so the item
                // count and the grouped count stay unchanged.
                return false;
            }

            var item = new cylatroEbay_item();
            // The item is looked up by the saved ItemID, and kItem above 0 counts as found.
            // Otherwise the count is left alone, yet the log line below still reads this item's
            // Title.
            item.fillByItemIDOrRelistedID(question.ItemID);
            if (item.kItem > 0)
            { //Zählen wir am Artikel noch die Fragen mit, um wieviele Fragen es aktuell gibt.
                // The count is raised and written only after the question was saved.
                item.QuestionCount++;
                item.updateInDB();
            }

            // Counting and logging happen only after the question was saved.
            GroupedLogEntryCreator.Count(MessageType.SellerQuestion);
            cylatroEbay_log.Log(string.Format(EbayResources.SellerQuestionHandler_HandleMessage_Frage_zu___0_____1___von__2_, item.Title, question.ItemID, question.QuestionSenderID));

            return true;
        }

        #endregion

        #endregion
    }
}
