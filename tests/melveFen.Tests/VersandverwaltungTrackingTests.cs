/*
 * Checks that the tracking detail and message lists show only the rows of the package set on their
 * filters, and that they show nothing once the filter is reset. A fake connection answers the two
 * tracking queries by their opening text. Setup swaps it into DB.Verbindung, and teardown puts the
 * saved factory back. The test hosts both controls in a shown form. It reaches their private list
 * views through reflection and pumps messages until both lists hold items.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping window's tracking details and messages of a package on a faked connection, wired as the window's parcel
    /// selection wires them (Filter.KVersand of the one chosen package, Reset for none): they show what the tracking worker
    /// stored in Shipping.tTrackingState and Shipping.tTrackingMessage for that package.
    /// </summary>
    [TestFixture]
    public class VersandverwaltungTrackingTests
    {
        /// <summary>
        /// The factory in use before setup, so that teardown can hand later fixtures the real
        /// connection again.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection _fake;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            // Routes each statement by its opening text and returns null for anything it does not
            // know.
            _fake = new FakeConnection((sql, p) =>
            {
                // An ordinal comparison keeps the prefix match independent of the current culture.
                if (sql.StartsWith("SELECT kState, dZeitstempel, nStatus", StringComparison.Ordinal))
                    return FakeConnection.Row("kState", 3, "dZeitstempel", new DateTime(2026, 3, 2, 9, 30, 0, DateTimeKind.Utc), "nStatus", 40,
                        "cTrackingStatusExtern", "OUT_FOR_DELIVERY", "cLocation", "Hamburg", "cMessage", "Zustellung" + Environment.NewLine + "heute");
                // Echoes the @kVersand parameter back as the row's kVersand, so the assertion on
                // kVersand shows which package was actually asked for.
                if (sql.StartsWith("SELECT kVersand, dZeitstempel, nType", StringComparison.Ordinal))
                    return FakeConnection.Row("kVersand", p["@kVersand"], "dZeitstempel", new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc), "nType", 50,
                        "cCode", "E-17", "nMessageSource", 100, "cMessage", "Sendung unbekannt");
                return null;
            });
            DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void TrackingDetailsAndMessages_ShowTheChosenPackagesStoredStates_AndNothingWithoutAPackage()
        {
            var details = new CylatroTrackingDetailDataSource();
            var meldungen = new CylatroTrackingMessageDataSource();
            using (var form = new Form())
            {
                var detailsControl = new CylatroTrackingDetailsControl { Dock = DockStyle.Top };
                var meldungenControl = new CylatroTrackingMessagesControl { Dock = DockStyle.Fill };
                form.Controls.Add(meldungenControl);
                form.Controls.Add(detailsControl);
                form.Show();
                detailsControl.DataSource = details;
                meldungenControl.DataSource = meldungen;
                // Both filters get the same package number, just as selecting one parcel sets
                // both.
                details.Filter.KVersand = 12;
                meldungen.Filter.KVersand = 12;

                var detailListe = Liste(detailsControl);
                var meldungListe = Liste(meldungenControl);
                // Waits at most 30 seconds. If the lists never fill, the count assertion below
                // reports the failure.
                Warten(() => detailListe.Items.Count > 0 && meldungListe.Items.Count > 0);
                // One row each, because the fake returns a single row for each query.
                Assert.That(new[] { detailListe.Items.Count, meldungListe.Items.Count }, Is.EqualTo(new[] { 1, 1 }));

                var zustand = details.GetData().Single();
                // The stored nStatus of 40 is expected to appear as the status name "DeliveryCar".
                Assert.That(zustand.Status, Is.EqualTo("DeliveryCar"));
                // The line break stored in cMessage is expected to become a single space, so
                // "Zustellung", newline, "heute" reads "Zustellung heute".
                Assert.That(zustand.Message, Is.EqualTo("Zustellung heute"));
                // The UTC timestamp of the state row is expected in local time.
                Assert.That(zustand.Zeitstempel, Is.EqualTo(new DateTime(2026, 3, 2, 9, 30, 0, DateTimeKind.Utc).ToLocalTime()));
                var meldung = meldungen.GetData().Single();
                // The stored nType of 50 is expected as Type "Error" and nMessageSource 100 as the
                // source name shown. kVersand is the echoed 12.
                Assert.That(new object[] { meldung.kVersand, meldung.Type.ToString(), meldung.MessageSource, meldung.Code }, Is.EqualTo(new object[] { 12, "Error", "DHL", "E-17" }));
                // Every statement against a Shipping.tTracking table carried @kVersand 12 and no
                // other value.
                Assert.That(_fake.Statements.Where(s => s.Key.Contains("Shipping.tTracking")).Select(s => s.Value["@kVersand"]).Distinct(), Is.EqualTo(new object[] { 12 }));

                // Without a package, GetData must return nothing without querying at all: the
                // statement count stays where it was.
                details.Filter.Reset();
                var anfragen = _fake.Statements.Count;
                Assert.That(details.GetData(), Is.Empty);
                Assert.That(_fake.Statements.Count, Is.EqualTo(anfragen));
            }
        }

        /// <summary>
        /// Reads the control's private "_listView" field. If the field is missing, GetValue is
        /// called on null; if it holds another type, the cast throws.
        /// </summary>
        private static DataListView Liste(Control control)
        {
            return (DataListView)control.GetType().GetField("_listView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>
        /// Polls every 20 ms and calls Application.DoEvents in between so the UI thread can fill
        /// the lists. On timeout it returns silently and leaves the failure to the caller's
        /// assertion.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
