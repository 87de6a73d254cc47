using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The invoices' and credit notes' actions of the sales area (<see cref="RechnungActionService" />, built as the area's
    /// window builds it, and <see cref="RechnungskorrekturActionService" />) on the start's container: deleting drafts.
    /// </summary>
    [TestFixture]
    public class RechnungAktionenTests
    {
        private FakeConnection _fake;
        private IMessageWindowService _messages;
        private BenutzerRecht[] _rechte;

        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _rechte = new BenutzerRecht[0];
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    foreach (var recht in _rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                // Draft invoice 40, invoice 41 (RE-7); draft credit note 50, draft credit note 51 with a payment.
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE"))
                    return FakeConnection.Row("kRechnung", parameters["@pk0"], "cRechnungsNr", Equals(parameters["@pk0"], 41) ? "RE-7" : "");
                if (sql.StartsWith("SELECT * FROM tgutschrift WHERE"))
                    return FakeConnection.Row("kGutschrift", parameters["@pk0"], "cGutschriftNr", "");
                if (sql.StartsWith("SELECT cRechnungsnr FROM Rechnung.tRechnung"))
                    return FakeConnection.Row("cRechnungsnr", Equals(parameters["@kRechnung"], 41) ? "RE-7" : "");
                if (sql.StartsWith("SELECT cGutschriftNr FROM tGutschrift"))
                    return FakeConnection.Row("cGutschriftNr", "");
                // Draft invoice 43 has a payment.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlung WHERE kRechnung"))
                    return FakeConnection.Row("n", Equals(parameters["@kRechnung"], 43) ? 1 : 0);
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlung WHERE kGutschrift"))
                    return FakeConnection.Row("n", Equals(parameters["@kGutschrift"], 51) ? 1 : 0);
                return null;
            });
            DB.Verbindung = () => _fake;
            Rechte.Instance.ClearRechte();
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            Rechte.Instance.ClearRechte();
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>Runs the action with the delete dialog's reason given and "Löschen" chosen.</summary>
        private static bool MitGrund(Func<bool> aktion)
        {
            EventHandler eingabe = null;
            eingabe = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<VerkaufVorgangLoeschenForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= eingabe;
                dialog.Controls.Find("tbGrund", true).Single().Text = "Doppelt erfasst";
                dialog.DialogResult = DialogResult.Yes;
            };
            Application.Idle += eingabe;
            try
            {
                return aktion();
            }
            finally
            {
                Application.Idle -= eingabe;
            }
        }

        [Test]
        public void Loeschen_DeletesTheDraftInvoiceWithItsPositionsAndOrderLinks_AndListsTheFinalisedOneAndOneWithAPaymentAsNotDeleted()
        {
            _rechte = new[] { BenutzerRecht.Verkauf_Delete };

            bool gelaufen = MitGrund(() => RechnungActionService.GetDefaultInstance().Loeschen(new[] { 40, 41, 43 }));

            Assert.That(gelaufen, Is.True);
            var geloescht = _fake.Statements.Where(s => s.Key.Contains("DELETE")).ToList();
            Assert.That(geloescht.Select(s => s.Value["@kRechnung"]), Is.EqualTo(new object[] { 40 }));
            Assert.That(geloescht.Single().Key, Does.Contain("DELETE FROM Rechnung.tRechnungPosition").And.Contain("DELETE FROM Verkauf.tAuftragRechnung").And.Contain("DELETE FROM Rechnung.tRechnung WHERE"));
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Rechnung_ist_kein_Rechnungsentwurf") && text.Contains("Zahlung_existiert")), true);
        }

        [Test]
        public void Loeschen_WithoutTheDeleteRight_ShowsTheMissingRight_AndDeletesNothing()
        {
            bool gelaufen = MitGrund(() => RechnungActionService.GetDefaultInstance().Loeschen(new[] { 40 }));

            Assert.That(gelaufen, Is.False);
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("DELETE")), Is.False);
            _messages.Received(1).ShowMessage(Arg.Any<string>(), "Fehlendes Recht", MessageBoxButton.Default, MessageBoxIcon.Stop, true);
        }

        [Test]
        public void RechnungskorrekturLoeschen_DeletesTheDraftWithItsPositions_AndKeepsTheOneWithAPayment()
        {
            var service = new RechnungskorrekturActionService(new Log4NetFacade(log4net.LogManager.GetLogger(typeof(RechnungAktionenTests))), new WpfMessageBoxFacade());

            bool gelaufen = MitGrund(() => service.Loeschen(new[] { 50, 51 }));

            Assert.That(gelaufen, Is.True);
            var geloescht = _fake.Statements.Where(s => s.Key.Contains("DELETE FROM tGutschrift WHERE")).ToList();
            Assert.That(geloescht.Select(s => s.Value["@kGutschrift"]), Is.EqualTo(new object[] { 50 }));
            Assert.That(geloescht.Single().Key, Does.Contain("DELETE FROM tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift"));
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Zahlung_existiert")), true);
        }

        [Test]
        public void UpdateSteuerschluessel_GivesEachInvoicesPositionsTheTaxKeyOfTheirClasssRate()
        {
            RechnungActionService.GetDefaultInstance().UpdateSteuerschluessel(new[] { new CYLATRO.Data.Contracts.Keys.RechnungKey(40), new CYLATRO.Data.Contracts.Keys.RechnungKey(41) });

            var gesetzt = _fake.Sent("UPDATE p SET p.kSteuerschluessel = s.kSteuerschluesselVerkaufDe FROM Rechnung.tRechnungPosition p");
            Assert.That(gesetzt.Select(p => p["@kRechnung"]), Is.EqualTo(new object[] { 40, 41 }));
        }
    }
}
