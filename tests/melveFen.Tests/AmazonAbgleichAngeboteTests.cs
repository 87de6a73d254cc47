/*
 * Drives the marketplace window's list of offers to reconcile against a FakeConnection. The test
 * saves the global connection factories and DbConnectionManager's private _parameters, points
 * every connection path at the fake, and registers a substituted message service. It then shows
 * the control in a form, waits for the first load, sets the account and search filters, selects
 * both rows and clicks undo. The finally block restores the saved state and registers the real
 * message service again, so later tests see their usual setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's offers to reconcile on a faked SQL Server: the offers with a pending change, narrowed by
    /// account and search as parameters; undoing the changes clears price, shipping and deletion of the chosen offers
    /// and keeps (and reports) a stock change.
    /// </summary>
    [TestFixture]
    public class AmazonAbgleichAngeboteTests
    {
        /// <summary>
        /// Registers the given message service as a singleton when its modules load, so the
        /// control's dialogs go to whichever service the test hands in.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [Test]
        public void AmazonAbgleichAngeboteControl_ShowsTheOffersWithPendingChanges_AndUndoKeepsOnlyTheStockChange()
        {
            // The fake answers the account name query with haendler-de and the offers query with
            // two rows; every other statement gets null.
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT pf_user.cName", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "haendler-de");
                if (!sql.StartsWith("SELECT Angebote.*", StringComparison.Ordinal))
                    return null;
                var angebote = FakeConnection.Row("Id", "2|A-1", "UserId", 2, "SellerSku", "A-1", "ArtNr", "A-1", "Name", "Tasse", "Plattform", 51,
                    "Price", 9.9m, "Preis", 8.5m, "Waehrung", "EUR", "Quantity", 4);
                // MaxBestand is added after the first row already exists, so row A-1 has no value
                // in that column, while B-2 has 7.
                angebote.Columns.Add("MaxBestand", typeof(int));
                angebote.Rows.Add("2|B-2", 2, "B-2", "B-2", "Teller", 51, 5m, DBNull.Value, "EUR", 3, 7);
                return angebote;
            });
            var verbindung = DB.Verbindung;
            var factory = DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // _parameters is private, so it is read through reflection and written back in
            // finally, undoing Setup on the shared Current instance.
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var messages = Substitute.For<IMessageWindowService>();
            // Every OKCancel question returns OK, so the undo prompt is confirmed without a
            // visible dialog.
            messages.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OKCancel, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, Arg.Any<bool>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK);
            WawiKernStartup.Run(0, false);
            // The modules are loaded after startup; finally loads them the same way to put the
            // real service back.
            DiContainer.Instance.LoadModules(new[] { new TestModule(messages) });
            // All three connection paths get the same fake, so every query, whatever route it
            // takes, is recorded in fake.Statements.
            DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                var liste = new MarktplatzVerwaltungDatasource().AmazonAbgleichAngebote;
                using (var form = new Form())
                {
                    var control = new AmazonAbgleichAngeboteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    // The source is bound first, and Resume(true) then starts the first load in
                    // the background.
                    control.DataSource = liste;
                    liste.Resume(true);
                    // The list view and the undo button are private fields, reached by reflection.
                    var angebote = (DataListView)typeof(AmazonAbgleichAngeboteControl).GetField("dataListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    Warten(() => angebote.Items.Count == 2);
                    // With no filters set, the query has no account condition but already limits
                    // itself to pf_amazon_angebot_ext.nDelete = 1.
                    Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.pf_amazon_angebot").And.Contain("pf_amazon_angebot_ext.nDelete = 1").And.Not.Contain("pf_user.cName = "));

                    liste.Filter.AmazonUserForBinding = "haendler-de";
                    liste.Filter.SearchText = "Tasse";
                    // Each filter change starts a load of its own in the background, and they may end in either order: the search's
                    // query is the one that names the search.
                    KeyValuePair<string, IDictionary<string, object>> Suche()
                    {
                        // fake.Statements is read under a lock on the list, since background loads
                        // may still be adding to it.
                        lock (fake.Statements)
                            return fake.Statements.LastOrDefault(s => s.Key.Contains("@Suche"));
                    }
                    Warten(() => Suche().Key != null);
                    var abfrage = Suche();
                    Assert.That(abfrage.Key, Does.Contain(" WHERE pf_user.cName = @AmazonUser AND (Angebote.SellerSku LIKE @Suche"));
                    // The recorded parameter names lack the @, and the search text is wrapped in %
                    // for LIKE.
                    Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "haendler-de", "%Tasse%" }));

                    // The search's load ends before the rows are chosen: one still running would replace them and drop the choice.
                    Warten(() => !angebote.IsLoading && angebote.Items.Count == 2);
                    foreach (ListViewItem zeile in angebote.Items)
                        zeile.Selected = true;
                    var rueckgaengig = (Button)typeof(AmazonAbgleichAngeboteControl).GetField("buttonAenderungenRueckgaengigMachen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    // The button is enabled only once the control has seen the selection, so
                    // clicking any earlier would do nothing.
                    Warten(() => rueckgaengig.Enabled);
                    rueckgaengig.PerformClick();
                    // The list lets go of the source (its load manager ends): no load of the closed window's runs on into the next test's connection.
                    control.DataSource = null;
                }

                // Of the two chosen offers, only A-1 gets its nDelete reset.
                var zurueckgesetzt = fake.Sent("UPDATE pf_amazon_angebot_ext SET nDelete = NULL");
                Assert.That(zurueckgesetzt.Select(werte => werte["@SellerSku"]), Is.EqualTo(new[] { "A-1" }));
                // The stock-change message must be shown exactly once, for the whole undo, not
                // once per row.
                messages.Received(1).ShowMessage(melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.MessageBox_Bestandsaenderungen_Koennen_Nicht_Geloescht_Werden);
            }
            finally
            {
                DB.Verbindung = verbindung;
                DB.DatabaseConnectionFactory = factory;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
                DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }

        /// <summary>
        /// Polls every 20 ms and calls DoEvents, so that the form's events and bindings run on this
        /// thread. After 30 seconds it returns quietly, and the assertion that follows then reports
        /// the failure.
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
