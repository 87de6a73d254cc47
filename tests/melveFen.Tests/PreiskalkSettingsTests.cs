/*
 * Tests the static price calculation in PreiskalkSettings: modifier rows ("ab", operator, value)
 * taken from a ListView, the operators, and the rounding kinds chosen through PreisBis100. SetUp
 * re-initialises the static settings before each test, since every test changes them. The last
 * test drives the price form's save handler by reflection against a FakeConnection whose price
 * UPDATE throws, and checks the error box and that the thread's culture is still de-DE. Container
 * modules, connection factories, the column cache and the culture are restored in finally.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Preiskalkulation;
using melveFen.Forms.Preiskalkulationslogbuch;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    [TestFixture]
    public class PreiskalkSettingsTests
    {
        /// <summary>
        /// Puts the given message and logbook services into the container as singletons.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;
            private readonly IPreiskalkulationLogbuchService _logbuch;

            public TestModule(IMessageWindowService messages, IPreiskalkulationLogbuchService logbuch)
            {
                _messages = messages;
                _logbuch = logbuch;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
                typeRegistrar.AddSingleton(_logbuch);
            }
        }

        /// <summary>The modifier list as the price calculation form fills it: "ab", operator, value.</summary>
        private static ListView Modifikatoren(params string[][] aZeilen)
        {
            var lvModifikatoren = new ListView();
            foreach (string[] aZeile in aZeilen)
            {
                // Each string array becomes one item: first the range start, then the operator,
                // then the value.
                lvModifikatoren.Items.Add(new ListViewItem(aZeile));
            }

            return lvModifikatoren;
        }

        [SetUp]
        public void NeueKalkulation()
        {
            // The settings are static, so each test starts from a fresh Init instead of the
            // previous test's modifiers and rounding kind.
            PreiskalkSettings.Init(PreiskalkulationModus.Normal, "12,15");
        }

        [Test]
        public void KalkulierePreis_TakesTheModifierOfThePriceRangeThenSmoothsByTheRangeOfTheResult()
        {
            // Unsorted as after editing; the unreadable row does not count.
            PreiskalkSettings.InitModifikatoren(Modifikatoren(new[] { "100", "-%", "10" }, new[] { "0", "+", "2" }, new[] { "x", "=", "1" }));
            PreiskalkSettings.PreisBis100 = 7;

            // 50 lies in the range from 0: 50 + 2 = 52, and rounding kind 7 gives 52.99.
            Assert.That(PreiskalkSettings.KalkulierePreis(50), Is.EqualTo(52.99).Within(1e-9));
            // 200 lies in the range from 100: 200 − 10 % = 180. The result comes back unchanged,
            // so kind 7 is not applied to it.
            Assert.That(PreiskalkSettings.KalkulierePreis(200), Is.EqualTo(180).Within(1e-9));
            // 5 + 2 = 7, and with bGlaetten false no rounding follows.
            Assert.That(PreiskalkSettings.KalkulierePreis(5, bGlaetten: false), Is.EqualTo(7).Within(1e-9));
        }

        /// <summary>
        /// Price 10 with value 2.5: add, subtract, multiply, divide, add 2.5 %, take off 2.5 %, or
        /// replace the price with 2.5.
        /// </summary>
        [TestCase("+", 12.5)]
        [TestCase("-", 7.5)]
        [TestCase("X", 25)]
        [TestCase("/", 4)]
        [TestCase("+%", 10.25)]
        [TestCase("-%", 9.75)]
        [TestCase("=", 2.5)]
        public void KalkulierePreis_AppliesEachOperator(string cOperator, double fErwartet)
        {
            PreiskalkSettings.InitModifikatoren(Modifikatoren(new[] { "0", cOperator, "2.5" }));

            Assert.That(PreiskalkSettings.KalkulierePreis(10), Is.EqualTo(fErwartet).Within(1e-9));
        }

        /// <summary>
        /// Worked rounding per kind. Kind 1: .49 or .99. Kind 2: .5 or the next whole number. Kind
        /// 3: up to whole. Kind 4: one decimal. Kind 5: nearest .05. Kind 6: .95. Kind 7: .99.
        /// </summary>
        [TestCase(1, 12.30, 12.49)]
        [TestCase(1, 12.60, 12.99)]
        [TestCase(2, 12.30, 12.5)]
        [TestCase(2, 12.60, 13)]
        [TestCase(3, 12.50, 13)]
        [TestCase(4, 12.34, 12.3)]
        [TestCase(5, 12.34, 12.35)]
        [TestCase(6, 12.30, 12.95)]
        [TestCase(7, 12.30, 12.99)]
        public void KalkulierePreis_SmoothsByTheChosenKind(int nGlaettung, double fPreis, double fErwartet)
        {
            // No modifiers, so only the rounding changes the price.
            PreiskalkSettings.InitModifikatoren(Modifikatoren());
            PreiskalkSettings.PreisBis100 = nGlaettung;

            Assert.That(PreiskalkSettings.KalkulierePreis(fPreis), Is.EqualTo(fErwartet).Within(1e-9));
        }

        [Test]
        public void Speichern_APriceThatCannotBeWritten_GivesTheUserHisCultureBack()
        {
            // The article's price write fails; a tax rate and a customer group are there, nothing else.
            var fake = new FakeConnection((sql, parameter) => sql.StartsWith("UPDATE", StringComparison.Ordinal)
                ? throw new InvalidOperationException("Schreiben fehlgeschlagen")
                : sql.Contains("tSteuersatz") ? FakeConnection.Row("n", 1)
                : sql.Contains("from tKundenGruppe") ? FakeConnection.Row("cName", "Endkunden", "kKundenGruppe", 1)
                : sql == "SELECT TOP 0 * FROM tArtikel" ? FakeConnection.Row("kArtikel", 1, "fVKNetto", 0.0) : null);
            // The record layer keeps a table's columns for the whole run: tArtikel has this fake's while the test runs.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Removed now so that tArtikel's columns are read from the fake, and again in finally
            // so that later tests do not keep the fake's columns.
            lock (spalten)
                spalten.Remove("tArtikel");
            var verbindung = DB.Verbindung;
            var factory = DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var messages = Substitute.For<IMessageWindowService>();
            // Every Yes/No question is answered Yes, so the save goes on to write the price.
            messages.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), Arg.Any<bool>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            // The thread's culture is saved before the test sets de-DE, and finally puts it back.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(messages, Substitute.For<IPreiskalkulationLogbuchService>()) });
            DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // The record layer's connections also run on the fake, without a real database behind
            // it.
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (var form = new PreiskalkulationGUI("1", "1"))
                {
                    // Sets the target price that the save writes.
                    PreiskalkSettings.cPreisNeu = "Wawi_0";
                    // A preview row as the calculation leaves it.
                    var zeile = new DBObjekt();
                    foreach (var (cSpalte, oWert) in new (string, object)[] { ("kArtikel", 1), ("cArtNr", "A-1"), ("cSellerSKU", ""), ("cName", "Tasse"),
                        ("fSteuerfaktor", "1.19"), ("fPreisNeu", "11.90"), ("cPreisNeuName", "Brutto-VK"), ("cPreisNeuWaehrung", "EUR"),
                        ("fPreisAltSave", "9.90"), ("cPreisAltName", "Brutto-VK"), ("cDifferenz", "2.00") })
                        zeile.set(cSpalte, oWert);
                    // The preview list is private, so the row is added through reflection.
                    var vorschau = (ListView)typeof(PreiskalkulationGUI).GetField("lvVorschau", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    vorschau.Items.Add(new ListViewItem("1") { Tag = zeile });

                    // The click handler is called directly with the form as sender; no message
                    // loop is needed.
                    typeof(PreiskalkulationGUI).GetMethod("btnSpeichern_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

                    // Exactly one error box with only an OK button, whose text includes the
                    // exception's message.
                    messages.Received(1).ShowMessage(Arg.Is<string>(m => m.Contains("Schreiben fehlgeschlagen")), null, MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                    // The failed write still leaves the user's culture in place.
                    Assert.AreEqual("de-DE", Thread.CurrentThread.CurrentCulture.Name);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
                lock (spalten)
                    spalten.Remove("tArtikel");
                DB.Verbindung = verbindung;
                DB.DatabaseConnectionFactory = factory;
                DbConnectionManager.ConnectionFactory = verbindungen;
                // Registers the real message and logbook services again in the shared container.
                DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService(), new PreiskalkulationLogbuchService()) });
            }
        }
    }
}
