/*
 * Tests how MessageHandlerForwarder handles the queued eBay user messages of account 3 against a
 * fake connection. Forward plays the queue: each SELECT TOP 1 returns the front message, and each
 * nDel update removes it. Every other statement goes to the test's own answer function. Each test
 * checks which nDel value each message gets and what the handlers wrote. A message is a text of
 * quoted fields separated by ";" and lines ending in "\n", whose first line names its kind.
 * Failures checked are unknown kinds, incomplete texts, storage errors and listings that are not
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Ebay.UserMessages;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The user messages that the eBay sync has fetched into ebay_usermessagequeue, as the sync hands them on
    /// (MessageHandlerForwarder): each goes to the handler of its kind and is marked done (nDel 1) or failed (nDel 2).
    /// The record layer runs on a fake connection that holds the queue.
    /// </summary>
    [TestFixture]
    public class EbayUserMessagesTests
    {
        /// <summary>Hands the queued messages (key, text) of account 3 on; the fake answers the other tables through <paramref name="answer"/>.</summary>
        private static (long LastId, FakeConnection Fake) Forward(Func<string, IDictionary<string, object>, DataTable> answer, params (long Id, string Message)[] queue)
        {
            // Captured by the fake: Peek serves the front message until an nDel update arrives, so
            // a message that is never marked would be served again.
            var offen = new Queue<(long Id, string Message)>(queue);
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The query must begin with exactly this text; account 3 comes from the
                // cylatroEbay_user passed to the forwarder.
                if (sql.StartsWith("SELECT TOP 1 * FROM ebay_usermessagequeue WHERE nDel=0 AND kEbayUser=3", StringComparison.Ordinal))
                {
                    return offen.Count == 0 ? null : FakeConnection.Row("kEbayDataUserOutputQueue", offen.Peek().Id, "cMessage", offen.Peek().Message);
                }
                if (sql.StartsWith("UPDATE ebay_usermessagequeue SET nDel=", StringComparison.Ordinal))
                {
                    // Any nDel value, 1 or 2, removes the front message; the UPDATE itself still
                    // falls through to the answer function.
                    offen.Dequeue();
                }
                return answer(sql, parameters);
            });
            // Captured before the connection is swapped; Zuruecksetzen runs in finally even when
            // HandleMessages throws.
            var stand = new Verbindungsstand();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // HandleMessages returns the key of the last message handled; the tests expect the
                // key of the last queued one.
                long id = new MessageHandlerForwarder(new cylatroEbay_user { kEbayuser = 3 }, new GroupedLogEntryCreator()).HandleMessages();
                // The fake is returned so its recorded statements can still be checked after the
                // factory is restored.
                return (id, fake);
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }

        /// <summary>The columns of ebay_item that the handlers and the error view write (the record layer keeps them once per table).</summary>
        internal static DataTable ItemSpalten() => FakeConnection.Row("kItem", 0, "ItemID", "", "kEbayuser", 0, "Title", "", "Status", 0, "Quantity", 0,
            "ListingDuration", "", "nVariationenAktiv", 0, "SS_BidCount", 0, "SS_BidderCount", 0, "SS_CurrentPrice", 0.0, "SS_HighBidderUserId", "",
            "kArtikel", 0, "SiteID", 0, "PrimaryCategoryId", 0, "nAngebotVorbefuellen", 0);

        [Test]
        public void AMessageOfAnUnknownKind_IsMarkedFailed_AndTheNextOneIsStillHandled()
        {
            // With every other statement answered null, message 5 has an unknown kind and message
            // 6 is an eBayCheckout.
            var (id, fake) = Forward((sql, parameters) => null, (5, "\"Unbekannt\";\n\"110011\";\n"), (6, "\"eBayCheckout\";\n\"110011\";\n"));

            Assert.That(id, Is.EqualTo(6));
            // Is.EqualTo compares the updates in order, so the failed message must be marked
            // before the next one is marked done.
            Assert.That(fake.Statements.Select(s => s.Key).Where(s => s.StartsWith("UPDATE ebay_usermessagequeue", StringComparison.Ordinal)), Is.EqualTo(new[]
            {
                "UPDATE ebay_usermessagequeue SET nDel=2 WHERE kEbayDataUserOutputQueue=5",
                "UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=6",
            }), "no handler takes the unknown kind; a kind that needs no work counts as done");
        }

        [Test]
        public void AMessageWithoutACompleteLine_IsMarkedFailed_AndTheNextOneIsStillHandled()
        {
            // The text of message 7 lacks the closing ";\n", so it has no complete line.
            var (id, fake) = Forward((sql, parameters) => null, (7, "\"Auktionsende\""), (8, "\"eBayCheckout\";\n\"110011\";\n"));

            Assert.That(id, Is.EqualTo(8));
            Assert.That(fake.Statements.Select(s => s.Key).Where(s => s.StartsWith("UPDATE ebay_usermessagequeue", StringComparison.Ordinal)), Is.EqualTo(new[]
            {
                "UPDATE ebay_usermessagequeue SET nDel=2 WHERE kEbayDataUserOutputQueue=7",
                "UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=8",
            }), "a text without a line names no kind: it fails and does not hold up the queue");
        }

        [Test]
        public void APositiveRating_IsAnsweredWithOneOfTheAccountsTexts_OnlyWhenTheAccountRatesAfterTheCustomer()
        {
            // The run is repeated with each option the account's ebay_data_feedbackmgr row can
            // hold; 1 answers the rating, 2 does not.
            foreach (int nOption in new[] { 1, 2 })
            {
                var (_, fake) = Forward((sql, parameters) =>
                {
                    // Transaction T1 of item 110011 with buyer 8, who resolves to kaeufer1 through
                    // ebay_buyer.
                    if (sql.StartsWith("SELECT * FROM dbo.ebay_transaction", StringComparison.Ordinal))
                        return FakeConnection.Row("kTransaction", 70, "ItemID", "110011", "TransactionID", "T1", "kBuyer", 8, "kAlien", 0);
                    if (sql.StartsWith("SELECT TOP 1 * FROM dbo.ebay_item", StringComparison.Ordinal))
                        return FakeConnection.Row("kItem", 4, "ItemID", "110011", "kEbayuser", 3);
                    // Account settings and answer texts are given only for account 3, the owner of
                    // item 4, so a lookup under another key gets null.
                    if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedbackmgr", StringComparison.Ordinal))
                        return Equals(parameters["@EbayUser"], 3) ? FakeConnection.Row("kEbayUser", 3, "nOption", nOption) : null;
                    if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedback_in", StringComparison.Ordinal))
                        return FakeConnection.Row("kFeedbackIn", 12, "ItemID", "110011", "TransactionID", "T1", "CommentType", "Positive");
                    if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedback WHERE", StringComparison.Ordinal))
                        return Equals(parameters["@kEbayUser"], 3) ? FakeConnection.Row("kFeedback", 1, "kEbayUser", 3, "cString", "Gerne wieder") : null;
                    if (sql.StartsWith("SELECT * FROM ebay_buyer", StringComparison.Ordinal))
                        return Equals(parameters["@pk0"], 8) ? FakeConnection.Row("kBuyer", 8, "UserID", "kaeufer1") : null;
                    // The TOP 0 queries give the record layer the column layout of each table; the
                    // row values are placeholders.
                    if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_out")
                        return FakeConnection.Row("kFeedbackOut", 1, "ItemID", "", "TransactionID", "", "TargetUser", "", "CommentText", "", "CommentType", "", "Sent", "");
                    if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_in")
                        return FakeConnection.Row("kFeedbackIn", 1, "ItemID", "", "TransactionID", "", "CommentingUser", "", "CommentingUserScore", 0, "CommentText", "",
                            "CommentTime", "", "CommentType", "", "FeedbackID", "", "FeedbackRole", "");
                    // This prefix also matches inserts into ebay_data_feedback_in and _out, which
                    // get key 13 as well.
                    if (sql.StartsWith("INSERT INTO ebay_data_feedback", StringComparison.Ordinal))
                        return FakeConnection.Row("kFeedback", 13);
                    return null;
                }, (9, "\"Feedback\";\n\"110011\";\"kaeufer1\";\"15\";\"Alles bestens\";\"2026-12-01T10:00:00\";\"Positive\";\"F1\";\"Buyer\";\"T1\";\n"));

                // The message is marked done under both options.
                Assert.That(fake.Statements.Select(s => s.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=9"));
                if (nOption == 2)
                {
                    // With option 2 no answer row is written.
                    Assert.That(fake.Sent("INSERT INTO ebay_data_feedback_out"), Is.Empty, "an account that rates after payment does not answer a rating");
                    continue;
                }
                // With option 1 the answer goes to the buyer from ebay_buyer with the account's
                // text "Gerne wieder", rated Positive, for transaction T1.
                Assert.That(fake.Inserted("ebay_data_feedback_out", "TargetUser"), Is.EqualTo("kaeufer1"));
                Assert.That(fake.Inserted("ebay_data_feedback_out", "CommentText"), Is.EqualTo("Gerne wieder"));
                Assert.That(fake.Inserted("ebay_data_feedback_out", "CommentType"), Is.EqualTo("Positive"));
                Assert.That(fake.Inserted("ebay_data_feedback_out", "Sent"), Is.EqualTo("N"), "the answer waits for the next sync to send it");
                Assert.That(fake.Inserted("ebay_data_feedback_out", "TransactionID"), Is.EqualTo("T1"));
            }
        }
    

        [Test]
        public void ANegativeRatingThatCannotBeStored_IsNotAnsweredWithAPositiveOne()
        {
            // The same data as the positive case, except that the insert into
            // ebay_data_feedback_in throws and the rating is Negative.
            var (_, fake) = Forward((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_transaction", StringComparison.Ordinal))
                    return FakeConnection.Row("kTransaction", 70, "ItemID", "110011", "TransactionID", "T1", "kBuyer", 8, "kAlien", 0);
                if (sql.StartsWith("SELECT TOP 1 * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 4, "ItemID", "110011", "kEbayuser", 3);
                if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedbackmgr", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayUser", 3, "nOption", 1);
                if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedback WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kFeedback", 1, "kEbayUser", 3, "cString", "Gerne wieder");
                if (sql.StartsWith("SELECT * FROM ebay_buyer", StringComparison.Ordinal))
                    return FakeConnection.Row("kBuyer", 8, "UserID", "kaeufer1");
                if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_out")
                    return FakeConnection.Row("kFeedbackOut", 1, "ItemID", "", "TransactionID", "", "TargetUser", "", "CommentText", "", "CommentType", "", "Sent", "");
                if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_in")
                    return FakeConnection.Row("kFeedbackIn", 1, "ItemID", "", "TransactionID", "", "CommentingUser", "", "CommentingUserScore", 0, "CommentText", "",
                        "CommentTime", "", "CommentType", "", "FeedbackID", "", "FeedbackRole", "");
                // This check must come before the general ebay_data_feedback prefix below, which
                // would otherwise match and let the insert succeed.
                if (sql.StartsWith("INSERT INTO ebay_data_feedback_in", StringComparison.Ordinal))
                    throw new InvalidOperationException("Die Bewertung konnte nicht gespeichert werden.");
                if (sql.StartsWith("INSERT INTO ebay_data_feedback", StringComparison.Ordinal))
                    return FakeConnection.Row("kFeedback", 13);
                return null;
            }, (10, "\"Feedback\";\n\"110011\";\"kaeufer1\";\"15\";\"Kam nie an\";\"2026-12-01T10:00:00\";\"Negative\";\"F2\";\"Buyer\";\"T1\";\n"));

            // The storage error marks message 10 as failed.
            Assert.That(fake.Statements.Select(s => s.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=2 WHERE kEbayDataUserOutputQueue=10"));
            Assert.That(fake.Sent("INSERT INTO ebay_data_feedback_out"), Is.Empty, "the buyer rated negatively, though the rating was not stored");
        }

        [Test]
        public void ABuyersQuestionThatCannotBeStored_DoesNotRaiseTheListingsQuestionCount()
        {
            // The listing exists, but storing the buyer's question in ebay_data_membermessage_in
            // throws.
            var (_, fake) = Forward((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 4, "ItemID", "110011", "kEbayuser", 3, "Title", "Lampe");
                if (sql == "SELECT TOP 0 * FROM ebay_item")
                    return ItemSpalten();
                if (sql == "SELECT TOP 0 * FROM ebay_data_membermessage_in")
                    return FakeConnection.Row("kMemberMessageIn", 0, "ItemID", "", "Status", 0);
                if (sql.StartsWith("INSERT INTO ebay_data_membermessage_in", StringComparison.Ordinal))
                    throw new InvalidOperationException("Die Frage konnte nicht gespeichert werden.");
                return null;
            }, (13, "\"AskSellerQuestion\";\n\"110011\";\"2026-12-01T10:00:00\";\"Liefern Sie nach AT?\";\"0\";\"M1\";\"AskSellerQuestion\";\"Shipping\";\"haendler1\";\"kaeufer1\";\"Versand\";\n"));

            Assert.That(fake.Statements.Select(s => s.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=2 WHERE kEbayDataUserOutputQueue=13"));
            // No UPDATE of ebay_item may be sent after the failed insert.
            Assert.That(fake.Sent("UPDATE ebay_item"), Is.Empty, "the question was not stored, so the listing's count stays");
        }

        [Test]
        public void AnEndedGtcListingWithoutStock_IsMarkedOutOfStock_OnlyWhenTheAccountDoesNotKeepItRunning()
        {
            // The run is repeated with both values of the account's nOutOfStockControl.
            foreach (int nOutOfStockControl in new[] { 0, 1 })
            {
                var (_, fake) = Forward((sql, parameters) =>
                {
                    // Item 4 is an ended GTC listing with Status 3, Quantity 0 and variations
                    // active; the fake answers only @ItemID "110011".
                    if (sql.StartsWith("SELECT TOP 1 * FROM dbo.ebay_item", StringComparison.Ordinal))
                        return Equals(parameters["@ItemID"], "110011")
                            ? FakeConnection.Row("kItem", 4, "ItemID", "110011", "kEbayuser", 3, "Title", "Lampe", "Status", 3, "Quantity", 0, "ListingDuration", "GTC", "nVariationenAktiv", 1)
                            : null;
                    if (sql == "SELECT TOP 0 * FROM ebay_item")
                        return ItemSpalten();
                    // Both combinations of item 4 have fAnzahl 0, so no variation has stock.
                    if (sql.StartsWith("SELECT * FROM dbo.ebay_item2kombi WHERE ebay_item2kombi.kItem = '4'", StringComparison.Ordinal))
                    {
                        var kombis = FakeConnection.Row("kItem", 4, "kEigenschaftKombi", 1, "fAnzahl", 0.0);
                        kombis.Rows.Add(4, 2, 0.0);
                        return kombis;
                    }
                    if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                        return Equals(parameters["@pk0"], 3) ? FakeConnection.Row("kEbayUser", 3, "nOutOfStockControl", nOutOfStockControl) : null;
                    return null;
                }, (11, "\"Auktionsende\";\n\"110011\";\n"));

                // Expected Status is 4 when nOutOfStockControl is 0 and 5 when it is 1.
                Assert.That(fake.Updated("ebay_item", "Status"), Is.EqualTo(nOutOfStockControl == 0 ? 4 : 5),
                    "no variation has stock: ended out of stock, unless the account keeps GTC listings running");
                // A log entry naming the listing's title is written in both runs.
                Assert.That(fake.Sent("INSERT INTO dbo.ebay_log").Select(p => (string)p["@cLog"]), Has.Some.Contains("Lampe"));
                Assert.That(fake.Statements.Select(st => st.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=11"));
            }
        }
    

        [Test]
        public void TheBidFiguresOfAListing_AreWrittenToIt_AndAListingThatIsNotStoredDoesNotHoldUpTheQueue()
        {
            // Only item 110011 is stored, as kItem 4; item 999 in the same message gets null.
            var (_, fake) = Forward((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return Equals(parameters["@ItemID"], "110011") ? FakeConnection.Row("kItem", 4, "ItemID", "110011", "kEbayuser", 3) : null;
                if (sql == "SELECT TOP 0 * FROM ebay_item")
                    return ItemSpalten();
                return null;
            }, (12, "\"GETMYEBAYSELLING\";\n\"ItemID\";\"Preis\";\n\"999\";\"1.00\";\"1\";\"1\";\"bieter2\";\n\"110011\";\"12.50\";\"3\";\"5\";\"bieter1\";\n"));

            // Single fails if the row for 999 produced an update too; the one update is keyed by
            // kItem 4 as @pk0.
            var update = fake.Sent("UPDATE ebay_item SET ").Single();
            Assert.That(update["@pk0"], Is.EqualTo(4));
            // From the row "110011";"12.50";"3";"5";"bieter1": price 12.5, bidder count 3, bid
            // count 5, high bidder bieter1.
            Assert.That(fake.Updated("ebay_item", "SS_CurrentPrice"), Is.EqualTo(12.5));
            Assert.That(fake.Updated("ebay_item", "SS_BidderCount"), Is.EqualTo(3));
            Assert.That(fake.Updated("ebay_item", "SS_BidCount"), Is.EqualTo(5));
            Assert.That(fake.Updated("ebay_item", "SS_HighBidderUserId"), Is.EqualTo("bieter1"));
            Assert.That(fake.Statements.Select(st => st.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=12"),
                "the listing 999 is not stored: nothing to update, and the message is done");
        }
    }
}
