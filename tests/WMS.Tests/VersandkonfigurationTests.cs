/*
 * Runs shipping-configuration rules against a scripted database. Each test fills the rule table
 * regeln. Answer hands it out, together with one delivery note, two parcels, an order, an invoice
 * and a customer, to every statement the shipping code sends through FakeConnection. SetUp points
 * List & Label's print folder at a fresh temporary directory and swaps both prireTec.DB.Verbindung
 * and DatabaseConnectionFactory; the factory now returns a substitute that serves one invoice
 * template with its project, and then the repositories refresh. Print tests read the job files
 * written to that folder, while the rule test asks Versandkonfiguration directly. TearDown puts
 * both connections back first and only then refreshes, so the repositories reload from the
 * restored factory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using drariLin.Tests;
using melveFen.Classes.Ausgabe;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using WMS.Core.Hilfsklassen;

namespace WMS.Tests
{
    /// <summary>
    /// The shipping store prints a packed delivery note's documents through the packing station's output rules
    /// (001's Versandkonfiguration) and the Wawi's output, onto List &amp; Label's stand-in, which keeps each print job.
    /// </summary>
    [TestFixture]
    public class VersandkonfigurationTests
    {
        /// <summary>
        /// Column order of a rule row. Regel fills rows in this order and the tests patch them by
        /// index: 2 is nArt, 10 the ISO country list and 11 cText.
        /// </summary>
        private static readonly string[] RegelSpalten = { "kVersandKonfiguration", "cName", "nArt", "nAuftragsArt", "nVorgang", "nAnzahl", "nAnzahlProPaket", "kFormular", "kWarenlager", "cVersandartListe", "cLaenderListeISO", "cText" };
        /// <summary>
        /// Per-test folder, handed to the print path through LISTLABEL_DRUCKORDNER. Each print job
        /// appears there as one file.
        /// </summary>
        private string ordner;
        private FakeConnection fake;
        /// <summary>
        /// The DatabaseConnectionFactory in place before SetUp, kept so TearDown can put it back.
        /// </summary>
        private Func<string, IDatabaseConnection> factory;
        /// <summary>
        /// Rule table of the current test. Answer returns this same object for the rule query, so a
        /// test must set it before calling the code under test.
        /// </summary>
        private DataTable regeln;

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // A new GUID per run keeps folders of different runs apart. The folder is not created
            // here, which is why the third test checks Directory.Exists.
            ordner = Path.Combine(Path.GetTempPath(), "wms-versandkonfiguration-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            // Connection settings are set first; the next two lines then route every Verbindung
            // call to the same FakeConnection.
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            var vorlagen = Substitute.For<IDatabaseConnection>();
            // Two template sets: 2 is the invoice set that rules name with kFormular 2, and 3 the
            // delivery-note set named by kFormular 3.
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 2, Name = "Rechnung Packtisch", Vorlagensettyp = Vorlagensettyp.Rechnung.Id },
                new VorlagensetEntity { Id = 3, Name = "Lieferschein Lager 2", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id }
            });
            var projekt = Guid.NewGuid();
            // The template points to its List & Label project by the GUID string; the project's
            // repository item below carries that GUID as its Id.
            var vorlage = new Vorlage("Rechnung Packtisch", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 2 };
            // Item 0 is the serialized template, where TypeNameHandling.Auto keeps the concrete
            // VorlageListLabel type; item 1 is the project, whose Data is UTF-16 text.
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\nV__Firma\r\n"), Geaendert = DateTime.Now }
            };
            // Queries are told apart only by their SQL. One containing WHERE kVorlage gets the
            // project (Skip(1)); every other query gets the template (Take(1)).
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Skip(1).ToList() : items.Take(1).ToList());
            factory = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => vorlagen;
            // Refreshing after the factory swap makes the repository and AusgabeController reload
            // from the substitute instead of keeping earlier sets.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = factory;
            // Refreshing again after the factory is restored drops this test's template sets
            // before the next test runs.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            // Clearing the variable and deleting the folder recursively keeps later print tests
            // from reading this test's jobs.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            if (Directory.Exists(ordner))
                Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Answers by SQL text, and the first matching check wins. A statement naming several of
        /// these tables therefore gets the answer of the earliest check, e.g. tRechnung before
        /// tBestellung and tKunde. Unmatched statements get null, which FakeConnection turns into
        /// an empty table.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.StartsWith("SELECT * FROM tVersandKonfiguration", StringComparison.Ordinal))
                return regeln;
            if (sql.Contains("tVersandKonfigurationEigeneFelder"))
                return FakeConnection.Row("n", 0);
            // Delivery note 7 has two parcels, keys 1 and 2, both with shipping method 5;
            // per-parcel rules count these rows.
            if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein", StringComparison.Ordinal))
            {
                var pakete = FakeConnection.Row("kVersand", 1, "kLieferschein", 7, "kVersandArt", 5);
                pakete.Rows.Add(2, 7, 5);
                return pakete;
            }
            if (sql.Contains("tLieferschein"))
                return FakeConnection.Row("kLieferschein", 7, "kBestellung", 3, "kBenutzer", 1);
            // Invoice 17 belongs to order 3 and customer 4, matching the order row below; its
            // number is what the print job must show.
            if (sql.Contains("tRechnung"))
                return FakeConnection.Row("kRechnung", 17, "cRechnungsNr", "RE-2024-17", "kFirma", 1, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4);
            if (sql.Contains("tBestellung"))
                return FakeConnection.Row("kBestellung", 3, "kSprache", 1, "kFirma", 1, "kShop", 0, "tKunde_kKunde", 4, "tRechnung_kRechnung", 17, "tVersandArt_kVersandArt", 5);
            if (sql.Contains("tKunde"))
                return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 2, "kSprache", 1);
            return null;
        }

        /// <summary>
        /// Builds a delivery-note rule, for orders only, that prints; the values follow
        /// RegelSpalten order, with an empty country list and an empty text. cVersandarten is a
        /// comma-framed list such as ",5," or empty.
        /// </summary>
        private static object[] Regel(int kVersandKonfiguration, int kFormular, int kWarenlager, string cVersandarten, int nAnzahl, int nAnzahlProPaket)
        {
            return new object[] { kVersandKonfiguration, "Regel " + kVersandKonfiguration, (int)cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Lieferschein,
                (int)cylatroVersandkonfigurationBase.AuftragsArt.NurAuftraege, (int)cylatroVersandkonfigurationBase.Vorgang.Drucken, nAnzahl, nAnzahlProPaket, kFormular, kWarenlager, cVersandarten, "", "" };
        }

        private static DataTable Tabelle(params object[][] zeilen)
        {
            // Column types come from the first row. Every row therefore needs the same type at
            // each index, and at least one row must be passed.
            var table = new DataTable();
            for (int i = 0; i < RegelSpalten.Length; i++)
                table.Columns.Add(RegelSpalten[i], zeilen[0][i].GetType());
            foreach (object[] zeile in zeilen)
                table.Rows.Add(zeile);
            return table;
        }

        [Test]
        public void Print_PutsOutTheInvoiceOfTheRuleForThisWarehouseAndMethod_PerParcel_AndNotTheOtherWarehousesDeliveryNote()
        {
            // Rule 1 prints invoice set 2 for warehouse 1 and method 5, two copies per parcel;
            // rule 2 is delivery-note set 3 for warehouse 2 and any method. With two parcels the
            // test expects 2 × 2 = 4 copies, and a single job file shows that rule 2 printed
            // nothing.
            regeln = Tabelle(Regel(1, 2, 1, ",5,", 2, 1), Regel(2, 3, 2, "", 1, 0));

            bool gedruckt = new VersandSpeicher(1, 7).print("Packtisch 1", "Etiketten");

            Assert.That(gedruckt, Is.True);
            // Single() fails if rule 2 also wrote a job or if no job was written at all.
            string auftrag = File.ReadAllText(Directory.GetFiles(ordner).Single());
            Assert.That(auftrag, Does.Contain("Packtisch 1").And.Contain("Kopien: 4").And.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
        }

        [Test]
        public void BeforePacking_TheRulesOfTheStationsShippingMethodGiveTheHints_WhatPrints_TheLights_AndWhetherTheInvoicePrints()
        {
            // Four rules in table order: a free-text hint for method 6, an invoice rule for
            // warehouse 1 and method 6 with two copies, a free-text hint for method 5, and rule 9
            // of type Waage for method 6.
            object[] flyer = Regel(1, 0, 0, ",6,", 1, 0);
            flyer[2] = (int)cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Freitext;
            flyer[11] = "<b>Flyer beilegen</b>";
            object[] andereVersandart = Regel(4, 0, 0, ",5,", 1, 0);
            andereVersandart[2] = (int)cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Freitext;
            andereVersandart[11] = "Katalog beilegen";
            object[] licht = Regel(9, 0, 0, ",6,", 1, 0);
            licht[2] = (int)cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Waage;
            regeln = Tabelle(flyer, Regel(2, 2, 1, ",6,", 2, 0), andereVersandart, licht);

            // Order 3 ships with method 5; the packing station chose method 6.
            var konfiguration = new melveFen.Classes.Versand.Versandkonfiguration.Versandkonfiguration(3, 1, 1, 6);

            // Expected hint: the method-6 text first, then the printing rule as its name and copy
            // count; the method-5 text is left out.
            Assert.That(konfiguration.getPackhinweiseUndDruckinfos(true, true), Is.EqualTo("<b>Flyer beilegen</b><BR><BR>Regel 2 (2x)<BR>"));
            // Only rule 9 has nArt Waage, and its key comes back as a string.
            Assert.That(konfiguration.getPickByLightIds(), Is.EqualTo(new[] { "9" }));
            Assert.That(konfiguration.IsRechnungZuDrucken(), Is.True);
            // Same order and method, but 2 as the third argument; per the assertion message that
            // is another warehouse, so the invoice rule no longer applies.
            Assert.That(new melveFen.Classes.Versand.Versandkonfiguration.Versandkonfiguration(3, 1, 2, 6).IsRechnungZuDrucken(), Is.False, "the invoice rule is for warehouse 1");
        }

        [Test]
        public void Print_AppliesNoRuleOfAnotherShippingMethod_NorOneWithARestrictionTheDeliveryNoteDoesNotGive()
        {
            // Rule 2 has no method restriction but is limited to the country CHE, which the data
            // never gives. Rule 1 requires method 6, while the parcels ship with method 5.
            object[] laender = Regel(2, 2, 0, "", 1, 0);
            laender[10] = "CHE";
            regeln = Tabelle(Regel(1, 2, 0, ",6,", 1, 0), laender);

            new VersandSpeicher(1, 7).print("Packtisch 1", "Etiketten");

            // No job may be written, and if nothing printed the folder may not exist at all.
            Assert.That(Directory.Exists(ordner) ? Directory.GetFiles(ordner) : new string[0], Is.Empty);
        }
    }
}
