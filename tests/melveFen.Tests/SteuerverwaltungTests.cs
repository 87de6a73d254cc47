/*
 * Drives the tax class, tax key and tax settings dialogs end to end. SetUp starts the core and
 * loads a module that puts a substituted connection and message service into the container. The
 * dialogs that CppConnector opens then read their rows from stubbed queries and write to a
 * connection whose calls the tests verify afterwards. Bedienen hooks Application.Idle to find the
 * shown dialog, works its controls through Feld, Waehle and Speichern, and closes it so the
 * opening call returns. Two tests drive the managing classes directly instead of their forms, and
 * Wert reads the parameter objects handed to the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using melveFen.Forms.Steuerverwaltung;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views;
using melveFen.WawiKern;
using NSubstitute;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The tax management's dialogs as the core's container opens them (036 CYLATRO_Steuerverwaltung,
    /// …Steuerklassenverwaltung, …Steuerschluesselverwaltung through CppConnector), on a faked connection to SQL Server:
    /// each test works the dialog from Application.Idle and checks what reaches the database.
    /// </summary>
    [TestFixture]
    public class SteuerverwaltungTests
    {
        /// <summary>
        /// A fresh substitute for each test. Every dialog reaches it through the factory registered
        /// in SetUp, so the Received checks see all of its calls.
        /// </summary>
        private IDatabaseConnection _connection;
        private IMessageWindowService _messages;

        /// <summary>
        /// Registers the given message service and connection factory as container singletons.
        /// SetUp loads it with the fakes, and TearDown loads it with the program's own services.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;
            /// <summary>
            /// Kept as a factory rather than a connection: the lambda in SetUp reads _connection
            /// each time it is called, so it always hands out the current test's substitute.
            /// </summary>
            private readonly Func<IDatabaseConnection> _connectionFactory;

            public TestModule(IMessageWindowService messages, Func<IDatabaseConnection> connectionFactory)
            {
                _messages = messages;
                _connectionFactory = connectionFactory;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
                typeRegistrar.AddSingleton(_connectionFactory);
            }
        }

        [SetUp]
        public void SetUp()
        {
            _connection = Substitute.For<IDatabaseConnection>();
            // Batched statements then run on the same substitute and count toward the same
            // Received checks.
            _connection.BeginBatch().Returns(_connection);
            _messages = Substitute.For<IMessageWindowService>();
            // Starts the core with its container before the test module is loaded into that
            // container.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages, () => _connection) });
        }

        [TearDown]
        public void TearDown()
        {
            // The program's own message windows and connections again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[]
            {
                new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService(), () => DbConnectionManager.Current.GetDatabaseConnection()),
            });
        }

        /// <summary>Runs <paramref name="work"/> on the shown dialog while <paramref name="open"/> opens it; fails after 30 s.</summary>
        private static void Bedienen<T>(Action open, Action<T> work) where T : Form
        {
            // Set only by the timer, when the dialog was not worked within the interval.
            var abgelaufen = false;
            EventHandler idle = null;
            // Idle fires whenever the message loop that open runs has nothing to do. The handler
            // waits until a visible dialog of type T exists.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unhooked before work runs, so a later idle event does not work the same dialog a
                // second time.
                Application.Idle -= idle;
                work(form);
                // Closing the dialog ends the loop that open runs, which lets open return. A
                // dialog that work has already hidden is left as it is.
                if (form.Visible)
                    form.Close();
            };
            // A Windows Forms timer, so Tick runs on this thread inside the same message loop as
            // the dialog.
            using (var timer = new Timer { Interval = 30000 })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    abgelaufen = true;
                    // Closes every dialog of type T, so open returns even when the idle handler
                    // never found a visible one.
                    foreach (var form in Application.OpenForms.OfType<T>().ToList())
                        form.Close();
                };
                Application.Idle += idle;
                timer.Start();
                try
                {
                    // Expected to block in its own message loop, as a modal dialog does. Without
                    // such a loop neither Idle nor the timer's Tick would run.
                    open();
                }
                finally
                {
                    // Also unhooked here, for the case where no visible dialog was ever found.
                    Application.Idle -= idle;
                }
            }

            Assert.That(abgelaufen, Is.False, typeof(T).Name + " was not worked within 30 s");
        }

        /// <summary>
        /// Searches nested controls as well. Single throws when no control or more than one control
        /// has that name.
        /// </summary>
        private static TControl Feld<TControl>(Form form, string name) where TControl : Control => (TControl)form.Controls.Find(name, true).Single();

        private static void Waehle(Form form, string liste, object zeile) =>
            Feld<CYLATRO.Common.Forms.ListView.DataListView>(form, liste).SelectedItem = zeile;

        /// <summary>
        /// Clicks the dialog's accept button. This throws when the dialog has no accept button or
        /// it is not a Button.
        /// </summary>
        private static void Speichern(Form form) => ((Button)form.AcceptButton).PerformClick();

        /// <summary>
        /// Reads one property by name from a parameter object the connection received, through
        /// reflection. It throws when the object has no such property.
        /// </summary>
        private static object Wert(object parameters, string name) => parameters.GetType().GetProperty(name).GetValue(parameters);

        [Test]
        public void Steuerklassenverwaltung_CreatesTheNewClass_AndDeletesTheRemovedOne()
        {
            // The list query answers with two classes, class 1 being the standard one. The INSERT
            // answers 3 as the new class's key.
            _connection.Query<SteuerklassenverwaltungViewModel>(Arg.Is<string>(sql => sql.Contains("FROM dbo.tSteuerklasse")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<SteuerklassenverwaltungViewModel>
                {
                    new SteuerklassenverwaltungViewModel { Id = 1, Name = "normal", Typ = TaxType.Standard, Standard = true },
                    new SteuerklassenverwaltungViewModel { Id = 2, Name = "ermäßigt", Typ = TaxType.Reduced },
                });
            _connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerklasse")), Arg.Any<object>(), Arg.Any<int?>()).Returns(3);

            Bedienen<SteuerklassenverwaltungForm>(() => CppConnector().SteuerklassenverwaltungShow(), form =>
            {
                var liste = Feld<CYLATRO.Common.Forms.ListView.DataListView>(form, "lvSteuerklassen");
                // Class 2 is chosen and deleted, which leaves the standard class 1 untouched.
                Waehle(form, "lvSteuerklassen", liste.Objects.Cast<SteuerklassenverwaltungViewModel>().Single(k => k.Id == 2));
                Feld<Button>(form, "btnLoeschen").PerformClick();
                Feld<Button>(form, "btnAnlegen").PerformClick();
                Feld<TextBox>(form, "tbName").Text = "Nullsatz";
                Speichern(form);
            });

            // Only class 2 is deleted. The new class is inserted as Nullsatz and is not the
            // standard (IsStandard 0), and since class 1 was never changed no UPDATE is sent.
            _connection.Received(1).ExecuteNonQuery("DELETE FROM dbo.tSteuerklasse WHERE kSteuerklasse = @Id", Arg.Is<object>(p => (int)Wert(p, "Id") == 2), Arg.Any<int?>());
            _connection.Received(1).ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerklasse")),
                Arg.Is<object>(p => (string)Wert(p, "Name") == "Nullsatz" && (int)Wert(p, "IsStandard") == 0), Arg.Any<int?>());
            _connection.DidNotReceive().ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE")), Arg.Any<object>(), Arg.Any<int?>());
        }

        [Test]
        public void Steuerklassenverwaltung_KeepsTheStandardClass_OneClassPerType_AndSavesNothingWithoutAStandardClass()
        {
            // Works the managing class without its form and fills its list by hand, so nothing is
            // read from the connection.
            var verwaltung = new Steuerklassenverwaltung(() => _connection, _messages);
            var normal = new SteuerklassenverwaltungViewModel { Id = 1, Name = "normal", Typ = TaxType.Standard, Standard = true };
            var ermaessigt = new SteuerklassenverwaltungViewModel { Id = 2, Name = "ermäßigt", Typ = TaxType.Reduced };
            verwaltung.Steuerklassen.Add(normal);
            verwaltung.Steuerklassen.Add(ermaessigt);

            // Refused, because class 1 is the standard class.
            Assert.That(verwaltung.Loeschen(normal), Is.False);
            // Refused, because class 1 already has the type Standard. TaxType.None is accepted in
            // the next step.
            Assert.That(verwaltung.TypSetzen(ermaessigt, TaxType.Standard), Is.False);
            Assert.That(verwaltung.TypSetzen(ermaessigt, TaxType.None), Is.True);
            // With no standard class left, saving is refused. Once class 2 is made standard, class
            // 1 may be deleted.
            normal.Standard = false;
            Assert.That(verwaltung.Speichern(), Is.False);
            verwaltung.AlsStandardSetzen(ermaessigt);
            Assert.That(verwaltung.Loeschen(normal), Is.True);

            Assert.That(verwaltung.Steuerklassen, Is.EqualTo(new[] { ermaessigt }));
            Assert.That(ermaessigt.Typ, Is.EqualTo(TaxType.None));
            // Three warnings, as many as the refused steps above, and nothing is written.
            _messages.Received(3).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, MessageBoxIcon.Warning, false);
            _connection.DidNotReceiveWithAnyArgs().ExecuteNonQuery(default(string), default(object), default(int?));
        }

        [Test]
        public void Steuerschluesselverwaltung_SavesTheChangedAndTheNewKey()
        {
            // A single key, 7, which the dialog edits. The INSERT for the added key answers 8.
            _connection.Query<SteuerschluesselverwaltungViewModel>(Arg.Is<string>(sql => sql.Contains("FROM dbo.tSteuerschluessel")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<SteuerschluesselverwaltungViewModel>
                {
                    new SteuerschluesselverwaltungViewModel { Id = 7, Nummer = 9, Name = "USt 19 %", Buchungskonto = "8400" },
                });
            _connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerschluessel")), Arg.Any<object>(), Arg.Any<int?>()).Returns(8);

            Bedienen<SteuerschluesselverwaltungForm>(() => CppConnector().SteuerschluesselverwaltungShow(), form =>
            {
                var liste = Feld<CYLATRO.Common.Forms.ListView.DataListView>(form, "lvSteuerschluessel");
                Waehle(form, "lvSteuerschluessel", liste.Objects.Single());
                Feld<TextBox>(form, "tbBuchungskonto").Text = "8401";
                // A key is added after key 7's account was changed, so the save has to carry both.
                Feld<Button>(form, "btnHinzufuegen").PerformClick();
                Feld<TextBox>(form, "tbNummer").Text = "2";
                Feld<TextBox>(form, "tbName").Text = "USt 7 %";
                Feld<TextBox>(form, "tbBuchungskonto").Text = "8300";
                Speichern(form);
            });

            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE dbo.tSteuerschluessel SET nNummer = @Number, cName = @Name, cSachkonto = @GeneralLedgerAccount")),
                Arg.Is<object>(p => (int)Wert(p, "Id") == 7 && (string)Wert(p, "GeneralLedgerAccount") == "8401"), Arg.Any<int?>());
            _connection.Received(1).ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerschluessel")),
                Arg.Is<object>(p => (int?)Wert(p, "Number") == 2 && (string)Wert(p, "Name") == "USt 7 %" && (string)Wert(p, "GeneralLedgerAccount") == "8300"), Arg.Any<int?>());
        }

        /// <summary>
        /// Answers every Query&lt;Zeile&gt; whose SQL contains sqlTeil with the given rows.
        /// </summary>
        private void Zeilen(string sqlTeil, params Steuerverwaltung.Zeile[] zeilen) =>
            _connection.Query<Steuerverwaltung.Zeile>(Arg.Is<string>(sql => sql.Contains(sqlTeil)), Arg.Any<object>(), Arg.Any<int?>()).Returns(zeilen.ToList());

        /// <summary>
        /// Sets up firm 1 in DE and two zones of firm firmaDerZonen. Zone 10 (Inland, DE) has rates
        /// for both classes, while zone 11 (EU, AT) has one only for class 1. Zone 11's rate 102
        /// has one assignment, to product group 8.
        /// </summary>
        private void Steuereinstellungen(int firmaDerZonen)
        {
            Zeilen("FROM dbo.tFirma", new Steuerverwaltung.Zeile { Firma = 1, Name = "Muster GmbH", Land = "DE", UstId = "DE123" });
            Zeilen("FROM dbo.tLand", new Steuerverwaltung.Zeile { Iso = "DE", Name = "Deutschland" }, new Steuerverwaltung.Zeile { Iso = "AT", Name = "Österreich" },
                new Steuerverwaltung.Zeile { Iso = "FR", Name = "Frankreich" });
            Zeilen("FROM dbo.tSteuerklasse", new Steuerverwaltung.Zeile { Id = 1, Name = "normal" }, new Steuerverwaltung.Zeile { Id = 2, Name = "ermäßigt" });
            // The trailing space keeps this pattern from also matching FROM dbo.tSteuerzoneLand.
            // The same holds below for tSteuersatz against tSteuersatzZuordnung.
            Zeilen("FROM dbo.tSteuerzone ", new Steuerverwaltung.Zeile { Id = 10, Firma = firmaDerZonen, Name = "Inland", Iso = "DE" },
                new Steuerverwaltung.Zeile { Id = 11, Firma = firmaDerZonen, Name = "EU", Iso = "DE" });
            Zeilen("FROM dbo.tSteuerzoneLand", new Steuerverwaltung.Zeile { Steuerzone = 10, Iso = "DE" }, new Steuerverwaltung.Zeile { Steuerzone = 11, Iso = "AT" });
            Zeilen("FROM dbo.tSteuersatz ",
                new Steuerverwaltung.Zeile { Id = 100, Steuerzone = 10, Steuerklasse = 1, Satz = 19m, Schluessel = 3, SchluesselIG = 4, SchluesselDrittland = 5, SchluesselReverseCharge = 6 },
                new Steuerverwaltung.Zeile { Id = 101, Steuerzone = 10, Steuerklasse = 2, Satz = 7m, Schluessel = 3, SchluesselIG = 4, SchluesselDrittland = 5, SchluesselReverseCharge = 6 },
                new Steuerverwaltung.Zeile { Id = 102, Steuerzone = 11, Steuerklasse = 1, Satz = 20m, Schluessel = 3, SchluesselIG = 4, SchluesselDrittland = 5, SchluesselReverseCharge = 6 });
            Zeilen("FROM dbo.tSteuersatzZuordnung", new Steuerverwaltung.Zeile { Steuersatz = 102, Warengruppe = 8, Versandart = 0, Positionstyp = 1 });
        }

        [Test]
        public void Steuerverwaltung_MarksTheIncompleteSettings_AndSavesTheZonesAsTheyAreLeft()
        {
            Steuereinstellungen(1);
            // Answers exactly this statement, which lists the stored zone keys, with 10 and 11.
            _connection.Query<int>("SELECT kSteuerzone FROM dbo.tSteuerzone", Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<int> { 10, 11 });
            int[] marken = null;
            string[] knoten = null;

            Bedienen<SteuerverwaltungVerkaufForm>(() => CppConnector().SteuerverwaltungShow(), form =>
            {
                var baum = Feld<TreeView>(form, "tvSteuereinstellungen");
                var firma = baum.Nodes.Cast<TreeNode>().Single();
                knoten = new[] { firma.Text }.Concat(firma.Nodes.Cast<TreeNode>().Select(zone => zone.Text)).ToArray();
                marken = new[] { firma.ImageIndex }.Concat(firma.Nodes.Cast<TreeNode>().Select(zone => zone.ImageIndex)).ToArray();
                // In zone EU the third country in the list, FR, is checked. Then zone Inland is
                // deleted before saving.
                baum.SelectedNode = firma.Nodes[1];
                Feld<CheckedListBox>(form, "clbLaender").SetItemChecked(2, true);
                baum.SelectedNode = firma.Nodes[0];
                Feld<Button>(form, "btnLoeschen").PerformClick();
                Speichern(form);
            });

            // The firm lacks a country (2 of 3), the zone EU the rate of a tax class.
            Assert.That(knoten, Is.EqualTo(new[] { "Muster GmbH (Deutschland, DE123)", "Inland", "EU" }));
            Assert.That(marken, Is.EqualTo(new[] { 1, 0, 1 }));
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE dbo.tSteuerzone SET cName = @Name")),
                Arg.Is<object>(p => (int)Wert(p, "Id") == 11 && (string)Wert(p, "Name") == "EU"), Arg.Any<int?>());
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerzoneLand")),
                Arg.Is<object>(p => (int)Wert(p, "Id") == 11 && (string)Wert(p, "CountryIso") == "FR"), Arg.Any<int?>());
            // AT, already stored for zone 11, is written again together with the newly checked FR.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuerzoneLand")),
                Arg.Is<object>(p => (int)Wert(p, "Id") == 11 && (string)Wert(p, "CountryIso") == "AT"), Arg.Any<int?>());
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("DELETE FROM dbo.tSteuerzone WHERE kSteuerzone = @Id")),
                Arg.Is<object>(p => (int)Wert(p, "Id") == 10), Arg.Any<int?>());
            // The assignment of rate 102 is written as well, although this test never touched it.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tSteuersatzZuordnung")),
                Arg.Is<object>(p => (int)Wert(p, "RateId") == 102 && (int)Wert(p, "ProductGroupId") == 8), Arg.Any<int?>());
        }

        [Test]
        public void Steuerverwaltung_HangsTheZonesOfAMissingFirmUnderKey0_WhichStays_KeepsTheirFirm_AndGivesANewZoneARateForEachClass()
        {
            // The zones belong to firm 7, which tFirma does not hold.
            Steuereinstellungen(7);
            var verwaltung = new Steuerverwaltung(() => _connection, _messages);
            verwaltung.Laden();
            // The zones of the missing firm hang under a firm node with key 0, next to the node of
            // firm 1.
            var standard = verwaltung.Knoten.Single(knoten => knoten.IstFirma && knoten.Firma.InternerFirmenschluessel == 0);
            var muster = verwaltung.Knoten.Single(knoten => knoten.IstFirma && knoten.Firma.InternerFirmenschluessel == 1);

            Assert.That(verwaltung.Steuerzonen(standard).Select(zone => zone.Title), Is.EqualTo(new[] { "Inland", "EU" }));
            // The key-0 node cannot be deleted.
            Assert.That(verwaltung.Loeschen(standard), Is.False);
            var neu = verwaltung.SteuerzoneAnlegen(muster);
            // A new zone gets one rate for each tax class, in the order 1 then 2.
            Assert.That(neu.Steuerzone.Steuersaetze.Select(satz => satz.Steuerklasse), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(neu.IsValid, Is.False, "a new zone's rates have no tax keys");
            // Deleting the node of firm 1 is allowed and removes its zones with it. Here that is
            // only the new, unsaved one.
            Assert.That(verwaltung.Loeschen(muster), Is.True);
            Assert.That(verwaltung.Steuerzonen(muster), Is.Empty);
            verwaltung.Speichern();

            // The zones keep their firm 7, which tFirma no longer holds.
            _connection.Received(2).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE dbo.tSteuerzone SET cName = @Name")), Arg.Any<object>(), Arg.Any<int?>());
            // There are two zone updates, for the two stored zones, and no statement sets kFirma.
            _connection.DidNotReceive().ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("kFirma =")), Arg.Any<object>(), Arg.Any<int?>());
            _messages.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }

        /// <summary>
        /// The connector's Instance, through which the tests open the dialogs the way the core
        /// does.
        /// </summary>
        private static melveFen.Classes.CppConnector.CppConnector CppConnector() => melveFen.Classes.CppConnector.CppConnector.Instance;
    }
}
