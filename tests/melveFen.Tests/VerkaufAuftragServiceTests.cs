/*
 * Runs the sales core's order service and the fulfilment billing service against a FakeConnection
 * whose Antwort acts as the record layer for the Verkauf tables. Inserts are stored per table, and
 * identity columns get numbers counted over all stored rows. Updates rewrite stored rows matched
 * by their key, and selects return matching rows in the columns that Spalten lists. Articles,
 * bills of materials, customers, addresses, currencies, tax, number ranges and billing positions
 * get fixed answers. SetUp snapshots the login state, clears the stored rows, installs the fake,
 * drops the cached column lists and builds the container; TearDown undoes the connection and cache
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using melveFen.WawiKern;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The sales core's orders as the marketplaces make them (IVerkaufAuftragService from the container the start builds):
    /// on a faked record layer that keeps what is inserted and answers it back.
    /// </summary>
    [TestFixture]
    public class VerkaufAuftragServiceTests
    {
        /// <summary>The tables' columns as the record layer reads them.</summary>
        private static readonly Dictionary<string, string[]> Spalten = new Dictionary<string, string[]>
        {
            ["Verkauf.tAuftrag"] = new[] { "kAuftrag", "cAuftragsNr", "nType", "kKunde", "cKundenNr", "kKundengruppe", "kFirma", "kBenutzer", "dErstellt", "cExterneAuftragsnummer", "kPlattform", "kSprache", "kShop", "cWaehrung", "fFaktor", "cEbayUsername", "cShopZahlungsmodul", "kZahlungsart", "kVersandArt", "nKomplettAusgeliefert", "nSteuereinstellung", "nSteuersonderbehandlung", "cUstId", "nIstReadOnly", "nIstExterneRechnung", "nLieferPrioritaet", "cVersandlandISO", "cVersandlandWaehrung", "fVersandlandWaehrungFaktor", "nZahlungszielTage" },
            ["Verkauf.tAuftragAdresse"] = new[] { "kAuftrag", "nTyp", "kKunde", "cFirma", "cZusatz", "cAnrede", "cTitel", "cVorname", "cName", "cStrasse", "cAdressZusatz", "cPLZ", "cOrt", "cBundesland", "cLand", "cISO", "cTel", "cMobil", "cFax", "cMail", "cUstId" },
            ["Verkauf.tAuftragText"] = new[] { "kAuftrag", "cHinweis", "cAnmerkung", "cDrucktext" },
            ["Verkauf.tAuftragZahlungsinfo"] = new[] { "kAuftragZahlungsinfo", "kAuftrag" },
            ["Verkauf.tAuftragPosition"] = new[] { "kAuftragPosition", "kAuftrag", "kArtikel", "cArtNr", "cName", "cNameStandard", "cEinheit", "cHinweis", "nType", "fAnzahl", "fVkNetto", "fEkNetto", "fMwSt", "fRabatt", "fVkNettoGesamt", "fVkBruttoGesamt", "kSteuerklasse", "kSteuerschluessel", "kAmazonBestellungPos", "nSort", "kAuftragStueckliste" },
        };

        /// <summary>
        /// Rows inserted during one test, per table, each a map of column to value. Clearing it in
        /// SetUp restarts the key counter, so the first insert gets 21.
        /// </summary>
        private readonly Dictionary<string, List<Dictionary<string, object>>> _zeilen = new Dictionary<string, List<Dictionary<string, object>>>();
        private FakeConnection _fake;
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            // Snapshot taken before WawiKernStartup.Run and the test can change the login state.
            _stand = new Verbindungsstand();
            _zeilen.Clear();
            _fake = new FakeConnection(Antwort);
            DB.Verbindung = () => _fake;
            // Drops the cached columns before the start, so the record layer reads the columns in
            // Spalten. TearDown drops them again so other fixtures get their own.
            VergissSpalten();
            WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            _stand.Zuruecksetzen();
            VergissSpalten();
        }

        /// <summary>The record layer reads a table's columns once; the test's tables have columns of their own.</summary>
        private static void VergissSpalten()
        {
            // dSpaltenJeTabelle is a private static IDictionary on cylatroObject keyed by table
            // name; it is locked while the test tables are removed.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                foreach (string tabelle in Spalten.Keys)
                    spalten.Remove(tabelle);
        }

        /// <summary>Inserted rows are kept (a key column gets the next number) and selected back by the column the WHERE names.</summary>
        private DataTable Antwort(string sql, IDictionary<string, object> p)
        {
            // The statement kind and the Verkauf table come from the prefix; anything else falls
            // through to the fixed answers below.
            Match tabelle = Regex.Match(sql, @"^(?:SELECT TOP 0 \* FROM|INSERT INTO|UPDATE|SELECT \* FROM|SELECT COUNT\(\*\) FROM) (Verkauf\.\w+)");
            if (tabelle.Success)
            {
                string name = tabelle.Groups[1].Value;
                var table = new DataTable();
                foreach (string spalte in Spalten[name])
                    table.Columns.Add(spalte, spalte.StartsWith("d") ? typeof(DateTime) : typeof(object));
                if (!_zeilen.ContainsKey(name))
                    _zeilen[name] = new List<Dictionary<string, object>>();
                if (sql.StartsWith("INSERT INTO"))
                {
                    // The column list is the first parenthesised part of the INSERT, split on ", "
                    // and stripped of brackets. The values are @p0, @p1 and so on, in the same
                    // order.
                    string[] spalten = sql.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).Select(s => s.Trim('[', ']')).ToArray();
                    var zeile = spalten.Select((s, i) => new { s, v = p["@p" + i] }).ToDictionary(x => x.s, x => x.v);
                    Match identity = Regex.Match(sql, @"OUTPUT INSERTED\.\[(\w+)\]");
                    if (identity.Success)
                        zeile[identity.Groups[1].Value] = 20 + _zeilen.Values.Sum(z => z.Count) + 1;
                    _zeilen[name].Add(zeile);
                    // The new key comes back as a one-row table; an insert without OUTPUT returns
                    // null.
                    return identity.Success ? FakeConnection.Row("k", zeile[identity.Groups[1].Value]) : null;
                }
                if (sql.StartsWith("UPDATE"))
                {
                    // The row is found by the bracketed key column compared with @pk0. Values are
                    // compared as strings so that an int matches another numeric type.
                    Match schluessel = Regex.Match(sql, @"WHERE \[(\w+)\] = @pk0");
                    foreach (Dictionary<string, object> zeile in _zeilen[name].Where(z => Equals(Convert.ToString(z[schluessel.Groups[1].Value]), Convert.ToString(p["@pk0"]))))
                        foreach (Match zuweisung in Regex.Matches(sql.Substring(0, schluessel.Index), @"\[(\w+)\] = (@p\d+)"))
                            zeile[zuweisung.Groups[1].Value] = p[zuweisung.Groups[2].Value];
                    return null;
                }
                // Selects filter on the first "column = @param" in the WHERE; with no WHERE,
                // nothing matches.
                Match where = Regex.Match(sql, @"WHERE \[?(\w+)\]? = (@\w+)");
                var treffer = _zeilen[name].Where(z => where.Success && z.TryGetValue(where.Groups[1].Value, out object v) && Equals(Convert.ToString(v), Convert.ToString(p[where.Groups[2].Value]))).ToList();
                if (sql.StartsWith("SELECT COUNT"))
                    return FakeConnection.Row("n", treffer.Count);
                // Only SELECT * returns rows; SELECT TOP 0 returns the empty table with its
                // columns. Missing or null values become DBNull.
                foreach (Dictionary<string, object> zeile in sql.StartsWith("SELECT *") ? treffer : new List<Dictionary<string, object>>())
                    table.Rows.Add(Spalten[name].Select(s => zeile.TryGetValue(s, out object v) && v != null ? v : DBNull.Value).ToArray());
                return table;
            }
            // Billing 31 bills customer 8 (K-8, group 2, Germany, 14 days) through merchant 4's standard company 1: 30 bin days of
            // storage article 90 at 0.50, and 2 boxes without article at 1.20 less 10 %; billing 32's customer lives in Switzerland.
            if (sql.StartsWith("SELECT tAbrechnung.kKunde, tAbrechnung.kBestellung"))
            {
                // Billing 32 belongs to customer 9 and every other billing to customer 8.
                // kBestellung is then set to DBNull: the billing has no order yet.
                var abrechnung = FakeConnection.Row("kKunde", Equals(p["@kAbrechnung"], 32) ? 9 : 8, "kBestellung", 0, "cKundenNr", "K-8", "kKundenGruppe", 2, "nStandardFirma", 1);
                abrechnung.Rows[0]["kBestellung"] = DBNull.Value;
                return abrechnung;
            }
            if (sql.StartsWith("SELECT kArtikel, cArtNr, cName, cEinheit, cHinweis, fAnzahl, fVkNetto, fMwSt, fRabatt FROM FulfillmentNetwork.tAbrechnungPos"))
            {
                var positionen = FakeConnection.Row("kArtikel", 90, "cArtNr", "LAGER-PL", "cName", "Lagerung", "cEinheit", "", "cHinweis", "November", "fAnzahl", 30m, "fVkNetto", 0.50m, "fMwSt", 19m, "fRabatt", 0m);
                // The second position has no article (DBNull), unit Stk, 2 at 1.20, 7 % tax and 10
                // % discount.
                positionen.Rows.Add(DBNull.Value, "KARTON", "Karton", "Stk", "", 2m, 1.20m, 7m, 10m);
                return positionen;
            }
            // Matched case-insensitively. Customer 9 lives in CH and any other in DE; the key
            // asked for is echoed.
            if (Regex.IsMatch(sql, @"^SELECT \* FROM tadresse WHERE", RegexOptions.IgnoreCase))
                return FakeConnection.Row("kAdresse", 3, "kKunde", p["@kKunde"], "cName", "Händler Süd", "cStrasse", "Weg 2", "cPLZ", "80331", "cOrt", "München", "cISO", Equals(p["@kKunde"], 9) ? "CH" : "DE");
            if (sql.StartsWith("SELECT * FROM tKunde WHERE"))
                return FakeConnection.Row("kKunde", p["@pk0"], "nZahlungsziel", 14);
            if (sql.StartsWith("SELECT cAuftragsNr FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag"))
                return FakeConnection.Row("cAuftragsNr", _zeilen["Verkauf.tAuftrag"].Single(z => Equals(Convert.ToString(z["kAuftrag"]), Convert.ToString(p["@kAuftrag"])))["cAuftragsNr"]);
            if (sql.StartsWith("UPDATE tLaufendeNummern"))
                return FakeConnection.Row("c", "AU-" + p["@kFirma"] + "000");
            if (sql.StartsWith("SELECT cUSTID FROM tFirma"))
                return FakeConnection.Row("cUSTID", "DE123456789");
            // Article 5 is a bill of materials (3) of two articles 6.
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE") && Equals(p["@pk0"], 5))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "cEinheit", "Stk", "fVKNetto", 10.0, "fEKNetto", 2.5, "kSteuerklasse", 1, "kStueckliste", 3);
            // Any other article is A- plus its key at 4.0 net, class 1, without a bill of
            // materials.
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                return FakeConnection.Row("kArtikel", p["@pk0"], "cArtNr", "A-" + p["@pk0"], "cName", "Teil", "fVKNetto", 4.0, "kSteuerklasse", 1, "kStueckliste", 0);
            // Bill of materials 3 has one component: article 6, twice per head.
            if (sql.StartsWith("SELECT * FROM tStueckliste WHERE kStueckliste") && Equals(p["@kStueckliste"], 3))
                return FakeConnection.Row("kStueckliste", 3, "kArtikel", 6, "fAnzahl", 2.0);
            // Germany pays in euros; no currency is stored for Switzerland.
            if (sql.StartsWith("SELECT tWaehrung.cEAMapping, tWaehrung.fFaktor FROM tLand"))
                return Equals(p["@cISO"], "DE") ? FakeConnection.Row("cEAMapping", "EUR", "fFaktor", 1m) : null;
            // The tax determination: the company sells from Germany, the article's class 1 is taxed at 19 %.
            if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma"))
                return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
            // The country asked for counts as EU.
            if (sql.StartsWith("SELECT nEU FROM tLand"))
                return FakeConnection.Row("nEU", 1);
            if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel"))
                return FakeConnection.Row("kSteuerklasse", 1);
            // Tax key 1 at 19 %, with keys 2, 3 and 4 for the other cases.
            if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel"))
                return FakeConnection.Row("kSteuerschluessel", 1, "kSteuerschluesselIG", 2, "kSteuerschluesselDrittland", 3, "kSteuerschluesselReverseCharge", 4, "fSteuersatz", 19m);
            return null;
        }

        [Test]
        public void Save_WritesTheNewOrderUnderTheCompanysNextNumber_WithItsAddressAndPosition_AndLoadLoadsItBack()
        {
            var service = DiContainer.Instance.GetInstance<IVerkaufAuftragService>();
            IAuftragModel auftrag = service.CreateModel(Auftragstyp.Auftrag);
            service.SetFirmaKeys(auftrag, new FirmaKey(1));
            // Customer 11, number K-11, group 1.
            service.ChangeKunde(auftrag, new KundeKey(11), "K-11", new KundenGruppeKey(1));
            service.ChangeLieferadresse(auftrag, new Adressfelder { Name = "Schmidt", Strasse = "Hauptstr. 1", Postleitzahl = "10115", Ort = "Berlin", LandIso = "DE" },
                SteuernNeuBerechnenType.KeinNeubestimmen);
            auftrag.Auftrag.ExterneAuftragsnummer = "EB-77";
            auftrag.Texte.Hinweis = "Bitte klingeln";
            // Article 5 at quantity 2. Its net price of 10.0 shows up again on load as "A-5 2 10".
            IAuftragPositionModel position = service.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(5), 2m, MengeAnpassen.Nein, Positionstyp.Artikel)).AuftragPositionModel;

            VerkaufAuftragKey key = service.Save(auftrag, false);

            // The first insert into the empty store, the order, gets 21.
            Assert.That(key.kAuftrag, Is.EqualTo(21));
            // Company 1's counter gives AU-1000, which is also written back into the model.
            Assert.That(auftrag.Auftrag.Auftragsnummer, Is.EqualTo("AU-1000"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cAuftragsNr"), Is.EqualTo("AU-1000"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), Is.EqualTo("EB-77"));
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftrag", "kKunde")), Is.EqualTo(11));
            // The VAT id is the one the tFirma query gives.
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cUstId"), Is.EqualTo("DE123456789"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cVersandlandISO"), Is.EqualTo("DE"));
            // The address given to ChangeLieferadresse is stored with nTyp 0.
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftragAdresse", "nTyp")), Is.EqualTo(0));
            Assert.That(_fake.Inserted("Verkauf.tAuftragAdresse", "cName"), Is.EqualTo("Schmidt"));
            Assert.That(_fake.Inserted("Verkauf.tAuftragText", "cHinweis"), Is.EqualTo("Bitte klingeln"));
            // The position points at the new order's key, 21.
            Assert.That(Convert.ToInt32(_fake.Inserted("Verkauf.tAuftragPosition", "kAuftrag")), Is.EqualTo(21));
            Assert.That(Convert.ToDecimal(_fake.Inserted("Verkauf.tAuftragPosition", "fAnzahl")), Is.EqualTo(2m));
            // 19 comes from the tax-key query for class 1.
            Assert.That(Convert.ToDecimal(_fake.Inserted("Verkauf.tAuftragPosition", "fMwSt")), Is.EqualTo(19m));
            Assert.That(position.AuftragPositionKey.kAuftragPosition, Is.GreaterThan(0));

            // Load reads everything back through the SELECT * emulation over the stored rows.
            IAuftragModel geladen = service.Load(key);

            Assert.That(geladen.Auftrag.Auftragsnummer, Is.EqualTo("AU-1000"));
            Assert.That(geladen.Auftrag.ExterneAuftragsnummer, Is.EqualTo("EB-77"));
            Assert.That(geladen.Lieferadresse.Ort, Is.EqualTo("Berlin"));
            Assert.That(geladen.Texte.Hinweis, Is.EqualTo("Bitte klingeln"));
            Assert.That(geladen.GetPositionen().Select(p => p.Artikelnummer + " " + p.Menge + " " + p.VkPreisNetto), Is.EqualTo(new[] { "A-5 2 10" }));
        }

        /// <summary>
        /// The fulfilment billing's completion (the billing service from the start's container, as the billing page's "Abrechnung
        /// abschließen" calls it): its positions become the customer's order through the sales core, the billing keeps the order;
        /// a customer in a country without currency stops it with the country.
        /// </summary>
        [Test]
        public void CompleteBilling_MakesTheCustomersOrderOfTheBillingsPositions_AndTheBillingKeepsIt()
        {
            // The billing service is taken from the connector the start set up.
            var billing = melveFen.WawiKern.FulfillmentCoreConnector.GetBillingService();

            var ergebnis = billing.CompleteBilling(new CYLATRO.Data.Contracts.Keys.BillingKey(31), false);

            Assert.That(ergebnis.Success, Is.True);
            Assert.That(ergebnis.OrderNumber, Is.EqualTo("AU-1000"), "the standard company's next order number");
            // Customer 8, K-8, company 1, Germany with EUR, and the 14 days of payment terms from
            // tKunde.
            Assert.That(new[] { "kKunde", "cKundenNr", "kFirma", "cVersandlandISO", "cVersandlandWaehrung", "nZahlungszielTage" }.Select(spalte => Convert.ToString(_fake.Inserted("Verkauf.tAuftrag", spalte))),
                Is.EqualTo(new[] { "8", "K-8", "1", "DE", "EUR", "14" }));
            Assert.That(_fake.Inserted("Verkauf.tAuftragAdresse", "cOrt"), Is.EqualTo("München"), "the customer's billing address");
            // Numbers are formatted invariantly. The first position shows A-90 from the article
            // row, not the billing's LAGER-PL. The second has no article, which gives the leading
            // space, and an empty hint, which gives the trailing one; its 10 % discount and 7 %
            // tax stay as billed.
            Assert.That(_zeilen["Verkauf.tAuftragPosition"].Select(z => string.Join(" ", new[] { "kArtikel", "cArtNr", "cName", "fAnzahl", "fVkNetto", "fRabatt", "fMwSt", "cHinweis" }
                    .Select(spalte => Convert.ToString(z[spalte], System.Globalization.CultureInfo.InvariantCulture)))),
                Is.EqualTo(new[] { "90 A-90 Lagerung 30 0.50 0 19 November", " KARTON Karton 2 1.20 10 7 " }), "the billing's quantities, prices, discounts and notes; the article's tax determined");
            var abgeschlossen = _fake.Sent("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = @kBestellung").Single();
            // Billing 31 is linked to the new order 21.
            Assert.That(new[] { abgeschlossen["@kBestellung"], abgeschlossen["@kAbrechnung"] }, Is.EqualTo(new object[] { 21, 31 }));

            // Billing 32's customer 9 lives in CH, for which the currency query returns null, so
            // completion throws and names the country.
            var fehler = Assert.Throws<CYLATRO.Wawi.Abrechnung.Core.Contracts.Exceptions.BillingCurrencyMappingNotFoundException>(
                () => billing.CompleteBilling(new CYLATRO.Data.Contracts.Keys.BillingKey(32), false));
            Assert.That(fehler.VersandLandIso, Is.EqualTo("CH"));
            Assert.That(_fake.Sent("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = @kBestellung").Count, Is.EqualTo(1), "billing 32 stays open");
        }

        [Test]
        public void AddStuecklistenKinder_AddsTheComponentsAtTheHeadsQuantityWithoutPrice_AndSavesThemUnderTheHead()
        {
            var service = DiContainer.Instance.GetInstance<IVerkaufAuftragService>();
            IAuftragModel auftrag = service.CreateModel(Auftragstyp.Auftrag);
            service.SetFirmaKeys(auftrag, new FirmaKey(1));
            // Head article 5 at quantity 3; article 5 is bill of materials 3.
            IAuftragPositionModel kopf = service.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(5), 3m, MengeAnpassen.Nein, Positionstyp.Artikel)).AuftragPositionModel;

            // Bill of materials 3 needs 2 of article 6 per head: 3 × 2 = 6, at price 0.
            IAuftragPositionModel teil = service.AddStuecklistenKinder(auftrag, kopf).Single().AuftragPositionModel;

            Assert.That(teil.Artikelnummer + " " + teil.Menge + " " + teil.VkPreisNetto, Is.EqualTo("A-6 6 0"));
            // Adding the components turns the head into a bill-of-materials position.
            Assert.That(kopf.Positionstyp, Is.EqualTo(Positionstyp.Stueckliste));

            IAuftragModel geladen = service.Load(service.Save(auftrag, false));

            IAuftragPositionModel[] positionen = geladen.GetPositionen().ToArray();
            Assert.That(positionen[0].IsStuecklistenVater && !positionen[0].IsStuecklistenkind, Is.True);
            Assert.That(positionen[1].IsStuecklistenkind, Is.True);
            // The loaded child's parent key is the saved head's key.
            Assert.That(positionen[1].Stuecklistenvater, Is.EqualTo(positionen[0].AuftragPositionKey));
        }

        [Test]
        public void ChangeFirma_TakesTheCurrencyOfTheCountryShippedTo_AndRefusesACountryWithoutOne()
        {
            var service = DiContainer.Instance.GetInstance<IVerkaufAuftragService>();
            IAuftragModel auftrag = service.CreateModel(Auftragstyp.Auftrag);

            // CH has no currency, so changing the company refuses it with the country.
            var fehler = Assert.Throws<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Exceptions.WaehrungMissingException>(
                () => service.ChangeFirma(auftrag, new FirmaKey(1), "CH", SteuernNeuBerechnenType.KeinNeubestimmen));
            Assert.That(fehler.LandIso, Is.EqualTo("CH"));

            // DE has EUR, so the change goes through and can be saved.
            service.ChangeFirma(auftrag, new FirmaKey(1), "DE", SteuernNeuBerechnenType.KeinNeubestimmen);
            service.Save(auftrag, false);

            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cVersandlandISO"), Is.EqualTo("DE"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cVersandlandWaehrung"), Is.EqualTo("EUR"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cUstId"), Is.EqualTo("DE123456789"));
        }
    }
}
