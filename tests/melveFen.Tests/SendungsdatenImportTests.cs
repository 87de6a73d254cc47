/*
 * Runs the shipping-data import worker and the shipping-completion paths against a FakeConnection
 * that answers each SQL statement by its text and records every statement it is sent. Each test
 * points the static DB.Verbindung factory at that fake and puts the saved factory back in finally,
 * so that later tests do not run against it. The record layer keeps each table's columns in a
 * static dictionary, and VergissSpalten clears the tables faked here both before and after a test,
 * so that a layout cached by one test is not used by another. The assertions then read back what
 * the fake recorded through Sent, Inserted and Updated. The last test builds the result list of
 * the import preview and checks the images of its status column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Versand.SendungsdatenImport;
using melveFen.Forms.Versandverwaltung;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.classes.solsaTec;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping data import's run (SendungsdatenImportWorker): a carrier's file, its rows by the template's column
    /// mapping, each tracking number tied to its delivery note ("L" + kLieferschein, dbo.tLieferschein) or package
    /// ("V" + kVersand, dbo.tVersand) and booked there through VersandSetzen on a faked connection: a new package of the
    /// carrier for a delivery note, the number on an existing package; a row whose delivery note does not exist stays unassigned.
    /// No file of the first commit creates the worker (040's VersandWorker, which would run it, is a stand-in; README), so the
    /// test starts it itself.
    /// </summary>
    [TestFixture]
    public class SendungsdatenImportTests
    {
        /// <summary>Forgets the record layer's columns of the tables written here, so that neither this test's columns nor another's are kept.</summary>
        private static void VergissSpalten()
        {
            // The cache is a private static field, so it is reached through reflection and cast to
            // the non-generic IDictionary, which lets the test remove entries without knowing the
            // key and value types.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // The removal holds a lock on the dictionary object itself, so it does not run at the
            // same time as other code that locks that same object.
            lock (spalten)
                foreach (string tabelle in new[] { "tVersand", "pf_amazon_bestellung_versand", "pf_amazon_bestellungpos", "tQueue" })
                    spalten.Remove(tabelle);
        }

        [Test]
        public void CarriersFile_BooksEachTrackingNumberOnItsDeliveryNoteOrPackage_AndLeavesAnUnknownDeliveryNoteUnassigned()
        {
            // The current factory is kept so that finally can restore it. DB.Verbindung is static,
            // and without the restore every later test would be sent to this fake.
            var verbindung = DB.Verbindung;
            // This clears before the run as well as after it, because an earlier test may already
            // have cached a different set of columns for tVersand.
            VergissSpalten();
            // GetTempFileName creates an empty file, which WriteAllLines overwrites and finally
            // deletes.
            string cDatei = Path.GetTempFileName();
            try
            {
                // The lambda gets the SQL text and its parameters and returns a row or null. The
                // note lookup answers with only note 7, whatever IDs it is asked for. That one row
                // is what leaves L99 without a note.
                var fake = new FakeConnection((sql, p) =>
                {
                    if (sql.StartsWith("SELECT * FROM tLieferschein", StringComparison.Ordinal))
                        return FakeConnection.Row("kLieferschein", 7);
                    // This is an exact match on the empty layout query. It returns tVersand's
                    // columns, and the values inserted below are checked by these same column
                    // names.
                    if (sql == "SELECT TOP 0 * FROM tVersand")
                        return FakeConnection.Row("kVersand", 0, "kLieferschein", 0, "kLogistik", 0, "kBenutzer", 0, "cIdentCode", "", "cHinweis", "", "dVersendet", DateTime.MinValue);
                    // Every COUNT on tVersand answers 1, whatever its parameters.
                    if (sql.StartsWith("SELECT COUNT(*) FROM tVersand", StringComparison.Ordinal))
                        return FakeConnection.Row("n", 1);
                    // The insert answers with the new key 32, which is the package created for L7.
                    if (sql.StartsWith("INSERT INTO tVersand (", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 32);
                    // Any package load returns package 31 on note 7, so V31 resolves to an
                    // existing row.
                    if (sql.StartsWith("SELECT * FROM tVersand", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 31, "kLieferschein", 7);
                    // Other statements, such as the UPDATE, get no rows, but the fake still
                    // records them. The Updated check below depends on that record.
                    return null;
                });
                // The factory returns the same fake on every call, so all statements of the run
                // collect in one record.
                DB.Verbindung = () => fake;
                // L7 has a date and should be tied to note 7. L99 names a note that the lookup
                // does not return. V31 names package 31 and has an empty date field.
                File.WriteAllLines(cDatei, new[] { "L7;00340434;02.03.2026", "L99;00340435;02.03.2026", "V31;00340436;" });

                // With "dd.MM.yyyy", the text "02.03.2026" parses as 2 March 2026. kLogistik 3 is
                // the carrier expected on the new package.
                var worker = new SendungsdatenImportWorker { cFilenames = new[] { cDatei }, cDatumsFormat = "dd.MM.yyyy", oLogistiker = new cylatroLogistik { kLogistik = 3 } };
                worker.Parameters.cDelimiter = ';';
                // Column indexes are zero-based: the ID is field 0, the tracking number field 1
                // and the date field 2, split on ';'.
                worker.ColumnMapping.nSpalteId = 0;
                worker.ColumnMapping.nSpalteTrackingNummer = 1;
                worker.ColumnMapping.nSpalteVersandDatum = 2;
                // Results are read straight after this call, so the test depends on the run having
                // finished when RunWorker returns.
                worker.RunWorker();

                var results = worker.Results;
                // If the run had failed, the failure would show up in LastError.
                Assert.That(worker.LastError, Is.Null);
                // All IDs go into the first note query as its parameters, 7 and 99. EquivalentTo
                // ignores their order.
                Assert.That(fake.Sent("SELECT * FROM tLieferschein").First().Values, Is.EquivalentTo(new object[] { 7, 99 }));
                // Results keep the order of the rows in the file, including the row that could not
                // be assigned.
                Assert.That(results.Select(r => r.cTrackingNummer), Is.EqualTo(new[] { "00340434", "00340435", "00340436" }));
                Assert.That(results[0].oLieferschein.kLieferschein, Is.EqualTo(7));
                Assert.That(results[0].dVersandDatum, Is.EqualTo(new DateTime(2026, 3, 2)));
                // Note 99 is not in the lookup's answer, so its row gets neither a note nor a
                // package.
                Assert.That(results[1].oLieferschein, Is.Null);
                Assert.That(results[1].oVersand, Is.Null);
                Assert.That(results[2].oVersand.kVersand, Is.EqualTo(31));
                // An empty date field leaves the date null rather than giving it a default value.
                Assert.That(results[2].dVersandDatum, Is.Null);

                // Only L7 creates a package. V31 changes the existing row 31, and L99 writes
                // nothing.
                Assert.That(fake.Sent("INSERT INTO tVersand ("), Has.Count.EqualTo(1));
                Assert.That(fake.Inserted("tVersand", "kLieferschein"), Is.EqualTo(7));
                Assert.That(fake.Inserted("tVersand", "kLogistik"), Is.EqualTo(3));
                Assert.That(fake.Inserted("tVersand", "cIdentCode"), Is.EqualTo("00340434"));
                Assert.That(fake.Inserted("tVersand", "dVersendet"), Is.EqualTo(new DateTime(2026, 3, 2)));
                // The tracking number of V31 goes onto package 31 as an update.
                Assert.That(fake.Updated("tVersand", "cIdentCode"), Is.EqualTo("00340436"));
            }
            finally
            {
                DB.Verbindung = verbindung;
                VergissSpalten();
                File.Delete(cDatei);
            }
        }

        [Test]
        public void CarriersFile_WithOneHeaderLine_ReadsOnlyTheRowsBelowIt()
        {
            var verbindung = DB.Verbindung;
            string cDatei = Path.GetTempFileName();
            try
            {
                // Only the note lookup is answered here. Every other statement gets null.
                var fake = new FakeConnection((sql, p) => sql.StartsWith("SELECT * FROM tLieferschein", StringComparison.Ordinal) ? FakeConnection.Row("kLieferschein", 7) : null);
                DB.Verbindung = () => fake;
                // The first line is the header. The assertion below expects a single result, so
                // that header line must not produce one.
                File.WriteAllLines(cDatei, new[] { "Nr;Sendung", "L7;00340434" });

                // The base worker is used with no carrier and no date format, and no date column
                // is mapped.
                var worker = new SendungsdatenImportWorkerBase { cFilenames = new[] { cDatei } };
                worker.Parameters.cDelimiter = ';';
                // nHeaderSize 1 skips one line at the top of the file.
                worker.Parameters.nHeaderSize = 1;
                worker.ColumnMapping.nSpalteId = 0;
                worker.ColumnMapping.nSpalteTrackingNummer = 1;
                worker.RunWorker();

                Assert.That(worker.LastError, Is.Null);
                Assert.That(worker.Results.Select(r => r.cTrackingNummer), Is.EqualTo(new[] { "00340434" }));
            }
            finally
            {
                DB.Verbindung = verbindung;
                File.Delete(cDatei);
            }
        }

        /// <summary>
        /// The shipping window's "Versandstatus senden" closes a shipped delivery note of an Amazon order (nPlatform 51) through
        /// VersandSetzen: each note position of an Amazon position the seller ships gets its shipment confirmation with the
        /// package's carrier code and tracking number and the position's quantity, the position is marked sent and the order
        /// reported as shipped.
        /// </summary>
        [Test]
        public void VersandstatusSenden_AShippedAmazonNote_ConfirmsItsAmazonPositionWithThePackagesCarrierAndNumber()
        {
            // The factory is saved for finally. stand is created before the core starts, and its
            // Zuruecksetzen is called in finally.
            var verbindung = DB.Verbindung;
            var stand = new Verbindungsstand();
            VergissSpalten();
            // The answers form a chain. Note 7 belongs to order 70, and order 70 is on platform
            // 51. The note's position 71 carries order position 700 with a quantity of 2.0. Order
            // position 700 links Amazon position 800 of Amazon order 80, which is not yet sent.
            // Package 31 has carrier 3 and tracking number 00340434, and carrier 3's cAmazonCC
            // holds the carrier code.
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tLieferschein", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferschein", 7, "kBestellung", 70, "cLieferscheinNr", "LS-7");
                if (sql.StartsWith("SELECT COUNT(*) FROM tVersand WHERE kLieferschein", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein", StringComparison.Ordinal))
                    return FakeConnection.Row("kVersand", 31, "kLieferschein", 7, "kLogistik", 3, "cIdentCode", "00340434", "dErstellt", new DateTime(2026, 3, 2), "dVersendet", new DateTime(2026, 3, 2));
                if (sql.StartsWith("SELECT * FROM tBestellung", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellung", 70, "nPlatform", 51, "kInetBestellung", 0);
                if (sql.StartsWith("SELECT tLieferscheinPos.*", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferscheinPos", 71, "kLieferschein", 7, "kBestellPos", 700, "fAnzahl", 2.0);
                if (sql.StartsWith("SELECT * FROM tbestellpos", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellPos", 700, "kAmazonBestellungPos", 800);
                if (sql.StartsWith("SELECT * FROM pf_amazon_bestellungpos", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonBestellungPos", 800, "kAmazonBestellung", 80, "cFulfillmentCenterId", "", "nVersandt", 0);
                if (sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_bestellungpos", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonBestellungPos", 0, "kAmazonBestellung", 0, "cFulfillmentCenterId", "", "nVersandt", 0);
                if (sql.StartsWith("SELECT COUNT(*) FROM pf_amazon_bestellungpos", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tLogistik", StringComparison.Ordinal))
                    return FakeConnection.Row("kLogistik", 3, "cName", "DHL Paket", "cAmazonCC", "DHL");
                // The exact match on the empty layout query lists the confirmation table's
                // columns. The values inserted below are checked by these names.
                if (sql == "SELECT TOP 0 * FROM pf_amazon_bestellung_versand")
                    return FakeConnection.Row("kAmazonBestellungVersand", 0, "kAmazonBestellungPos", 0, "kLieferschein", 0, "kBenutzer", 0, "cCarrierCode", "", "cCarrierName", "",
                        "cTrackingNumber", "", "dShipDate", DateTime.MinValue, "nQuantity", 0);
                if (sql.StartsWith("INSERT INTO pf_amazon_bestellung_versand (", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonBestellungVersand", 90);
                return null;
            });
            try
            {
                DB.Verbindung = () => fake;
                // The core is started so that the container exists before CppConnector.Instance
                // gives out the Versandverwaltung area.
                WawiKernStartup.Run(0, false);
                var bereich = CppConnector.Instance.Versandverwaltung;
                var lieferscheine = new List<Lieferschein> { new Lieferschein(new LieferscheinBase { kLieferschein = 7, cLieferscheinNr = "LS-7" }) };

                // The action handler is private, so it is called through reflection. The sender is
                // the test, and the note list is wrapped in the action's run arguments.
                typeof(Versandverwaltung).GetMethod("ActionLieferscheinVersandstatusSendenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bereich, new object[] { this, new ActionRunEventArgs<IList<Lieferschein>>(lieferscheine) });

                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "kAmazonBestellungPos"), Is.EqualTo(800));
                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "kLieferschein"), Is.EqualTo(7));
                // The carrier code comes from the carrier row's cAmazonCC. When the code is given,
                // the name stays empty, as the next assertion checks.
                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "cCarrierCode"), Is.EqualTo("DHL"));
                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "cCarrierName"), Is.EqualTo(""));
                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "cTrackingNumber"), Is.EqualTo("00340434"));
                // The note position's fAnzahl of 2.0 goes into the confirmation as nQuantity 2.
                Assert.That(fake.Inserted("pf_amazon_bestellung_versand", "nQuantity"), Is.EqualTo(2));
                Assert.That(fake.Updated("pf_amazon_bestellungpos", "nVersandt"), Is.EqualTo(1));
                var status = fake.Sent("UPDATE pf_amazon_bestellung SET nStatus").Single();
                // The status update names Amazon order 80, taken from the Amazon position, and
                // sets nStatus to 20.
                Assert.That(status["@nStatus"], Is.EqualTo(20));
                Assert.That(status["@kAmazonBestellung"], Is.EqualTo(80));
            }
            finally
            {
                DB.Verbindung = verbindung;
                stand.Zuruecksetzen();
                VergissSpalten();
            }
        }

        /// <summary>
        /// Closing a shipped delivery note of a shop order (kInetBestellung set, no marketplace) queues its shipping notice for the
        /// shop's sync (tQueue "speedshipping" with the note), as LieferscheinVersandinfoSenden does for a shop order.
        /// </summary>
        [Test]
        public void SetzeVersandabschluss_AShippedShopOrdersNote_QueuesItsShippingNoticeForTheShop()
        {
            var verbindung = DB.Verbindung;
            VergissSpalten();
            // Package 31 of note 7 has dVersendet set. Order 70 has shop 2 and kInetBestellung
            // 4711. The tQueue layout gives nAction as a short.
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein", StringComparison.Ordinal))
                    return FakeConnection.Row("kVersand", 31, "kLieferschein", 7, "dVersendet", new DateTime(2026, 3, 2));
                if (sql.StartsWith("SELECT * FROM tBestellung", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellung", 70, "nPlatform", 1, "kInetBestellung", 4711, "kShop", 2);
                if (sql == "SELECT TOP 0 * FROM tQueue")
                    return FakeConnection.Row("kQueue", 0, "kShop", 0, "kPlattform", 0, "cName", "", "kWert", 0, "nAction", (short)0);
                if (sql.StartsWith("INSERT INTO tQueue (", StringComparison.Ordinal))
                    return FakeConnection.Row("kQueue", 1);
                return null;
            });
            try
            {
                DB.Verbindung = () => fake;

                // The service's Default instance is called directly with a note that carries only
                // its key and its order.
                melveFen.Classes.Versand.VersanddatenImport.Handler.VersandabschlussService.Default.SetzeVersandabschluss(
                    new cylatroLieferschein { kLieferschein = 7, kBestellung = 70 });

                var queue = fake.Sent("INSERT INTO tQueue (").Single();
                // The values are shop 2, platform 0, "speedshipping", note 7 and the action
                // (short)1. kQueue is not among the values; the fake answers the insert with it.
                // EquivalentTo ignores order but not type, so the action must be a short.
                Assert.That(queue.Values, Is.EquivalentTo(new object[] { 2, 0, "speedshipping", 7, (short)1 }));
            }
            finally
            {
                DB.Verbindung = verbindung;
                VergissSpalten();
            }
        }

        /// <summary>
        /// The import preview's result list (SendungsdatenImportErgebnis) has an icon in its status column for each result:
        /// in order (0), an ID column of the wrong format (1) and a delivery note not found (2).
        /// </summary>
        [Test]
        public void Ergebnisliste_HasAnIconForEachStatus()
        {
            // The form is disposed at the end, together with the list view it holds.
            using (var ergebnis = new melveFen.Forms.Versand.SendungsdatenImport.SendungsdatenImportErgebnis())
            {
                // The list view is looked for only among the direct children of the form's first
                // control.
                var liste = ergebnis.Controls[0].Controls.OfType<talteNor.cylatroListViewEx.cylatroListViewEx>().Single();
                // This picks the header whose member is the result's Fehlercode.
                var status = liste.getAvailableHeader().Single(header => header.Member == nameof(SendungsdatenImportResult.Fehlercode));

                // Each status code that has an image survives the Where. Getting back all three
                // codes means that 0, 1 and 2 each have an image.
                Assert.That(new[] { "0", "1", "2" }.Where(status.ControlMappings.hasImage), Is.EqualTo(new[] { "0", "1", "2" }));
            }
        }
    }
}
