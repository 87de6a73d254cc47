/*
 * Tests printing without a dialog by replacing both the record layer and the template store. The
 * record layer gets a FakeConnection that answers pick list and delivery note queries. The
 * template store gets a substituted IDatabaseConnection serving three template sets, each with one
 * template and one project. Each print is expected to leave exactly one file in a fresh temp
 * folder named by LISTLABEL_DRUCKORDNER, and the test reads it for printer, copies and data. SetUp
 * must replace the factory before refreshing the repository and output controller. TearDown
 * restores both and refreshes again, so later tests see the real templates.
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
using melveFen.Classes.Ausgabe.Drucken;
using melveFen.Classes.Ausgabe.Elemente;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using WMS.Core;

namespace WMS.Tests
{
    /// <summary>
    /// The WMS prints without a dialog: a pick list (001's WMSDrucken, as the pick list views call it) and any output element
    /// (GlobalWMS.Drucken, as the labels, lists and documents are printed) go through the Wawi's output onto List &amp; Label's
    /// stand-in, which keeps each print job.
    /// </summary>
    [TestFixture]
    public class DruckenTests
    {
        /// <summary>
        /// A new folder for each test, so Single sees only this test's job.
        /// </summary>
        private string ordner;
        private FakeConnection fake;
        /// <summary>
        /// The template factory in force before SetUp, kept so that TearDown can put it back.
        /// </summary>
        private Func<string, IDatabaseConnection> factory;

        /// <summary>
        /// Created first in SetUp and reset first in TearDown.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            ordner = Path.Combine(Path.GetTempPath(), "wms-drucken-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            // Sets the connection values. The next lines then send all record statements to the
            // fake.
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            var vorlagen = Substitute.For<IDatabaseConnection>();
            // Three sets with ids 5, 6 and 7, one for each type. The tests later select two of
            // them by passing the id as kFormular.
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 5, Name = "Pickliste Lager", Vorlagensettyp = Vorlagensettyp.Pickliste.Id },
                new VorlagensetEntity { Id = 6, Name = "Lieferschein WMS", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id },
                new VorlagensetEntity { Id = 7, Name = "Lagerplatz 62x29", Vorlagensettyp = Vorlagensettyp.Lagerplatzetikett.Id }
            });
            var items = new List<RepositoryItem>();
            // Each tuple holds the set's id, its type and the text its project holds.
            foreach (var set in new[] { Tuple.Create(5, Vorlagensettyp.Pickliste, "V__Pickliste"), Tuple.Create(6, Vorlagensettyp.Lieferschein, "V__Lieferschein"),
                Tuple.Create(7, Vorlagensettyp.Lagerplatzetikett, "V__Lagerplatz") })
            {
                var projekt = Guid.NewGuid();
                // A type under the label types gets the label kind, and every other type the print
                // kind.
                var art = Vorlagensettyp.Etiketten.Children.Contains(set.Item2) ? Vorlagentypen.Etiketten : Vorlagentypen.Drucken;
                // The template refers to its project by the Guid in text form, and the project
                // item below is stored under that same Guid.
                var vorlage = new Vorlage(set.Item2.Name, art, set.Item2, new VorlageListLabel(projekt.ToString())) { VorlagensetId = set.Item1 };
                // TypeNameHandling.Auto writes type names where a value's type differs from its
                // declared type, so the template can be read back with its concrete parts.
                items.Add(new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = set.Item2.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) });
                // The project's data is UTF-16 bytes that include the set's third value, and
                // Geaendert is set to now.
                items.Add(new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = set.Item2.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\n" + set.Item3 + "\r\n"), Geaendert = DateTime.Now });
            }
            // Any query containing "WHERE kVorlage" gets the projects and every other query gets
            // the templates, always for all three sets.
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call =>
                {
                    string sql = (string)call[0];
                    var typ = items.Where(item => item.Typ == (sql.Contains("WHERE kVorlage") ? RepositoryItemTyp.Projekt : RepositoryItemTyp.Vorlage));
                    return typ.ToList();
                });
            factory = prireTec.DB.DatabaseConnectionFactory;
            // Every template query from now on reaches the substitute.
            prireTec.DB.DatabaseConnectionFactory = _ => vorlagen;
            // The repository and the output controller are refreshed only after the factory is
            // replaced, so they load the three sets above.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = factory;
            // Refreshed again after the factory is restored, so no later test sees these sets.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            // The variable is cleared before the folder and its jobs are deleted.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            if (Directory.Exists(ordner))
                Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Pick list 12, and delivery note 7 with number LS-7 for order 3. Anything else gets null.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.Contains("tPickliste"))
                return FakeConnection.Row("kPickliste", 12, "cName", "PL-12", "kWarenLager", 1);
            if (sql.Contains("tLieferschein"))
                return FakeConnection.Row("kLieferschein", 7, "cLieferscheinNr", "LS-7", "kBestellung", 3);
            return null;
        }

        [Test]
        public void APickList_PrintsSilentlyOnTheWorkstationsPrinter_InTheCopiesAsked()
        {
            // Pick list 12 goes to "Packtisch 1" in 2 copies.
            WMSDrucken.drucken(new cylatroPickliste(12), "Packtisch 1", 2);

            // Single also checks that exactly one job was written.
            string auftrag = File.ReadAllText(Directory.GetFiles(ordner).Single());
            Assert.That(auftrag, Does.Contain("Packtisch 1").And.Contain("Kopien: 2").And.Contain("cylatroPickliste.kPickliste: 12"));
        }

        [Test]
        public void AnOutputElement_PrintsSilentlyOnThePrinterNamed_WithTheFormsTemplateSet()
        {
            // Form 6 is the delivery note set from SetUp.
            GlobalWMS.Drucken(new LieferscheinAusgabeElement(7), "Packtisch 2", 1, new cylatroFormular { kFormular = 6 });

            string auftrag = File.ReadAllText(Directory.GetFiles(ordner).Single());
            Assert.That(auftrag, Does.Contain("Packtisch 2").And.Contain("cylatroLieferschein.cLieferscheinNr: LS-7"));
        }

        [Test]
        public void BinLabels_PrintOnTheFormsLabelTemplate_OneJobABin()
        {
            var plaetze = new cylatroWarenlagerplatzList { new cylatroWarenlagerplatz { kWarenLagerPlatz = 31, cName = "A-01-03" } };

            // Form 7 is the bin label set. One bin in 3 copies must give a single job.
            GlobalWMS.Drucken(new LagerplatzetikettAusgabeElement(plaetze), "Etiketten", 3, new cylatroFormular { kFormular = 7 });

            string auftrag = File.ReadAllText(Directory.GetFiles(ordner).Single());
            Assert.That(auftrag, Does.Contain("Etiketten").And.Contain("Kopien: 3").And.Contain("cylatroWarenlagerplatz.cName: A-01-03"));
        }
    }
}
