/*
 * Runs eBay service calls and the whole eBay sync against an EbayDienst that records each HTTP
 * request as its method and path, a newline, then the body, while a FakeConnection answers SQL by
 * its text and records statements. MitDatenbank swaps the record layer's connection and its
 * settings connection, runs the test, then restores them and clears the server addresses the
 * sync's answer set. MitAntwort additionally registers scripted answers for the program's message
 * windows. UI flows are driven by WinForms timers that find open forms, fill them and click, since
 * the calls under test block until those dialogs close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls.ebay.Feedback;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using FakeConnection = drariLin.Tests.FakeConnection;

namespace melveFen.Tests
{
    /// <summary>
    /// The calls to the eBay service: they go to the address of the setting EazyauctionApiEbayBasepath (here a local
    /// HTTP listener) with the account's login, and what the service refuses stays queued.
    /// </summary>
    [TestFixture]
    public class EbayCallTests
    {
        /// <summary>The settings (tOptions) and the version of the database, as GlobalOptions and the calls read them.</summary>
        private static CYLATRO.Database.IDatabaseConnection Einstellungen(string cAdresse)
        {
            // One substituted connection answers every string scalar the settings code reads;
            // calls for other result types or other overloads keep NSubstitute's default results.
            var connection = NSubstitute.Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            NSubstitute.SubstituteExtensions.Returns(connection.ExecuteScalar<string>(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<object>(), NSubstitute.Arg.Any<int?>()),
                call =>
                {
                    string sql = call.ArgAt<string>(0);
                    // The key is read by reflection from the anonymous parameter object's cKey
                    // property; the null-conditional chain gives null when no object is passed or
                    // it has no cKey, and such calls then get null as well.
                    object key = call.ArgAt<object>(1)?.GetType().GetProperty("cKey")?.GetValue(call.ArgAt<object>(1));
                    // The version query is recognised by its SQL start, with ordinal comparison,
                    // before any key is looked at.
                    if (sql.StartsWith("SELECT cVersion FROM dbo.tversion", StringComparison.Ordinal))
                    {
                        // The feedback test expects WV to be sent as 1.5.4.0000, this version with
                        // its last part zeroed; changing this value changes that expectation.
                        return "1.5.4.6045";
                    }
                    // Only the base-path key gets the listener's address; every other option reads
                    // as null, which the code under test has to treat as unset.
                    return Equals(key, "EazyauctionApiEbayBasepath") ? cAdresse : null;
                });
            return connection;
        }

        /// <summary>Runs the test with the record layer on the fake and the settings pointing at the local service.</summary>
        private static void MitDatenbank(EbayDienst dienst, FakeConnection fake, Action test)
        {
            // The settings factory is saved before anything is swapped, so the finally can put it
            // back even when the test throws.
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var einstellungen = Einstellungen(dienst.Address);
            // Verbindungsstand is created before the swaps below, and its Zuruecksetzen runs in
            // the finally after the two factories have been restored.
            var stand = new Verbindungsstand();
            // The connection manager is set up from a connection string naming a server called
            // fake; statements that go through it reach the FakeConnection only in the tests that
            // also replace DbConnectionManager.ConnectionFactory.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Every settings lookup, whatever argument the factory receives, gets the same
            // connection built above.
            prireTec.DB.DatabaseConnectionFactory = _ => einstellungen;
            // The record layer's connections all become this test's FakeConnection, so its
            // Statements record the whole run.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Assertions run inside the action, before the finally restores anything, so they
                // still see the swapped state; an exception from the test still goes through the
                // restore.
                test();
            }
            finally
            {
                prireTec.DB.DatabaseConnectionFactory = factory;
                // Set back to DB.ConnectionFactory itself rather than to a value saved before the
                // test.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
                // The sync's answer names the server of the later calls: back to the setting's.
                melveFen.Classes.Ebay.EbayCalls.EazyauctionUrl = null;
                melveFen.Classes.Ebay.EbayCalls.Ear1Url = null;
                melveFen.Classes.Ebay.EbayCalls.Eaw3Url = null;
                melveFen.Classes.Ebay.EbayCalls.EaaddmUrl = null;
            }
        }

        /// <summary>The record layer keeps a table's columns for the whole run: the eBay tables here have the columns of each test's fake.</summary>
        [SetUp]
        public void SpaltenVergessen() => VergissSpalten();

        [TearDown]
        public void SpaltenZuruecksetzen() => VergissSpalten();

        private static void VergissSpalten()
        {
            // The per-table column cache is a private static field of cylatroObject, read by
            // reflection as a non-generic IDictionary; renaming that field makes every test here
            // fail at SetUp.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Locking on the dictionary itself coordinates only with code that locks the same
            // object while it reads or fills the cache.
            lock (spalten)
            {
                // Only these tables are forgotten; a test whose FakeConnection offers columns for
                // another table would still see columns cached by an earlier test.
                foreach (string tabelle in new[] { "ebay_user", "ebay_buyer", "ebay_transaction", "ebay_checkout", "ebay_versand_zahlung", "Shipping.tShippingMessage", "ebay_mapitem", "ebay_item", "ebay_mapitemartikelzuordnungen", "ebay_mapitemsuchstrings" })
                {
                    // IDictionary.Remove ignores a key that is not present, so a table that no
                    // test has touched yet causes no error.
                    spalten.Remove(tabelle);
                }
            }
        }

        /// <summary>The service's answer to the start of the sync: its id and the server of the later calls.</summary>
        private static string SyncAntwort(string cAdresse) => "{\"SyncId\":\"S1\",\"Settings\":{\"EAServer\":\"" + cAdresse.TrimEnd('/') + "\"}}";

        [Test]
        public void FeedbackSender_PostsTheQueuedRatings_AndMarksOnlyTheAcceptedOnesSent()
        {
            // feedbacks counts every request to the service: the first gets 200 with a body and
            // every later one 500, so of the two queued ratings only the first is accepted.
            int feedbacks = 0;
            using var dienst = new EbayDienst(path => ++feedbacks == 1 ? (200, "<Feedback>OK</Feedback>") : (500, "Fehler"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Both the feedback select and the column probe of ebay_data_feedback_out get the
                // same two-row table; every other statement gets null.
                if (!sql.StartsWith("SELECT ebay_data_feedback_out.*", StringComparison.Ordinal) && sql != "SELECT TOP 0 * FROM ebay_data_feedback_out")
                {
                    return null;
                }
                // Row builds the columns and the first row, key 7; Rows.Add then appends key 8 in
                // that column order, and both rows are still unsent with N.
                var table = FakeConnection.Row("kFeedbackOut", 7, "ItemID", "110011", "TransactionID", "T1", "TargetUser", "kaeufer1", "CommentText", "Alles bestens", "CommentType", "Positive", "Sent", "N");
                table.Rows.Add(8, "110012", "T2", "kaeufer2", "Gerne wieder", "Positive", "N");
                return table;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The account exists only in memory; its key 3 is what the feedback select must
                // filter by, and its login is what the request must carry.
                var konto = new cylatroEbay_user { kEbayuser = 3, Login = "haendler", Passwort = "geheim" };

                // The sender gets null for its first argument and the default eBay sync options,
                // and runs for this one account.
                new FeedbackSender(null, PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen()).SendFeedbackForUser(konto);

                // Single also shows the queue was read only once for the account.
                Assert.That(fake.Sent("SELECT ebay_data_feedback_out.*").Single()["@kEbayUser"], Is.EqualTo(3));
                Assert.That(dienst.Requests, Has.Count.EqualTo(2));
                // Each recorded request starts with its method and path, then a newline, then the
                // body; the first one must be the setfeedback call.
                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/setfeedback\n"));
                // The body is multipart form data, so each check looks for a field's name header,
                // the blank line and the value. CommentText arrives with + for the space, which
                // shows values are form-encoded before they are written.
                Assert.That(dienst.Requests[0], Does.Contain("name=\"euser\";\r\n\r\nhaendler").And.Contain("name=\"WV\";\r\n\r\n1.5.4.0000")
                    .And.Contain("name=\"ItemID\";\r\n\r\n110011").And.Contain("name=\"CommentText\";\r\n\r\nAlles+bestens"));
                // Only statements that update ebay_data_feedback_out are collected, each as its
                // parameter dictionary.
                var updates = fake.Statements.Where(s => s.Key.StartsWith("UPDATE ebay_data_feedback_out", StringComparison.Ordinal)).Select(s => s.Value).ToList();
                Assert.That(updates, Has.Count.EqualTo(1), "the refused rating stays queued");
                // The one update's parameters hold Y and key 7: row 7 was accepted, while row 8
                // got 500 and was left untouched, so it is sent again on a later run.
                Assert.That(updates[0].Values, Does.Contain("Y").And.Contain(7));
            });
        }
            [Test]
        public void EbayAbgleich_SendsTheQueuedFeedback_AndHandsTheFetchedUserMessagesToTheirHandlers_UnderTheSyncSession()
        {
            // The fetch's statements that store a message run on a SQL Server connection; the fake below holds the stored row.
            string adresse = null;
            // Answers are chosen by the end of the path: the sync start, the message fetch
            // announcing one message, and a minimal XML body for everything else.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"1\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            // bearbeitet flips when the code marks a queued message deleted; the queue select then
            // returns nothing, so the message loop ends instead of reading message 42 again.
            bool bearbeitet = false;
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Only the select of the next undeleted message of account 3 is answered, and only
                // until that message is handled.
                if (sql.StartsWith("SELECT TOP 1 * FROM ebay_usermessagequeue WHERE nDel=0 AND kEbayUser=3", StringComparison.Ordinal) && !bearbeitet)
                {
                    // The queued message is a quoted, semicolon-separated record: its first line
                    // names the kind, the second carries the rating's item, user, score, text,
                    // time, type, id, role and transaction, of which the assertions check item,
                    // user, score, type and transaction in ebay_data_feedback_in.
                    return FakeConnection.Row("kEbayDataUserOutputQueue", 42L, "kEbayUser", 3,
                        "cMessage", "\"Feedback\";\n\"110011\";\"kaeufer1\";\"15\";\"Alles bestens\";\"2026-12-01T10:00:00\";\"Positive\";\"F1\";\"Buyer\";\"T1\";\n");
                }
                // The deletion mark is matched by its start only, so the flag flips whatever value
                // it sets; the exact statement text is asserted further down.
                if (sql.StartsWith("UPDATE ebay_usermessagequeue SET nDel=", StringComparison.Ordinal))
                {
                    bearbeitet = true;
                }
                // The column probe of the table the fetched rating is stored in; the insert's
                // columns must be among these.
                if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_in")
                {
                    return FakeConnection.Row("kFeedbackIn", 1, "ItemID", "", "TransactionID", "", "CommentingUser", "", "CommentingUserScore", 0, "CommentText", "",
                        "CommentTime", "", "CommentType", "", "FeedbackID", "", "FeedbackRole", "");
                }
                if (sql.StartsWith("INSERT INTO ebay_data_feedback_in", StringComparison.Ordinal))
                {
                    // The insert answers with key 12 as the new row's identity.
                    return FakeConnection.Row("kFeedbackIn", 12);
                }
                // The sync takes a unique session through a MERGE into tUniqueSession; key 4 lets
                // it go on, and the assertions check that the session is released at the end.
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                {
                    return FakeConnection.Row("kSession", 4);
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // The one account, 3, not locked (nGesperrt 0), whose login every service call
                    // carries.
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                if (sql.StartsWith("SELECT ebay_data_feedback_out.*", StringComparison.Ordinal) || sql == "SELECT TOP 0 * FROM ebay_data_feedback_out")
                {
                    // One rating queued for sending, so setfeedback appears exactly once in the
                    // request sequence.
                    return FakeConnection.Row("kFeedbackOut", 9, "ItemID", "110011", "TransactionID", "T1", "TargetUser", "kaeufer1", "CommentText", "Danke", "CommentType", "Positive", "Sent", "N");
                }
                // The highest queue key, 41, is what the first ackusermessages sends as UQA,
                // before the fetch; the second acknowledgement sends 42, the message handled in
                // this run.
                if (sql.StartsWith("SELECT MAX(ebay_usermessagequeue.kEbayDataUserOutputQueue)", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kMax", 41L);
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // ExecuteEbayAbgleich runs one sync over the accounts and hands back the end of
                // its run log through cRetValue.
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.ExecuteEbayAbgleich(0, 0, out string cRetValue);

                Assert.That(cRetValue, Is.EqualTo("---------- WORKER beendet"));
                // Only the first line of each request, method and path, is compared, and the whole
                // order is fixed: sync start, orders, queued feedback, acknowledgement of earlier
                // messages, the fetch, acknowledgement of the handled message, then the completion
                // results. Moving a step in the sync changes this list.
                Assert.That(dienst.Requests.Select(r => r.Split('\n')[0]), Is.EqualTo(new[]
                {
                    "POST /ebay/synchronize", "POST /ebay/orders", "POST /ebay/setfeedback", "POST /ebay/ackusermessages", "POST /ebay/getusermessages", "POST /ebay/ackusermessages",
                    "POST /ebay/completesale/results",
                }));
                // UQA 41 is the highest queue key read before the fetch.
                Assert.That(dienst.Requests[3], Does.Contain("name=\"UQA\";\r\n\r\n41"));
                // The handled message is stored as one inserted row whose column values are read
                // back by name.
                Assert.That(fake.Inserted("ebay_data_feedback_in", "ItemID"), Is.EqualTo("110011"), "the fetched rating is stored");
                Assert.That(fake.Inserted("ebay_data_feedback_in", "CommentingUser"), Is.EqualTo("kaeufer1"));
                Assert.That(fake.Inserted("ebay_data_feedback_in", "CommentingUserScore"), Is.EqualTo(15));
                Assert.That(fake.Inserted("ebay_data_feedback_in", "CommentType"), Is.EqualTo("Positive"));
                Assert.That(fake.Inserted("ebay_data_feedback_in", "TransactionID"), Is.EqualTo("T1"));
                // The exact statement text marks message 42 deleted; its key is written into the
                // SQL itself, not passed as a parameter.
                Assert.That(fake.Statements.Select(st => st.Key), Does.Contain("UPDATE ebay_usermessagequeue SET nDel=1 WHERE kEbayDataUserOutputQueue=42"));
                // Single shows exactly one log insert in this run, and its text names the rating's
                // user.
                Assert.That(fake.Sent("INSERT INTO dbo.ebay_log").Single()["@cLog"], Does.Contain("kaeufer1"));
                Assert.That(dienst.Requests[5], Does.Contain("name=\"UQA\";\r\n\r\n42"), "the handled message is acknowledged");
                // Queued member messages are read per account with @kEbayUser 3, even though none
                // are queued here.
                Assert.That(fake.Sent("SELECT * FROM dbo.ebay_data_membermessage_out").Single()["@kEbayUser"], Is.EqualTo(3));
                // Session statements are read in recorded order: the first takes the session under
                // the context EbayAbgleich, and the last releases it with a DELETE.
                var session = fake.Statements.Where(st => st.Key.Contains("tUniqueSession")).ToList();
                Assert.That(session.First().Key, Does.Contain("MERGE dbo.tUniqueSession"));
                Assert.That(session.First().Value["@cContext"], Is.EqualTo("EbayAbgleich"));
                Assert.That(session.Last().Key, Does.Contain("DELETE FROM dbo.tUniqueSession"), "the session is released");
            });
        }
        [Test]
        public void EbayAbgleich_ReportsTheQueuedPaymentsAndShipmentsToEbayInTheSyncsRun_ThenClearsTheQueue_AndSavesTheSyncDate()
        {
            string adresse = null;
            // completesale gets an empty JSON object, the message fetch announces zero messages,
            // and anything else gets minimal XML.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("completesale") ? (200, "{}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                {
                    return FakeConnection.Row("kSession", 4);
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // The stored last sync time of the account; the final assertion expects a
                    // later value to be written back.
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0, "dLetzerEbayAbgleich", new DateTime(2026, 12, 1));
                }
                // The column probe and the count of ebay_user are answered so the record layer can
                // write the account's new sync time.
                if (sql == "SELECT TOP 0 * FROM ebay_user")
                {
                    return FakeConnection.Row("kEbayuser", 3, "dLetzerEbayAbgleich", new DateTime(2026, 12, 1));
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM ebay_user", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("nAnzahl", 1);
                }
                if (sql.StartsWith("SELECT * FROM ebay_queue_out", StringComparison.Ordinal))
                {
                    // Three queued statuses of account 3 in key order: key 1 of type 2 for item
                    // 110011, and keys 2 and 3 of type 1, each with a carrier code and tracking
                    // number, one for 110011 and one for 110012. nType is passed as a short.
                    var queue = FakeConnection.Row("kEbayQueueOut", 1, "kEbayUser", 3, "ItemID", "110011", "TransactionID", "T1", "nType", (short)2, "cCarrierCode", "", "cIdentcode", "");
                    queue.Rows.Add(2, 3, "110011", "T1", (short)1, "DHL", "00340434");
                    queue.Rows.Add(3, 3, "110012", "T2", (short)1, "DPD", "0987");
                    return queue;
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The run's log text is not needed in this test and is discarded.
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.ExecuteEbayAbgleich(0, 0, out string _);

                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/synchronize\n"));
                // Single shows that all queued statuses go out in one completesale request.
                string verkauf = dienst.Requests.Single(r => r.StartsWith("POST /ebay/completesale\n", StringComparison.Ordinal));
                // The JSON body starts right after the first newline.
                var orders = Newtonsoft.Json.Linq.JObject.Parse(verkauf.Substring(verkauf.IndexOf('\n') + 1));
                Assert.That((string)orders["SyncId"], Is.EqualTo("S1"), "in the run that the sync started");
                // The payment (type 2) and the shipment (type 1) of 110011/T1 are merged into one
                // order entry, so it reports IsPaid and IsShipped together with its single
                // tracking entry.
                var erster = orders["Orders"].Single(o => (string)o["ItemId"] == "110011");
                Assert.That((bool?)erster["IsPaid"], Is.True);
                Assert.That((bool?)erster["IsShipped"], Is.True);
                Assert.That((string)erster["Shipping"].Single()["TrackingNumber"], Is.EqualTo("00340434"));
                Assert.That((string)erster["Shipping"].Single()["Carrier"], Is.EqualTo("DHL"));
                var zweiter = orders["Orders"].Single(o => (string)o["ItemId"] == "110012");
                // 110012 had only a shipment, so IsPaid is left out of its entry and reads as
                // null, not false.
                Assert.That((bool?)zweiter["IsPaid"], Is.Null, "a sale only shipped reports no payment");
                Assert.That((string)zweiter["TransactionId"], Is.EqualTo("T2"));
                // The queue is cleared with one delete for account 3.
                Assert.That(fake.Sent("DELETE FROM ebay_queue_out").Single()["@kEbayUser"], Is.EqualTo(3), "the reported status leaves the queue");
                // The delete carries 3, the highest queue key read, as its bound, so an entry with
                // a higher key added while the run was going is kept.
                Assert.That(fake.Sent("DELETE FROM ebay_queue_out").Single()["@kEbayQueueOut"], Is.EqualTo(3), "a status queued after the read stays");
                // One log entry per kind with its count, the payment first: one listing paid, two
                // shipped.
                Assert.That(fake.Sent("INSERT INTO dbo.ebay_logbuch").Select(p => p["@cTitel"]),
                    Is.EqualTo(new[] { "Zahlung bei 1 Angeboten gesetzt", "Versand bei 2 Angeboten gesetzt" }));
                // Updated returns the value written for dLetzerEbayAbgleich; being later than the
                // stored time shows the sync saved its own run time.
                Assert.That((DateTime)fake.Updated("ebay_user", "dLetzerEbayAbgleich"), Is.GreaterThan(new DateTime(2026, 12, 1)));
            });
        }

        [Test]
        public void EbayAbgleich_StoresEbaysResultsToTheReportedStatus_AndLogsARefusedShipmentOnItsPackage()
        {
            string adresse = null;
            // The results page holds two results of the same order, item and transaction: the
            // payment succeeded and the shipment was refused with a message. HasMoreResults is
            // false, so this single page is all the service offers.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("completesale/results") ? (200, "{\"ResultList\":[{\"OrderId\":\"O-1\",\"ItemId\":\"110011\",\"TransactionId\":\"T1\",\"Scope\":\"payment\",\"IsSuccessful\":true,\"UpdatedAt\":\"2026-12-15T09:00:00\"},"
                    + "{\"OrderId\":\"O-1\",\"ItemId\":\"110011\",\"TransactionId\":\"T1\",\"Scope\":\"shipping\",\"IsSuccessful\":false,\"EbayErrorMessage\":\"Die Sendungsnummer ist ungültig.\",\"UpdatedAt\":\"2026-12-15T10:00:00\"}],"
                    + "\"LatestUpdatedAt\":1797328800,\"HasMoreResults\":false}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                {
                    return FakeConnection.Row("kSession", 4);
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                // The column probe of ebay_versand_zahlung names every column the result row may
                // fill.
                if (sql == "SELECT TOP 0 * FROM ebay_versand_zahlung")
                {
                    return FakeConnection.Row("kEbayVersandZahlung", 1, "kEbayUser", 3, "cOrderId", "", "cItemId", "", "cTransactionId", "", "nPaymentSuccessful", 0,
                        "nShippingSuccessful", 0, "cPaymentErrorMessage", "", "cShippingErrorMessage", "", "dCreatedAt", DateTime.Now, "dUpdatedAt", DateTime.Now);
                }
                if (sql.StartsWith("INSERT INTO ebay_versand_zahlung", StringComparison.Ordinal))
                {
                    // The result row's insert answers with key 21.
                    return FakeConnection.Row("kEbayVersandZahlung", 21);
                }
                // The join from sale to package answers package 55 for 110011/T1; that is the
                // package the refusal is logged on.
                if (sql.StartsWith("SELECT ebay_transaction.ItemID, ebay_transaction.TransactionID, tVersand.kVersand", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("ItemID", "110011", "TransactionID", "T1", "kVersand", 55);
                }
                if (sql == "SELECT TOP 0 * FROM Shipping.tShippingMessage")
                {
                    // The column probe of Shipping.tShippingMessage, the table the refusal text is
                    // written to.
                    return FakeConnection.Row("kShippingMessage", 1, "kVersand", 0, "cMessageContent", "", "dZeitstempel", DateTime.Now, "nMessageType", 0, "nMessageSource", 0);
                }
                if (sql.StartsWith("INSERT INTO Shipping.tShippingMessage", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kShippingMessage", 8);
                }
                return null;
            });
            // The core is started before MitDatenbank swaps the connections for this test.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            MitDatenbank(dienst, fake, () =>
            {
                // Abgleichen takes options and a log manager; the substitute lets the test check
                // afterwards what the sync logged.
                var log = Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>();
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), log);

                // The results request must be made exactly once in the run.
                string ergebnisse = dienst.Requests.Single(r => r.StartsWith("POST /ebay/completesale/results\n", StringComparison.Ordinal));
                var frage = Newtonsoft.Json.Linq.JObject.Parse(ergebnisse.Substring(ergebnisse.IndexOf('\n') + 1));
                Assert.That((string)frage["SyncId"], Is.EqualTo("S1"));
                // UpdatedAfter is sent in whole seconds since 1970 in UTC; the 120-second
                // tolerance covers the time between the request and this check.
                Assert.That((long)frage["UpdatedAfter"], Is.EqualTo((long)(DateTime.UtcNow.AddDays(-7) - new DateTime(1970, 1, 1)).TotalSeconds).Within(120),
                    "with no result stored, those of the last seven days are asked");
                Assert.That(fake.Sent("INSERT INTO ebay_versand_zahlung"), Has.Count.EqualTo(1), "both results of the sale are kept in one row");
                // Each result's IsSuccessful becomes 1 or 0 in its scope's column: payment 1,
                // shipping 0.
                Assert.That(fake.Inserted("ebay_versand_zahlung", "nPaymentSuccessful"), Is.EqualTo(1));
                Assert.That(fake.Inserted("ebay_versand_zahlung", "nShippingSuccessful"), Is.EqualTo(0));
                // The refused shipment's message lands in the shipping error column of the same
                // row.
                Assert.That(fake.Inserted("ebay_versand_zahlung", "cShippingErrorMessage"), Is.EqualTo("Die Sendungsnummer ist ungültig."));
                Assert.That(fake.Inserted("ebay_versand_zahlung", "cOrderId"), Is.EqualTo("O-1"));
                // The sale lookup for the refusal is limited to account 3.
                Assert.That(fake.Sent("SELECT ebay_transaction.ItemID").Single()["@kEbayUser"], Is.EqualTo(3));
                Assert.That(fake.Inserted("Shipping.tShippingMessage", "kVersand"), Is.EqualTo(55), "eBay's refusal is logged on the sale's package");
                Assert.That(fake.Inserted("Shipping.tShippingMessage", "cMessageContent"), Is.EqualTo("Die Sendungsnummer ist ungültig."));
                // The log manager must get a success entry whose text starts with the import note,
                // under any account name.
                log.Received().WriteLog(Arg.Any<string>(), Arg.Is<string>(text => text.StartsWith("Versandabgleich importiert am ")), melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Success);
            });
        }

        [Test]
        public void EbayAbgleich_WithATimeToFetchFrom_AsksTheServiceForTheOrdersChangedSinceThen()
        {
            string adresse = null;
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "{}"));
            adresse = dienst.Address;
            // Only the account select is answered; every other statement gets null.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0)
                : null);
            var options = PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen();
            // The time is given with kind Utc; the expected 1796889600 further down is this
            // instant in whole seconds since 1970.
            options.ModificationTimeFrom = new DateTime(2026, 12, 10, 8, 0, 0, DateTimeKind.Utc);
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(options, Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                // The first request is the sync start; its JSON body must say that orders are
                // requested.
                var start = Newtonsoft.Json.Linq.JObject.Parse(dienst.Requests[0].Substring(dienst.Requests[0].IndexOf('\n') + 1));
                Assert.That((bool)start["RequestOrders"], Is.True, "the sync's start says that orders are asked");
                // The orders are asked for through orders/request, in the sync's run S1, with the
                // chosen time.
                string anfrage = dienst.Requests.Single(r => r.StartsWith("POST /ebay/orders/request\n", StringComparison.Ordinal));
                var orders = Newtonsoft.Json.Linq.JObject.Parse(anfrage.Substring(anfrage.IndexOf('\n') + 1));
                Assert.That((long)orders["ModificationTimeFrom"], Is.EqualTo(1796889600L));
                Assert.That((string)orders["SyncId"], Is.EqualTo("S1"));
            });
        }

        /// <summary>A table with these columns and no row, as SQL Server answers SELECT TOP 0 *.</summary>
        private static System.Data.DataTable Spalten(params string[] spalten)
        {
            // Columns are added with the default string type; only their names matter, because the
            // table carries no row.
            var table = new System.Data.DataTable();
            foreach (string spalte in spalten)
            {
                table.Columns.Add(spalte);
            }
            return table;
        }

        [Test]
        public void EbayAbgleich_AnOrderReadFromTheService_BecomesTheAccountsSaleBuyerAndCheckout()
        {
            string adresse = null;
            // One completed, paid order: one position of two items at 19.99 with 4.90 shipping, a
            // three-word billing name, and a shipping country code with a trailing space, each of
            // which the assertions below trace.
            const string bestellung = "{\"OrderList\":[{\"EbayOrderId\":\"12-34567-89012\",\"OrderStatus\":{\"OrderStatus\":\"Completed\",\"CheckoutStatus\":\"Complete\",\"PaymentStatus\":\"NoPaymentFailure\"},"
                + "\"Buyer\":{\"EiasToken\":\"nY+sHZ2\",\"EbayUserName\":\"kaeufer1\",\"Email\":\"anna@example.org\",\"Site\":\"Germany\"},"
                + "\"BillingAddress\":{\"Name\":\"Anna Maria Berg\",\"Street\":\"Hauptstr. 1\",\"Zip\":\"10115\",\"City\":\"Berlin\",\"CountryCode\":\"DE\",\"CountryName\":\"Deutschland\"},"
                + "\"ShippingAddress\":{\"Name\":\"Anna Maria Berg\",\"Street\":\"Hauptstr. 1\",\"Zip\":\"10115\",\"City\":\"Berlin\",\"CountryCode\":\"DE \",\"CountryName\":\"Deutschland\"},"
                + "\"OrderPositionList\":[{\"EbayItemID\":\"110011\",\"EbayTransactionID\":\"T1\",\"EbaySiteID\":\"77\",\"Title\":\"Tasse\",\"SKU\":\"A-1\",\"Quantity\":2,"
                + "\"Price\":{\"Price\":19.99,\"CurrencyCode\":\"EUR\",\"SalesTax\":0},\"EbayCreatedAt\":\"2026-12-14T09:00:00\"}],"
                + "\"Shipping\":{\"ServiceName\":\"DE_DHLPaket\",\"ShippingCost\":4.90},\"Payment\":{\"PaymentMethod\":\"CreditCard\",\"PaidTime\":\"2026-12-14T09:05:00\"},"
                + "\"BuyerCheckoutMessage\":\"Bitte gut verpacken\",\"EbayCreatedAt\":\"2026-12-14T09:00:00\",\"EbayUpdatedAt\":\"2026-12-14T09:05:00\",\"EbayUpdatedAtTimestamp\":1797238700}],"
                + "\"Offset\":0,\"Limit\":100,\"Total\":1}";
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("/orders") ? (200, bestellung)
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "{}"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The switch matches the exact column probes of the three tables the order is
                // written to; each list names the columns the import may fill there.
                switch (sql)
                {
                    case "SELECT TOP 0 * FROM ebay_buyer":
                        return Spalten("kBuyer", "UserID", "Name", "Street", "Street1", "Street2", "PostalCode", "CityName", "Country", "CountryName", "Phone", "Email", "EIASToken", "Site",
                            "SA_Name", "SA_Street", "SA_Street1", "SA_Street2", "SA_PostalCode", "SA_CityName", "SA_StateOrProvince", "SA_Country", "SA_CountryName", "SA_Phone");
                    case "SELECT TOP 0 * FROM ebay_transaction":
                        return Spalten("kTransaction", "kBuyer", "kEbayUser", "ItemID", "TransactionID", "QuantityPurchased", "AmountPaid", "TransactionPrice", "Status", "nCheckout", "SiteID", "SKU", "nZuletztAktualisiert");
                    case "SELECT TOP 0 * FROM ebay_checkout":
                        return Spalten("kEbayCheckout", "kEbayBuyer", "kEbayUser", "cOrderId", "cVorname", "cNachname", "cLieferVorname", "cLieferNachname", "cLieferLandIso", "fSumme", "nStatus", "cComment");
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                // Listing 110011 exists locally as a fixed-price listing with quantity 3.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_item WHERE ebay_item.ItemID", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kItem", 40, "ItemID", "110011", "ListingType", "FixedPriceItem", "Quantity", 3);
                }
                // Each insert answers with a fixed key that later rows must reference: buyer 5 in
                // the sale and in the checkout, checkout 9 in its position.
                if (sql.StartsWith("INSERT INTO ebay_buyer", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kBuyer", 5);
                }
                if (sql.StartsWith("INSERT INTO ebay_transaction", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kTransaction", 77);
                }
                if (sql.StartsWith("INSERT INTO ebay_checkout", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayCheckout", 9);
                }
                if (sql.StartsWith("INSERT INTO dbo.ebay_checkoutpos", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayCheckoutPos", 11);
                }
                return null;
            });
            // The connection manager's factory is swapped too, so statements opened through it
            // also reach the FakeConnection; the finally puts the saved factory back even when an
            // assertion fails.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            // The core is started after the connection manager's factory already points at the
            // FakeConnection.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            try
            {
                MitDatenbank(dienst, fake, () =>
                {
                    melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(),
                        Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                    string anfrage = dienst.Requests.Single(r => r.StartsWith("POST /ebay/orders\n", StringComparison.Ordinal));
                    var frage = Newtonsoft.Json.Linq.JObject.Parse(anfrage.Substring(anfrage.IndexOf('\n') + 1));
                    Assert.That((string)frage["SyncId"], Is.EqualTo("S1"));
                    // Seconds since 1970 in UTC, with 120 seconds of tolerance for the time the
                    // run takes.
                    Assert.That((long)frage["ModificationTimeFrom"], Is.EqualTo((long)(DateTime.UtcNow.AddDays(-90) - new DateTime(1970, 1, 1)).TotalSeconds).Within(120),
                        "with no sale stored, the last 90 days are read");
                    Assert.That(fake.Inserted("ebay_buyer", "EIASToken"), Is.EqualTo("nY+sHZ2"));
                    Assert.That(fake.Inserted("ebay_buyer", "UserID"), Is.EqualTo("kaeufer1"));
                    Assert.That(fake.Inserted("ebay_transaction", "ItemID"), Is.EqualTo("110011"));
                    Assert.That(fake.Inserted("ebay_transaction", "TransactionID"), Is.EqualTo("T1"));
                    Assert.That(fake.Inserted("ebay_transaction", "kBuyer"), Is.EqualTo(5), "the sale is the new buyer's");
                    Assert.That(fake.Inserted("ebay_transaction", "kEbayUser"), Is.EqualTo(3));
                    // The sale is inserted with status 4, and nCheckout 1 follows from the order's
                    // completed checkout and its payment without failure.
                    Assert.That(fake.Inserted("ebay_transaction", "Status"), Is.EqualTo(4), "a new sale");
                    Assert.That(fake.Inserted("ebay_transaction", "nCheckout"), Is.EqualTo(1), "paid without failure: its checkout is completed");
                    // AmountPaid is quantity times price plus shipping: 2 × 19.99 + 4.90 = 44.88,
                    // compared as a double within 0.001.
                    Assert.That(Convert.ToDouble(fake.Inserted("ebay_transaction", "AmountPaid")), Is.EqualTo(44.88).Within(0.001));
                    Assert.That(fake.Inserted("ebay_checkout", "cOrderId"), Is.EqualTo("12-34567-89012"));
                    Assert.That(fake.Inserted("ebay_checkout", "kEbayBuyer"), Is.EqualTo(5));
                    // The billing name is split at its first space: the first word becomes the
                    // first name and the rest the last name.
                    Assert.That(fake.Inserted("ebay_checkout", "cVorname"), Is.EqualTo("Anna"));
                    Assert.That(fake.Inserted("ebay_checkout", "cNachname"), Is.EqualTo("Maria Berg"));
                    // The shipping country code arrived with a trailing space and is stored
                    // trimmed to DE.
                    Assert.That(fake.Inserted("ebay_checkout", "cLieferLandIso"), Is.EqualTo("DE"));
                    // A fresh checkout is inserted with nStatus 0.
                    Assert.That(fake.Inserted("ebay_checkout", "nStatus"), Is.EqualTo(0), "waiting to become a Wawi order");
                    // The checkout position references the checkout's key 9 and the sold item.
                    var position = fake.Sent("INSERT INTO dbo.ebay_checkoutpos").Single();
                    Assert.That(position["@kEbayCheckout"], Is.EqualTo(9));
                    Assert.That(position["@ItemID"], Is.EqualTo("110011"));
                    // Among the log entries of the run is the one for orders read in.
                    Assert.That(fake.Sent("INSERT INTO dbo.ebay_logbuch").Select(p => p["@cTitel"]), Does.Contain("Bestellungen eingelesen"));
                });
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }

        [Test]
        public void EbayAbgleich_AnOrderWithASaleMarkedDeleted_ImportsItsOtherSales()
        {
            string adresse = null;
            // Two positions in one active order with an incomplete checkout: 110011/T1 and
            // 110012/T2.
            const string bestellung = "{\"OrderList\":[{\"EbayOrderId\":\"12-34567-89012\",\"OrderStatus\":{\"OrderStatus\":\"Active\",\"CheckoutStatus\":\"Incomplete\",\"PaymentStatus\":\"NoPaymentFailure\"},"
                + "\"Buyer\":{\"EiasToken\":\"nY+sHZ2\",\"EbayUserName\":\"kaeufer1\",\"Email\":\"anna@example.org\",\"Site\":\"Germany\"},"
                + "\"BillingAddress\":{\"Name\":\"Anna Maria Berg\",\"Street\":\"Hauptstr. 1\",\"Zip\":\"10115\",\"City\":\"Berlin\",\"CountryCode\":\"DE\",\"CountryName\":\"Deutschland\"},"
                + "\"ShippingAddress\":{\"Name\":\"Anna Maria Berg\",\"Street\":\"Hauptstr. 1\",\"Zip\":\"10115\",\"City\":\"Berlin\",\"CountryCode\":\"DE\",\"CountryName\":\"Deutschland\"},"
                + "\"OrderPositionList\":[{\"EbayItemID\":\"110011\",\"EbayTransactionID\":\"T1\",\"EbaySiteID\":\"77\",\"Title\":\"Tasse\",\"SKU\":\"A-1\",\"Quantity\":1,"
                + "\"Price\":{\"Price\":19.99,\"CurrencyCode\":\"EUR\",\"SalesTax\":0},\"EbayCreatedAt\":\"2026-12-14T09:00:00\"},"
                + "{\"EbayItemID\":\"110012\",\"EbayTransactionID\":\"T2\",\"EbaySiteID\":\"77\",\"Title\":\"Teller\",\"SKU\":\"A-2\",\"Quantity\":1,"
                + "\"Price\":{\"Price\":9.99,\"CurrencyCode\":\"EUR\",\"SalesTax\":0},\"EbayCreatedAt\":\"2026-12-14T09:00:00\"}],"
                + "\"Shipping\":{\"ServiceName\":\"DE_DHLPaket\",\"ShippingCost\":4.90},\"Payment\":{\"PaymentMethod\":\"CreditCard\"},"
                + "\"EbayCreatedAt\":\"2026-12-14T09:00:00\",\"EbayUpdatedAt\":\"2026-12-14T09:05:00\",\"EbayUpdatedAtTimestamp\":1797238700}],"
                + "\"Offset\":0,\"Limit\":100,\"Total\":1}";
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("/orders") ? (200, bestellung)
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "{}"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                switch (sql)
                {
                    case "SELECT TOP 0 * FROM ebay_buyer":
                        // Probes are answered for buyer and sale only; no checkout probe is
                        // answered in this test.
                        return Spalten("kBuyer", "UserID", "Name", "Street", "PostalCode", "CityName", "Country", "Email", "EIASToken", "Site");
                    case "SELECT TOP 0 * FROM ebay_transaction":
                        return Spalten("kTransaction", "kBuyer", "kEbayUser", "ItemID", "TransactionID", "QuantityPurchased", "TransactionPrice", "Status", "nCheckout", "SiteID", "SKU");
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                // The deleted-sales table lists 110011/T1, so that position is skipped while the
                // order's next position is still processed.
                if (sql.StartsWith("SELECT ItemID, TransactionID, nCheckout FROM dbo.ebay_transaction_deleted", StringComparison.Ordinal))
                    return FakeConnection.Row("ItemID", "110011", "TransactionID", "T1", "nCheckout", 0);
                // Any listing select answers with 110012, the listing of the position that is
                // imported.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_item WHERE ebay_item.ItemID", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 41, "ItemID", "110012", "ListingType", "FixedPriceItem", "Quantity", 3);
                if (sql.StartsWith("INSERT INTO ebay_buyer", StringComparison.Ordinal))
                    return FakeConnection.Row("kBuyer", 5);
                if (sql.StartsWith("INSERT INTO ebay_transaction", StringComparison.Ordinal))
                    return FakeConnection.Row("kTransaction", 78);
                return null;
            });
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // As in the import test, the connection manager's factory is swapped here and restored
            // in the finally.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            try
            {
                MitDatenbank(dienst, fake, () =>
                {
                    melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(),
                        Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                    Assert.That(fake.Sent("INSERT INTO ebay_transaction"), Has.Count.EqualTo(1), "the sale marked deleted is left out");
                    // T2 is the only sale inserted.
                    Assert.That(fake.Inserted("ebay_transaction", "TransactionID"), Is.EqualTo("T2"), "the order's next sale is still imported");
                });
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }

        [Test]
        public void EbayAbgleich_ACancelledOrderReadFromTheService_MarksItsStoredSaleCancelled()
        {
            string adresse = null;
            // A cancelled order with one position of the stored sale 110011/T1; this path needs no
            // addresses.
            const string bestellung = "{\"OrderList\":[{\"EbayOrderId\":\"12-34567-89012\",\"OrderStatus\":{\"OrderStatus\":\"Cancelled\",\"CheckoutStatus\":\"Complete\",\"PaymentStatus\":\"NoPaymentFailure\"},\"Buyer\":{\"EiasToken\":\"nY+sHZ2\",\"EbayUserName\":\"kaeufer1\"},"
                + "\"OrderPositionList\":[{\"EbayItemID\":\"110011\",\"EbayTransactionID\":\"T1\",\"EbaySiteID\":\"77\",\"Quantity\":2}],"
                + "\"EbayCreatedAt\":\"2026-12-14T09:00:00\",\"EbayUpdatedAt\":\"2026-12-14T09:05:00\",\"EbayUpdatedAtTimestamp\":1797238700}],\"Offset\":0,\"Limit\":100,\"Total\":1}";
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("/orders") ? (200, bestellung)
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "{}"));
            adresse = dienst.Address;
            // The stored sale is found by a select from dbo.ebay_transaction with an @itemId1
            // parameter: sale 77 with status 4 and kBestellung 0.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal) ? FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0)
                : sql == "SELECT TOP 0 * FROM ebay_transaction" ? Spalten("kTransaction", "ItemID", "TransactionID", "Status", "kBestellung")
                : sql.Contains("FROM dbo.ebay_transaction") && sql.Contains("ebay_transaction.ItemID = @itemId1")
                    ? FakeConnection.Row("kTransaction", 77, "ItemID", "110011", "TransactionID", "T1", "Status", 4, "kBestellung", 0)
                : null);
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            try
            {
                MitDatenbank(dienst, fake, () =>
                {
                    melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(),
                        Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                    // The stored sale's Status is updated to 8.
                    Assert.That(fake.Updated("ebay_transaction", "Status"), Is.EqualTo(8));
                    // The cancellation only updates the stored sale; no sale is inserted.
                    Assert.That(fake.Sent("INSERT INTO ebay_transaction"), Is.Empty, "no new sale");
                });
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }

        [Test]
        public void EbayAbgleich_UpdatesTheSellerProfilesOnlyWhenItsOptionAsks()
        {
            string adresse = null;
            // The seller-profile call answers success with an empty array, embedded as a JSON
            // string.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("getsellerprofiles") ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oSellerProfile_arr\":\"[]\"}}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "{}"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0)
                : null);
            MitDatenbank(dienst, fake, () =>
            {
                // importShippingProfiles: true asks for the seller profiles; the option for
                // shipping discount profiles stays off, so that call must not be made.
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(importShippingProfiles: true),
                    Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                // Only method and path of each request are compared.
                var pfade = dienst.Requests.Select(r => r.Split('\n')[0]).ToList();
                Assert.That(pfade, Does.Contain("POST /ebay/getsellerprofiles"));
                Assert.That(pfade, Does.Not.Contain("POST /ebay/getshippingdiscountprofiles"), "the shipping rules' option is off");
            });
        }

        [Test]
        public void EbayAbgleich_WhenTheServiceRefusesTheSyncsStart_LogsItsError_AndTheAccountsSyncStopsThere()
        {
            // Every request is answered 401 with an error list; the first error's message is what
            // the log must show.
            using var dienst = new EbayDienst(path => (401, "{\"errors\":[{\"code\":\"931\",\"message\":\"Das Token des Kontos ist abgelaufen.\"}]}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // cName is the account name the log entry is written under; the other tests'
                    // account rows have none.
                    return FakeConnection.Row("kEbayuser", 3, "cName", "haendler-shop", "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                if (sql.StartsWith("SELECT * FROM ebay_queue_out", StringComparison.Ordinal))
                {
                    // A queued payment status that has to survive the failed sync.
                    return FakeConnection.Row("kEbayQueueOut", 1, "kEbayUser", 3, "ItemID", "110011", "TransactionID", "T1", "nType", (short)2, "cCarrierCode", "", "cIdentcode", "");
                }
                return null;
            });
            var log = Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>();
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), log);

                // Only the sync start was requested: the refusal ends this account's run before
                // orders, feedback or status reports.
                Assert.That(dienst.Requests.Select(r => r.Split('\n')[0]), Is.EqualTo(new[] { "POST /ebay/synchronize" }));
                // The log gets the account's cName, the service's message and the Error type.
                log.Received().WriteLog("haendler-shop", "Das Token des Kontos ist abgelaufen.", melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
                Assert.That(fake.Sent("DELETE FROM ebay_queue_out"), Is.Empty, "the status stays queued");
                // No UPDATE of ebay_user at all, so the last sync time stays as it was.
                Assert.That(fake.Statements.Any(st => st.Key.StartsWith("UPDATE ebay_user", StringComparison.Ordinal)), Is.False, "no sync date is saved");
            });
        }
        [Test]
        public void EbayShippingDiscountProfilesUpdate_FromTheMainProgram_PutsTheServicesProfilesInPlaceOfTheAccounts()
        {
            // oData holds its profile array as a JSON string inside the JSON, hence the escaped
            // quotes; it carries one profile with id 11.
            using var dienst = new EbayDienst(path => (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oShippingDiscountProfile_arr\":\"[{\\\"DiscountProfileID\\\":\\\"11\\\",\\\"DiscountProfileName\\\":\\\"Kombiversand\\\"}]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                if (sql.StartsWith("INSERT INTO ebay_shippingprofiles", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbay_shippingprofiles", 21);
                }
                // The column probe of ebay_shippingprofiles, the table the profiles are inserted
                // into.
                if (sql == "SELECT TOP 0 * FROM ebay_shippingprofiles")
                {
                    return FakeConnection.Row("kEbay_shippingprofiles", 1, "kEbayUser", 3, "DiscountProfileID", "", "DiscountProfileName", "");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The exported entry point receives server, database, user, password and a number
                // in the form the main program passes them, and must answer 0.
                Assert.That(new QuadeDor.CQuadeDor().CYLATRO_EbayShippingDiscountProfilesUpdate("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

                // One request, the discount profiles call, made under the account's login.
                Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/getshippingdiscountprofiles\n").And.Contain("name=\"euser\";\r\n\r\nhaendler"));
                // FindIndex gives each statement's position in recorded order, so comparing the
                // two positions checks that the account's old profiles are deleted before the new
                // ones are inserted.
                int delete = fake.Statements.FindIndex(st => st.Key.StartsWith("DELETE FROM dbo.ebay_shippingprofiles", StringComparison.Ordinal));
                int insert = fake.Statements.FindIndex(st => st.Key.StartsWith("INSERT INTO ebay_shippingprofiles", StringComparison.Ordinal));
                // The delete's only parameter is the account key 3.
                Assert.That(fake.Statements[delete].Value.Values.Single(), Is.EqualTo(3));
                Assert.That(insert, Is.GreaterThan(delete), "the account's old profiles go before the new ones come");
                Assert.That(fake.Inserted("ebay_shippingprofiles", "DiscountProfileName"), Is.EqualTo("Kombiversand"));
                Assert.That(fake.Inserted("ebay_shippingprofiles", "kEbayUser"), Is.EqualTo(3));
            });
        }
        [Test]
        public void EbaySellerProfilesUpdate_FromTheMainProgram_PutsTheServicesPoliciesInPlaceOfTheAccounts()
        {
            // One return policy, in the same JSON-in-JSON form as the discount profiles.
            using var dienst = new EbayDienst(path => (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oSellerProfile_arr\":\"[{\\\"ProfileID\\\":\\\"31\\\",\\\"ProfileName\\\":\\\"Rücknahme 30 Tage\\\",\\\"ProfileType\\\":\\\"RETURN_POLICY\\\"}]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0);
                }
                if (sql.StartsWith("INSERT INTO ebay_userprofile", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kEbayUserProfile", 21);
                }
                if (sql == "SELECT TOP 0 * FROM ebay_userprofile")
                {
                    return FakeConnection.Row("kEbayUserProfile", 1, "kEbayUser", 3, "ProfileID", "", "ProfileName", "", "ProfileType", "");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The same entry-point pattern as for the discount profiles; 0 means success.
                Assert.That(new QuadeDor.CQuadeDor().CYLATRO_EbaySellerProfilesUpdate("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

                Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/getsellerprofiles\n"));
                // The account's old policies are deleted by account key, and the insert must come
                // after that delete.
                int delete = fake.Statements.FindIndex(st => st.Key.StartsWith("DELETE FROM dbo.ebay_userprofile", StringComparison.Ordinal));
                int insert = fake.Statements.FindIndex(st => st.Key.StartsWith("INSERT INTO ebay_userprofile", StringComparison.Ordinal));
                Assert.That(fake.Statements[delete].Value.Values.Single(), Is.EqualTo(3));
                Assert.That(insert, Is.GreaterThan(delete), "the account's old policies go before the new ones come");
                Assert.That(fake.Inserted("ebay_userprofile", "ProfileType"), Is.EqualTo("RETURN_POLICY"));
                Assert.That(fake.Inserted("ebay_userprofile", "kEbayUser"), Is.EqualTo(3));
            });
        }
        [Test]
        public void CallEbayDeletePlanning_DeletesThePlannedListingByItsAddress_AndFailsWhenTheServiceRefuses()
        {
            // The call gets HTTP 200 but a body with successful false and an error, so the body
            // decides the result, not the status code.
            using var dienst = new EbayDienst(path => (200, "{\"successful\":false,\"errors\":[{\"message\":\"Angebot bereits eingestellt\"}]}"));
            // No statement is answered; this call needs nothing from the database.
            var fake = new FakeConnection((sql, parameters) => null);
            MitDatenbank(dienst, fake, () =>
            {
                var konto = new cylatroEbay_user { kEbayuser = 3, Login = "haendler", Passwort = "geheim" };
                // The planning key 77 goes into the request path; the options are built with
                // keineMessageboxenAnzeigen: true, and no timer closes message boxes in this test.
                var call = new melveFen.Classes.plattformen.calls.ebay.CallEbayDeletePlanning(konto, 77,
                    PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(keineMessageboxenAnzeigen: true), null);

                Assert.That(call.Execute(), Is.False);
                // The planning is deleted with an HTTP DELETE on its path.
                Assert.That(dienst.Requests.Single(), Does.StartWith("DELETE /ebay/planning/77\n"));
            });
        }

        [Test]
        public void EbayGetCategorySpecifics_FromTheMainProgram_PutsTheCategorysNamesInPlace_AndFailsWhenTheServiceRefuses()
        {
            bool ablehnen = false;
            // ablehnen switches every later request from a success with two names to an empty 500.
            using var dienst = new EbayDienst(path => ablehnen
                ? (500, "")
                : (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oNameRecommendation_arr\":\"[{\\\"Name\\\":\\\"Marke\\\",\\\"MaxValues\\\":1},{\\\"Name\\\":\\\"Farbe\\\",\\\"MaxValues\\\":3}]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // The account row's SiteId 77 is sent along with the category.
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "SiteId", 77);
                }
                if (sql.StartsWith("SELECT kName FROM dbo.ebay_xx_isglobalname", StringComparison.Ordinal))
                {
                    // The name table knows only Marke, as key 8; for any other name the lookup
                    // gives null, so the code inserts that name and uses the returned key 9.
                    return Equals(parameters["@cName"], "Marke") ? FakeConnection.Row("kName", 8) : null;
                }
                if (sql.StartsWith("INSERT INTO dbo.ebay_xx_isglobalname", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kName", 9);
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // Category 9355 for account 3.
                melveFen.Classes.CppConnector.CppConnector.Instance.EbayGetCategorySpecifics(3, 9355);

                Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/getcategoryspecifics\n").And.Contain("name=\"CategoryID\";\r\n\r\n9355").And.Contain("name=\"SiteID\";\r\n\r\n77"));
                // The category's stored names are deleted by @CategoryId before the new ones go
                // in.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_is WHERE").Single()["@CategoryId"], Is.EqualTo(9355));
                // Each inserted link pairs a name key with its MaxValues, in the answer's order:
                // the known name 8 with 1, the newly inserted 9 with 3.
                Assert.That(fake.Sent("INSERT INTO dbo.ebay_xx_is (").Select(p => ((int)p["@kName"], (int)p["@nMaxValues"])), Is.EqualTo(new[] { (8, 1), (9, 3) }),
                    "a known name keeps its key, a new one gets one");

                ablehnen = true;
                // The first run's statements are dropped so the check after the refused call sees
                // only that call's statements.
                fake.Statements.Clear();
                // The refused call must surface as a CppException.
                Assert.That(() => melveFen.Classes.CppConnector.CppConnector.Instance.EbayGetCategorySpecifics(3, 9355),
                    Throws.TypeOf<melveFen.Classes.CppConnector.CppException>());
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_is"), Is.Empty, "a refused call leaves the category's names");
            });
        }

        /// <summary>Clicks the dialog's OK while a timer closes each message box that opens; returns their titles.</summary>
        private static List<string> OkMitMeldungen(System.Windows.Forms.Form dialog)
        {
            var meldungen = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Message boxes are found by the type name MessageBoxForm; only visible ones
                    // are taken, and ToList copies them first because Close changes OpenForms
                    // while the loop runs.
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        meldungen.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                // PerformClick runs the OK handler synchronously; a message box it opens is modal
                // and runs its own message loop, in which this timer still ticks and closes it, so
                // the click returns.
                dialog.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.OK).PerformClick();
                timer.Stop();
            }
            return meldungen;
        }

        [Test]
        public void Gegenvorschlag_SendsTheCounterOfferToTheService_AndKeepsIt_ButRefusesMoreThanTheBuyerAskedFor()
        {
            // Every request is answered with a success result.
            using var dienst = new EbayDienst(path => (200, "{\"Result\":\"SUCCESS\"}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The same row answers the proposal select and its column probe: the buyer offered
                // 15 for quantity 2, and no counter exists yet.
                if (sql.StartsWith("SELECT * FROM ebay_bestoffer", StringComparison.Ordinal) || sql == "SELECT TOP 0 * FROM ebay_bestoffer")
                    return FakeConnection.Row("kBestOffer", 8, "BestOfferID", "5001", "ItemID", "110011", "Price", 15.0, "Currency", "EUR", "Quantity", 2,
                        "UserID", "kaeufer1", "Message", "Geht es guenstiger?", "CounterPrice", 0.0, "CounterQuantity", 0);
                // Listing 110011 of account 3, whose login the request must carry.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 40, "ItemID", "110011", "Title", "Tischlampe", "StartPrice", 19.99, "kEbayuser", 3);
                if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayUser", 3, "Login", "haendler", "Passwort", "geheim");
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The dialog loads proposal 8 when constructed; Show is enough for its controls to
                // be found by name.
                using var dialog = new melveFen.Forms.Ebay.Plattform.Gegenvorschlag(8);
                dialog.Show();
                var preis = dialog.Controls.Find("tbPreis", true).Single();
                var anzahl = dialog.Controls.Find("tbAnzahl", true).Single();
                Assert.That(preis.Text, Does.StartWith("15"), "the counter-offer starts from the buyer's offer");

                // Quantity 3 is more than the buyer's 2: OK shows one message and sends nothing.
                preis.Text = "17";
                anzahl.Text = "3";
                Assert.That(OkMitMeldungen(dialog), Has.Count.EqualTo(1), "more than the buyer asked for is refused with a message");
                Assert.That(dienst.Requests, Is.Empty);

                // With quantity 1 the same OK click sends the counter-offer and shows one success
                // message.
                anzahl.Text = "1";
                Assert.That(OkMitMeldungen(dialog), Has.Count.EqualTo(1), "the sent counter-offer is reported");

                Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/respondtobestoffer\n"));
                // The request carries the account login, the proposal's eBay id, the Counter
                // action, price 17 and quantity 1.
                Assert.That(dienst.Requests.Single(), Does.Contain("name=\"euser\";\r\n\r\nhaendler").And.Contain("name=\"BestOfferID\";\r\n\r\n5001")
                    .And.Contain("name=\"Action\";\r\n\r\nCounter").And.Contain("name=\"CounterOfferPrice\";\r\n\r\n17").And.Contain("name=\"CounterOfferQuantity\";\r\n\r\n1"));
                // The stored row's update parameters hold the price as the double 17.0, quantity 1
                // and key 8.
                var gespeichert = fake.Sent("UPDATE ebay_bestoffer").Single();
                Assert.That(gespeichert.Values, Does.Contain(17.0).And.Contain(1).And.Contain(8));
                Assert.That(dialog.SendingSuccessful, Is.True);
            });
        }
        /// <summary>A stand-in for the program's message windows: every question is answered with the answer given.</summary>
        private sealed class NachrichtenModul : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            /// <summary>
            /// The message service this module registers, fixed at construction.
            /// </summary>
            private readonly CYLATRO.Wawi.Contracts.Windows.IMessageWindowService nachrichten;

            public NachrichtenModul(CYLATRO.Wawi.Contracts.Windows.IMessageWindowService nachrichten) => this.nachrichten = nachrichten;

            /// <summary>
            /// Registers the given service as a singleton, so code that resolves
            /// IMessageWindowService after LoadModules gets this instance.
            /// </summary>
            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(nachrichten);
        }

        /// <summary>Runs the test as <see cref="MitDatenbank"/> with the program's messages answering each question with the answer given.</summary>
        private static void MitAntwort(EbayDienst dienst, FakeConnection fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult antwort,
            Action<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService> test)
        {
            // Every five-argument ShowMessage, whatever its text, buttons or icon, returns
            // antwort; other overloads are not set up and return NSubstitute's defaults.
            var nachrichten = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            NSubstitute.SubstituteExtensions.Returns(nachrichten.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(),
                NSubstitute.Arg.Any<bool>()), antwort);
            // The core is started first and the module loaded after it, so this registration is
            // made after the core's.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new NachrichtenModul(nachrichten) });
            try
            {
                // The test gets the substituted service so it can check which messages were shown.
                MitDatenbank(dienst, fake, () => test(nachrichten));
            }
            finally
            {
                // A module with a new MessageWindowService is loaded afterwards, so later tests
                // see the program's own message windows again.
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new NachrichtenModul(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }

        private static FakeConnection EbayKonten() => new FakeConnection((sql, parameters) =>
        {
            // Both spellings of the listing select get a row built from the first parameter: key
            // 41 gives number 110041, key 42 belongs to account 4 and every other key to account
            // 3; without a parameter the key is 40.
            if (sql.StartsWith("SELECT * FROM dbo.ebay_item", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM ebay_item", StringComparison.Ordinal))
            {
                object kItem = parameters.Values.FirstOrDefault();
                return FakeConnection.Row("kItem", kItem ?? 40, "ItemID", "1100" + kItem, "kEbayuser", Equals(kItem, 42) ? 4 : 3, "SiteID", 77);
            }
            // The account select answers account 4 with its own login when the first parameter is
            // 4, otherwise account 3.
            if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                return Equals(parameters.Values.FirstOrDefault(), 4) ? FakeConnection.Row("kEbayUser", 4, "Login", "zweitkonto", "Passwort", "geheim")
                    : FakeConnection.Row("kEbayUser", 3, "Login", "haendler", "Passwort", "geheim");
            // The site host and the account's Sandbox environment feed the listing address built
            // in the relist test.
            if (sql.StartsWith("SELECT www FROM dbo.ebay_xx_sites", StringComparison.Ordinal))
                return FakeConnection.Row("www", "www.ebay.de");
            if (sql.StartsWith("SELECT Umgebung FROM dbo.ebay_user", StringComparison.Ordinal))
                return FakeConnection.Row("Umgebung", "Sandbox");
            return null;
        });

        /// <summary>
        /// Builds a listing from its key and eBay number only; a null number marks a listing that
        /// is not on eBay in the tests below.
        /// </summary>
        private static prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.EbayAngebotBase Angebot(int kItem, string itemId) =>
            new prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.EbayAngebotBase { Id = kItem, ItemId = itemId };

        [Test]
        public void PreisvorschlagAnnehmen_AnswersTheBuyersProposalThroughTheService_AndAFailedAnswerIsShown()
        {
            bool ablehnen = false;
            // ablehnen turns every later answer into a 500.
            using var dienst = new EbayDienst(path => ablehnen ? (500, "Fehler") : (200, "{\"Result\":\"SUCCESS\"}"));
            // The proposal is built in memory: eBay id 5001, price 15, quantity 2.
            var proposal = new prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe.EbayPreisvorschlagBase
            {
                Id = 8, ItemId = "110011", BestOfferId = "5001", Price = 15m, Currency = "EUR", Quantity = 2, UserId = "kaeufer1",
            };
            MitAntwort(dienst, EbayKonten(), CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                // Accepting returns DialogResult.None when it succeeds; the request sends Accept
                // with the proposal's quantity 2 as CounterOfferQuantity.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayPreisvorschlagTools.PreisvorschlagAnnehmen(proposal), Is.EqualTo(System.Windows.Forms.DialogResult.None));
                Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/respondtobestoffer\n").And.Contain("name=\"euser\";\r\n\r\nhaendler")
                    .And.Contain("name=\"BestOfferID\";\r\n\r\n5001").And.Contain("name=\"Action\";\r\n\r\nAccept").And.Contain("name=\"CounterOfferQuantity\";\r\n\r\n2"));

                ablehnen = true;
                // The decline gets 500, and the method returns Abort.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayPreisvorschlagTools.PreisvorschlagAblehnen(proposal), Is.EqualTo(System.Windows.Forms.DialogResult.Abort));
                Assert.That(dienst.Requests.Last(), Does.Contain("name=\"Action\";\r\n\r\nDecline"));
                // The failure is shown with an OK button and the error icon, with null as the
                // second text.
                nachrichten.Received().ShowMessage(NSubstitute.Arg.Any<string>(), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
            });
        }

        [Test]
        public void AngeboteBeendenInteraktiv_EndsEachListingOnEbayUnderItsAccount_OnlyAfterTheUserAgrees()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, "110042"), Angebot(43, null) };
            // Answering No to the confirmation returns Cancel before any request is made.
            MitAntwort(dienst, EbayKonten(), CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No, nachrichten =>
            {
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayAngeboteBeendenTools.AngeboteBeendenInteraktiv(angebote), Is.EqualTo(System.Windows.Forms.DialogResult.Cancel));
                Assert.That(dienst.Requests, Is.Empty);
            });
            MitAntwort(dienst, EbayKonten(), CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                // With Yes each listing is ended under its own account: 41 with account 3's login,
                // 42 with account 4's; 43 has no number and is skipped.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayAngeboteBeendenTools.AngeboteBeendenInteraktiv(angebote), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                Assert.That(dienst.Requests, Has.Count.EqualTo(2), "the listing without an eBay number is not on eBay");
                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/enditem\n").And.Contain("name=\"ItemID\";\r\n\r\n110041").And.Contain("name=\"euser\";\r\n\r\nhaendler"));
                Assert.That(dienst.Requests[1], Does.Contain("name=\"ItemID\";\r\n\r\n110042").And.Contain("name=\"euser\";\r\n\r\nzweitkonto"));
            });
        }

        [Test]
        public void LaufzeitPruefen_AsksEbayOnceAnAccountForItsListingsNumbers()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, "110042"), Angebot(44, "110044") };
            MitAntwort(dienst, EbayKonten(), CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                // Listings are grouped by account: 41 and 44 of account 3 go into one request
                // whose items field joins their numbers with an encoded newline (%0a), and 42 of
                // account 4 gets its own request.
                melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGeneralOptionsTools.LaufzeitPruefen(angebote);

                Assert.That(dienst.Requests, Has.Count.EqualTo(2));
                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/checkitemended\n").And.Contain("name=\"euser\";\r\n\r\nhaendler").And.Contain("name=\"items\";\r\n\r\n110041%0a110044"));
                Assert.That(dienst.Requests[1], Does.Contain("name=\"euser\";\r\n\r\nzweitkonto").And.Contain("name=\"items\";\r\n\r\n110042"));
            });
        }

        [Test]
        public void EbayListings_QueuedForTheUpdate_RelistedAndTheirAddressOnEbay()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = EbayKonten();
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(43, null) };
                // Updating SKUs only queues the listings that are on eBay, and returns OK.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayNeuVersendenTools.EbaySkuAktualisieren(angebote), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                var eingereiht = fake.Statements.Single(st => st.Key.Contains("ebay_geaenderte_laufende_angebote"));
                // One statement inserts the key into the change queue and then sets nRest = 1 for
                // it.
                Assert.That(eingereiht.Key, Does.Contain("INSERT INTO dbo.ebay_geaenderte_laufende_angebote (kItem) VALUES (@kItem)").And.EndWith("SET nRest = 1 WHERE kItem = @kItem"));
                Assert.That(eingereiht.Value["@kItem"], Is.EqualTo(41), "only a listing on eBay is updated");

                var verkauf = new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase { kEbayItem = 41, ItemId = "110041" };
                // Listing anew clears the eBay number and marks the listing unsent with Sent =
                // 'N', restricted to Type 'L'.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayNeuWiederEinstellenTools.NeuEinstellen(verkauf), Is.EqualTo(System.Windows.Forms.DialogResult.None));
                Assert.That(fake.Statements.Last().Key, Does.StartWith("UPDATE dbo.ebay_item SET ItemID = NULL, Sent = 'N' WHERE kItem = @kItem AND Type = 'L'"));
                // Relisting returns the contracts' DialogResult, not the WinForms one that
                // NeuEinstellen returns.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayNeuWiederEinstellenTools.WiederEinstellen(Angebot(41, "110041")), Is.EqualTo(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK));
                var wieder = fake.Statements.Last();
                Assert.That(wieder.Key, Does.StartWith("UPDATE dbo.ebay_item SET cRelistedItemID = ItemID, ItemID = NULL, Sent = 'N'"), "a relisted listing keeps its last number");
                Assert.That(wieder.Value["@kItem"], Is.EqualTo(41));
                // A sale with neither a listing key nor a number returns Cancel.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayNeuWiederEinstellenTools.NeuEinstellen(
                    new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase()), Is.EqualTo(System.Windows.Forms.DialogResult.Cancel));

                // The address is built from the site host with the sandbox environment worked into
                // it, followed by /itm/ and the listing number.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayBestellungsTools.GetListingUrl(verkauf), Is.EqualTo("https://www.sandbox.ebay.de/itm/110041"));
            });
        }

        [Test]
        public void OffeneBestellungenLoeschen_DeletesOnlyTheSalesWithoutAnOrder_AndKonfliktMelden_MarksEachSale_AfterTheUserAgrees()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = EbayKonten();
            var verkaeufe = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase>
            {
                new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase { Id = 70 },
                new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase { Id = 71, kBestellung = 9 },
            };
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                // Sale 71 already has order 9, so only sale 70 is deleted, and the question's text
                // counts one marked sale.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayBestellungsTools.OffeneBestellungenLoeschen(verkaeufe), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_transaction").Select(p => p["@kTransaction"]), Is.EqualTo(new object[] { 70 }));
                // Received(1) shows the question was asked once for the whole list.
                nachrichten.Received(1).ShowMessage(NSubstitute.Arg.Is<string>(text => text.StartsWith("1 markierte")), null,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false);

                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayBestellungsTools.KonfliktMelden(verkaeufe), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                // Reporting a conflict ignores orders: both 70 and 71 get nKonflikt = 1, in list
                // order.
                Assert.That(fake.Sent("UPDATE dbo.ebay_transaction SET nKonflikt = 1").Select(p => p["@kTransaction"]), Is.EqualTo(new object[] { 70, 71 }));
            });
        }
        [Test]
        public void AngeboteLoeschen_DeletesEachListingWithItsQueuedChanges_AndPreisvorschlaegeLoeschen_EachProposal_OnlyAfterTheUserAgrees()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = EbayKonten();
            // 41 is on eBay, 42 is not; both are deleted alike.
            var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, null) };
            var vorschlaege = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe.EbayPreisvorschlagBase>
            {
                new prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe.EbayPreisvorschlagBase { Id = 5 },
            };
            // Both deletions run under No, then under Yes, against the same FakeConnection, so the
            // statements checked after the loop are those of both rounds.
            foreach (var antwort in new[] { CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes })
            {
                MitAntwort(dienst, fake, antwort, nachrichten =>
                {
                    // Yes must give OK and No Cancel, for listings and proposals alike.
                    var erwartet = antwort == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
                    Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGeneralOptionsTools.AngeboteLoeschen(angebote), Is.EqualTo(erwartet));
                    Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayPreisvorschlagTools.PreisvorschlaegeLoeschen(vorschlaege), Is.EqualTo(erwartet));
                });
            }

            // Only the second answer (Yes) deletes: each listing, running or not, with its queued changes, and the proposal.
            Assert.That(fake.Sent("DELETE FROM dbo.ebay_item ").Select(p => p["@kItem"]), Is.EqualTo(new object[] { 41, 42 }));
            Assert.That(fake.Sent("DELETE FROM dbo.ebay_geaenderte_laufende_angebote").Select(p => p["@kItem"]), Is.EqualTo(new object[] { 41, 42 }));
            // The listing delete's prefix ends with a space so it does not also match statements
            // on other tables whose names start with ebay_item; the proposal is deleted by its Id
            // 5.
            Assert.That(fake.Sent("DELETE FROM dbo.ebay_bestoffer").Select(p => p["@kBestOffer"]), Is.EqualTo(new object[] { 5 }));
        }

        [Test]
        public void EinzustellendeErneutUebertragen_ClearsTheListingErrorsOfEachListingToBeListed_AndLeavesItUnsentForTheNextSync()
        {
            // Every request would get 500: this method must not call the service.
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = EbayKonten();
            MitDatenbank(dienst, fake, () => melveFen.Classes.Marktplatzverwaltung.Ebay.EbayNeuVersendenTools.EinzustellendeErneutUebertragen(new[] { Angebot(43, null), Angebot(44, null) }));

            // Each listing gets one statement, keyed by @kItem, that both deletes its add errors
            // and sets Sent = 'N'; they come in list order, 43 then 44.
            var gesendet = fake.Statements.Where(st => st.Key.StartsWith("DELETE FROM dbo.ebay_item_adderror WHERE kItem = @kItem", StringComparison.Ordinal)).ToList();
            Assert.That(gesendet.Select(st => st.Value["@kItem"]), Is.EqualTo(new object[] { 43, 44 }));
            Assert.That(gesendet.Select(st => st.Key), Has.All.Contains("UPDATE dbo.ebay_item SET Sent = 'N' WHERE kItem = @kItem"));
            Assert.That(dienst.Requests, Is.Empty, "the sync sends them");
        }

        [Test]
        public void KundenanfrageBeantworten_QueuesTheAnswerToTheBuyersQuestion_AndMarksItAnswered_AnEmptyAnswerIsRefused()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Both spellings of the questions select get question 12; a select filtered by
                // sender also gets question 13 from the same buyer.
                if (sql.StartsWith("SELECT * FROM ebay_data_membermessage_in", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.ebay_data_membermessage_in", StringComparison.Ordinal))
                {
                    var anfragen = FakeConnection.Row("kMemberMessageIn", 12, "ItemID", "110011", "CreationDate", "05.03.2026 10:00:00", "QuestionMessageID", "M1",
                        "QuestionSenderID", "kaeufer1", "QuestionSubject", "Versand nach AT?", "QuestionBody", "Liefern Sie nach Österreich?", "Status", 0);
                    if (sql.Contains("QuestionSenderID = @QuestionSenderID"))
                        anfragen.Rows.Add(13, "110011", "06.03.2026 10:00:00", "M2", "kaeufer1", "Und?", "Spaetere Frage", 0);
                    return anfragen;
                }
                // The earlier answer to M1, read from the outgoing messages.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_data_membermessage_out WHERE ParentMessageID IN (@ParentMessageID0)", StringComparison.Ordinal))
                    return FakeConnection.Row("kMemberMessageOut", 30, "ParentMessageID", "M1", "Subject", "Versand nach AT?", "Body", "Ja.");
                if (sql.StartsWith("INSERT INTO ebay_data_membermessage_out", StringComparison.Ordinal))
                    return FakeConnection.Row("kMemberMessageOut", 31);
                // Probe of the outgoing messages table, listing every column the queued answer may
                // fill.
                if (sql == "SELECT TOP 0 * FROM ebay_data_membermessage_out")
                    return FakeConnection.Row("kMemberMessageOut", 0, "kEbayuser", 0, "ItemID", "", "EmailCopyToSender", 0, "Body", "", "DisplayToPublic", 0,
                        "MessageID", "", "MessageType", "", "QuestionType", "", "ParentMessageID", "", "RecipientID", "", "Subject", "", "Sent", "", "cStatus", "");
                if (sql == "SELECT TOP 0 * FROM ebay_data_membermessage_in")
                    return FakeConnection.Row("kMemberMessageIn", 0, "ItemID", "", "Status", 0);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                // The dialog loads question 12 on construction.
                using (var dialog = new melveFen.Forms.Ebay.Plattform.KundenanfrageBeantworten(12))
                {
                    dialog.Show();
                    var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lv", true).Single();
                    Assert.That(liste.Items.Count, Is.EqualTo(2), "the question and its earlier answer; the later question is left out");
                    var ok = ((privaNix.cylatroDialogFooter)dialog.Controls.Find("df", true).Single()).getButton(privaNix.cylatroFooterType.Ok);
                    // ZaehleMeldungen clicks OK with the answer box empty; exactly one message box
                    // is expected, and no INSERT into any table.
                    Assert.That(ZaehleMeldungen(ok.PerformClick), Is.EqualTo(1), "an empty answer is refused");
                    Assert.That(fake.Statements.Where(st => st.Key.StartsWith("INSERT", StringComparison.Ordinal)), Is.Empty);

                    // With text entered, the same button queues the answer.
                    dialog.Controls.Find("tbAntwort", true).Single().Text = "Ja, auch nach Österreich.";
                    ok.PerformClick();

                    Assert.That(fake.Inserted("ebay_data_membermessage_out", "Body"), Is.EqualTo("Ja, auch nach Österreich."));
                    Assert.That(fake.Inserted("ebay_data_membermessage_out", "ParentMessageID"), Is.EqualTo("M1"));
                    Assert.That(fake.Inserted("ebay_data_membermessage_out", "RecipientID"), Is.EqualTo("kaeufer1"));
                    Assert.That(fake.Inserted("ebay_data_membermessage_out", "Sent"), Is.EqualTo("N"), "queued for the sync's member messages");
                    // The question's update parameters hold status 1 and key 12.
                    Assert.That(fake.Sent("UPDATE ebay_data_membermessage_in").Single().Values, Does.Contain(1).And.Contain(12), "the question is answered");
                    Assert.That(dialog.DialogResult, Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                }

                var anfrage = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe.EbayKundenanfrageBase>
                {
                    new prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe.EbayKundenanfrageBase { Id = 13 },
                };
                // The list actions take the question's key 13; the Yes from MitAntwort confirms
                // their questions.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayKundenanfrageTools.KundenanfragenAlsBeantwortetMarkieren(anfrage), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                Assert.That(fake.Sent("UPDATE dbo.ebay_data_membermessage_in SET Status = @Status").Single()["@kMemberMessageIn"], Is.EqualTo(13));
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayKundenanfrageTools.KundenanfragenLoeschen(anfrage), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_data_membermessage_in").Single()["@kMemberMessageIn"], Is.EqualTo(13));
            });
        }

        /// <summary>Runs the action while a timer closes each message box that opens; returns how many opened.</summary>
        private static int ZaehleMeldungen(Action aktion)
        {
            // The count is read after the timer stops; Tick runs on this thread inside the modal
            // loops the action blocks in, so no lock is needed.
            int meldungen = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        meldungen++;
                        box.Close();
                    }
                };
                timer.Start();
                aktion();
                timer.Stop();
            }
            return meldungen;
        }
        [Test]
        public void Feedback_FromTheOrdersList_QueuesAPositiveRatingForEachSale_WithTheCommentChosen()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT ebay_transaction.*, ebay_buyer.UserID FROM dbo.ebay_transaction", StringComparison.Ordinal))
                {
                    // The sale select answers for whatever @kTransaction it gets and derives the
                    // rest from it: 71 gives T71 and kaeufer71.
                    int kTransaction = (int)parameters["@kTransaction"];
                    return FakeConnection.Row("kTransaction", kTransaction, "ItemID", "110011", "TransactionID", "T" + kTransaction, "kEbayuser", 3, "UserID", "kaeufer" + kTransaction);
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_data_feedback WHERE ebay_data_feedback.kEbayUser IN (@kEbayUser0)", StringComparison.Ordinal))
                {
                    // The account's stored texts come in reverse alphabetical order; the dialog
                    // must sort them and put an empty entry first.
                    var texte = FakeConnection.Row("kFeedback", 1, "cString", "Schnelle Zahlung, gerne wieder");
                    texte.Rows.Add(2, "Alles bestens");
                    return texte;
                }
                if (sql == "SELECT TOP 0 * FROM ebay_data_feedback_out")
                    return FakeConnection.Row("kFeedbackOut", 0, "FeedbackID", "", "ItemID", "", "TransactionID", "", "TargetUser", "", "CommentText", "", "CommentType", "", "Sent", "");
                if (sql.StartsWith("INSERT INTO ebay_data_feedback_out", StringComparison.Ordinal))
                    return FakeConnection.Row("kFeedbackOut", 50);
                return null;
            });
            var verkaeufe = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase>
            {
                new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase { Id = 70 },
                new prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList.EbayTransactionBase { Id = 71 },
            };
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                List<string> texte = null;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        // The first visible rating dialog is handled once: its combo box entries
                        // are recorded, the comment typed and the footer's Custom button clicked;
                        // once texte is set, later ticks do nothing.
                        var dialog = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.Plattform.BewertungAbgeben>().SingleOrDefault(f => f.Visible);
                        if (dialog == null || texte != null)
                            return;
                        var auswahl = (System.Windows.Forms.ComboBox)dialog.Controls.Find("cmb", true).Single();
                        texte = auswahl.Items.Cast<object>().Select(o => o.ToString()).ToList();
                        dialog.Controls.Find("tb", true).Single().Text = "Alles bestens";
                        ((privaNix.cylatroDialogFooter)dialog.Controls.Find("df", true).Single()).getButton(privaNix.cylatroFooterType.Custom).PerformClick();
                    };
                    timer.Start();
                    // One dialog serves both sales, since the timer acts once and two inserts are
                    // expected.
                    Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayBestellungsTools.Feedback(verkaeufe), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                    timer.Stop();
                }

                Assert.That(texte, Is.EqualTo(new[] { "", "Alles bestens", "Schnelle Zahlung, gerne wieder" }), "the account's rating texts, sorted");
                var bewertungen = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO ebay_data_feedback_out", StringComparison.Ordinal)).Select(st => st.Value).ToList();
                Assert.That(bewertungen, Has.Count.EqualTo(2));
                // Each insert's string values include the comment, Positive and N for unsent.
                Assert.That(bewertungen.Select(b => b.Values.OfType<string>().ToList()), Has.All.Contains("Alles bestens").And.All.Contains("Positive").And.All.Contains("N"));
                // The second insert belongs to sale 71.
                Assert.That(bewertungen[1].Values, Does.Contain("kaeufer71").And.Contain("T71"));
            });
        }
        [Test]
        public void EbayKategorieAttributeAktualisieren_FetchesEachCategorysSpecificsOnce_AndThrowsTheRefusedOnesTogether()
        {
            int aufrufe = 0;
            // The first request succeeds with one name; every later one gets 500.
            using var dienst = new EbayDienst(path => ++aufrufe == 1
                ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oNameRecommendation_arr\":\"[{\\\"Name\\\":\\\"Marke\\\",\\\"MaxValues\\\":1}]\"}}")
                : (500, ""));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_item", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", parameters.Values.First(), "kEbayuser", 3, "PrimaryCategoryId", Equals(parameters.Values.First(), 44) ? 20000 : 9355);
                if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "SiteId", 77);
                if (sql.StartsWith("SELECT kName FROM dbo.ebay_xx_isglobalname", StringComparison.Ordinal))
                    return FakeConnection.Row("kName", 8);
                return null;
            });
            var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, "110042"), Angebot(44, "110044") };
            MitDatenbank(dienst, fake, () =>
            {
                // The refused categories are collected into one AggregateException.
                var fehler = Assert.Throws<AggregateException>(() => melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGeneralOptionsTools.EbayKategorieAttributeAktualisieren(angebote));

                Assert.That(dienst.Requests, Has.Count.EqualTo(2), "one call a category");
                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/getcategoryspecifics\n").And.Contain("name=\"CategoryID\";\r\n\r\n9355"));
                Assert.That(dienst.Requests[1], Does.Contain("name=\"CategoryID\";\r\n\r\n20000"));
                // The first category's names were written even though the second category failed.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_is WHERE").Single()["@CategoryId"], Is.EqualTo(9355), "the fetched category's names are in place");
                // The one inner error's message starts with the refused category's number and a
                // colon.
                Assert.That(fehler.InnerExceptions.Single().Message, Does.StartWith("20000: "));
            });
        }
        [Test]
        public void GrundpreisAnAngebotstitel_PutsTheUnitPriceTokenIntoTheTitles_ShortensAFullOneAfterTheUserAgrees_AndTheUploadReplacesIt()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            // A 75-character title: with a space and the 15-character token it would exceed 80, so
            // it is cut to 64 characters.
            string lang = new string('x', 75);
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Listing 41 is on eBay with a short title; 42 has an empty number and the long
                // title.
                if (sql.StartsWith("SELECT * FROM ebay_item", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.ebay_item", StringComparison.Ordinal))
                    return Equals(parameters.Values.First(), 41)
                        ? FakeConnection.Row("kItem", 41, "ItemID", "110041", "Title", "Kaffee 500 g", "kArtikel", 7, "StartPrice", 9.99, "Currency", "EUR")
                        : FakeConnection.Row("kItem", 42, "ItemID", "", "Title", lang, "kArtikel", 7, "StartPrice", 9.99, "Currency", "EUR");
                if (sql.StartsWith("SELECT * FROM tArtikel", StringComparison.Ordinal))
                    return Equals(parameters.Values.First(), 7) ? FakeConnection.Row("kArtikel", 7, "nVPE", 1, "fVPEWert", 0.5, "cVPEEinheit", "kg") : FakeConnection.Row("kArtikel", 8);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes, nachrichten =>
            {
                var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, null) };
                // Ende puts the token after the title, separated by one space.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGrundpreisTools.GrundpreisAnAngebotstitel(angebote,
                    melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGrundpreisTools.GrundpreisPosition.Ende), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                var titel = fake.Sent("UPDATE dbo.ebay_item SET Title = @Title");
                Assert.That(titel.Select(p => p["@Title"]), Is.EqualTo(new object[] { "Kaffee 500 g #ARTGRUNDPREIS#", new string('x', 64) + " #ARTGRUNDPREIS#" }), "a full title is cut to 80 characters with the token");
                // Only 41 is queued for the update on eBay.
                Assert.That(fake.Sent("IF NOT EXISTS (SELECT 1 FROM dbo.ebay_geaenderte_laufende_angebote").Single()["@kItem"], Is.EqualTo(41), "only the listing on eBay is queued");
                // One YesNo question is asked, for the title that must be shortened.
                nachrichten.Received(1).ShowMessage(NSubstitute.Arg.Any<string>(), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false);

                melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGrundpreisTools.GrundpreisAlsKategorieattribut(angebote);
                // The unit price is the start price divided by the unit amount, 9.99 / 0.5 =
                // 19.98, written with a decimal comma, currency and unit, once for each listing.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_specific WHERE kItem = @kItem AND cName = @cName;").Select(p => p["@cValue"]), Is.EqualTo(new object[] { "19,98 EUR / kg", "19,98 EUR / kg" }));

                // A listing as it is uploaded, with the token at the start of its title.
                var upload = new cylatroEbay_item { Title = "#ARTGRUNDPREIS# Kaffee", kArtikel = 7, StartPrice = 9.99, Currency = "EUR" };
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGrundpreisTools.TokenErsetzen(upload), Is.EqualTo("19,98 EUR / kg Kaffee"));
                upload.kArtikel = 8;
                // Without unit data the token is removed together with the space after it.
                Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGrundpreisTools.TokenErsetzen(upload), Is.EqualTo("Kaffee"), "without a unit price the token goes");
            });
        }

        [Test]
        public void MaxMengeSetzen_SetsTheQuantityEnteredOnEachListing_QueuesTheOnesOnEbay_AndNoWholeNumberChangesNothing()
        {
            using var dienst = new EbayDienst(path => (200, "<ok/>"));
            var fake = new FakeConnection((sql, parameters) => null);
            // eingabe is read by the timer on each tick, so changing it changes what the next run
            // types.
            string eingabe = "5";
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK, nachrichten =>
            {
                var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase> { Angebot(41, "110041"), Angebot(42, null) };
                // Starts a timer that finds the visible input box, types eingabe and clicks its OK
                // button, then runs MaxMengeSetzen, which blocks until the box closes; the using
                // disposes the timer on return.
                System.Windows.Forms.DialogResult Setzen()
                {
                    using var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (sender, e) =>
                    {
                        var box = System.Windows.Forms.Application.OpenForms.OfType<talteNor.cylatroInputbox>().SingleOrDefault(f => f.Visible);
                        if (box != null)
                        {
                            box.Controls.Find("tbInput", true).Single().Text = eingabe;
                            ((System.Windows.Forms.Button)box.Controls.Find("btnOk", true).Single()).PerformClick();
                        }
                    };
                    timer.Start();
                    return melveFen.Classes.Marktplatzverwaltung.Ebay.EbayMaxMinMengeTools.MaxMengeSetzen(angebote);
                }
                Assert.That(Setzen(), Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                var gesetzt = fake.Sent("UPDATE dbo.ebay_item SET MaxQuantity = @MaxQuantity WHERE kItem = @kItem");
                // Both listings get the quantity, 41 and 42 in order.
                Assert.That(gesetzt.Select(p => p["@kItem"]), Is.EqualTo(new object[] { 41, 42 }));
                Assert.That(gesetzt.Select(p => p["@MaxQuantity"]), Is.All.EqualTo(5));
                Assert.That(fake.Sent("IF NOT EXISTS (SELECT 1 FROM dbo.ebay_geaenderte_laufende_angebote").Single()["@kItem"], Is.EqualTo(41), "only the listing on eBay is queued");

                eingabe = "-1";
                // -1 is refused: Cancel is returned and nothing is written, so the count stays at
                // the two updates of the first run.
                Assert.That(Setzen(), Is.EqualTo(System.Windows.Forms.DialogResult.Cancel));
                Assert.That(fake.Sent("UPDATE dbo.ebay_item SET MaxQuantity").Count(), Is.EqualTo(2), "a negative quantity is not written");
            });
        }
        /// <summary>The sync's answer with what waits at the service: the newest upload results and the sites' metadata versions.</summary>
        private static string SyncAntwort(string cAdresse, string cNachrichten) =>
            "{\"SyncId\":\"S1\",\"Settings\":{\"EAServer\":\"" + cAdresse.TrimEnd('/') + "\"}," + cNachrichten + "}";

        /// <summary>
        /// The account row of the later sync tests; nLagerbestaendeAendern is 0 unless a test
        /// passes another value.
        /// </summary>
        private static System.Data.DataTable EbayKonto(int nLagerbestaendeAendern = 0) =>
            FakeConnection.Row("kEbayuser", 3, "cName", "haendler-shop", "Login", "haendler", "Passwort", "geheim", "nGesperrt", 0, "nLagerbestaendeAendern", nLagerbestaendeAendern);

        [Test]
        public void EbayAbgleich_HandsTheListingsToBeListedToTheService_AndItsNewerResultsMakeThemRunningOrGiveTheirErrors()
        {
            string adresse = null;
            // The sync answer announces 5 as the latest add success id.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse, "\"EbayMessages\":{\"LatestAddItemSuccessId\":5}"))
                : path.EndsWith("/additem") ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{}}")
                : path.EndsWith("additemresults") ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oSuccess_arr\":\"[{\\\"kAddItemSuccess\\\":5,\\\"kItem\\\":7,\\\"ItemID\\\":\\\"220022\\\"}]\","
                    + "\"oError_arr\":\"[{\\\"kAddItemError\\\":2,\\\"kItem\\\":8,\\\"ShortMessage\\\":\\\"Kategorie ungültig\\\"}]\"}}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                // The count and the select of listings to be listed, Type 'L' and Sent 'N', find
                // listing 7 of account 3.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.ebay_item WHERE ebay_item.Type = 'L' AND ebay_item.Sent = 'N'", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("nAnzahl", 1);
                }
                if (sql.StartsWith("SELECT ebay_item.* FROM dbo.ebay_item WHERE ebay_item.Type = 'L' AND ebay_item.Sent = 'N'", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kItem", 7, "kEbayuser", 3, "kArtikel", 12, "Title", "Tasse", "Type", "L", "Sent", "N", "Status", 0);
                }
                if (sql.StartsWith("INSERT INTO ebay_item_adderror", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kItemAddError", 21);
                }
                if (sql == "SELECT TOP 0 * FROM ebay_item_adderror")
                {
                    return FakeConnection.Row("kItemAddError", 1, "kItem", 0, "kEbayuser", 0, "dZeitpunkt", DateTime.Now, "ShortMessage", "", "LongMessage", "");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                var aufrufe = dienst.Requests.Select(r => r.Split('\n')[0]).ToList();
                // additem must come after the first request, the sync start, and before the
                // results fetch.
                Assert.That(aufrufe.IndexOf("POST /ebay/additem"), Is.GreaterThan(0).And.LessThan(aufrufe.IndexOf("POST /ebay/additemresults")), "the queued calls run after the sync's steps");
                // The run ends with the acknowledgement of the results.
                Assert.That(aufrufe.Last(), Is.EqualTo("POST /ebay/additemresultsack"));
                Assert.That(dienst.Requests.Single(r => r.StartsWith("POST /ebay/additem\n", StringComparison.Ordinal)), Does.Contain("name=\"kItem\";\r\n\r\n7"));
                var status = fake.Sent("UPDATE dbo.ebay_item SET nFehler = @nFehler, Status = @nStatus");
                // Status updates in order: 7, handed over, gets status 1 without error; 8,
                // refused, gets status 2 with error flag 1.
                Assert.That(status.Select(p => (p["@kItem"], p["@nStatus"], p["@nFehler"])), Is.EqualTo(new[] { ((object)7, (object)1, (object)0), (8, 2, 1) }),
                    "the handed listing waits for its result, the refused one has an error");
                var laufend = fake.Sent("UPDATE dbo.ebay_item SET ItemID = @ItemID, Sent = 'Y', Status = @Status").Single();
                // Listing 7 becomes running with its new number, Sent Y and status 3.
                Assert.That((laufend["@kItem"], laufend["@ItemID"], laufend["@Status"]), Is.EqualTo(((object)7, (object)"220022", (object)3)));
                Assert.That(fake.Inserted("ebay_item_adderror", "ShortMessage"), Is.EqualTo("Kategorie ungültig"));
                var quittung = dienst.Requests.Last();
                // The acknowledgement sends the highest success and error ids, 5 and 2.
                Assert.That(quittung, Does.Contain("name=\"kAddItemSuccessMax\";\r\n\r\n5").And.Contain("name=\"kAddItemErrorMax\";\r\n\r\n2"));
                // The highest success id is stored on the account as a long.
                Assert.That(fake.Sent("UPDATE dbo.ebay_user SET kAddItemSuccessMax").Single()["@kSuccessMax"], Is.EqualTo(5L));
            });
        }

        [Test]
        public void EbayAbgleich_SendsTheStockOfRunningListingsThatDiffers_OnlyWhenTheAccountAsks_AndChecksTheEndedOnes()
        {
            string adresse = null;
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("reviseinventorystatus") ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{}}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            // The callback reads lager on every account select, so changing it affects the next
            // sync.
            int lager = 1;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto(lager);
                }
                if (sql.StartsWith("SELECT ebay_item.kItem, ebay_item.ItemID, CASE", StringComparison.Ordinal))
                {
                    // Running listing 7 with its number and a local quantity of 4.
                    return FakeConnection.Row("kItem", 7, "ItemID", "220022", "nMenge", 4);
                }
                if (sql.StartsWith("SELECT ebay_item.ItemID FROM dbo.ebay_item WHERE", StringComparison.Ordinal) && sql.Contains("EndTime < GETDATE()"))
                {
                    // An ended listing whose number must be checked.
                    return FakeConnection.Row("ItemID", 330033L);
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                // Number and quantity are joined by an encoded semicolon (%3b): 220022;4.
                Assert.That(dienst.Requests.Single(r => r.StartsWith("POST /ebay/reviseinventorystatus\n", StringComparison.Ordinal)), Does.Contain("220022%3b4"));
                // The local quantity is written back as sent.
                var menge = fake.Sent("UPDATE dbo.ebay_item SET Quantity = @nMenge").Single();
                Assert.That((menge["@kItem"], menge["@nMenge"]), Is.EqualTo(((object)7, (object)4)));
                // The listing past its end time is checked by its number.
                Assert.That(dienst.Requests.Single(r => r.StartsWith("POST /ebay/checkitemended\n", StringComparison.Ordinal)), Does.Contain("330033"));

                lager = 0;
                // The recorded requests are cleared so the second run is checked on its own.
                dienst.Requests.Clear();
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());
                Assert.That(dienst.Requests.Any(r => r.StartsWith("POST /ebay/reviseinventorystatus", StringComparison.Ordinal)), Is.False, "the account's setting is off");
            });
        }

        [Test]
        public void EbayAbgleich_ReloadsTheMetadataOfTheSitesWhoseVersionTheServiceRaised()
        {
            string adresse = null;
            // The service names version 3 for site 77 and version 1 for site 3.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize")
                    ? (200, SyncAntwort(adresse, "\"MetaDataVersionList\":[{\"siteId\":77,\"version\":3},{\"siteId\":3,\"version\":1}]"))
                : path.EndsWith("getsitemetas") ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"nVersion\":3,\"oCategory_arr\":\"[{\\\"CategoryId\\\":9,\\\"CategoryName\\\":\\\"Tassen\\\"}]\",\"oShippingService_arr\":\"[]\"}}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                if (sql.StartsWith("SELECT ebay_xx_sites.SiteID, ebay_xx_sites.nVersion", StringComparison.Ordinal))
                {
                    // Local versions: 77 at 2 and 3 at 1, so only 77 is behind.
                    var seiten = FakeConnection.Row("SiteID", 77, "nVersion", 2);
                    seiten.Rows.Add(3, 1);
                    return seiten;
                }
                if (sql.StartsWith("INSERT INTO ebay_xx_categories", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kCategory", 21);
                }
                if (sql == "SELECT TOP 0 * FROM ebay_xx_categories")
                {
                    // The column probe of ebay_xx_categories.
                    return FakeConnection.Row("kCategory", 1, "CategoryId", 0, "CategoryName", "", "SiteID", 0);
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                Assert.That(dienst.Requests.Single(r => r.StartsWith("POST /ebay/getsitemetas\n", StringComparison.Ordinal)), Does.Contain("name=\"SiteID\";\r\n\r\n77"),
                    "only the site whose version the service raised");
                // The site's old categories are deleted by @SiteID before the new ones go in.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_categories WHERE SiteID").Single()["@SiteID"], Is.EqualTo(77));
                Assert.That(fake.Inserted("ebay_xx_categories", "CategoryName"), Is.EqualTo("Tassen"));
                Assert.That(fake.Inserted("ebay_xx_categories", "SiteID"), Is.EqualTo(77));
                var version = fake.Sent("UPDATE dbo.ebay_xx_sites SET nVersion").Single();
                // The site's stored version becomes 3.
                Assert.That((version["@SiteID"], version["@nVersion"]), Is.EqualTo(((object)77, (object)3)));
            });
        }

        [Test]
        public void EbayAbgleich_SendsTheQueuedChangesOfRunningListings_TheTakenLeaveTheQueue_TheRefusedKeepTheirError()
        {
            string adresse = null;
            // aenderungen counts reviseitem calls: the first succeeds, the second fails with an
            // error text.
            int aenderungen = 0;
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("reviseitem") ? (++aenderungen == 1 ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{}}") : (200, "{\"cResult\":\"FAILURE\",\"cShowError\":\"Angebot gesperrt\"}"))
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.ebay_geaenderte_laufende_angebote", StringComparison.Ordinal))
                {
                    // Two listings are queued for changes.
                    return FakeConnection.Row("nAnzahl", 2);
                }
                if (sql.StartsWith("SELECT ebay_item.* FROM dbo.ebay_item WHERE ebay_item.Type = 'L' AND ebay_item.Status = 3", StringComparison.Ordinal))
                {
                    // Running listings 7 and 8 of account 3.
                    var angebote = FakeConnection.Row("kItem", 7, "kEbayuser", 3, "ItemID", "220022", "Title", "Tasse");
                    angebote.Rows.Add(8, 3, "220023", "Teller");
                    return angebote;
                }
                if (sql.StartsWith("SELECT * FROM dbo.ebay_geaenderte_laufende_angebote", StringComparison.Ordinal))
                {
                    // Each queued change row is answered with the @kItem asked for and nPreise
                    // set.
                    return FakeConnection.Row("kItem", parameters["@kItem"], "nPreise", true);
                }
                if (sql.StartsWith("INSERT INTO ebay_item_reviseerror", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kItemReviseError", 21);
                }
                if (sql == "SELECT TOP 0 * FROM ebay_item_reviseerror")
                {
                    return FakeConnection.Row("kItemReviseError", 1, "kItem", 0, "kEbayuser", 0, "dZeitpunkt", DateTime.Now, "ShortMessage", "", "LongMessage", "");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                var gesendet = dienst.Requests.Where(r => r.StartsWith("POST /ebay/reviseitem\n", StringComparison.Ordinal)).ToList();
                Assert.That(gesendet, Has.Count.EqualTo(2));
                // The first change is for listing 7 and carries the price flag.
                Assert.That(gesendet[0], Does.Contain("name=\"kItem\";\r\n\r\n7").And.Contain("nPreise"));
                // Only the accepted change, 7, is deleted from the queue.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem").Select(p => p["@kItem"]), Is.EqualTo(new object[] { 7 }), "only the taken one leaves the queue");
                // The refused listing 8 gets an error row with the service's text.
                Assert.That(fake.Inserted("ebay_item_reviseerror", "kItem"), Is.EqualTo(8));
                Assert.That(fake.Inserted("ebay_item_reviseerror", "ShortMessage"), Is.EqualTo("Angebot gesperrt"));
            });
        }
        [Test]
        public void EbayAbgleich_WithNegotiationOn_KeepsTheEligibleListings_AndSendsTheAccountsOffers_ThroughTheServicesTheStartRegisters()
        {
            string adresse = null;
            // The sync answer asks for negotiation-eligible items.
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse, "\"EbayMessages\":{\"RequestNegotiationEligibleItems\":true}"))
                : path.EndsWith("negotiation/eligibleitems") ? (200, "{\"EligibleItemList\":[{\"SiteId\":77,\"ItemIdList\":[\"220022\",\"220023\"]}]}")
                : path.EndsWith("negotiation/sendoffers") ? (200, "{\"Notifications\":{\"Info\":[{\"Code\":\"1\",\"Message\":\"1 Angebot gesendet\"}]}}")
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                if (sql.StartsWith("SELECT ebay_user.SiteId AS SiteID FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // The account's site, 77, is sent as the only site id.
                    return FakeConnection.Row("SiteID", 77);
                }
                if (sql.StartsWith("SELECT kNegotiationOffer", StringComparison.Ordinal))
                {
                    // A manually queued offer of account 3 with a 10 per cent discount.
                    return FakeConnection.Row("kNegotiationOffer", 5, "kEbayUser", 3, "cItemId", "220022", "nSiteId", 77, "fRabattProzent", 10m, "cNachricht", "Nur heute",
                        "SendManually", true);
                }
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                MitDatenbank(dienst, fake, () =>
                {
                    // Wraps the settings connection that MitDatenbank installed: the negotiation
                    // key answers Y and every other lookup is passed on, so the listener address
                    // still comes from there.
                    var einstellungen = prireTec.DB.DatabaseConnectionFactory("");
                    var mitNegotiation = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
                    mitNegotiation.ExecuteScalar<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
                        Equals(call.ArgAt<object>(1)?.GetType().GetProperty("cKey")?.GetValue(call.ArgAt<object>(1)), "EazyauctionEbayNegotiationFeatureEnabled") ? "Y"
                            : einstellungen.ExecuteScalar<string>(call.ArgAt<string>(0), call.ArgAt<object>(1), call.ArgAt<int?>(2)));
                    // From here the record layer reads its settings through the wrapper.
                    prireTec.DB.DatabaseConnectionFactory = _ => mitNegotiation;

                    melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                    // The JSON body after the first newline; Split with a count of 2 keeps any
                    // later newlines inside the body.
                    var anfrage = Newtonsoft.Json.Linq.JObject.Parse(dienst.Requests.Single(r => r.StartsWith("POST /ebay/negotiation/eligibleitems\n", StringComparison.Ordinal)).Split(new[] { '\n' }, 2)[1]);
                    Assert.That(anfrage["SiteIds"].Select(id => (int)id), Is.EqualTo(new[] { 77 }), "the account's sites");
                    // One insert per eligible number, in the service's order; these parameter
                    // names carry no @.
                    Assert.That(fake.Sent("INSERT INTO Ebay.tNegotiationEligibleItem").Select(p => p["cItemId"]), Is.EqualTo(new[] { "220022", "220023" }));
                    var angebote = Newtonsoft.Json.Linq.JObject.Parse(dienst.Requests.Single(r => r.StartsWith("POST /ebay/negotiation/sendoffers\n", StringComparison.Ordinal)).Split(new[] { '\n' }, 2)[1]);
                    Assert.That((string)angebote["SyncId"], Is.EqualTo("S1"));
                    // The offer goes out with its item and discount.
                    Assert.That(((string)angebote["Offers"][0]["ItemId"], (decimal)angebote["Offers"][0]["DiscountPercentage"]), Is.EqualTo(("220022", 10m)));
                    var gesendet = fake.Sent("UPDATE Ebay.tNegotiationOffer SET nSendManually").Last();
                    // Its manual flag is cleared after sending.
                    Assert.That((gesendet["kNegotiationOffer"], gesendet["SendManually"]), Is.EqualTo(((object)5, (object)false)), "a manually queued offer is sent once");
                    // The time it was sent is written, not null or DBNull.
                    Assert.That(gesendet["dGesendet"], Is.Not.Null.And.Not.EqualTo(DBNull.Value));
                    // A status row records the sending.
                    Assert.That(fake.Sent("INSERT INTO Ebay.tNegotiationOfferStatus").Single()["cStatus"], Is.EqualTo("Gesendet"));
                });
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }
        [Test]
        public void EbayAbgleich_AListingToBeListedWithoutStockOrWithPremiumSwitchedOff_GetsItsErrorBeforeTheUpload_AnOldStockErrorIsClearedFirst()
        {
            string adresse = null;
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                // Listing 6 had the stock error; the select with that message returns it.
                if (sql.StartsWith("SELECT DISTINCT ebay_item.kItem FROM dbo.ebay_item", StringComparison.Ordinal) && Equals(parameters["@cMeldung"], "Nicht genügend Lagerbestand, um dieses Angebot einzustellen."))
                {
                    return FakeConnection.Row("kItem", 6);
                }
                // Listing 7 has no stock.
                if (sql.StartsWith("SELECT ebay_item.kItem FROM dbo.ebay_item", StringComparison.Ordinal) && sql.Contains("ebay_item.Quantity, 0) <= 0"))
                {
                    return FakeConnection.Row("kItem", 7);
                }
                // Listing 8 uses premium while it is switched off, selected with @nStatus 0.
                if (sql.StartsWith("SELECT ebay_item.kItem FROM dbo.ebay_item", StringComparison.Ordinal) && sql.Contains("UsePremium") && Equals(parameters["@nStatus"], 0))
                {
                    return FakeConnection.Row("kItem", 8);
                }
                if (sql.StartsWith("INSERT INTO ebay_item_adderror", StringComparison.Ordinal))
                {
                    return FakeConnection.Row("kItemAddError", 21);
                }
                if (sql == "SELECT TOP 0 * FROM ebay_item_adderror")
                {
                    return FakeConnection.Row("kItemAddError", 1, "kItem", 0, "kEbayuser", 0, "dZeitpunkt", DateTime.Now, "ShortMessage", "", "LongMessage", "");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                // The old stock error of 6 is deleted first.
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_item_adderror WHERE kItem").Single()["@kItem"], Is.EqualTo(6), "the old stock error is cleared");
                var status = fake.Sent("UPDATE dbo.ebay_item SET nFehler = @nFehler, Status = @nStatus");
                // Status updates in order: 6 cleared to status 0 without error, then 7 and 8 with
                // status 2 and error flag 1.
                Assert.That(status.Select(p => (p["@kItem"], p["@nFehler"], p["@nStatus"])), Is.EqualTo(new[] { ((object)6, (object)0, (object)0), (7, 1, 2), (8, 1, 2) }));
                var fehler = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO ebay_item_adderror", StringComparison.Ordinal)).ToList();
                Assert.That(fehler, Has.Count.EqualTo(2));
                // The first error row carries the stock message.
                Assert.That(fehler[0].Value.Values, Does.Contain("Nicht genügend Lagerbestand, um dieses Angebot einzustellen."));
                // With no listing left, no upload is made.
                Assert.That(dienst.Requests.Any(r => r.StartsWith("POST /ebay/additem", StringComparison.Ordinal)), Is.False, "nothing is left to upload");
            });
        }
        [Test]
        public void EbayXxMetadatenUpdate_FromTheMainProgram_LoadsTheSiteOfEachAccountOnce_AndFailsWhenTheServiceRefuses()
        {
            bool ablehnen = false;
            using var dienst = new EbayDienst(path => ablehnen ? (500, "")
                : (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"nVersion\":4,\"oCategory_arr\":\"[]\",\"oShippingService_arr\":\"[]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    // Three accounts: two on site 77, one on site 3.
                    var konten = FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "SiteId", 77);
                    konten.Rows.Add(4, "zweitkonto", "geheim", 77);
                    konten.Rows.Add(5, "uk", "geheim", 3);
                    return konten;
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.CppConnector.CppConnector.Instance.EbayXxMetadatenUpdate();

                // Each request is mapped to its site: 77 once, then 3, so the second account on 77
                // adds no request.
                Assert.That(dienst.Requests.Select(r => r.Contains("name=\"SiteID\";\r\n\r\n77") ? 77 : r.Contains("name=\"SiteID\";\r\n\r\n3") ? 3 : 0), Is.EqualTo(new[] { 77, 3 }));
                // The first site is loaded under the first account's login.
                Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/getsitemetas\n").And.Contain("name=\"euser\";\r\n\r\nhaendler"));
                // Each site's version is stored, 77 then 3.
                Assert.That(fake.Sent("UPDATE dbo.ebay_xx_sites SET nVersion").Select(p => p["@SiteID"]), Is.EqualTo(new object[] { 77, 3 }));

                ablehnen = true;
                // With the service refusing, the entry point throws CppException.
                Assert.That(() => melveFen.Classes.CppConnector.CppConnector.Instance.EbayXxMetadatenUpdate(), Throws.TypeOf<melveFen.Classes.CppConnector.CppException>());
            });
        }
        [Test]
        public void EbayAbgleich_ATemplateToListAutomatically_BecomesAListingToBeListed_InTheUsersTaxZone_AndIsLogged()
        {
            string adresse = null;
            using var dienst = new EbayDienst(path => path.EndsWith("synchronize") ? (200, SyncAntwort(adresse))
                : path.EndsWith("getusermessages") ? (200, "<UserMessages anzahl=\"0\"></UserMessages>") : (200, "<ok/>"));
            adresse = dienst.Address;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user", StringComparison.Ordinal))
                {
                    return EbayKonto();
                }
                if (sql.StartsWith("SELECT ebay_item.kItem, ebay_item.kArtikel FROM dbo.ebay_item", StringComparison.Ordinal))
                {
                    // Template 5 of article 12 is due to be listed automatically.
                    return FakeConnection.Row("kItem", 5, "kArtikel", 12);
                }
                if (sql.StartsWith("SELECT TOP 1 tSteuerzone.*", StringComparison.Ordinal))
                {
                    // The tax zone found for the user is 2.
                    return FakeConnection.Row("kSteuerzone", 2);
                }
                if (sql.StartsWith("DECLARE @kItemNeu INT", StringComparison.Ordinal))
                {
                    // The copy of the template gets key 31.
                    return FakeConnection.Row("kItemNeu", 31);
                }
                if (sql.StartsWith("SELECT Title FROM ebay_item WHERE kItem IN(31)", StringComparison.Ordinal))
                {
                    // The copy's title, used in the log.
                    return FakeConnection.Row("Title", "Tasse");
                }
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                melveFen.Classes.Ebay.Helper.EbayAbgleichService.Abgleichen(PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(), Substitute.For<melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.ILogManager>());

                var kopie = fake.Sent("DECLARE @kItemNeu INT").Single();
                // The copy is made from template 5 for article 12 in tax zone 2.
                Assert.That((kopie["@kItem"], kopie["@kArtikel"], kopie["@kSteuerzone"]), Is.EqualTo(((object)5, (object)12, (object)2)));
                var angebot = fake.Sent("UPDATE dbo.ebay_item SET Type = 'L', Sent = 'N'").Single();
                Assert.That((angebot["@kNeu"], angebot["@kArtikel"]), Is.EqualTo(((object)31, (object)12)), "the copy is to be listed");
                // The log entry of area 3 names the count and the title.
                var log = fake.Sent("INSERT INTO dbo.ebay_logbuch").Single(p => Equals(p["@nBereich"], 3));
                Assert.That((log["@cTitel"], log["@cText"]), Is.EqualTo(((object)"Angebote auotm. erzeugt: 1", (object)"Tasse")));
            });
        }

        /// <summary>A listing of the service's answer to the listing import's download (getselleritems), as eBay's Trading API names its fields.</summary>
        private const string LeecherAngebot = "{\\\"ItemID\\\":\\\"110\\\",\\\"Title\\\":\\\"Tasse blau\\\",\\\"SKU\\\":\\\"TB-300\\\",\\\"SiteID\\\":\\\"77\\\",\\\"Currency\\\":\\\"EUR\\\","
            + "\\\"Quantity\\\":\\\"5\\\",\\\"SellingStatus\\\":{\\\"CurrentPrice\\\":\\\"9.90\\\",\\\"QuantitySold\\\":\\\"2\\\"},\\\"Description\\\":\\\"<p>Tasse</p>\\\"}";

        [Test]
        public void EbayLeecher_LoadsTheAccountsListingsFromTheService_AndMapsANewOneToTheArticleOfItsSku()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // getselleritems answers one listing; any other call gets an empty seller-profile
            // list.
            using var dienst = new EbayDienst(path => path.EndsWith("getselleritems")
                ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oItem_arr\":\"[" + LeecherAngebot + "]\"}}")
                : (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oSellerProfile_arr\":\"[]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "Name", "haendler");
                // Column probe of ebay_mapitem.
                if (sql == "SELECT TOP 0 * FROM ebay_mapitem")
                    return FakeConnection.Row("kEbay_mapitem", 1, "ItemID", "", "kEbayuser", 0, "cJSON", "", "nZuordnungsStatus", 0, "kArtikel", 0, "ArtikelNummer", "",
                        "ArtikelName", "", "kKategorie", 0, "kVaterArtikel", 0, "nIstArtikelAktiv", 0, "nIstVaterArtikelAktiv", 0, "kEbay_mapitemSuchString", 0,
                        "kEigenschaft", 0, "nVariationenMitAnderenSkus", 0);
                if (sql.StartsWith("INSERT INTO ebay_mapitem", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbay_mapitem", 41);
                if (sql.StartsWith("SELECT COUNT(*) FROM ebay_mapitem", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                // The article whose number is the listing's SKU (looked up by it, then loaded by its key).
                if (sql.StartsWith("SELECT TOP 1 * FROM tArtikel WHERE ", StringComparison.Ordinal) && parameters.Values.Contains("TB-300")
                    || sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 7, "cArtNr", "TB-300", "cAktiv", "Y", "kVaterArtikel", 0);
                // Language 1 is the default.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                if (sql.StartsWith("SELECT * FROM dbo.tArtikelBeschreibung", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 7, "kSprache", 1, "kPlattform", 1, "kShop", 0, "cName", "Becher blau");
                if (sql.StartsWith("SELECT * FROM tKategorieArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kKategorie", 12, "kArtikel", 7);
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The controller is built and loads the listings with a fresh TaskDialogState.
                var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                leecher.AngeboteLaden(new melveFen.Classes.Ebay.EbayLeecher.TaskDialogState());

                // The first request loads the seller's listings under the account's login.
                Assert.That(dienst.Requests.First(), Does.StartWith("POST /ebay/getselleritems\n").And.Contain("haendler"));
                Assert.That(fake.Inserted("ebay_mapitem", "ItemID"), Is.EqualTo("110"));
                Assert.That(fake.Inserted("ebay_mapitem", "kEbayuser"), Is.EqualTo(3));
                // Saved with its mapping: the article of the SKU, its name and category, mapped automatically.
                var update = fake.Statements.Last(st => st.Key.StartsWith("UPDATE ebay_mapitem SET ", StringComparison.Ordinal));
                // Finds the assignment of a column in the UPDATE's SET list, written as [column] =
                // @name, and returns that parameter's value: the text between SET and WHERE is
                // split at commas.
                object Gesetzt(string spalte)
                {
                    string zuweisung = update.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None)
                        .Single(a => a.StartsWith("[" + spalte + "] = ", StringComparison.Ordinal));
                    return update.Value[zuweisung.Substring(zuweisung.IndexOf('@'))];
                }
                // The mapping: article 7, its name, category 12 and the automatic mapping status.
                Assert.That((Gesetzt("kArtikel"), Gesetzt("ArtikelName"), Gesetzt("kKategorie"), Gesetzt("nZuordnungsStatus")),
                    Is.EqualTo(((object)7, (object)"Becher blau", (object)12, (object)(int)cylatroEbay_mapitemBase.ZuordnungsStatus.OK_Bestand_Angeboten)));
            });
        }

        [Test]
        public void EbayLeecher_FromTheMainProgram_ShowsTheKeptListingsWithTheirMapping_AndRemovingAMappingMakesTheListingNewAgain()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                // One kept listing, mapped by hand to article 7.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbay_mapitem", 41, "ItemID", "110", "kEbayuser", 3, "cJSON", LeecherAngebot.Replace("\\\"", "\""),
                        "nZuordnungsStatus", (int)cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung, "kArtikel", 7, "ArtikelNummer", "TB-300");
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                string[] gezeigt = null, danach = null;
                // wartend counts ticks with a visible window: the first tick acts, and after 50
                // ticks the window is closed.
                int wartend = 0;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var fenster in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm>().Where(f => f.Visible).ToList())
                        {
                            if (wartend++ == 0)
                            {
                                var liste = (System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single();
                                string[] Zeile() => liste.Items[0].SubItems.Cast<System.Windows.Forms.ListViewItem.ListViewSubItem>().Select(t => t.Text).ToArray();
                                gezeigt = Zeile();
                                liste.Items[0].Selected = true;
                                // Removing the mapping is fired for the selected listing, and the
                                // row is read again right after.
                                fenster.zuordnungenLoeschen.Fire(fenster.SelectedEbayMapItems.ToArray());
                                danach = Zeile();
                                fenster.Close();
                            }
                            else if (wartend > 50)
                            {
                                fenster.Close(); // a window left open fails the test instead of hanging it
                            }
                        }
                    };
                    timer.Start();
                    // The main program's entry opens the window and blocks until it closes.
                    melveFen.Classes.CppConnector.CppConnector.Instance.EbayLeecher();
                    timer.Stop();
                }

                // The shown cells: number, title, SKU, the price with two decimals in the current
                // culture plus currency, 3 as quantity 5 minus the 2 sold, then mapped, article
                // number and description; the texts appear as their resource keys.
                Assert.That(gezeigt, Is.EqualTo(new[] { "110", "Tasse blau", "TB-300", (9.9).ToString("0.00") + " EUR", "3",
                    "EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Ja", "TB-300", "EbayLeecherForm_Readonly_String_Artikelbeschreibung_Nein" }));
                // After removal the row shows not mapped and an empty article number.
                Assert.That(danach[5], Is.EqualTo("EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Nein"));
                Assert.That(danach[6], Is.Empty);
                Assert.That(dienst.Requests, Is.Empty, "opening the window loads nothing from eBay");
            });
        }

        [Test]
        public void EbayLeecher_AListingWithVariations_StaysNewWhenOneOfItsVariationsHasNoChildArticle()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // Two variations (Farbe Rot, Blau) of the article TS-1; the article has a child for Rot only.
            const string angebot = "{\\\"ItemID\\\":\\\"120\\\",\\\"Title\\\":\\\"Shirt\\\",\\\"SKU\\\":\\\"TS-1\\\",\\\"SiteID\\\":\\\"77\\\",\\\"Variations\\\":{\\\"Variation\\\":["
                + "{\\\"SKU\\\":\\\"TS-1_R\\\",\\\"VariationSpecifics\\\":{\\\"NameValueList\\\":[{\\\"Name\\\":\\\"Farbe\\\",\\\"Value\\\":[\\\"Rot\\\"]}]}},"
                + "{\\\"SKU\\\":\\\"TS-1_B\\\",\\\"VariationSpecifics\\\":{\\\"NameValueList\\\":[{\\\"Name\\\":\\\"Farbe\\\",\\\"Value\\\":[\\\"Blau\\\"]}]}}]}}";
            using var dienst = new EbayDienst(path => path.EndsWith("getselleritems")
                ? (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oItem_arr\":\"[" + angebot + "]\"}}")
                : (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oSellerProfile_arr\":\"[]\"}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim", "Name", "haendler");
                if (sql == "SELECT TOP 0 * FROM ebay_mapitem")
                    return FakeConnection.Row("kEbay_mapitem", 1, "ItemID", "", "kEbayuser", 0, "cJSON", "", "nZuordnungsStatus", 0, "kArtikel", 0);
                if (sql.StartsWith("INSERT INTO ebay_mapitem", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbay_mapitem", 42);
                if (sql.StartsWith("SELECT COUNT(*) FROM ebay_mapitem", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT TOP 1 * FROM tArtikel WHERE ", StringComparison.Ordinal) && parameters.Values.Contains("TS-1"))
                    return FakeConnection.Row("kArtikel", 7, "cArtNr", "TS-1", "cAktiv", "Y", "kVaterArtikel", 0);
                // The article's only child is Rot (8, TS-1_R) with property combination 80.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE kVaterArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 8, "cArtNr", "TS-1_R", "kVaterArtikel", 7, "kEigenschaftKombi", 80);
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // Property Farbe (5) with values Rot (50) and Blau (51).
                if (sql.Contains("SELECT DISTINCT dbo.tEigenschaftSprache.*"))
                    return FakeConnection.Row("kEigenschaft", 5, "kSprache", 1, "cName", "Farbe");
                if (sql.Contains("SELECT DISTINCT dbo.tEigenschaftWertSprache.*"))
                {
                    var werte = FakeConnection.Row("kEigenschaftWert", 50, "kSprache", 1, "cName", "Rot", "kEigenschaft", 5);
                    werte.Rows.Add(51, 1, "Blau", 5);
                    return werte;
                }
                // Combination 80 holds Rot only.
                if (sql.StartsWith("SELECT * FROM dbo.tEigenschaftKombiWert", StringComparison.Ordinal))
                    return FakeConnection.Row("kEigenschaftKombi", 80, "kEigenschaft", 5, "kEigenschaftWert", 50);
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                // The listings are loaded as in the import test.
                new melveFen.ControllerClasses.Ebay.EbayLeecherController().AngeboteLaden(new melveFen.Classes.Ebay.EbayLeecher.TaskDialogState());

                Assert.That(fake.Inserted("ebay_mapitem", "ItemID"), Is.EqualTo("120"));
                Assert.That(fake.Statements.Any(st => st.Key.StartsWith("SELECT * FROM tArtikel WHERE kVaterArtikel", StringComparison.Ordinal)), "the children of the SKU's article were compared");
                // Blau has no child: the listing is not mapped to the article, and it stays new.
                var update = fake.Statements.Last(st => st.Key.StartsWith("UPDATE ebay_mapitem SET ", StringComparison.Ordinal));
                // The update writes no article and no automatic mapping status.
                Assert.That(update.Key, Does.Not.Contain("[kArtikel]"));
                Assert.That(update.Value.Values, Has.No.Member((int)cylatroEbay_mapitemBase.ZuordnungsStatus.OK_Bestand_Angeboten));
            });
        }

        [Test]
        public void EbayLeecherEinstellungen_TheDialogsChoiceIsTakenOnOk_AndKeptForTheUser()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) => null);
            MitDatenbank(dienst, fake, () =>
            {
                // Settings start from their defaults.
                var einstellungen = new melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen();
                var lager = new List<cylatroWarenlager> { new cylatroWarenlager { kWarenLager = 1, cName = "Hauptlager" } };
                int wartend = 0;
                bool ergebnis;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungenDialog>().Where(f => f.Visible).ToList())
                        {
                            if (wartend++ == 0)
                            {
                                // Controls are found by their texts, which are resource keys here.
                                Alle(dialog).OfType<System.Windows.Forms.CheckBox>().Single(c => c.Text == "CheckBox_Einstellungen_Arbeiten_Mit_Lagerbestand").Checked = true;
                                Alle(dialog).OfType<System.Windows.Forms.RadioButton>().Single(r => r.Text == "RadioButton_Einstellungen_Addieren").Checked = true;
                                // Setting DialogResult closes the modal dialog with OK.
                                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if (wartend > 50)
                            {
                                dialog.Close(); // a dialog left open fails the test instead of hanging it
                            }
                        }
                    };
                    timer.Start();
                    // Run opens the dialog on the stock tab and returns true on OK.
                    ergebnis = new melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungenController().Run(einstellungen, lager,
                        melveFen.Forms.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungenDialog.TabPage.Bestaende, null);
                    timer.Stop();
                }

                Assert.That(ergebnis, Is.True);
                Assert.That((einstellungen.BestaendeNeuArbeiten, einstellungen.BestaendeExistierendProcessStyle),
                    Is.EqualTo((true, melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Addieren)));
                // The settings are saved as JSON in tUsersettings under their name.
                einstellungen.SaveInDb();
                var gespeichert = fake.Sent("UPDATE dbo.tUsersettings SET cSetting").Single();
                Assert.That(gespeichert["@cName"], Is.EqualTo("EbayLeecherEinstellungen"));
                var wieder = new melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen();
                // Deserializing the saved JSON into a fresh instance gives the same choices back.
                wieder.SerializedUsersettings = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>((string)gespeichert["@cSetting"]);
                Assert.That((wieder.BestaendeNeuArbeiten, wieder.BestaendeExistierendProcessStyle), Is.EqualTo((einstellungen.BestaendeNeuArbeiten, einstellungen.BestaendeExistierendProcessStyle)));
            });
        }

        [Test]
        public void EbayLeecher_SavingTheListings_SkipsOrDeletesAndLogsTheExistingOffersAsSet_AndDropsTheExpiredOnes()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            // 110 is already an offer in ebay_item; 111 has ended; 112 is new.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM dbo.ebay_item WHERE ItemID IN", StringComparison.Ordinal) && parameters.Values.Contains("110")
                    ? FakeConnection.Row("kItem", 5, "ItemID", "110", "Title", "Tasse blau") : null);
            // The connection string is set for the save steps and put back in the finally.
            string anmeldung = prireTec.DB.conString;
            MitDatenbank(dienst, fake, () =>
            {
                prireTec.DB.conString = "Server=fake;Database=eazybusiness";
                try
                {
                    var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                    // The settings are read from the controller's private field, so the steps
                    // below run with the style set here.
                    var einstellungen = (melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen)typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController)
                        .GetField("_ebayLeecherEinstellungen", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(leecher);
                    // As the save's worker does (ebayAngeboteSpeichern): existing offers first, then the expired listings.
                    List<string> Speichern(melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen.AngeboteErstellenStyles art)
                    {
                        einstellungen.AngeboteErstellenStyle = art;
                        var angebote = new List<cylatroEbay_mapitem>
                        {
                            new cylatroEbay_mapitem { ItemID = "110", cJSON = "{\"ItemID\":\"110\"}" },
                            new cylatroEbay_mapitem { ItemID = "111", cJSON = "{\"ItemID\":\"111\",\"ListingDetails\":{\"EndTime\":\"2020-01-01T00:00:00Z\"}}" },
                            new cylatroEbay_mapitem { ItemID = "112", cJSON = "{\"ItemID\":\"112\"}" },
                        };
                        // The two private steps are called by reflection in the worker's order, on
                        // the same list, which they change in place.
                        foreach (string schritt in new[] { "CheckExistingOffers", "DeleteExpiredOffers" })
                            typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod(schritt, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(leecher, new object[] { angebote });
                        return angebote.Select(a => a.ItemID).ToList();
                    }

                    // Skipping drops 110, which already has an offer, and 111, which has ended;
                    // 112 remains.
                    Assert.That(Speichern(melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeUeberspringen),
                        Is.EqualTo(new[] { "112" }));
                    Assert.That(fake.Sent("DELETE FROM dbo.ebay_item"), Is.Empty, "a skipped listing leaves its offer");

                    Assert.That(Speichern(melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeLoeschenUndLoggen),
                        Is.EqualTo(new[] { "110", "112" }));
                    // Deleting and logging keeps 110, deletes its old offer 5 and logs the new
                    // import.
                    Assert.That(fake.Sent("DELETE FROM dbo.ebay_item").Single()["@kItem"], Is.EqualTo(5));
                    Assert.That((string)fake.Sent("INSERT INTO dbo.ebay_log").Single()["@cLog"], Does.Contain("110").And.Contain("neu erstellt durch eBay Angebotsimport"));
                }
                finally
                {
                    prireTec.DB.conString = anmeldung;
                }
            });
        }

        [Test]
        public void EbayLeecher_Speichern_MakesOneTemplateOfTheArticleAndARunningOfferOfEachListing_QueuesTheOneWhoseSkuDiffers_AndClosesTheWindowWithOk()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            // Two listings of the article TB-300 (7) on one site and account; 111's SKU is not the article number. The user keeps one template per article and site.
            string Angebot(string nummer, string sku) => LeecherAngebot.Replace("\\\"", "\"").Replace("\"110\"", "\"" + nummer + "\"").Replace("\"TB-300\"", "\"" + sku + "\"");
            // Each ebay_item insert gets the next key from 500: the template 500, listing 110 501,
            // listing 111 502.
            int kItem = 500;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT cSetting FROM dbo.tUsersettings", StringComparison.Ordinal))
                    return FakeConnection.Row("cSetting", "{\"MaxOneTemplatePerArticleAndSite\":\"True\"}");
                if (sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal))
                {
                    var angebote = FakeConnection.Row("kEbay_mapitem", 41, "ItemID", "110", "kEbayuser", 3, "cJSON", Angebot("110", "TB-300"),
                        "nZuordnungsStatus", (int)cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung, "kArtikel", 7, "ArtikelNummer", "TB-300", "nIstArtikelAktiv", 1);
                    // The second listing 111 has SKU TB-300-B, which differs from the article
                    // number.
                    angebote.Rows.Add(42, "111", 3, Angebot("111", "TB-300-B"), (int)cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung, 7, "TB-300", 1);
                    return angebote;
                }
                if (sql == "SELECT TOP 0 * FROM ebay_item")
                    return FakeConnection.Row("kItem", 0, "Type", "", "ItemID", "", "kArtikel", 0, "kTemplate", 0);
                if (sql.StartsWith("INSERT INTO ebay_item ", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", kItem++);
                if (sql.StartsWith("INSERT INTO ebay_beschreibungstemplate ", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayBeschreibungsTemplate", 1);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                // The save's progress window is the program's own.
                nachrichten.HandleTask(Arg.Any<System.Threading.Tasks.Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<CancellationTokenSource>(), Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>())
                    .Returns(call => new CYLATRO.Wawi.Windows.MessageWindowService().HandleTask(call.ArgAt<System.Threading.Tasks.Task>(0), call.ArgAt<string>(1), call.ArgAt<string>(2),
                        call.ArgAt<bool>(3), call.ArgAt<CancellationTokenSource>(4), call.ArgAt<CYLATRO.Shared.IProgress>(5), call.ArgAt<bool>(6)));
                var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                string anmeldung = prireTec.DB.conString;
                prireTec.DB.conString = "Server=fake;Database=eazybusiness";
                int wartend = 0;
                // vonHand records whether the timer had to close the window itself.
                bool vonHand = false;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var fenster in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm>().Where(f => f.Visible).ToList())
                        {
                            if (wartend++ == 0)
                            {
                                // "Speichern" with both listings chosen.
                                var liste = (System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single();
                                foreach (System.Windows.Forms.ListViewItem zeile in liste.Items)
                                    zeile.Selected = true;
                                // Saving is fired for both selected listings.
                                fenster.ebayAngeboteSpeichern.Fire(fenster.SelectedEbayMapItems.ToArray());
                            }
                            else if (wartend > 100)
                            {
                                vonHand = true;
                                fenster.Close(); // a window left open fails the test instead of hanging it
                            }
                        }
                    };
                    timer.Start();
                    try
                    {
                        // Run opens the window and blocks until it closes.
                        leecher.Run();
                    }
                    finally
                    {
                        timer.Stop();
                        prireTec.DB.conString = anmeldung;
                    }
                }

                // No error collection is shown.
                nachrichten.DidNotReceiveWithAnyArgs().ShowMultipleErrors(default);
                Assert.That((leecher.DialogErgebnis, vonHand), Is.EqualTo((System.Windows.Forms.DialogResult.OK, false)), "the save's end closes the window with OK");
                var anweisungen = fake.Statements.ToList();
                // Finds a column's value in an INSERT: its position in the bracketed column list
                // gives the parameter @p plus that index; a missing column gives null.
                object Wert(KeyValuePair<string, IDictionary<string, object>> insert, string spalte) =>
                    insert.Value.TryGetValue("@p" + insert.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[" + spalte + "]"), out object wert) ? wert : null;
                var items = anweisungen.Where(st => st.Key.StartsWith("INSERT INTO ebay_item ", StringComparison.Ordinal))
                    .Select(st => (Wert(st, "Type"), Wert(st, "ItemID"), Wert(st, "kTemplate"))).ToList();
                // The article's template first (no stored one is found), then each listing as a running offer on it: the second listing reuses the template.
                Assert.That(items, Is.EqualTo(new[] { ((object)"V", (object)DBNull.Value, (object)null), ("L", "110", 500), ("L", "111", 500) }));
                var warteschlange = anweisungen.Single(st => st.Key.Contains("INSERT INTO dbo.ebay_geaenderte_laufende_angebote"));
                // 502 is listing 111, whose SKU differs from the article number.
                Assert.That(warteschlange.Value["@kItem"], Is.EqualTo(502));
                Assert.That(warteschlange.Key, Does.Contain("nRest = 1"));
                // Both map rows, 41 and 42, are deleted after saving.
                Assert.That(anweisungen.Where(st => st.Key.StartsWith("DELETE FROM ebay_mapitem", StringComparison.Ordinal)).SelectMany(st => st.Value.Values), Is.EquivalentTo(new object[] { 41, 42 }));
            });
        }

        [Test]
        public void EbayLeecher_ArtikelBeschreibungExtrahieren_CutsTheDescriptionBetweenTheSearchTexts_FromEachListingThatHasBoth_AndKeepsTheSearchTexts_WhichAbbrechenDeletes()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT TOP 0 * FROM ebay_mapitemsuchstrings")
                    return FakeConnection.Row("kEbay_mapitemSuchString", 0, "cSuchStringAnfang", "", "cSuchStringEnde", "");
                if (sql.StartsWith("INSERT INTO ebay_mapitemsuchstrings ", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbay_mapitemSuchString", 9);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // The controller's private list, shared with the window built below.
                var liste = (IList<cylatroEbay_mapitem>)typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_dataSource", flags).GetValue(leecher);
                cylatroEbay_mapitem Angebot(string nummer, string beschreibung) => new cylatroEbay_mapitem { ItemID = nummer, kEbayuser = 3,
                    cJSON = Newtonsoft.Json.JsonConvert.SerializeObject(new { ItemID = nummer, Title = "Tasse", Description = beschreibung }) };
                var angebote = new[] { Angebot("150", "<div>Kopf</div><p>Tasse aus Porzellan</p><div>Fuss</div>"),
                    Angebot("151", "<div>Kopf</div><p>Becher</p><div>Fuss</div>"), Angebot("152", "<div>Kopf</div><p>Teller ohne Ende") };
                foreach (var angebot in angebote)
                    liste.Add(angebot);
                var fenster = new melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm(liste);
                // The window is put into the controller's private field and its actions wired by
                // reflection, as the controller does.
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_ebayLeecherForm", flags).SetValue(leecher, fenster);
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("SetActions", flags).Invoke(leecher, null);
                fenster.Show();
                ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items[0].Selected = true;
                // wartend counts ticks with the dialog open; vorschauen counts closed previews.
                int wartend = 0, vorschauen = 0;
                var fehler = new List<Exception>();
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // The source text's start and end marks are typed, the preview (a browser window) is looked at, then applied.
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var vorschau in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.HtmlSelectionWebBrowserForm>().Where(f => f.Visible).ToList())
                        {
                            vorschauen++;
                            vorschau.Close();
                        }
                        foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.ArtikelBeschreibungExtrahierenForm>().Where(f => f.Visible).ToList())
                        {
                            try
                            {
                                // On the first tick the start and end marks are typed and the
                                // preview is requested.
                                if (wartend++ == 0)
                                {
                                    dialog.AnfangText = "<div>Kopf</div><p>";
                                    dialog.EndeText = "</p><div>Fuss</div>";
                                    // After the tick: the timer ticks again while the preview is open.
                                    dialog.BeginInvoke((Action)(() =>
                                    {
                                        try
                                        {
                                            dialog.VorschauSource.Fire();
                                        }
                                        catch (Exception ex)
                                        {
                                            fehler.Add(ex);
                                        }
                                    }));
                                }
                                else if (vorschauen > 0 || wartend > 50)
                                {
                                    // Once a preview has been seen, or after 50 ticks, the marks
                                    // are applied and the dialog closed.
                                    dialog.AnwendenSource.Fire();
                                    dialog.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception on a tick is kept for the assertion instead of
                                // being lost in the timer.
                                fehler.Add(ex);
                                dialog.Close();
                            }
                        }
                    };
                    timer.Start();
                    // The extraction runs by reflection and blocks until its dialog closes.
                    typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("ArtikelBeschreibungExtrahieren", flags).Invoke(leecher, null);
                    timer.Stop();
                }
                fenster.Close();

                // No exception, and exactly one preview.
                Assert.That((fehler.FirstOrDefault()?.ToString(), vorschauen), Is.EqualTo(((string)null, 1)));
                Assert.That((fake.Inserted("ebay_mapitemsuchstrings", "cSuchStringAnfang"), fake.Inserted("ebay_mapitemsuchstrings", "cSuchStringEnde")),
                    Is.EqualTo(((object)"<div>Kopf</div><p>", (object)"</p><div>Fuss</div>")));
                // 150 and 151 hold both marks and get their cut descriptions; 152 lacks the end and keeps its own.
                Assert.That(angebote.Select(a => a.kEbay_mapitemSuchString), Is.EqualTo(new[] { 9, 9, 0 }));
                var beschreibung = typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("getArtikelBeschreibungExtrahiert", flags);
                // The cut descriptions of 150 and 151; 152 keeps its whole text.
                Assert.That(angebote.Select(a => beschreibung.Invoke(leecher, new object[] { a })), Is.EqualTo(new[] { "Tasse aus Porzellan", "Becher", "<div>Kopf</div><p>Teller ohne Ende" }));
                // "Abbrechen" deletes the search texts made in this session again.
                Assert.That(fake.Sent("DELETE FROM ebay_mapitemsuchstrings"), Is.Empty);
                // Cancelling deletes the search texts of this session: key 9.
                fenster.abbrechen.Fire();
                Assert.That(fake.Sent("DELETE FROM ebay_mapitemsuchstrings").Select(w => w.Values.Single()), Is.EqualTo(new object[] { 9 }));
            });
        }

        [Test]
        public void EbayLeecher_ArtikelErstellen_CreatesTheArticleOfEachNewListingInTheChosenCategory_AndDeletesTheOneWhoseLaterStepFails()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Currency 1 is EUR with factor 1.
                if (sql.StartsWith("SELECT * FROM tWaehrung", StringComparison.Ordinal) && parameters.Values.Contains(1))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // No article with the entered number exists.
                if (sql.Contains("WHERE dbo.tArtikel.cArtNr = @articleNumber"))
                    return FakeConnection.Row("n", 0);
                if (sql == "SELECT TOP 0 * FROM tArtikel")
                    return FakeConnection.Row("kArtikel", 0, "cArtNr", "", "kSteuerklasse", 0, "fVKNetto", 0.0, "cAktiv", "");
                if (sql == "SELECT TOP 0 * FROM tArtikelBeschreibung")
                    return FakeConnection.Row("kArtikel", 0, "kSprache", 0, "kPlattform", 0, "kShop", 0, "cName", "");
                if (sql == "SELECT TOP 0 * FROM tKategorieArtikel")
                    return FakeConnection.Row("kKategorieArtikel", 0, "kKategorie", 0, "kArtikel", 0);
                if (sql.StartsWith("INSERT INTO tArtikel ", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", parameters.Values.Contains("TR-1") ? 70 : 71);
                // The second article's category cannot be saved.
                if (sql.StartsWith("INSERT INTO tKategorieArtikel ", StringComparison.Ordinal) && parameters.Values.Contains(70))
                    return FakeConnection.Row("kKategorieArtikel", 700);
                return null;
            });
            MitDatenbank(dienst, fake, () =>
            {
                var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                var steuern = Substitute.For<CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services.IMarketplaceTaxService>();
                // The tax service's standard class is 1.
                steuern.SteuerermittlungService.GetStandardSteuerklasse().Returns(new cylatroSteuerklasse { kSteuerklasse = 1 });
                // The net amount is the gross divided by 1.19.
                steuern.GetTaxCalculationServiceByCompanyCountry().GetNetAmount(default, default, default).ReturnsForAnyArgs(call => call.ArgAt<decimal>(2) / 1.19m);
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // The substituted tax service goes into the controller's private field.
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_marketplaceTaxService", flags).SetValue(leecher, steuern);
                var liste = (IList<cylatroEbay_mapitem>)typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_dataSource", flags).GetValue(leecher);
                cylatroEbay_mapitem Angebot(string nummer, string sku) => new cylatroEbay_mapitem { ItemID = nummer, kEbayuser = 3, zuordnungsStatus = cylatroEbay_mapitemBase.ZuordnungsStatus.Neu,
                    cJSON = "{\"ItemID\":\"" + nummer + "\",\"Title\":\"Tasse " + sku + "\",\"SKU\":\"" + sku + "\",\"SiteID\":\"77\",\"Currency\":\"EUR\",\"SellingStatus\":{\"CurrentPrice\":\"11.90\"}}" };
                var angebote = new List<cylatroEbay_mapitem> { Angebot("130", "TR-1"), Angebot("131", "TR-2") };
                foreach (var angebot in angebote)
                    liste.Add(angebot);
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_ebayLeecherForm", flags).SetValue(leecher, new melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm(liste));

                // The button's work after its dialog (category 12, no eBay categories), as ArtikelErstellen runs it.
                object ergebnis = typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("artikelErstellenAsync", flags).Invoke(leecher, new object[]
                    { angebote, new melveFen.Classes.Ebay.EbayLeecher.MarktplatzKategorien.SiteCategorySettings(12, false),
                      CancellationToken.None, new melveFen.Classes.Ebay.EbayLeecher.TaskDialogState() });

                // The first article's description has the listing title and language 1.
                Assert.That(fake.Sent("INSERT INTO tArtikelBeschreibung ").First().Values, Has.Member("Tasse TR-1").And.Member(1));
                // Article 70 is put into category 12.
                Assert.That(fake.Sent("INSERT INTO tKategorieArtikel ").First().Values, Has.Member(12).And.Member(70));
                Assert.That((angebote[0].kArtikel, angebote[0].ArtikelNummer, angebote[0].kKategorie, angebote[0].zuordnungsStatus),
                    Is.EqualTo((70, "TR-1", 12, cylatroEbay_mapitemBase.ZuordnungsStatus.OK_Bestand_Angeboten)));
                // The second one's category failed: its article is deleted again, the listing stays new and unmapped, the error is reported.
                Assert.That(fake.Sent("DELETE FROM tArtikel ").Single().Values, Has.Member(71));
                // Listing 131 keeps no article and stays new.
                Assert.That((angebote[1].kArtikel, angebote[1].zuordnungsStatus), Is.EqualTo((0, cylatroEbay_mapitemBase.ZuordnungsStatus.Neu)));
                // The result reports one exception and that at least one article was created.
                Assert.That(((IEnumerable<Exception>)ergebnis.GetType().GetField("Exceptions").GetValue(ergebnis)).Count(), Is.EqualTo(1));
                Assert.That(ergebnis.GetType().GetField("Mindestens1ArtikelErstellt").GetValue(ergebnis), Is.True);
            });
        }

        /// <summary>The article TB-300 (7): active, no parent, no partial quantity, in category 12; a listing's mapping to it can be remembered.</summary>
        private static FakeConnection ArtikelTB300() => new FakeConnection((sql, parameters) =>
        {
            if (sql.StartsWith("SELECT TOP 1 * FROM tArtikel WHERE ", StringComparison.Ordinal) && parameters.Values.Contains("TB-300")
                || sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                return FakeConnection.Row("kArtikel", 7, "cArtNr", "TB-300", "cAktiv", "Y", "kVaterArtikel", 0);
            // All three article checks answer 0.
            if (sql.Contains("AS ArtikelIstInaktiv"))
                return FakeConnection.Row("ArtikelIstInaktiv", 0, "ArtikelHatMehrAlsFuenfVariationen", 0, "ArtikelIstTeilmengenArtikel", 0);
            if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                return FakeConnection.Row("kSprache", 1, "nStandard", 1);
            if (sql.StartsWith("SELECT * FROM dbo.tArtikelBeschreibung", StringComparison.Ordinal))
                return FakeConnection.Row("kArtikel", 7, "kSprache", 1, "kPlattform", 1, "kShop", 0, "cName", "Becher blau");
            if (sql.StartsWith("SELECT * FROM tKategorieArtikel", StringComparison.Ordinal))
                return FakeConnection.Row("kKategorie", 12, "kArtikel", 7);
            // Column probe of the remembered mappings.
            if (sql == "SELECT TOP 0 * FROM ebay_mapitemartikelzuordnungen")
                return FakeConnection.Row("ItemID", "", "kArtikel", 0);
            return null;
        });

        [Test]
        public void EbayLeecher_ArtikelZuordnen_MapsTheChosenListingToTheArticleOfTheNumberEntered_AndRemembersIt()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = ArtikelTB300();
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var liste = (IList<cylatroEbay_mapitem>)typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_dataSource", flags).GetValue(leecher);
                // A new listing with a SKU that is no article number.
                var angebot = new cylatroEbay_mapitem { ItemID = "160", kEbayuser = 3, zuordnungsStatus = cylatroEbay_mapitemBase.ZuordnungsStatus.Neu,
                    cJSON = "{\"ItemID\":\"160\",\"Title\":\"Becher\",\"SKU\":\"XY\"}" };
                liste.Add(angebot);
                var fenster = new melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm(liste);
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_ebayLeecherForm", flags).SetValue(leecher, fenster);
                typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("SetActions", flags).Invoke(leecher, null);
                fenster.Show();
                ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items[0].Selected = true;
                int wartend = 0;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // The article's number is entered in the button's dialog and confirmed.
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Modules.TextBoxDialogBase>().Where(f => f.Visible).ToList())
                        {
                            if (wartend++ == 0)
                            {
                                // The article number is entered, and OK is clicked after the tick.
                                dialog.TextboxText = "TB-300";
                                dialog.BeginInvoke((Action)(() => ((privaNix.cylatroDialogFooter)dialog.Controls.Find("df", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick()));
                            }
                            else if (wartend > 50)
                            {
                                dialog.Close(); // a dialog left open fails the test instead of hanging it
                            }
                        }
                    };
                    timer.Start();
                    // Fired for the selected listing; blocks until the dialog closes.
                    fenster.artikelZuordnen.Fire(fenster.SelectedEbayMapItems.ToArray());
                    timer.Stop();
                }
                fenster.Close();

                // The listing is mapped by hand to article 7 with its name and category.
                Assert.That((angebot.kArtikel, angebot.ArtikelNummer, angebot.ArtikelName, angebot.kKategorie, angebot.zuordnungsStatus),
                    Is.EqualTo((7, "TB-300", "Becher blau", 12, cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung)));
                // The mapping is remembered in ebay_mapitemartikelzuordnungen.
                Assert.That((fake.Inserted("ebay_mapitemartikelzuordnungen", "ItemID"), fake.Inserted("ebay_mapitemartikelzuordnungen", "kArtikel")), Is.EqualTo(((object)"160", (object)7)));
            });
        }

        [Test]
        public void EbayLeecher_ZuordnungPerCsv_MapsTheListingOfARowToItsArticle_AndRemembersIt_ARowWhoseArticleIsMissingIsReported()
        {
            string datei = Path.GetTempFileName();
            // A header and two rows of SKU and article number: the first names an article that
            // does not exist, the second maps TS-7 to TB-300.
            File.WriteAllText(datei, "SKU;Artikelnummer\nXX-9;FEHLT\nTS-7;TB-300\n");
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = ArtikelTB300();
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No, nachrichten =>
                {
                    var leecher = new melveFen.ControllerClasses.Ebay.EbayLeecherController();
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    var liste = (IList<cylatroEbay_mapitem>)typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_dataSource", flags).GetValue(leecher);
                    var angebot = new cylatroEbay_mapitem { ItemID = "140", kEbayuser = 3, zuordnungsStatus = cylatroEbay_mapitemBase.ZuordnungsStatus.Neu,
                        cJSON = "{\"ItemID\":\"140\",\"Title\":\"Tasse\",\"SKU\":\"XX-9\"}" };
                    liste.Add(angebot);
                    var zugeordnet = new cylatroEbay_mapitem { ItemID = "141", kEbayuser = 3, zuordnungsStatus = cylatroEbay_mapitemBase.ZuordnungsStatus.Neu,
                        cJSON = "{\"ItemID\":\"141\",\"Title\":\"Becher\",\"SKU\":\"TS-7\"}" };
                    liste.Add(zugeordnet);
                    typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetField("_ebayLeecherForm", flags).SetValue(leecher, new melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm(liste));
                    int wartend = 0;
                    var dialogMeldungen = new List<string>();
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        // The button's file dialog: the file is chosen. The click runs after the tick, so that the timer
                        // still ticks when the dialog answers with a message box of its own (kept, closed, chosen again).
                        timer.Tick += (sender, e) =>
                        {
                            foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                // The message box's text is read from its private msgbox_text
                                // field.
                                dialogMeldungen.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                                box.Close();
                            }
                            foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.GetType().Name == "DialogForm").ToList())
                            {
                                // The file is chosen on the third, 13th, 23rd and 33rd tick with
                                // the dialog open; the click runs after the tick through
                                // BeginInvoke.
                                if (wartend++ % 10 == 2 && wartend < 40)
                                {
                                    dialog.BeginInvoke((Action)(() =>
                                    {
                                        Alle(dialog).OfType<System.Windows.Forms.ComboBox>().First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = datei;
                                        // The Open button is found by its text without the &
                                        // marker.
                                        Alle(dialog).OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                                    }));
                                }
                                else if (wartend > 50)
                                {
                                    dialog.Close(); // a dialog left open fails the test instead of hanging it
                                }
                            }
                        };
                        timer.Start();
                        // The CSV mapping runs by reflection and blocks until the file dialog
                        // closes.
                        typeof(melveFen.ControllerClasses.Ebay.EbayLeecherController).GetMethod("ZuordnungPerCSV", flags).Invoke(leecher, null);
                        timer.Stop();
                    }

                    // More than 50 ticks means the dialog had to be closed; the collected message
                    // texts explain why.
                    Assert.That(wartend, Is.LessThanOrEqualTo(50), "the file dialog took no file: " + string.Join(" | ", dialogMeldungen));
                    // One error collection with one error: the article was not found.
                    nachrichten.Received(1).ShowMultipleErrors(Arg.Is<AggregateException>(a => a.InnerExceptions.Single().InnerException.Message == "EbayLeecherController_Exception_Artikel_Nicht_Gefunden"), Arg.Any<string>());
                    // No completion message.
                    nachrichten.DidNotReceive().ShowMessage(talteNor.Properties.Resources.EbayLeecherController_ZuordnungPerCSV_Zuordnung_per_CSV_abgeschlossen_, Arg.Any<bool>());
                    Assert.That((angebot.kArtikel, angebot.zuordnungsStatus), Is.EqualTo((0, cylatroEbay_mapitemBase.ZuordnungsStatus.Neu)));
                    // The missing article was looked up by its number.
                    Assert.That(fake.Statements.Any(st => st.Key.StartsWith("SELECT TOP 1 * FROM tArtikel WHERE ", StringComparison.Ordinal) && st.Value.Values.Contains("FEHLT")), "the row's article was looked up");
                    // The other row maps its listing to the article, and the mapping is remembered, as the SKU is not the article's number.
                    Assert.That((zugeordnet.kArtikel, zugeordnet.ArtikelNummer, zugeordnet.kKategorie, zugeordnet.zuordnungsStatus),
                        Is.EqualTo((7, "TB-300", 12, cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung)));
                    Assert.That((fake.Inserted("ebay_mapitemartikelzuordnungen", "ItemID"), fake.Inserted("ebay_mapitemartikelzuordnungen", "kArtikel")), Is.EqualTo(((object)"141", (object)7)));
                });
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Opens the listing import as the main program does (CYLATRO_EbayLeecher) and hands its window to <paramref name="schritt"/>
        /// at each tick with the tick's number, until it answers true; then the window closes. Windows left open close after 100 ticks.
        /// </summary>
        private static void ImLeecherFenster(Func<melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm, int, bool> schritt)
        {
            // tick counts every tick with a visible window.
            int tick = 0;
            bool fertig = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var fenster in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm>().Where(f => f.Visible).ToList())
                    {
                        // After 100 ticks every visible form is closed.
                        if (++tick > 100)
                        {
                            foreach (var offen in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToList())
                                offen.Close();
                        }
                        else if (fertig || (fertig = schritt(fenster, tick)))
                        {
                            fenster.Close();
                        }
                    }
                };
                timer.Start();
                melveFen.Classes.CppConnector.CppConnector.Instance.EbayLeecher();
                timer.Stop();
            }
            // More than 100 ticks means windows had to be closed by force.
            Assert.That(tick, Is.LessThanOrEqualTo(100), "a window was left open");
        }

        /// <summary>The listings 110, 111, … kept in ebay_mapitem (41, 42, …): the first mapped to the article TB-300 (7) when <paramref name="ersteZugeordnet"/>.</summary>
        private static System.Data.DataTable GespeicherteAngebote(bool ersteZugeordnet, string beschreibung, int kSuchString, params string[] nummern)
        {
            // Row builds the columns with a sample row that is removed straight away.
            var angebote = FakeConnection.Row("kEbay_mapitem", 0, "ItemID", "", "kEbayuser", 3, "cJSON", "", "nZuordnungsStatus", 0, "kArtikel", 0, "ArtikelNummer", "", "kEbay_mapitemSuchString", 0);
            angebote.Rows.Clear();
            for (int i = 0; i < nummern.Length; i++)
            {
                // Only the first listing is mapped, and only when ersteZugeordnet is set.
                bool zugeordnet = ersteZugeordnet && i == 0;
                angebote.Rows.Add(41 + i, nummern[i], 3, Newtonsoft.Json.JsonConvert.SerializeObject(new { ItemID = nummern[i], Title = "Tasse", Description = beschreibung }),
                    (int)(zugeordnet ? cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung : cylatroEbay_mapitemBase.ZuordnungsStatus.Neu), zugeordnet ? 7 : 0, zugeordnet ? "TB-300" : "", kSuchString);
            }
            return angebote;
        }

        /// <summary>
        /// The listing numbers in the window's list, in display order.
        /// </summary>
        private static string[] Nummern(melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm fenster) =>
            ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items.Cast<System.Windows.Forms.ListViewItem>().Select(zeile => zeile.Text).ToArray();

        [Test]
        public void EbayLeecher_MarkierteLoeschen_DropsTheChosenListingWhenConfirmed_AlleLoeschen_EmptiesTheTableAndTheWindowUnlessCancelled()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal) ? GespeicherteAngebote(false, "<p>Tasse</p>", 0, "110", "111", "112") : null);
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var abbrechen = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Cancel;
                var ok = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok;
                // Each of the two questions answers Cancel on its first call and OK after that.
                foreach (string frage in new[] { melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Markierte_Loeschen,
                             melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Angebote_Angebotsimport })
                    nachrichten.ShowMessage(frage, null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OKCancel, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, true)
                        .Returns(abbrechen, ok);
                var gezeigt = new List<string[]>();
                ImLeecherFenster((fenster, tick) =>
                {
                    ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items[0].Selected = true;
                    // Each asked twice: first cancelled, then confirmed.
                    foreach (var aktion in new[] { fenster.markierteAngeboteLoeschen, fenster.markierteAngeboteLoeschen, fenster.alleAngeboteAusDbLoeschen, fenster.alleAngeboteAusDbLoeschen })
                    {
                        // Each action fires on the selected first listing, and the shown numbers
                        // are recorded.
                        aktion.Fire(fenster.SelectedEbayMapItems.ToArray());
                        gezeigt.Add(Nummern(fenster));
                    }
                    return true;
                });

                // Cancel keeps all three, OK removes 110, Cancel keeps the rest, OK empties the
                // list.
                Assert.That(gezeigt, Is.EqualTo(new[] { new[] { "110", "111", "112" }, new[] { "111", "112" }, new[] { "111", "112" }, new string[0] }));
                // The table is emptied once.
                Assert.That(fake.Statements.Count(st => st.Key == "TRUNCATE TABLE [ebay_mapitem]"), Is.EqualTo(1));
                // The removal is reported once.
                nachrichten.Received(1).ShowMessage(melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Angebote_Geloescht, false);
            });
        }

        [Test]
        public void EbayLeecher_BeschreibungUndAngebotAnzeigen_ShowTheDescriptionCutByTheListingsStoredSearchTexts_AndTheWholeOne_ABadAddressIsReported()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal))
                    return GespeicherteAngebote(false, "<div>Kopf</div>\n<p>Tasse  aus Porzellan</p>", 9, "110");
                if (sql.StartsWith("SELECT * FROM ebay_mapitemsuchstrings", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbay_mapitemSuchString", 9, "cSuchStringAnfang", "<p>", "cSuchStringEnde", "</p>", "SourceCodeBezogen", 0);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var vorschauen = new List<(string Titel, string Html)>();
                var gesehen = new HashSet<System.Windows.Forms.Form>();
                ImLeecherFenster((fenster, tick) =>
                {
                    // On the first tick the listing is selected, and the description is shown
                    // after the tick.
                    if (tick == 1)
                    {
                        ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items[0].Selected = true;
                        // After the tick: the button's window is modal.
                        fenster.BeginInvoke((Action)(() => fenster.artikelBeschreibungAnzeigen.Fire(fenster.SelectedEbayMapItems.ToArray())));
                        return false;
                    }
                    // Each new preview is recorded and closed; after the first, the whole listing
                    // is shown.
                    foreach (var vorschau in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayLeecher.HtmlSelectionWebBrowserForm>().Where(f => f.Visible && gesehen.Add(f)).ToList())
                    {
                        vorschauen.Add((vorschau.Text, vorschau.DocumentText));
                        vorschau.Close();
                        if (vorschauen.Count == 1)
                            fenster.BeginInvoke((Action)(() => fenster.angebotAnzeigenLokal.Fire(fenster.SelectedEbayMapItems.ToArray())));
                    }
                    if (vorschauen.Count < 2)
                        return false;
                    // The listing has no address on eBay.
                    fenster.angebotAnzeigenWeb.Fire(fenster.SelectedEbayMapItems.ToArray());
                    return true;
                });

                // Whitespace runs collapse to one space in both: the cut text loses the double
                // space, and the whole text its newline.
                Assert.That(vorschauen, Is.EqualTo(new[]
                {
                    ("EbayLeecherController_String_Extrahierte_Artikelbeschreibung", "Tasse aus Porzellan"),
                    ("EbayLeecherController_String_Angebot", "<div>Kopf</div> <p>Tasse aus Porzellan</p>"),
                }));
                nachrichten.Received(1).ShowMessage(melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Fehlerhafte_URL);
            });
        }

        [Test]
        public void EbayLeecher_ArtikelBearbeiten_OpensTheArticleDetailsOfTheMappedListingsArticle_AndNothingForAnUnmappedOne()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal))
                    return GespeicherteAngebote(true, "<p>Tasse</p>", 0, "110", "111");
                // Any article select answers the key asked for as TB-300.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", parameters.Values.First(), "cArtNr", "TB-300", "cName", "Becher blau", "cAktiv", "Y", "cLagerArtikel", "N");
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                return null;
            });
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var geoeffnet = new List<string>();
                var gesehen = new HashSet<System.Windows.Forms.Form>();
                ImLeecherFenster((fenster, tick) =>
                {
                    var zeilen = ((System.Windows.Forms.ListView)fenster.Controls.Find("lvAngebote", true).Single()).Items;
                    foreach (var details in System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.Artikeldetails.ArtikelDetailsForm>().Where(f => f.Visible && gesehen.Add(f)).ToList())
                    {
                        geoeffnet.Add(details.Artikel.kArtikel + " " + details.Controls.Find("tx_Bezeichnung", true).Single().Text);
                        details.Close();
                    }
                    // The unmapped listing 111 first, then the mapped 110; each after the tick, as the details are modal.
                    if (tick > 2)
                        return geoeffnet.Count > 0 || tick > 30;
                    // Tick 1 selects row 1, the unmapped 111; tick 2 selects row 0, the mapped
                    // 110.
                    zeilen[tick % 2].Selected = true;
                    zeilen[(tick + 1) % 2].Selected = false;
                    fenster.BeginInvoke((Action)(() => fenster.artikelBearbeiten.Fire(fenster.SelectedEbayMapItems.ToArray())));
                    return false;
                });

                // Only the mapped listing opens the details of article 7.
                Assert.That(geoeffnet, Is.EqualTo(new[] { "7 Becher blau" }));
            });
        }

        [Test]
        public void EbayLeecher_Uebersetzungsverwaltung_StartsTheCsvImportOfTheVariationTranslationsWithItsFileChoice()
        {
            using var dienst = new EbayDienst(path => (500, "nicht erwartet"));
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM dbo.ebay_mapitem", StringComparison.Ordinal) ? GespeicherteAngebote(false, "<p>Tasse</p>", 0, "110") : null);
            MitAntwort(dienst, fake, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, nachrichten =>
            {
                var dateiwahl = new List<string>();
                var gesehen = new HashSet<System.Windows.Forms.Form>();
                ImLeecherFenster((fenster, tick) =>
                {
                    // The button is fired after the first tick.
                    if (tick == 1)
                        fenster.BeginInvoke((Action)(() => fenster.uebersetzungsverwaltung.Fire(fenster.SelectedEbayMapItems.ToArray())));
                    // The file dialog is cancelled: the import ends without reading.
                    var offen = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.GetType().Name == "DialogForm").ToList();
                    foreach (var dialog in offen.Where(gesehen.Add))
                    {
                        dateiwahl.Add(dialog.Text);
                        dialog.Close();
                    }
                    // Done once a file dialog has been seen and none is open.
                    return dateiwahl.Count > 0 && offen.Count == 0;
                });

                // One file dialog with its title.
                Assert.That(dateiwahl, Is.EqualTo(new[] { "CSV-Datei auswählen" }));
                Assert.That(fake.Sent("UPDATE tCsvSettings"), Is.Empty, "nothing was imported");
            });
        }

        [Test]
        public void EbayVorlagen_SaveUploadsTheChangedTemplateToTheServiceAndMarksItUploaded_AndDeletesTheRemovedOneThere()
        {
            using var dienst = new EbayDienst(path => (200, "{\"cResult\":\"SUCCESS\",\"oData\":{}}"));
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("FROM ebay_user"))
                {
                    return EbayKonto();
                }
                if (sql.StartsWith("SELECT v.kEbayHtmlTemplate", StringComparison.Ordinal))
                {
                    // Two templates with all columns typed as strings.
                    var vorlagen = new System.Data.DataTable();
                    foreach (string spalte in new[] { "kEbayHtmlTemplate", "cHtmlTemplateName", "cTemplateSyteName", "kEbayHtmlTemplateData", "cHtml" })
                        vorlagen.Columns.Add(spalte, typeof(string));
                    vorlagen.Rows.Add("4", "Standard", "Germany", "8", "<p>{{ Titel }}</p>");
                    vorlagen.Rows.Add("5", "alt", "Germany", "9", "<p>{{ Titel }}</p>");
                    return vorlagen;
                }
                return null;
            });

            MitDatenbank(dienst, fake, () =>
            {
                var vorlagen = new melveFen.Staging.EbayVorlagenVerwaltung.Presentation.EbayVorlagen
                {
                    TemplateVorschauTemplateTagRepository = new prireTec.classes.Models.Ebay.Repositories.TemplateVorschauTemplateTagRepository(),
                };
                vorlagen[1].Template.HtmlContent = "<p>{{ Titel }}</p><p>{{ Preis }}</p>";
                vorlagen.RemoveAt(0);
                // Saving sends the changes to the service.
                vorlagen.SyncToDatabase();
            });

            string[] anfragen;
            // The requests are copied under a lock on the list.
            lock (dienst.Requests)
                anfragen = dienst.Requests.ToArray();
            // The upload comes before the deletion.
            Assert.That(anfragen.Select(a => a.Substring(0, a.IndexOf('\n'))), Is.EqualTo(new[] { "POST /ebay/uploadtemplatefiles", "POST /ebay/deletetemplate" }));
            Assert.That(anfragen[0], Does.Contain("name=\"kEbayHtmlTemplateKunde\";\r\n\r\n4").And.Contain("name=\"cTemplateName\";\r\n\r\nStandard"));
            Assert.That(anfragen[1], Does.Contain("name=\"kEbayHtmlTemplateKunde\";\r\n\r\n5"));
            // Only template 4 is marked uploaded.
            Assert.That(fake.Sent("UPDATE dbo.tEbayHTMLTemplate SET nUploaded = 1").Select(w => Convert.ToInt32(w.Values.Single())), Is.EqualTo(new[] { 4 }));
        }

        [Test]
        public void SecondChance_OpensTheListingsDialog_AndSendsTheChosenBiddersOfferForTheListingsAccount()
        {
            using var dienst = new EbayDienst(path => (200, "OK"));
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("FROM ebay_item") ? FakeConnection.Row("kItem", 5, "kEbayuser", 3, "ItemID", "110011")
                : sql.Contains("FROM ebay_user") ? FakeConnection.Row("kEbayuser", 3, "Login", "haendler", "Passwort", "geheim")
                : null);
            string titel = null;
            MitDatenbank(dienst, fake, () =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        // The first visible dialog is handled once: the timer stops before acting.
                        var dialog = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Ebay.Plattform.SecondChance.SecondChanceDialog>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        // The header shows the listing title.
                        titel = Alle(dialog).Single(c => c.Name == "dialogHeader").Text;
                        // No file fetches a listing's losing bidders: the test hands the dialog one.
                        dialog.EbaySecondChanceRecipients = new System.ComponentModel.BindingList<melveFen.Classes.Ebay.SecondChance.EbaySecondChanceRecipient> { new("bieter1") };
                        ((System.Windows.Forms.ComboBox)Alle(dialog).Single(c => c.Name == "comboBoxDuration")).SelectedItem = 3;
                        // The seller's message to the bidder.
                        Alle(dialog).Single(c => c.Name == "textBoxMessage").Text = "Noch eins da";
                        ((System.Windows.Forms.Button)Alle(dialog).Single(c => c.Name == "btnSend")).PerformClick();
                    };
                    timer.Start();
                    // Run opens the dialog and blocks until it closes.
                    new melveFen.ControllerClasses.Ebay.EbaySecondChanceDialogController { ItemId = "110011", ListingTitle = "Reifen" }.Run();
                }
            });

            Assert.That(titel, Does.Contain("Reifen"));
            // The listing is looked up by its eBay number.
            Assert.That(fake.Sent("SELECT * FROM ebay_item").Single()["@ItemID"], Is.EqualTo("110011"));
            Assert.That(dienst.Requests, Has.Count.EqualTo(1));
            Assert.That(dienst.Requests[0], Does.StartWith("POST /ebay/addsecondchanceitem\n"));
            // The offer's fields, with the message form-encoded.
            Assert.That(dienst.Requests[0], Does.Contain("name=\"euser\";\r\n\r\nhaendler").And.Contain("name=\"ItemID\";\r\n\r\n110011")
                .And.Contain("name=\"RecipientBidderUserID\";\r\n\r\nbieter1").And.Contain("name=\"Duration\";\r\n\r\n3")
                .And.Contain("name=\"SellerMessage\";\r\n\r\nNoch+eins+da"));
        }

        /// <summary>
        /// Yields every descendant depth first, each control before its children.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> Alle(System.Windows.Forms.Control control) =>
            control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));
}
}
