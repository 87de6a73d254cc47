/*
 * Drives KonfigitemBusinessService.SaveKonfigitem against a FakeConnection and reads back the
 * statements it recorded. That connection answers the SELECT TOP 0 probes with empty tables of the
 * listed columns, the tKonfigitem insert with the new key 40, and the shop query with two shops. A
 * third test opens the component dialog with substituted tax and customer group services in the
 * container and checks how a gross price is turned into a net price. SetUp installs a new
 * connection before each test, and TearDown restores the program's own factory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.KonfigurationsGruppen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using melveFen.Classes.Tools;
using melveFen.Forms.KonfigurationsGruppen;
using melveFen.Forms.KonfigurationsGruppen.Repository;
using melveFen.Forms.KonfigurationsGruppen.Services;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Tests
{
    /// <summary>
    /// Saving a configurator component (the services of the component dialog EditKomponenteView) on the record layer's
    /// faked connection: the component row, its names, its prices and the group's shop links.
    /// </summary>
    [TestFixture]
    public class KonfigitemTests
    {
        /// <summary>
        /// Created anew in SetUp for each test, so recorded statements never carry over from one
        /// test to the next.
        /// </summary>
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection((sql, parameters) =>
            {
                // An exact match, unlike the StartsWith checks below, because this text is also a
                // prefix of the tKonfigitemsprache and tKonfigitempreis probes; with StartsWith
                // those probes would receive these columns.
                if (sql == "SELECT TOP 0 * FROM tKonfigitem")
                    return Columns("kKonfigitem", "kKonfiggruppe", "kArtikel", "nPosTyp", "bName", "bPreis", "fStandardpreis", "nSort");
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitemsprache"))
                    return Columns("kKonfigitem", "kSprache", "cName", "cBeschreibung");
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitempreis"))
                    return Columns("kKonfigitem", "kKundengruppe", "kSteuerklasse", "nTyp", "kShop", "fPreis");
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Columns("kKonfiggruppe", "kShop", "cInet", "cDelInet");
                // The generated key 40 is what SaveKonfigitem returns and what the names and
                // prices are saved under.
                if (sql.StartsWith("INSERT INTO tKonfigitem ("))
                    return FakeConnection.Row("kKonfigitem", 40);
                // Two shops with keys 2 and 3; the group is linked to each, and the last assertion
                // expects the values of shop 3.
                if (sql.StartsWith("SELECT * FROM tShop"))
                {
                    var shops = Columns("kShop", "cName");
                    shops.Rows.Add(2, "Webshop");
                    shops.Rows.Add(3, "Zweitshop");
                    return shops;
                }
                // Any other statement, including the DELETEs and the other INSERTs, gets no rows
                // back.
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The column type follows the first letter: names starting with "c" become strings, and
        /// all others ints, including the b and f columns.
        /// </summary>
        private static DataTable Columns(params string[] names)
        {
            var table = new DataTable();
            foreach (string name in names)
                table.Columns.Add(name, name.StartsWith("c") ? typeof(string) : typeof(int));
            return table;
        }

        /// <summary>
        /// The real data, language, price and shop services over the record classes, plus a
        /// substituted validator with no configured answers.
        /// </summary>
        private static KonfigitemBusinessService Service()
        {
            return new KonfigitemBusinessService(new KonfigitemDataService(new dbKonfigitem()), new KonfigitemSpracheService(new dbKonfigitemsprache()),
                new KonfigitemPreisService(), new KonfigshopService(), Substitute.For<IKonfigitemValidator>());
        }

        /// <summary>
        /// A component of group 4 with sort 2 and two language names. Under key 0 of PriceItems it
        /// has one price row for customer group 1 and tax class 1, with normal net 5 and special
        /// net 1.5. kArtikel 0 gives it no article.
        /// </summary>
        private static KonfigitemData Komponente(int kArtikel, bool bName, bool bPreis)
        {
            var data = new KonfigitemData { kKonfiggruppe = 4, kArtikel = kArtikel, bName = bName, bPreis = bPreis, nSort = 2 };
            data.LangItems.Add(new LangItem(1, "Gravur", "Ihr Text"));
            data.LangItems.Add(new LangItem(2, "Engraving", "Your text"));
            data.PriceItems[0] = new List<PreisItemKonfig> { new PreisItemKonfig { kKundengruppe = 1, kSteuerklasse = 1, nTyp = 0, fVKNetto = 5, fSpezialNetto = 1.5 } };
            return data;
        }

        [Test]
        public void SaveKonfigitem_ANewComponentWithoutArticle_GetsItsNamesAndOwnPrice_AndTheGroupIsLinkedToEveryShop()
        {
            int kKonfigitem = Service().SaveKonfigitem(Komponente(0, false, false), false);

            Assert.That(kKonfigitem, Is.EqualTo(40));
            Assert.That(fake.Inserted("tKonfigitem", "nPosTyp"), Is.EqualTo(1), "a component without an article is a free position");
            // The old names are deleted by the new key 40 before the two names are inserted; the
            // insert checked next is expected to hold the second name.
            Assert.That(fake.Sent("DELETE FROM tKonfigitemsprache").Single()["@kKonfigitem"], Is.EqualTo(40));
            Assert.That(fake.Sent("INSERT INTO tKonfigitemsprache").Count, Is.EqualTo(2));
            Assert.That(fake.Inserted("tKonfigitemsprache", "cName"), Is.EqualTo("Engraving"));
            Assert.That(fake.Sent("DELETE FROM tKonfigitempreis").Single()["@kKonfigitem"], Is.EqualTo(40));
            // Without bPreis, the component's own net price 5 is stored, not the special 1.5.
            Assert.That(fake.Inserted("tKonfigitempreis", "fPreis"), Is.EqualTo(5.0));
            // The shop links are rebuilt for the whole group 4: one delete, then one insert for
            // each shop that tShop returns.
            Assert.That(fake.Sent("DELETE FROM tKonfiggruppeShop").Single()["@kKonfiggruppe"], Is.EqualTo(4));
            Assert.That(fake.Sent("INSERT INTO tKonfiggruppeShop").Count, Is.EqualTo(2));
            // The values are compared as invariant strings, so the check does not depend on their
            // stored types; the expected row is group 4, shop 3, cInet Y.
            Assert.That(new[] { fake.Inserted("tKonfiggruppeShop", "kKonfiggruppe"), fake.Inserted("tKonfiggruppeShop", "kShop"), fake.Inserted("tKonfiggruppeShop", "cInet") }
                .Select(v => System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)), Is.EqualTo(new[] { "4", "3", "Y" }));
        }

        [Test]
        public void SaveKonfigitem_AComponentNamedAfterItsArticle_KeepsNoNamesOfItsOwn_AndTakesTheSurchargeOnTheArticlesPrice()
        {
            Service().SaveKonfigitem(Komponente(11, true, true), false);

            Assert.That(fake.Inserted("tKonfigitem", "nPosTyp"), Is.EqualTo(0));
            // The names are still deleted once, but none are inserted, since a component with
            // bName set keeps no names of its own.
            Assert.That(fake.Sent("DELETE FROM tKonfigitemsprache").Count, Is.EqualTo(1));
            Assert.That(fake.Sent("INSERT INTO tKonfigitemsprache"), Is.Empty);
            // With bPreis set, the special net 1.5 is stored as the surcharge.
            Assert.That(fake.Inserted("tKonfigitempreis", "fPreis"), Is.EqualTo(1.5));
        }

        [Test]
        public void EditKomponenteView_AGrossPriceEnteredAfterChoosingAnotherTaxClass_IsTakenNetAtThatClassesRate()
        {
            // Class 1 (19 %) is the standard one; the user picks class 2 (7 %) and enters 107.00 gross for the one customer group.
            var steuern = Substitute.For<ISteuerermittlungService>();
            steuern.GetSteuerklassen().Returns(new[] { new Steuerklasse { SteuerklasseKey = new SteuerklasseKey(1), Steuerklassename = "Normal", IstStandard = true },
                new Steuerklasse { SteuerklasseKey = new SteuerklasseKey(2), Steuerklassename = "Ermäßigt" } });
            var ermittlung = Substitute.For<ISteuerermittlung>();
            // The rate depends on the key: 7 for class 2 and 19 for any other class.
            ermittlung.GetSteuersatzOnly(Arg.Any<SteuerklasseKey>()).Returns(call => call.Arg<SteuerklasseKey>().kSteuerklasse == 2 ? 7m : 19m);
            steuern.CreateSteuerermittlungForCurrentUser().Returns(ermittlung);
            var gruppen = Substitute.For<IKundenGruppenRepository>();
            // One customer group for any shop, so the price list has exactly one row.
            gruppen.GetKundenGruppen(Arg.Any<ShopKey>()).Returns(new[] { new KundenGruppenObject(1, "Endkunden", null) });
            // Starts the core so that DiContainer exists; LoadModules then registers both
            // substitutes as singletons for the dialog.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new Dienste(registrar => { registrar.AddSingleton(steuern); registrar.AddSingleton(gruppen); }) });
            try
            {
                using var dialog = new EditKomponenteView(4);
                // Reads a private field of the dialog by name. A name that does not match makes
                // GetField return null, and the call then throws.
                T Feld<T>(string name) => (T)typeof(EditKomponenteView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                // The dialog is never shown, so LoadData is invoked directly to fill the tax
                // classes and the price list.
                typeof(EditKomponenteView).GetMethod("LoadData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                // The expected result below holds only if the second entry is class 2 at 7 %.
                Feld<System.Windows.Forms.ComboBox>("cbTaxType").SelectedIndex = 1;
                var zeile = Feld<System.Windows.Forms.ListView>("lvPrice").Items[0];
                // Simulates the end of an edit in column 1 of the first row with the text 107, as
                // the list view's event would report it.
                typeof(EditKomponenteView).GetMethod("lvPrice_SubItemEndEditing", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, new privaNix.SubItemEndEditingEventArgs(zeile, 1, "107", false) });

                // 107 gross at 7 % gives 107 / 1.07 = 100 net; at the standard 19 % it would be
                // about 89.92.
                Assert.That(((PreisItemKonfig)zeile.Tag).fVKNetto, Is.EqualTo(100.0).Within(0.001));
            }
            finally
            {
                // Registers the program's own implementations again, so that fixtures running
                // after this one do not get the substitutes.
                DiContainer.Instance.LoadModules(new[] { new Dienste(registrar =>
                {
                    registrar.RegisterTypeInstance<ISteuerermittlungService, CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuern.SteuerermittlungService>();
                    registrar.RegisterTypeInstance<IKundenGruppenRepository, KundenGruppenRepository>();
                }) });
            }
        }

        /// <summary>
        /// Registers whatever the given delegate registers; it swaps services into the container
        /// and back again.
        /// </summary>
        private sealed class Dienste : ModuleBase
        {
            private readonly System.Action<ITypeRegistrar> _registrieren;

            public Dienste(System.Action<ITypeRegistrar> registrieren) => _registrieren = registrieren;

            public override void Configure(ITypeRegistrar typeRegistrar) => _registrieren(typeRegistrar);
        }
    }
}
