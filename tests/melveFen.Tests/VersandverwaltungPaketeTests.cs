/*
 * Runs the shipping window's package cancellation through VersandverwaltungActionService.Pakete
 * against a FakeConnection that answers each record query by the start of its SQL text. SetUp
 * swaps DB.Verbindung for the fake, gives DbConnectionManager.Current parameters from a fake
 * connection string and starts the core. TearDown puts back the earlier connection factory and
 * parameters and drops the record layer's cached columns of the message table. Each test sets
 * _nVersandSchnittstelle before acting, and the fake reads it only when the shipping method query
 * runs, so one answer callback serves both cases.
 */
using System;
using System.Linq;
using System.Reflection;
using CYLATRO.Database;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Versandverwaltung.Service;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping window's package actions (PaketeActionService), with the services of the core's container, on the
    /// record layer's faked connection: cancelling a package's label goes to the connector of its shipping method's
    /// interface and shows the carrier's answer; a package whose shipping method has no label interface calls no carrier.
    /// </summary>
    [TestFixture]
    public class VersandverwaltungPaketeTests
    {
        /// <summary>
        /// Holds the DB.Verbindung factory that was in place before SetUp, so TearDown can hand it
        /// back to later fixtures.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection _fake;
        /// <summary>
        /// Read inside the fake's tVersandArt answer at query time, not when the fake is built, so
        /// the value a test sets before PaketStornieren is the one the action sees; it is 0 until a
        /// test sets it.
        /// </summary>
        private int _nVersandSchnittstelle;
        private IDialogMessageFacade _dialog;
        /// <summary>
        /// Reflection handle on DbConnectionManager's private _parameters field, used to save and
        /// restore the shared manager's connection parameters, since Setup below replaces them on
        /// the one Current instance.
        /// </summary>
        private readonly FieldInfo _anmeldung = typeof(DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
        private object _angemeldet;

        [SetUp]
        public void SetUp()
        {
            _verbindung = DB.Verbindung;
            // Each answer is chosen by SQL prefix; a statement no branch matches gets null from
            // this callback.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tVersand WHERE"))
                    return FakeConnection.Row("kVersand", 40, "kLieferschein", 30, "kVersandArt", 5, "cShipmentId", "");
                if (sql.StartsWith("SELECT * FROM tVersandArt WHERE"))
                    return FakeConnection.Row("kVersandArt", 5, "cName", "Prime", "nVersandSchnittstelle", _nVersandSchnittstelle);
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE"))
                    return FakeConnection.Row("kLieferschein", 30, "kBestellung", 20);
                // The order row ties sale 20 of delivery note 30 to user 7, whose pf_user row is
                // the next answer.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE"))
                    return FakeConnection.Row("kAuftrag", 20, "kBestellung", 20, "kFirma", 1, "cAuftragsNr", "AU-20", "nPremiumVersand", 1, "kAmazonUser", 7);
                if (sql.StartsWith("SELECT * FROM pf_user WHERE"))
                    return FakeConnection.Row("kUser", 7, "cName", "Amazon.de");
                // An exact match rather than a prefix: the row builder sets the message table's
                // six columns and their types, then the rows are cleared so only the table's shape
                // is returned.
                if (sql == "SELECT TOP 0 * FROM Shipping.tShippingMessage")
                {
                    var table = FakeConnection.Row("kShippingMessage", 0, "kVersand", 0, "dZeitstempel", DateTime.MinValue, "cMessageContent", "", "nMessageType", 0, "nMessageSource", 0);
                    table.Rows.Clear();
                    return table;
                }
                // The insert of a shipping message gets a one-row, one-column answer.
                if (sql.StartsWith("INSERT INTO Shipping.tShippingMessage"))
                    return FakeConnection.Row("k", 1);
                return null;
            });
            DB.Verbindung = () => _fake;
            // Amazon's connector opens on the logged-in database; nothing is sent on it here.
            _angemeldet = _anmeldung.GetValue(DbConnectionManager.Current);
            // Setup replaces the shared manager's parameters; the earlier value was saved just
            // above and TearDown restores it, even if it was null.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            // The core is started before the action service is built, since the service's other
            // parts come from the core's container.
            WawiKernStartup.Run(0, false);
            // A fresh substitute in each SetUp, so Received counts start at zero for every test.
            _dialog = Substitute.For<IDialogMessageFacade>();
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
            _anmeldung.SetValue(DbConnectionManager.Current, _angemeldet);
            // The record layer read the message table's columns from the test's answer once: they are forgotten again.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The cache is a static dictionary shared by all record objects; it is locked while
            // the entry is removed, so the next fixture's own answer defines the columns again.
            lock (spalten)
                spalten.Remove("Shipping.tShippingMessage");
        }

        [Test]
        public void PaketStornieren_OfAnAmazonLabel_GoesToAmazonsConnector_AndShowsItsAnswer()
        {
            // The shipping method row will carry interface 5, the case the test's name calls an
            // Amazon label.
            _nVersandSchnittstelle = 5;

            // Package 40 is the start: the fake's tVersand answer returns it with delivery note 30
            // and shipping method 5.
            new VersandverwaltungActionService(Substitute.For<ILoggingFacade>(), _dialog).Pakete.PaketStornieren(40);

            // The package lookup is sent exactly once, and 40 is among its parameter values.
            Assert.That(_fake.Sent("SELECT * FROM tVersand WHERE").Single().Values, Has.Member(40));
            // This exact text, as the connector answers here, is shown once.
            _dialog.Received(1).Show("Erstellung immer noch nicht fertig. Es konnte noch nicht storniert werden.");
            // The shipping message written for the package carries kVersand 40.
            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "kVersand"), Is.EqualTo(40));
        }

        [Test]
        public void PaketStornieren_OfAPackageWhoseShippingMethodHasNoLabelInterface_CallsNoCarrier()
        {
            // Interface 1 on the shipping method is the case without a label interface.
            _nVersandSchnittstelle = 1;

            new VersandverwaltungActionService(Substitute.For<ILoggingFacade>(), _dialog).Pakete.PaketStornieren(40);

            // No dialog call of any kind, no message insert, and not even the order lookup: the
            // carrier path, which reads the order, is never entered.
            Assert.That(_dialog.ReceivedCalls(), Is.Empty);
            Assert.That(_fake.Sent("INSERT INTO Shipping.tShippingMessage"), Is.Empty);
            Assert.That(_fake.Sent("SELECT * FROM Verkauf.tAuftrag WHERE"), Is.Empty);
        }
    }
}
