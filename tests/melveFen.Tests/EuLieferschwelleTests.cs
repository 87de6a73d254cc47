/*
 * Tests the EU delivery threshold start-up hook against a faked database connection. SetUp swaps
 * DB.Verbindung for a FakeConnection whose callback answers option reads and writes from a
 * dictionary, and returns a fixed session, two shipment rows and one country. It then starts the
 * core and loads a module that registers substituted message and rights services. Each test
 * chooses which dialog button the substitute returns and runs the hook's returned action. It then
 * checks the sent SQL parameters, the message text and buttons, and the options written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using melveFen.Classes.Startup;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Tests
{
    /// <summary>
    /// The EU delivery threshold's check at login: the start-up hook EuLieferschwelleCheck as the core's start registers it,
    /// with the sales core's orders, the countries and the options on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class EuLieferschwelleTests
    {
        private readonly Dictionary<string, string> _optionen = new Dictionary<string, string>();
        /// <summary>
        /// Keeps the connection factory that was in place before SetUp so TearDown can put it back.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection _fake;
        private IMessageWindowService _messages;
        private IRechteService _rechte;

        /// <summary>
        /// Registers whatever message and rights instances the test's fields hold when the module
        /// loads, which is why the fields are assigned before each LoadModules call.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly EuLieferschwelleTests _test;

            public TestModule(EuLieferschwelleTests test) => _test = test;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_test._messages);
                typeRegistrar.AddSingleton(_test._rechte);
            }
        }

        [SetUp]
        public void SetUp()
        {
            _optionen.Clear();
            _verbindung = DB.Verbindung;
            // Statements are matched by SQL fragment, checked in order; a statement no branch
            // matches gets null, and so does an option key that is not stored.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("FROM tOptions"))
                    return _optionen.TryGetValue((string)parameters["@cKey"], out var wert) ? FakeConnection.Row("cValue", wert) : null;
                // This branch has no return of its own, so unless a later fragment matches, the
                // statement ends at the final null.
                if (sql.Contains("UPDATE tOptions"))
                    _optionen[(string)parameters["@cKey"]] = (string)parameters["@cValue"];
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                    return FakeConnection.Row("kSession", 5);
                if (sql.Contains("FROM Lieferungen"))
                {
                    // Two rows for the same company, one shipping to AT and one to FR.
                    var tabelle = FakeConnection.Row("Firma", "Muster GmbH", "VersandlandIso", "AT");
                    tabelle.Rows.Add("Muster GmbH", "FR");
                    return tabelle;
                }
                // Only AT gets a country row, so the expected message names Österreich but shows
                // FR as a bare code.
                if (sql.Contains("FROM dbo.tLand") && Equals(parameters["@cISO"], "AT"))
                    return FakeConnection.Row("cISO", "AT", "cName", "Österreich", "cDeutsch", "Österreich");
                return null;
            });
            DB.Verbindung = () => _fake;
            _messages = Substitute.For<IMessageWindowService>();
            _rechte = Substitute.For<IRechteService>();
            // The tax right is granted so the hook goes on to run its query.
            _rechte.CheckRecht(BenutzerRecht.Verkauf_Auftrag_Steuer).Returns(true);
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
            // The program's own messages and rights again for the fixtures after this one (the core starts only once).
            _messages = new CYLATRO.Wawi.Windows.MessageWindowService();
            _rechte = new melveFen.Classes.Rechteverwaltung.RechteService();
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        /// <summary>
        /// Picks the hook by type name from all registered start-up hooks; Single throws if no hook
        /// or several hooks carry that name.
        /// </summary>
        private static IStartupHook Hook() =>
            DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "EuLieferschwelleCheck");

        /// <summary>
        /// Makes the dialog answer with the offered command whose Text equals the given button, as
        /// if the user had clicked it.
        /// </summary>
        private void Antwort(string button) =>
            _messages.ShowCustomMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<IEnumerable<IDialogCommandViewModel>>(), Arg.Any<MessageBoxIcon>())
                .Returns(call => call.Arg<IEnumerable<IDialogCommandViewModel>>().Single(command => command.Text == button));

        [Test]
        public void EuLieferschwelleCheck_WarnsOfTheCompaniesPastTheThresholdLastYear_AndIgnoreSkipsTheRestOfTheYear()
        {
            Antwort("ignorieren");

            // Run returns an action, and the second call invokes it.
            Hook().Run()();

            var abfrage = _fake.Sent("WITH Lieferungen").Single();
            // The queried period is last calendar year, from its first of January up to the first
            // of January of the current year.
            Assert.That(abfrage["@dVon"], Is.EqualTo(new DateTime(DateTime.Today.Year - 1, 1, 1)));
            Assert.That(abfrage["@dBis"], Is.EqualTo(new DateTime(DateTime.Today.Year, 1, 1)));
            Assert.That(Convert.ToDecimal(abfrage["@fLieferschwelle"]), Is.EqualTo(10000m));
            // One line per company and destination, followed by the buttons Schließen (as cancel)
            // and then ignorieren.
            _messages.Received(1).ShowCustomMessage(
                Arg.Is<string>(text => text.EndsWith("- Muster GmbH hat versendet nach: FR." + Environment.NewLine + "- Muster GmbH hat versendet nach: Österreich.")), "EU-Lieferschwellen-Check",
                Arg.Is<IEnumerable<IDialogCommandViewModel>>(buttons => buttons.Select(b => b.Text + (b.IsCancel ? " (cancel)" : "")).SequenceEqual(new[] { "Schließen (cancel)", "ignorieren" })),
                MessageBoxIcon.Warning);
            // Both codes are looked up, although only AT returns a row.
            Assert.That(_fake.Sent("SELECT cISO, cName, cDeutsch FROM dbo.tLand").Select(p => p["@cISO"]), Is.EquivalentTo(new[] { "AT", "FR" }));
            // Ignoring stores next year's number, taken from UTC, as the end date, and stores
            // today's date in the German short format.
            Assert.That(_optionen["EuLieferschwelleCheckEndDate"], Is.EqualTo((DateTime.UtcNow.Year + 1).ToString()));
            Assert.That(_optionen["EuLieferschwelleCheckDatum"], Is.EqualTo(DateTime.UtcNow.Date.ToString("d", CultureInfo.GetCultureInfo("de-DE"))));

            // Ignored for this year: the next login asks nothing.
            Hook().Run()();
            Assert.That(_fake.Sent("WITH Lieferungen"), Has.Count.EqualTo(1));
        }

        [Test]
        public void EuLieferschwelleCheck_ClosedOnlyWaitsForTheNextDay_AndNobodyWithoutTheTaxRightIsAsked()
        {
            Antwort("Schließen");

            Hook().Run()();
            // The second run on the same day sends no new query, even though no end date was
            // written.
            Hook().Run()();
            _rechte.CheckRecht(BenutzerRecht.Verkauf_Auftrag_Steuer).Returns(false);
            // With the right withdrawn and every stored option cleared, only the missing right can
            // stop the third run from querying.
            _optionen.Clear();
            Hook().Run()();

            Assert.That(_fake.Sent("WITH Lieferungen"), Has.Count.EqualTo(1));
            Assert.That(_optionen, Does.Not.ContainKey("EuLieferschwelleCheckEndDate"));
            // Exactly one dialog appears across all three runs, the one from the first run.
            _messages.Received(1).ShowCustomMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<IEnumerable<IDialogCommandViewModel>>(), Arg.Any<MessageBoxIcon>());
        }
    }
}
