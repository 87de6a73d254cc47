/*
 * Exercises the tax-settings validation through the registered start-up hook and also directly
 * through SteuervalidierungService. SetUp replaces both connection routes: IDatabaseConnection
 * with an NSubstitute connection, and DB.Verbindung with a FakeConnection. Both serve options from
 * one dictionary. SetUp then starts the core and loads a module that registers the substitutes in
 * the container. TearDown restores the factories and reloads the module with the program's own
 * message service and connection. The window test closes the validation window from
 * Application.Idle, because running the hook returns only after that window has closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Steuern.Core.Steuervalidierung;
using melveFen.Classes.Startup;
using melveFen.Forms.Steuerverwaltung.Views;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The tax settings' validation at login: the start-up hook SteuerverwaltungValidierung as the core's start registers
    /// it, the validation on a faked connection to SQL Server, the options on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class SteuervalidierungTests
    {
        /// <summary>
        /// Option key to value, read by both fakes; a key that is missing reads as null.
        /// </summary>
        private readonly Dictionary<string, string> _optionen = new Dictionary<string, string>();
        /// <summary>
        /// Saved in SetUp and put back in TearDown, like _verbindung below.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;
        private Func<System.Data.Common.DbConnection> _verbindung;
        private IDatabaseConnection _connection;
        private IMessageWindowService _messages;

        /// <summary>
        /// Registers the message service and the connection factory that the hook and the service
        /// resolve. Configure reads _messages and _connection when it runs, so both must be set
        /// before LoadModules.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly SteuervalidierungTests _test;

            public TestModule(SteuervalidierungTests test) => _test = test;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_test._messages);
                // Without a substitute, connections come from DbConnectionManager. Otherwise the
                // lambda reads _connection on every call.
                typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(_test._connection == null ? () => DbConnectionManager.Current.GetDatabaseConnection() : () => _test._connection);
            }
        }

        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _optionen.Clear();
            _factory = DB.DatabaseConnectionFactory;
            _connection = Substitute.For<IDatabaseConnection>();
            // Options are looked up by the cKey property of the anonymous parameter object, which
            // is read through reflection.
            _connection.ExecuteScalar<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => _optionen.TryGetValue((string)call.Arg<object>().GetType().GetProperty("cKey").GetValue(call.Arg<object>()), out var wert) ? wert : null);
            DB.DatabaseConnectionFactory = _ => _connection;
            _verbindung = DB.Verbindung;
            // The record layer reads options through FakeConnection; only tOptions queries with a
            // known @cKey get a cValue row.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tOptions") && _optionen.TryGetValue((string)parameters["@cKey"], out var wert)
                ? FakeConnection.Row("cValue", wert) : null);
            DB.Verbindung = () => fake;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            _messages = Substitute.For<IMessageWindowService>();
            // The core starts before the test module is loaded, so the module's registrations come
            // after the core's.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _factory;
            DB.Verbindung = _verbindung;
            _stand.Zuruecksetzen();
            // The program's own message windows and connections again for the fixtures after this one (the core starts only once).
            _messages = new CYLATRO.Wawi.Windows.MessageWindowService();
            _connection = null;
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        /// <summary>
        /// Picks the hook by class name from all registered start-up hooks; Single throws if none
        /// or several match.
        /// </summary>
        private static IStartupHook Hook() =>
            DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "SteuerverwaltungValidierung");

        /// <summary>
        /// Answers Query for any SQL containing the fragment. With no rows given, it answers with
        /// an empty list.
        /// </summary>
        private void Zeilen(string sqlTeil, params SteuervalidierungService.Zeile[] zeilen) =>
            _connection.Query<SteuervalidierungService.Zeile>(Arg.Is<string>(sql => sql.Contains(sqlTeil)), Arg.Any<object>(), Arg.Any<int?>()).Returns(zeilen.ToList());

        [Test]
        public void SteuerverwaltungValidierung_ShowsWhatKeepsTheTaxFromBeingDetermined_AtLogin()
        {
            // Reports one standard tax class, so that check stays silent.
            _connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("nStandard = 1")), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            Zeilen("NOT EXISTS (SELECT 1 FROM dbo.tSteuerzoneLand", new SteuervalidierungService.Zeile { Steuerzone = "Schweiz" });
            Zeilen("CROSS JOIN dbo.tSteuerklasse", new SteuervalidierungService.Zeile { Steuerzone = "Deutschland", Steuerklasse = "ermäßigt" });
            Zeilen("s.kSteuerschluessel IS NULL", new SteuervalidierungService.Zeile { Steuerzone = "Deutschland", Steuerklasse = "normal" });
            List<string> gezeigt = null;
            EventHandler idle = null;
            // Detaches itself as soon as it finds the window, so the rows are read and the window
            // closed only once.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<SteuervalidierungForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                gezeigt = form.Datasource.Select(zeile => zeile.Bezug + ": " + zeile.Meldung).ToList();
                form.Close();
            };
            Application.Idle += idle;
            try
            {
                // Run returns an action, and calling that action runs the check.
                Hook().Run()();
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.That(gezeigt, Is.EqualTo(new[]
            {
                "Steuerzone Schweiz: Der Steuerzone sind keine Länder zugeordnet.",
                "Steuerzone Deutschland: Der Steuerklasse ermäßigt ist kein Steuersatz zugeordnet.",
                "Steuerzone Deutschland: Dem Steuersatz der Steuerklasse normal ist kein Steuerschlüssel zugeordnet.",
            }));
        }

        [Test]
        public void SteuerverwaltungValidierung_ShowsOnlyTheSampleDataNotice_WhenTheSampleDataAreLoaded_AndNothingWhenSwitchedOff()
        {
            _optionen["Wawi_SteuerverwaltungAktiv_BeispieldatenGeladen"] = "1";
            Hook().Run()();
            _optionen.Clear();
            _optionen["SteuervalidierungDeaktiviert"] = "1";
            Hook().Run()();

            // Over both runs there is exactly one sample-data warning and no count query. With the
            // sample data loaded the notice replaces the validation, and when validation is
            // switched off nothing is shown at all.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Beispieldaten")), Arg.Any<string>(), MessageBoxButton.OK, MessageBoxIcon.Warning, false);
            _connection.DidNotReceive().ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>());
            Assert.That(Application.OpenForms.OfType<SteuervalidierungForm>(), Is.Empty);
        }

        [Test]
        public void Steuervalidierung_FindsTheMissingStandardTaxClass_AndNothingWhereTheSettingsAreComplete()
        {
            var service = new SteuervalidierungService(() => _connection);

            // No answers are set yet, so the substitute's count reads 0 and only the missing
            // standard class is reported.
            var ohneStandard = service.GetMeldungen().Select(m => m.BetroffeneEinstellung + ": " + m.Fehlerbeschreibung).ToList();
            _connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            // From here on every count reads 1 and every query on dbo. returns no rows, so no
            // check finds anything.
            Zeilen("FROM dbo.");

            Assert.That(ohneStandard, Is.EqualTo(new[] { "Steuerklassen: Es ist keine Standard-Steuerklasse festgelegt." }));
            Assert.That(service.GetMeldungen(), Is.Empty);
        }
    }
}
