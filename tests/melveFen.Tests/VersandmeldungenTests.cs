/*
 * Shows the stored shipping messages of one package through two consumers. Both run against a
 * FakeConnection from SetUp that answers only selects on Shipping.tShippingMessage, returning two
 * rows for package key 40 whatever the parameters; TearDown restores DB.Verbindung. The first test
 * reads through VersandmeldungenRepository, wraps each model in a VersandmeldungenViewModel and
 * shows VersandmeldungenForm. The second checks that the delivery note list's message source reads
 * nothing until its filter names a package, then reloads once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.Versand.VersanddatenUebersicht;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Models.MVCModels.Versand;
using NUnit.Framework;
using prireTec;
using prireTec.classes.Models.Versand;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping messages of a package (Shipping.tShippingMessage) in the messages viewer, built as the sales actions'
    /// VersandmeldungenAnzeigen builds it, on a faked connection: the package's messages are read by its key, and each row
    /// shows the kind and source that the labels' connector stored; the delivery note list's messages list follows the
    /// package its filter names and shows none without one.
    /// </summary>
    [TestFixture]
    public class VersandmeldungenTests
    {
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection _fake;

        [SetUp]
        public void SetUp()
        {
            _verbindung = DB.Verbindung;
            // The answer ignores the parameters, so filtering by key is checked through the
            // recorded @kVersand value, not through the rows.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT * FROM Shipping.tShippingMessage WHERE"))
                    return null;
                // The first row has type 2, source 1 and nTranslated 1. The second row has type 5,
                // source 2, a message code and a request id, and nTranslated 0.
                var table = FakeConnection.Row("kShippingMessage", 1, "kVersand", 40, "dZeitstempel", new DateTime(2026, 3, 1, 10, 0, 0), "cMessageContent", "Etikett gedruckt",
                    "cMessageShort", "", "nMessageType", 2, "nMessageSource", 1, "cMessageCode", "", "cRequestId", "", "nTranslated", 1);
                table.Rows.Add(2, 40, new DateTime(2026, 3, 1, 10, 5, 0), "Adresse ungültig", "", 5, 2, "A-17", "R-9", 0);
                return table;
            });
            DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void VersandmeldungenForm_ListsThePackagesMessages_WithTheKindAndSourceTheConnectorStored()
        {
            var meldungen = new List<IVersandmeldungenViewModel>(new VersandmeldungenRepository()
                .GetByKVersand(40).Select(model => new VersandmeldungenViewModel(model)));

            using (var form = new VersandmeldungenForm { DataSource = meldungen, VersandKey = new VersandKey(40) })
            {
                form.Show();
                var listView = form.Controls.OfType<DataListView>().Single();
                // DoEvents lets the form process its pending messages so the list view holds its
                // items before they are counted.
                Application.DoEvents();

                // Single also proves that the repository sent exactly one query, bound to key 40.
                Assert.That(_fake.Sent("SELECT * FROM Shipping.tShippingMessage WHERE kVersand = @kVersand").Single()["@kVersand"], Is.EqualTo(40));
                Assert.That(listView.Items.Count, Is.EqualTo(2));
                // Item index 1 is the second fake row, so the list keeps the order in which the
                // rows came back.
                var fehler = listView.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToList();
                // This row's type and source values are expected to show as Fatal and Provider.
                Assert.That(fehler, Has.Member("Adresse ungültig").And.Member("A-17").And.Member(ShippingMessageType.Fatal.ToString()).And.Member(ShippingMessageSource.Provider.ToString()));
                Assert.That(meldungen[0].MessageSource, Is.EqualTo(ShippingMessageSource.CYLATROShipping));
                // The second row carries the request id "R-9" and nTranslated 0, and its formatted
                // text must include both the request id and the "Originalmeldung" note.
                Assert.That(meldungen[1].GetFormatedMessage(), Does.Contain("Originalmeldung").And.Contain("ID: R-9"));
            }
        }

        [Test]
        public void LieferscheinpaketMeldungenliste_ShowsNoMessagesWithoutAPackage_AndReloadsForThePackageTheFilterNames()
        {
            var dataSource = new LieferscheinpaketMeldungenlisteDataSource();
            int neuGeladen = 0;
            // Counts each DataChanged raise, to prove the filter change triggers exactly one
            // reload.
            dataSource.DataChanged += (sender, args) => neuGeladen++;

            Assert.That(dataSource.GetData(), Is.Empty);
            Assert.That(_fake.Statements, Is.Empty, "without a package nothing is read");

            // Only setting kVersand on the filter causes the reload; no explicit refresh call is
            // made.
            dataSource.Filter.kVersand = 40;

            Assert.That(neuGeladen, Is.EqualTo(1));
            Assert.That(dataSource.GetData().Select(meldung => meldung.MessageContent), Is.EqualTo(new[] { "Etikett gedruckt", "Adresse ungültig" }));
        }
    }
}
