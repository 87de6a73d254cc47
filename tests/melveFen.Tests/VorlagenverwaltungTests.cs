using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Entities.Report;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The template management (001 Ausgabe/Vorlagenverwaltung) on a faked connection: the template sets of
    /// Report.tVorlagenset under their types, and a set's templates from the template repository (Report.tVorlage).
    /// </summary>
    [TestFixture]
    public class VorlagenverwaltungTests
    {
        private IDatabaseConnection _connection;

        [SetUp]
        public void SetUp()
        {
            _connection = Substitute.For<IDatabaseConnection>();
            _connection.SqlConnection.Returns(new SqlConnection());
            _connection.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true },
                new VorlagensetEntity { Id = 2, Name = "Lager", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id, IstStandard = true }
            });
            _connection.FindAllWhere<VorlagensetEinstellungEntity>(Arg.Any<string>(), Arg.Any<object>()).Returns(new List<VorlagensetEinstellungEntity>());
            _connection.FindAll<cylatroMahnstufe>().Returns(new List<cylatroMahnstufe>());
            _connection.FindAll<cylatroFirma>().Returns(new List<cylatroFirma> { new cylatroFirma { kFirma = 1, cName = "Hauptfirma", IstAktiv = true } });
            _connection.FindAll<PlatformEntity>().Returns(new List<PlatformEntity>());
            _connection.FindAll<cylatroSpracheused>().Returns(new List<cylatroSpracheused>());
            _connection.FindAll<cylatroKundengruppe>().Returns(new List<cylatroKundengruppe>());
            _connection.FindAll<cylatroWarenlager>().Returns(new List<cylatroWarenlager>());
            _connection.FindAll<cylatroLieferant>().Returns(new List<cylatroLieferant>());
            _connection.FindAll<cylatroVersandart>().Returns(new List<cylatroVersandart>());
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _connection;
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => FakeConnection.Row("kBenutzer", 1, "cName", "Admin"));
        }

        [TearDown]
        public void TearDown()
        {
            DbConnectionExtensionsType.DatabaseConnectionFactory = connection => new DatabaseConnection(connection, false);
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Form_ShowsTheSetsUnderTheirTypesAndTheTemplatesOfTheSetChosen()
        {
            var vorlage = new Vorlage("Rechnung mit Logo", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 1, FirmaId = 1 };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) }
            });

            using (var form = new VorlagenverwaltungForm { DataSource = new VorlagenverwaltungDataSource(_connection) })
            {
                form.Show();
                var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                List<TreeNode> nodes = Alle(tree.Nodes).ToList();
                TreeNode rechnung = nodes.Single(node => node.Text == "Rechnung");
                Assert.That(rechnung.Nodes.Cast<TreeNode>().Select(node => node.Text), Is.EqualTo(new[] { "Standard (*)" }));
                Assert.That(nodes.Single(node => node.Text == "Lieferschein").Nodes.Cast<TreeNode>().Select(node => node.Text), Is.EqualTo(new[] { "Lager (*)" }));

                tree.SelectedNode = rechnung.Nodes[0];

                var seiten = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                Assert.That(seiten.TabPages.Cast<TabPage>().Select(page => page.Name), Has.Member("tpDrucken").And.No.Member("tpEtiketten"));
                var liste = (ListView)seiten.TabPages["tpDrucken"].Controls.Find("lvVorlagen", true).Single();
                Assert.That(liste.Items.Cast<ListViewItem>().Select(item => item.Text), Is.EqualTo(new[] { "Rechnung mit Logo" }));
                Assert.That(liste.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text), Has.Member("Hauptfirma"));
            }
        }

        private static IEnumerable<TreeNode> Alle(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Alle(node.Nodes)));
    }
}
