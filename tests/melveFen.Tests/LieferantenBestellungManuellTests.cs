using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CYLATRO.Ausgabe.Vorlagensets;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Beschaffung;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    [TestFixture]
    public class LieferantenBestellungManuellTests
    {
        private readonly IMessageWindowService _messages = Substitute.For<IMessageWindowService>();

        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
            }
        }

        [SetUp]
        public void SetUp()
        {
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
            // The global options (tOptions) are read on the other connection: none set.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            _factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The order's forms, read once by the output's repository: none.
            typeof(VorlagensetRepository).GetField("_vorlagensets", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(VorlagensetRepository.ReadOnlyInstance, new List<IVorlagenset>());
        }

        private Func<string, CYLATRO.Database.IDatabaseConnection> _factory;

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _factory;
        }

        private static DataTable Spalten(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        /// <summary>The supplier 4 (delivers to warehouse 2 by default), warehouse 2, the own company 1, the countries and the currency.</summary>
        private static DataTable Stammdaten(string sql)
        {
            if (sql.StartsWith("SELECT * FROM tLand", StringComparison.Ordinal))
                return FakeConnection.Row("cISO", "DE", "cName", "Deutschland");
            if (sql.StartsWith("SELECT * FROM tLieferant", StringComparison.Ordinal))
                return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cStrasse", "Weg 1", "cPLZ", "53111", "cOrt", "Bonn", "cLandISO", "DE",
                    "cWaehrungISO", "EUR", "nLieferzeit", 7, "cEMail", "holz@example.org", "nStandardLager", 2, "nStandardFirma", 1);
            if (sql.StartsWith("SELECT * FROM tWarenLager", StringComparison.Ordinal))
                return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager", "cStrasse", "Lagerweg 2", "cPLZ", "10115", "cOrt", "Berlin", "cLand", "Deutschland");
            if (sql.StartsWith("SELECT * FROM tFirma", StringComparison.OrdinalIgnoreCase))
                return FakeConnection.Row("kFirma", 1, "cName", "Eigen GmbH", "cStrasse", "Hof 3", "cPLZ", "50667", "cOrt", "Köln", "cLand", "DE");
            if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
            return null;
        }

        [Test]
        public void NewOrder_WithAFreePosition_IsSavedReleasedWithItsSupplierAddressesNumberAndPosition()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungLieferant")
                    return Spalten("kLieferantenBestellungLieferant", "kLieferant", "cFirma", "cStrasse", "cPLZ", "cOrt", "cLandISO", "cMail");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungLA")
                    return Spalten("kLieferantenBestellungLA", "cFirma", "cStrasse", "cPLZ", "cOrt", "cLandISO");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungRA")
                    return Spalten("kLieferantenBestellungRA", "cFirma", "cStrasse", "cPLZ", "cOrt");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellung")
                    return Spalten("kLieferantenBestellung", "kLieferant", "kLieferantenBestellungLieferant", "kLieferantenBestellungLA", "kLieferantenBestellungRA",
                        "cEigeneBestellnummer", "nStatus", "kLager", "kKunde", "kFirma", "cWaehrungISO", "fFaktor", "kBenutzer", "dErstellt", "dLieferdatum");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungPos")
                    return Spalten("kLieferantenBestellungPos", "kLieferantenBestellung", "nPosTyp", "cArtNr", "cName", "fMenge", "fEKNetto", "nSort");
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLieferant (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLieferant", 11);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLA (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLA", 12);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungRA (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungRA", 13);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellung (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 31);
                if (sql.StartsWith("UPDATE tLaufendeNummern SET", StringComparison.Ordinal) && (string)p["@cName"] == "Lieferantenbestellung")
                    return FakeConnection.Row("cNummer", "B-1001");
                return Stammdaten(sql);
            });
            DB.Verbindung = () => fake;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<LieferantenBestellungManuellEx>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                ((Button)form.Controls.Find("btnFreiposition", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnBestellen", true).Single()).PerformClick();
            };
            Application.Idle += idle;
            DialogResult result;
            try
            {
                using (var form = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant(4)))
                {
                    result = form.ShowDialog();
                }
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(fake.Inserted("tLieferantenBestellungLieferant", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tLieferantenBestellungLieferant", "cFirma"), Is.EqualTo("Holz AG"));
            Assert.That(fake.Inserted("tLieferantenBestellungLA", "cFirma"), Is.EqualTo(""), "the warehouse has no recipient company");
            Assert.That(fake.Inserted("tLieferantenBestellungLA", "cOrt"), Is.EqualTo("Berlin"), "delivered to the supplier's default warehouse");
            Assert.That(fake.Inserted("tLieferantenBestellungRA", "cFirma"), Is.EqualTo("Eigen GmbH"));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungLieferant"), Is.EqualTo(11));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungLA"), Is.EqualTo(12));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungRA"), Is.EqualTo(13));
            Assert.That(fake.Inserted("tLieferantenBestellung", "cEigeneBestellnummer"), Is.EqualTo("B-1001"));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLager"), Is.EqualTo(2));
            Assert.That(fake.Inserted("tLieferantenBestellung", "nStatus"), Is.EqualTo((int)galviVia.Status.Bestellt), "released: no release step is set up");
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "kLieferantenBestellung"), Is.EqualTo(21));
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "nPosTyp"), Is.EqualTo((int)cylatroLieferantenbestellungposBase.Positionstypen.Freiposition));
            Assert.That(fake.Sent("INSERT INTO tLieferantenBestellungPos (").Count, Is.EqualTo(1));
        }
    }
}
