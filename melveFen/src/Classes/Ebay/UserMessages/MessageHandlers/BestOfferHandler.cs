/*
 * Turns one best-offer message into a cylatroEbay_bestoffer record. The first line's fields are
 * read by position, copied onto the record, and the record is saved, counted and logged. Any
 * further lines are ignored. Missing trailing fields leave the record's defaults in place, so a
 * short line still produces an insert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class BestOfferHandler : AbstractHandler
    {
        public BestOfferHandler(
            cylatroEbay_user user,
            GroupedLogEntryCreator groupedLogEntryCreator)
            : base(user, groupedLogEntryCreator)
        {
        }

        #region Overrides of AbstractHandler

        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            bool success = true;
            // A null result means messageLines was empty, and the record is then inserted with all
            // defaults.
            List<string>? arguments = messageLines.FirstOrDefault()?.ToList();

            cylatroEbay_bestoffer bestoffer = new cylatroEbay_bestoffer();

            if (arguments != null)
            {
                // Field order is fixed: offer id, item id, price, currency, quantity, user id,
                // email, feedback score, message, expiration time. ElementAtOrDefault yields null
                // past the end of a short line, so those fields are skipped.
                string? bestOfferId = arguments.ElementAtOrDefault(0);
                string? itemId = arguments.ElementAtOrDefault(1);
                string? price = arguments.ElementAtOrDefault(2);
                string? currency = arguments.ElementAtOrDefault(3);
                string? quantity = arguments.ElementAtOrDefault(4);
                string? userId = arguments.ElementAtOrDefault(5);
                string? email = arguments.ElementAtOrDefault(6);
                string? feedbackScore = arguments.ElementAtOrDefault(7);
                string? message = arguments.ElementAtOrDefault(8);
                string? expirationTime = arguments.ElementAtOrDefault(9);

                if (bestOfferId != null)
                {
                    bestoffer.BestOfferID = bestOfferId;
                }

                if (itemId != null)
                {
                    bestoffer.ItemID = itemId;
                }

                if (price != null)
                {
                    // Parsed with a dot as decimal separator and with no thousands separator or
                    // sign allowed. So "12.50" gives 12.5, while "1,250.00" or "-3" fail and leave
                    // 0 because the TryParse result is not checked.
                    double.TryParse(price, NumberStyles.AllowDecimalPoint, new CultureInfo("en-us"), out double dblPrice);
                    bestoffer.Price = dblPrice;
                }

                if (currency != null)
                {
                    bestoffer.Currency = currency;
                }

                if (quantity != null)
                {
                    // A non-numeric quantity or feedback score likewise becomes 0.
                    int.TryParse(quantity, out int bestOfferQty);
                    bestoffer.Quantity = bestOfferQty;
                }

                if (userId != null)
                {
                    bestoffer.UserID = userId;
                }

                if (email != null)
                {
                    bestoffer.Email = email;
                }

                if (feedbackScore != null)
                {
                    int.TryParse(feedbackScore, out int feedbackResultValue);
                    bestoffer.FeedbackScore = feedbackResultValue;
                }

                if (message != null)
                {
                    bestoffer.Message = message;
                }

                if (expirationTime != null)
                {
                    // Unlike the integer and price fields, this parse can throw, and it uses the
                    // current culture. It runs outside the try block below, so a malformed time
                    // leaves HandleMessage with an exception rather than a false result.
                    bestoffer.ExpirationTime = DateTime.Parse(expirationTime);
                }
            }

            // A failed insert is only reported through the return value; counting and logging
            // below still run.
            try
            {
                bestoffer.insertInDB();
            }
            catch (Exception)
            {
                success = false;
            }

            GroupedLogEntryCreator.Count(MessageType.BestOffer);
            cylatroEbay_log.Log(string.Format(EbayResources.BestOfferHandler_HandleMessage_Preisvorschlag_zu___0___vom__1_, bestoffer.ItemID, bestoffer.UserID));

            return success;
        }

        #endregion
    }
}
