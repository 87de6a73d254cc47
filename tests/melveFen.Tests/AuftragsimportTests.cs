/*
 * Checks the order import against a FakeConnection that answers each statement from a lambda keyed
 * on its opening text. It covers the old Wawi's XML file opened through the import dialog, and
 * orders of other software imported through Importer. SetUp empties the record layer's per-table
 * column cache so that columns come from the fake's SELECT TOP 0 answer. It also creates a
 * temporary folder and registers a substituted message service through TestModule. TearDown
 * restores the cache, deletes the folder and registers the program's own message windows. Tests
 * steer the fake through _adressland and _variationsartikel and read back what was inserted with
 * Inserted and Sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Auftragsimport;
using melveFen.WawiKern;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.Contracts.Windows;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The order import (Classes/Auftragsimport, Forms/Auftragsimport): the main program's XML import opens the import
    /// dialog, which reads an order file of the old Wawi and saves its customer, order, addresses and positions.
    /// </summary>
    [TestFixture]
    public class AuftragsimportTests
    {
        /// <summary>The columns every table of the fake has (a record writes those of its values that the table has).</summary>
        private static readonly string[] Spalten =
        {
            "kKunde", "cKundenNr", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt", "cISO", "cLand", "cMail", "kAuftrag", "cAuftragsNr",
            "kFirma", "cWaehrung", "nType", "kSprache", "kZahlungsart", "kVersandArt", "cExterneAuftragsnummer", "fFaktor", "kAuftragPosition", "kKonfigItem", "kKonfigVater",
            "kArtikel", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "fRabatt", "kSteuerklasse", "nTyp", "cDrucktext", "cHinweis", "cAnmerkung", "nSteuereinstellung", "kSteuerschluessel",
            "kKontoDaten", "cKontoNr", "cKartenNr", "cGueltigkeit", "cCVV"
        };

        /// <summary>
        /// Records the SQL and parameters sent, and supplies the keys returned for inserts.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// A fresh folder under the temp path per test, deleted with its contents in TearDown.
        /// </summary>
        private string _ordner;
        /// <summary>
        /// Read by TestModule when the module is configured, so whatever is assigned before
        /// LoadModules is what the container hands out.
        /// </summary>
        private IMessageWindowService _meldungen;

        /// <summary>The country of the saved order's addresses (none: no address is read back).</summary>
        private string _adressland;

        /// <summary>Whether the article 5 has variations (rows in teigenschaft).</summary>
        private bool _variationsartikel;

        /// <summary>The messages go to the test instead of a window.</summary>
        private sealed class TestModule : ModuleBase
        {
            /// <summary>
            /// Kept as a reference to the fixture, so Configure picks up the _meldungen value
            /// current at load time rather than at construction.
            /// </summary>
            private readonly AuftragsimportTests _test;

            public TestModule(AuftragsimportTests test) => _test = test;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_test._meldungen);
            }
        }

        /// <summary>
        /// Created per test and reset in TearDown with Zuruecksetzen.
        /// </summary>
        private Verbindungsstand _stand;

        /// <summary>The record layer's columns per table as the fixtures before found them: this fake answers every table with its own.</summary>
        private System.Collections.Hashtable _spaltenVorher;

        /// <summary>
        /// Reaches the private static dSpaltenJeTabelle field of cylatroObject through reflection,
        /// since it is not public; every access below locks on it.
        /// </summary>
        private static System.Collections.IDictionary SpaltenJeTabelle =>
            (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The cache is copied before clearing so TearDown can restore exactly what earlier
            // fixtures had loaded.
            lock (SpaltenJeTabelle)
            {
                _spaltenVorher = new System.Collections.Hashtable(SpaltenJeTabelle);
                SpaltenJeTabelle.Clear();
            }
            _adressland = null;
            _variationsartikel = false;
            // The Guid in "N" format keeps folders of separate runs apart.
            _ordner = Path.Combine(Path.GetTempPath(), "auftragsimport-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_ordner);
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Every table is described with the same string columns and no rows; a record then
                // writes only those of its values that these columns include.
                if (sql.StartsWith("SELECT TOP 0 * FROM"))
                    return Tabelle(Spalten);
                // The insert answers give fixed keys: customer 11, order 21, position 31, account
                // data 41.
                if (sql.StartsWith("INSERT INTO tKunde"))
                    return FakeConnection.Row("k", 11);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag ("))
                    return FakeConnection.Row("k", 21);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition"))
                    return FakeConnection.Row("k", 31);
                if (sql.StartsWith("INSERT INTO tkontodaten"))
                    return FakeConnection.Row("k", 41);
                // This branch must come before the general COUNT(*) one, which answers 0 for all
                // other counts.
                if (sql.StartsWith("SELECT COUNT(*) FROM teigenschaft") && _variationsartikel)
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 0);
                if (sql == "SELECT * FROM tLand")
                {
                    // Only DE, AT and CH are known countries, so an address in XX finds no row
                    // here.
                    DataTable laender = FakeConnection.Row("cISO", "DE", "cISO3", "DEU", "cName", "Deutschland", "cNameEng", "Germany", "cNameFra", "Allemagne", "cWaehrung", "EUR");
                    laender.Rows.Add("AT", "AUT", "Österreich", "Austria", "Autriche", "EUR");
                    laender.Rows.Add("CH", "CHE", "Schweiz", "Switzerland", "Suisse", "CHF");
                    return laender;
                }
                // The tax determination: the company's country and VAT id, and which countries are in the EU.
                if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma"))
                    return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
                if (sql.StartsWith("SELECT nEU FROM tLand"))
                    return FakeConnection.Row("nEU", (string)parameters["@cISO"] == "CH" ? 0 : 1);
                // Address rows come back only when a test sets _adressland, with cISO taken from
                // it.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragAdresse") && _adressland != null)
                    return FakeConnection.Row("kAuftrag", 21, "cISO", _adressland, "cBundesland", "", "cUstId", "");
                if (sql.StartsWith("SELECT cUSTID FROM tKunde"))
                    return FakeConnection.Row("cUSTID", "ATU12345678");
                // The rate's tax keys: taxable, intra-community, third country, reverse charge.
                if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel"))
                    return FakeConnection.Row("kSteuerschluessel", 1, "kSteuerschluesselIG", 2, "kSteuerschluesselDrittland", 3, "kSteuerschluesselReverseCharge", 4, "fSteuersatz", 19m);
                if (sql == "SELECT * FROM tSpracheUsed")
                    return FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
                if (sql == "SELECT * FROM tZahlungsart")
                    return FakeConnection.Row("kZahlungsart", 4, "cName", "Rechnung");
                if (sql == "SELECT * FROM tVersandArt")
                    return FakeConnection.Row("kVersandArt", 6, "cName", "DHL Paket");
                // && binds tighter than ||, so the cAktiv query always matches, while the kFirma
                // query matches only for company 1; company 2 gets null.
                if (sql.StartsWith("SELECT * FROM tFirma WHERE cAktiv") || sql.StartsWith("SELECT * FROM tFirma WHERE kFirma") && Equals(parameters["@kFirma"], 1))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
                if (sql.StartsWith("SELECT TOP(1) * FROM [tfirma]"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
                if (sql.StartsWith("SELECT TOP(1) * FROM [Kunde].[lvKundenDaten] WHERE [Kunde].[lvKundenDaten].kKunde") && Equals(parameters["@Id"], 11))
                    return FakeConnection.Row("kKunde", 11, "cKundenNr", "K-11", "cName", "Maier", "cISO", "DE", "cLand", "Deutschland", "cUSTID", "ATU12345678");
                // Only EUR is known; a USD order gets null here, which the import reports as
                // CurrencyNotFoundException.
                if (sql.StartsWith("SELECT TOP(1) * FROM [tWaehrung]") && Equals(parameters["@Iso"], "EUR"))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0);
                // Article 5 is the only article; kStueckliste 0 marks it as having no bill of
                // materials.
                if (sql.StartsWith("SELECT TOP(1) * FROM [tArtikel] WHERE [tArtikel].kArtikel") && Equals(parameters["@Id"], 5))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "fEKNetto", 2.5, "kStueckliste", 0);
                if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel"))
                    return FakeConnection.Row("kSteuerklasse", 1);
                return null;
            });
            // Every connection the code opens through DB.Verbindung is the fake.
            DB.Verbindung = () => _fake;
            // The importer's own connection names this machine's database; the fake answers everything that is sent.
            DB.SetupConnection("localhost", "eazybusiness", "sa", "", 1);
            _meldungen = Substitute.For<IMessageWindowService>();
            // Starts the core before the module load, so TestModule's registration of the
            // substitute replaces what startup registered.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the real connection factory for later fixtures.
            DB.Verbindung = DB.ConnectionFactory;
            _stand.Zuruecksetzen();
            // Clears what this test's fake answers put in the cache, then copies the earlier
            // entries back.
            lock (SpaltenJeTabelle)
            {
                SpaltenJeTabelle.Clear();
                foreach (System.Collections.DictionaryEntry eintrag in _spaltenVorher)
                    SpaltenJeTabelle[eintrag.Key] = eintrag.Value;
            }
            // true deletes the folder with the written order file inside.
            Directory.Delete(_ordner, true);
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            _meldungen = new CYLATRO.Wawi.Windows.MessageWindowService();
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        /// <summary>
        /// Builds an empty table with one string column per name; its rows stay empty.
        /// </summary>
        private static DataTable Tabelle(IEnumerable<string> spalten)
        {
            var tabelle = new DataTable();
            foreach (string spalte in spalten)
                tabelle.Columns.Add(spalte, typeof(string));
            return tabelle;
        }

        /// <summary>
        /// Old Wawi format: the price uses a decimal comma and the date is day.month.year; one
        /// position of two cups of article 5 at 5 % discount.
        /// </summary>
        private const string Bestellung = @"<?xml version=""1.0"" encoding=""utf-8""?>
<tBestellungen>
  <tBestellung kFirma=""1"">
    <cBestellNr>AU-1000</cBestellNr>
    <cExterneBestellNr>SHOP-77</cExterneBestellNr>
    <cZahlungsartName>Rechnung</cZahlungsartName>
    <cVersandartName>DHL Paket</cVersandartName>
    <cSprache>ger</cSprache>
    <cWaehrung>EUR</cWaehrung>
    <cKommentar>Bitte klingeln</cKommentar>
    <cBemerkung>Stammkunde</cBemerkung>
    <dErstellt>05.03.2024</dErstellt>
    <tkunde>
      <cKundenNr>K-42</cKundenNr>
      <cVorname>Anna</cVorname>
      <cNachname>Schmidt</cNachname>
      <cStrasse>Hauptstr. 1</cStrasse>
      <cPLZ>10115</cPLZ>
      <cOrt>Berlin</cOrt>
      <cLand>DE</cLand>
      <cMail>anna@example.org</cMail>
    </tkunde>
    <tlieferadresse>
      <cVorname>Anna</cVorname>
      <cNachname>Schmidt</cNachname>
      <cStrasse>Hauptstr. 1</cStrasse>
      <cPLZ>10115</cPLZ>
      <cOrt>Berlin</cOrt>
      <cLand>DE</cLand>
    </tlieferadresse>
    <twarenkorbpos kArtikel=""5"">
      <cName>Tasse</cName>
      <cArtNr>A-5</cArtNr>
      <cEinheit>Stk</cEinheit>
      <cPosTyp>standard</cPosTyp>
      <fPreisEinzelNetto>10,00</fPreisEinzelNetto>
      <fMwSt>19</fMwSt>
      <fAnzahl>2</fAnzahl>
      <fRabatt>5</fRabatt>
    </twarenkorbpos>
  </tBestellung>
</tBestellungen>";

        [Test]
        public void XmlImport_OpensTheImportDialog_AndSavesTheFilesOrderWithItsCustomerAndPositions()
        {
            string datei = Path.Combine(_ordner, "bestellungen.xml");
            File.WriteAllText(datei, Bestellung);
            string details = null;
            bool gestartet = false;
            // The dialog is modal inside CYLATRO_XMLImport, so the test drives it from
            // Application.Idle while its message loop runs.
            EventHandler idle = (sender, e) =>
            {
                // Only a visible dialog counts; before it is shown there is nothing to drive yet.
                var dialog = Application.OpenForms.OfType<AuftragsimportForm>().FirstOrDefault(f => f.Visible);
                // The import repaints the dialog, which runs the idle loop again: it starts once.
                if (dialog == null || gestartet)
                    return;
                gestartet = true;
                dialog.DataSource.Path = datei;
                dialog.DataSource.CanStartImport = true;
                dialog.ActionStartImport.Fire();
                // Details is read before Close, while the form still holds the import's summary.
                details = dialog.DataSource.Details;
                dialog.Close();
            };
            Application.Idle += idle;
            try
            {
                // The call blocks until the idle handler closes the dialog, and returns 0.
                Assert.That(new QuadeDor.CQuadeDor().CYLATRO_XMLImport("localhost", "eazybusiness", "sa", "", 1), Is.EqualTo(0));
            }
            finally
            {
                // Removed in finally so the handler cannot fire in later tests even when the
                // import throws.
                Application.Idle -= idle;
            }

            // Collects every Exception the import passed to the message service, since the import
            // reports failures there rather than throwing them.
            var fehler = _meldungen.ReceivedCalls().SelectMany(call => call.GetArguments()).OfType<Exception>().ToList();
            Assert.That(fehler, Is.Empty, string.Join(Environment.NewLine, fehler));
            Assert.That(details, Does.Contain("AU-1000"));
            Assert.That(_fake.Inserted("tKunde", "cKundenNr"), Is.EqualTo("K-42"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cAuftragsNr"), Is.EqualTo("AU-1000"));
            // 11 is the key the fake returns for the customer insert, so this shows the order was
            // linked to the new customer.
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftrag", "kKunde")), Is.EqualTo(11));
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftragPosition", "kAuftrag")), Is.EqualTo(21));
            Assert.That(Convert.ToDecimal(_fake.Inserted("Verkauf.tAuftragPosition", "fAnzahl")), Is.EqualTo(2m));
            // The file's cKommentar ends up as the order text's cHinweis.
            Assert.That(_fake.Inserted("Verkauf.tAuftragText", "cHinweis"), Is.EqualTo("Bitte klingeln"));
        }

        /// <summary>An order of other software for the stored customer 11, in the currency given.</summary>
        private static string FremdeBestellung(string nummer, string waehrung, bool mitLieferadresse = true) => $@"
    <tBestellung kFirma=""1"" tKunde_kKunde=""11"">
      <kSprache>1</kSprache>
      <cWaehrung>{waehrung}</cWaehrung>
      <cBestellNr>{nummer}</cBestellNr>
      <cInetBestellNr>WEB-{nummer}</cInetBestellNr>
      <dErstellt>2024-03-05T10:00:00</dErstellt>" + (mitLieferadresse ? @"
      <tlieferadresse>
        <cVorname>Bernd</cVorname>
        <cNachname>Maier</cNachname>
        <cStrasse>Ring 2</cStrasse>
        <cPLZ>80331</cPLZ>
        <cOrt>München</cOrt>
        <cISO>DE</cISO>
      </tlieferadresse>" : "") + @"
      <tbestellpos>
        <tArtikel_kArtikel>5</tArtikel_kArtikel>
        <nType>1</nType>
        <cString>Tasse</cString>
        <cArtNr>A-5</cArtNr>
        <fVKNetto>10</fVKNetto>
        <fMwSt>19</fMwSt>
        <nAnzahl>3</nAnzahl>
        <fRabatt>0</fRabatt>
      </tbestellpos>
    </tBestellung>";

        /// <summary>
        /// The customer is not updated, a repeated external number is still imported, and the order
        /// number is checked for existence.
        /// </summary>
        private static ImportOptions FremdeOptionen() => new ImportOptions { UpdateCustomer = CustomerUpdateType.None, ImportIdenticalExternalNumber = true, CheckIfOrderNumberExist = true };

        [Test]
        public void ExternImport_SavesTheOrdersOfOtherSoftwareForTheirStoredCustomer_AndGoesOnAfterAnOrderInAnUnknownCurrency()
        {
            using (var importer = new Importer())
            {
                // EX-1 is in USD, which the fake does not know; EX-2 is in EUR.
                bool ergebnis = importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-1", "USD") + FremdeBestellung("EX-2", "EUR") + "</tBestellungen>", FremdeOptionen());

                // The result is false once any order fails, yet the orders after the failing one
                // are still saved.
                Assert.That(ergebnis, Is.False);
                Assert.That(importer.Exceptions.Single(), Is.InstanceOf<CurrencyNotFoundException>());
                Assert.That(importer.Orders.Single().cAuftragsNr, Is.EqualTo("EX-2"));
            }

            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftrag (").Count, Is.EqualTo(1));
            // The external order number comes from cInetBestellNr, prefixed WEB- by
            // FremdeBestellung.
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), Is.EqualTo("WEB-EX-2"));
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftrag", "kKunde")), Is.EqualTo(11));
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftrag", "nType")), Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(_fake.Inserted("Verkauf.tAuftragPosition", "fAnzahl")), Is.EqualTo(3m));
        }

        [Test]
        public void TrySaveOrder_LinksAConfigurationsComponentLineToItsParentLine()
        {
            using (var importer = new Importer())
            {
                // Parses the order with the importer's own repository without saving it, so items
                // can be added before TrySaveOrder.
                var auftrag = new melveFen.Classes.Auftragsimport.XmlImporter.XmlExternOrderImport()
                    .Import(System.Xml.Linq.XDocument.Parse("<tBestellungen>" + FremdeBestellung("EX-9", "EUR") + "</tBestellungen>"), FremdeOptionen(), importer.Repository).Single();
                var vater = auftrag.OrderItems.Single();
                // The parent line and the component share UniqueId K-1; ConfigitemId 3 marks the
                // added line as the component.
                vater.UniqueId = "K-1";
                auftrag.OrderItems.Add(new melveFen.Classes.Auftragsimport.Models.CustomerOrderItem
                {
                    ProductId = vater.ProductId, Name = "Henkel", Sku = vater.Sku, Quantity = 1, Vat = vater.Vat, PositionType = vater.PositionType, ConfigitemId = 3, UniqueId = "K-1"
                });

                Assert.That(importer.TrySaveOrder(auftrag, FremdeOptionen()), Is.True, string.Join(Environment.NewLine, importer.Exceptions));
            }

            // Every position is written with the key 31.
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftragPosition", "kKonfigVater")), Is.EqualTo(31));
        }

        [Test]
        public void ExternImport_StoresTheCustomersCardDetails_WithoutTheCardVerificationCode()
        {
            // The replacement text ends with <tbestellpos> again, so the payment block lands just
            // before the position without losing its tag.
            string zahlungsinfo = "<tzahlungsinfo><cKontoNr>4711</cKontoNr><cKartenNr>4111111111111111</cKartenNr><cGueltigkeit>12/29</cGueltigkeit><cCVV>123</cCVV></tzahlungsinfo><tbestellpos>";
            using (var importer = new Importer())
            {
                Assert.That(importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-7", "EUR").Replace("<tbestellpos>", zahlungsinfo) + "</tBestellungen>", FremdeOptionen()),
                    Is.True, string.Join(Environment.NewLine, importer.Exceptions));
            }

            var kontodaten = _fake.Sent("INSERT INTO tkontodaten (").Single();
            // Of the insert's parameter values, the card number is present and the verification
            // code 123 is not.
            Assert.That(kontodaten.Values, Has.Member("4111111111111111").And.No.Member("123"));
        }

        [Test]
        public void ExternImport_AVariationArticleWithoutChosenVariation_FailsTheOrder()
        {
            // The teigenschaft count now answers 1, so article 5 counts as having variations while
            // the position names none.
            _variationsartikel = true;
            using (var importer = new Importer())
            {
                Assert.That(importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-8", "EUR") + "</tBestellungen>", FremdeOptionen()), Is.False);
                Assert.That(importer.Exceptions.Single(), Is.InstanceOf<InvalidOrderItemVariationException>());
            }
        }

        [Test]
        public void ExternImport_StoresTheTaxSettingThatTheDeliveryCountryAndTheCustomersVatIdGive_AndThePositionsTaxKeyForIt()
        {
            // The stored customer 11 has a VAT id; the company 1 sells from Germany. An unknown country is the company's country.
            var faelle = new[] { new { Land = "AT", ReverseCharge = 0, Einstellung = 10, Schluessel = 2 }, new { Land = "CH", ReverseCharge = 0, Einstellung = 20, Schluessel = 3 },
                new { Land = "DE", ReverseCharge = 0, Einstellung = 0, Schluessel = 1 }, new { Land = "XX", ReverseCharge = 0, Einstellung = 0, Schluessel = 1 },
                new { Land = "AT", ReverseCharge = 1, Einstellung = 15, Schluessel = 4 } };
            foreach (var fall in faelle)
            {
                // XX has no tLand row and falls back to the company's country, so the address read
                // back for it is DE.
                _adressland = fall.Land == "XX" ? "DE" : fall.Land;
                using (var importer = new Importer())
                {
                    // The delivery country and the reverse-charge flag are written into the same
                    // order text with two string replacements.
                    Assert.That(importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-5", "EUR").Replace("<cISO>DE</cISO>", "<cISO>" + fall.Land + "</cISO>")
                        .Replace("kFirma=\"1\"", "kFirma=\"1\" nIsReverseCharge=\"" + fall.ReverseCharge + "\"") + "</tBestellungen>", FremdeOptionen()), Is.True, fall.Land);
                }

                Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftrag", "nSteuereinstellung")), Is.EqualTo(fall.Einstellung), fall.Land + ", reverse charge " + fall.ReverseCharge);
                Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftragPosition", "kSteuerschluessel")), Is.EqualTo(fall.Schluessel), fall.Land + ", reverse charge " + fall.ReverseCharge);
                // A taxable sale's key is that of the delivery country's zone, any other's that of the departure country's.
                Assert.That(_fake.Sent("SELECT TOP 1 s.kSteuerschluessel").Last()["@cISO"], Is.EqualTo(fall.Einstellung == 0 ? _adressland : "DE"));
            }

            // An unknown country of a company that does not exist: the file is refused before anything is written.
            int geschrieben = _fake.Sent("INSERT").Count;
            using (var importer = new Importer())
            {
                // Company 2 gets no tFirma row from the fake, so the unknown country has no
                // fallback and the import throws instead of collecting the error.
                Assert.Throws<CountryNotFoundException>(() => importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-6", "EUR").Replace("<cISO>DE</cISO>", "<cISO>XX</cISO>")
                    .Replace("kFirma=\"1\"", "kFirma=\"2\"") + "</tBestellungen>", FremdeOptionen()));
            }

            Assert.That(_fake.Sent("INSERT").Count, Is.EqualTo(geschrieben));
        }

        [Test]
        public void ThePositionsTax_CarriesTheRateOfItsTaxKeysRate_ForATaxableSaleOnly()
        {
            // As the shipping window's change of shipping method asks it: the company 1 sells from Germany, the article 5 has class 1 at 19 %.
            foreach (var fall in new[] { new { Land = "DE", UstId = "", Satz = 19m }, new { Land = "AT", UstId = "ATU12345678", Satz = 0m } })
            {
                // Germany ships to the case's country for both billing and delivery address, with
                // or without a VAT id.
                var steuerermittlung = DiContainer.Instance.GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern.ISteuerermittlungService>().CreateSteuerermittlung(
                    new CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern.SteuerermittlungParameter { FirmaKey = new CYLATRO.Data.Contracts.Keys.FirmaKey(1), VersandlandIso = "DE",
                        RechnungsadresseLandIso = fall.Land, RechnungsadresseUstId = fall.UstId, LieferadresseLandIso = fall.Land, LieferadresseUstId = fall.UstId });
                var ergebnis = steuerermittlung.GetSteuerdaten(19m, steuerermittlung.CreateArtikelpositionSteuerermittlungParameter(new CYLATRO.Data.Contracts.Keys.ArtikelKey(5), null,
                    CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Artikel));

                // DE without a VAT id keeps the 19 % rate; AT with a VAT id gets 0.
                Assert.That(ergebnis.Steuersatz, Is.EqualTo(fall.Satz), fall.Land);
            }
        }

        [Test]
        public void ExternImport_AQuotationRunsTheWorkflowsStoredForQuotations()
        {
            // Workflows that earlier tests started in the background end first: they would read through this test's connection.
            CppHooks.Instance.ValidateClosing();
            using (var importer = new Importer())
            {
                // cType A is added before kSprache so that the imported order becomes a quotation.
                Assert.That(importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-4", "EUR").Replace("<kSprache>", "<cType>A</cType><kSprache>") + "</tBestellungen>",
                    FremdeOptionen()), Is.True);
            }

            // Waits for this import's background workflows, so their tWorkflow query is recorded
            // before the assertion.
            CppHooks.Instance.ValidateClosing();

            // The quotation's create event at its kind (12, as 026's WorkflowTrigger numbers it).
            Assert.That(_fake.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Select(p => p["@nObjekt"] + ":" + p["@nEvent"]), Is.EqualTo(new[] { "12:1" }));
        }

        [Test]
        public void ExternImport_RefusesAFileWhoseOrderHasNoDeliveryAddress_BeforeAnythingIsWritten()
        {
            using (var importer = new Importer())
            {
                // Without a delivery address, validation throws out of TryExternImport rather than
                // being collected in Exceptions.
                Assert.Throws<ValidateException>(() => importer.TryExternImport("<tBestellungen>" + FremdeBestellung("EX-3", "EUR", false) + "</tBestellungen>", FremdeOptionen()));
            }

            Assert.That(_fake.Sent("INSERT"), Is.Empty);
        }
    }
}
