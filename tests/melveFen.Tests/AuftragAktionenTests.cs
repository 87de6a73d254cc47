/*
 * Drives the sales area's order actions and the shipping window's pick and delivery controllers
 * against one FakeConnection. Its callback answers each SQL statement by prefix and records every
 * statement with its parameters. SetUp replaces the connection, the database connection factory
 * and the connection manager, logs in user 5, runs the start and loads TestModule so the actions
 * show their messages through an NSubstitute substitute. SetUp then clears the recorded
 * statements, so that Gesendet sees only what the action sends. Modal dialogs are operated through
 * MitDialog from Application.Idle. TearDown puts the real factories, the column cache, the rights
 * and the message service back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Editors.Adresse;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Versandinfo;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Wawi.Verkaufsverwaltung.BearbeiterWechseln;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.Forms.Versand.Auslieferung;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Tests
{
    /// <summary>
    /// The orders' actions of the sales area (<see cref="AuftragActionService" />, built as the area's window builds it) on
    /// the start's container: editing an order's address, its shipping information, delivering; and the shipping window's picking
    /// of orders and delivering of a pick list.
    /// </summary>
    [TestFixture]
    public class AuftragAktionenTests
    {
        /// <summary>
        /// Shared by every test. Its Statements hold each sent SQL text with its parameter
        /// dictionary, in sending order, and Inserted reads a column value written to a table.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Created fresh for each test and reset in TearDown.
        /// </summary>
        private Verbindungsstand _stand;
        /// <summary>
        /// The factory found before SetUp replaces it, so that TearDown can restore it.
        /// </summary>
        private Func<string, IDatabaseConnection> _dbFactory;
        /// <summary>
        /// Read by the fake's rights query each time it runs. A test that assigns new rights also
        /// calls Rechte.Instance.ClearRechte so that the next check queries again.
        /// </summary>
        private BenutzerRecht[] _rechte;
        private IMessageWindowService _messages;
        /// <summary>
        /// The cLagerAktiv value of article 500: "Y" by default, "N" in the test that delivers a
        /// non-stock article.
        /// </summary>
        private string _lagerAktiv;
        /// <summary>
        /// When it is set, the fake reports an existing delivery note of order 9 under this number.
        /// With "AU-9-2", the test expects the next note to be "AU-9-3".
        /// </summary>
        private string _lieferscheinNr;

        /// <summary>
        /// Registers the given message service as a singleton. SetUp loads it with the substitute
        /// and TearDown with a real MessageWindowService.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages)
            {
                _messages = messages;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
            }
        }

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _dbFactory = DB.DatabaseConnectionFactory;
            // From here on, every connection made through this factory is an NSubstitute
            // substitute, whose members return default values.
            DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            // The connection string names a data source called fake. The statements themselves go
            // to _fake through DB.Verbindung.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The logged-in user, which the delivery and cancel tests expect as @kBenutzer 5.
            DB.kAngemeldeterBenutzer = 5;
            // The default rights allow order editing only. Each test that needs another right
            // replaces this array.
            _rechte = new[] { BenutzerRecht.VerkaufAuftragAendern };
            _lagerAktiv = "Y";
            _lieferscheinNr = null;
            // The branches are tried top to bottom and the first match answers, so order matters.
            // The user query with WHERE is matched before the exact "SELECT * FROM tBenutzer".
            // Order 8's throwing address query comes before the general one. The "kAuftrag IN"
            // query is matched before the catch-all "SELECT * FROM Verkauf.tAuftrag WHERE" that
            // always returns order 12.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tBenutzer WHERE"))
                    return FakeConnection.Row("kBenutzer", 5, "cName", "Anna", "cLogin", "anna");
                // The users: Anna and Bernd are active, Carl is not.
                if (sql == "SELECT * FROM tBenutzer")
                {
                    // FakeConnection.Row makes the columns from its name/value pairs. Later
                    // Rows.Add calls therefore follow the order kBenutzer, cName, cLogin, nAktiv.
                    var tabelle = FakeConnection.Row("kBenutzer", 6, "cName", "Bernd", "cLogin", "bernd", "nAktiv", 1);
                    tabelle.Rows.Add(5, "Anna", "anna", 1);
                    tabelle.Rows.Add(7, "Carl", "carl", 0);
                    return tabelle;
                }
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    // One row per right in _rechte, read when the query runs rather than when
                    // SetUp runs.
                    foreach (var recht in _rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                // The address tests count these session MERGEs and the matching DELETEs from
                // dbo.tUniqueSession.
                if (sql.TrimStart().StartsWith("MERGE dbo.tUniqueSession"))
                    return FakeConnection.Row("kSession", "3");
                // Order 7's delivery address (nTyp 0) and billing address (nTyp 1); order 8's cannot be read.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragAdresse WHERE kAuftrag") && Equals(parameters["@kAuftrag"], 8))
                    throw new InvalidOperationException("Die Adressen des Auftrags sind gesperrt.");
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragAdresse WHERE kAuftrag"))
                {
                    var tabelle = new DataTable();
                    // Columns added without a type hold strings. The 18 values of each row below
                    // fill these columns in order, and kAuftrag and nTyp come last.
                    foreach (var spalte in new[] { "cFirma", "cZusatz", "cAnrede", "cTitel", "cVorname", "cAdressZusatz", "cBundesland", "cLand", "cISO",
                                 "cTel", "cMobil", "cFax", "cMail", "cUstId", "cName", "cStrasse", "cPLZ", "cOrt" })
                        tabelle.Columns.Add(spalte);
                    tabelle.Columns.Add("kAuftrag", typeof(int));
                    tabelle.Columns.Add("nTyp", typeof(int));
                    tabelle.Rows.Add("", "", "", "", "Max", "", "", "Deutschland", "DE", "", "", "", "", "", "Muster", "Alte Gasse 1", "10115", "Berlin", 7, 0);
                    tabelle.Rows.Add("", "", "", "", "Max", "", "", "Deutschland", "DE", "", "", "", "", "", "Muster", "Hauptstr. 2", "10115", "Berlin", 7, 1);
                    return tabelle;
                }
                // Order 8 is delivered completely (nKomplettAusgeliefert 1), 9 is open.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE kAuftrag IN"))
                {
                    // The first value of kPlattform is "", so the column is a string column. Order
                    // 10's "51" matches the first platform returned by the Amazon platform query.
                    var tabelle = FakeConnection.Row("kAuftrag", 8, "nKomplettAusgeliefert", 1, "cAuftragsNr", "AU-8", "kPlattform", "");
                    tabelle.Rows.Add(9, 0, "AU-9", "");
                    // Order 10 came from Amazon, 11 the procedure refuses.
                    tabelle.Rows.Add(10, 0, "AU-10", "51");
                    tabelle.Rows.Add(11, 0, "AU-11", "");
                    // Order 13 is cancelled.
                    tabelle.Columns.Add("nStorno", typeof(int));
                    tabelle.Rows.Add(13, 0, "AU-13", "", 1);
                    // Keeps only rows whose kAuftrag, compared as text, is among the parameter
                    // values. For example, parameters 10 and 13 leave exactly those two rows.
                    // DataTable.Select returns an array, so removing rows while iterating over it
                    // does not disturb the loop.
                    foreach (DataRow zeile in tabelle.Select().Where(z => !parameters.Values.Select(Convert.ToString).Contains(Convert.ToString(z["kAuftrag"]))))
                        tabelle.Rows.Remove(zeile);
                    return tabelle;
                }
                // Platforms 51 and 61 are Amazon's.
                if (sql.StartsWith("SELECT nPlattform FROM tPlattform WHERE cName LIKE 'Amazon%'"))
                {
                    var tabelle = FakeConnection.Row("nPlattform", 51);
                    tabelle.Rows.Add(61);
                    return tabelle;
                }
                // Only order 11 fails in the cancel procedure. The cancel test expects this
                // exception text after "AU-11: ".
                if (sql.StartsWith("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno") && Equals(parameters["@kAuftrag"], 11))
                    throw new InvalidOperationException("Der Auftrag ist bereits ausgeliefert.");
                // Order 12 is Amazon order 702-1 of the account 7 on Amazon.ca.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE"))
                    return FakeConnection.Row("kAuftrag", 12, "cExterneAuftragsnummer", "702-1", "kPlattform", "61");
                if (sql.StartsWith("SELECT * FROM pf_amazon_bestellung WHERE cOrderId = @cOrderId"))
                    return Equals(parameters["@cOrderId"], "702-1") ? FakeConnection.Row("kAmazonBestellung", 3, "cOrderId", "702-1", "kUser", 7) : null;
                if (sql.StartsWith("SELECT nPlattform FROM dbo.pf_user WHERE kUser"))
                    return FakeConnection.Row("nPlattform", Equals(parameters["@kUser"], 7) ? 61 : 51);
                if (sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform WHERE cName LIKE 'Amazon%'"))
                {
                    var tabelle = FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR");
                    tabelle.Rows.Add(61, "Amazon.ca", "CAD");
                    return tabelle;
                }
                // Order 8 has invoice 40.
                if (sql.StartsWith("SELECT tRechnung.* FROM tRechnung JOIN Verkauf.tAuftragRechnung"))
                    return Equals(parameters["@kAuftrag"], 8) ? FakeConnection.Row("kRechnung", 40) : null;
                // Orders 9 and 13 have 4 of 10 of article 500 delivered (the others have nothing open).
                if (sql.StartsWith("SELECT tbestellpos.*, ISNULL(Geliefert.fAnzahl, 0) AS fAnzahlGeliefert"))
                    return new[] { 9, 13 }.Contains((int)parameters["@kBestellung"]) ? FakeConnection.Row("kBestellPos", 90, "nAnzahl", 10.0, "fAnzahlGeliefert", 4.0, "tArtikel_kArtikel", 500) : null;
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager");
                // The delivery process: order 9 (tBestellung) with position 90 of article 500 (a stock article); the reservation left 6 on
                // pick position 77 (picked, 20) from entry 700 of warehouse 2; the order has no note yet and 6 open.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE [kBestellung]"))
                    return FakeConnection.Row("kBestellung", parameters["@pk0"], "cBestellNr", "AU-" + parameters["@pk0"]);
                if (sql.StartsWith("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung") || sql.StartsWith("SELECT * FROM tbestellpos WHERE [kBestellPos]"))
                    return FakeConnection.Row("kBestellPos", 90, "tBestellung_kBestellung", 9, "tArtikel_kArtikel", 500, "nAnzahl", 10.0);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE [kAuftragPosition]"))
                    return FakeConnection.Row("kAuftragPosition", 90, "kAuftrag", 9, "kArtikel", 500, "fAnzahl", 10m);
                // Whether article 500 is a stock article depends on _lagerAktiv at query time.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE [kArtikel]"))
                    return FakeConnection.Row("kArtikel", 500, "cLagerAktiv", _lagerAktiv);
                // The picked position is returned only when the query asks for status 20.
                if (sql.StartsWith("SELECT tPicklistePos.*, tWarenLagerPlatz.kWarenLager FROM tPicklistePos") && Equals(parameters["@nStatus"], 20))
                    return FakeConnection.Row("kPicklistePos", 77, "kPickliste", 0, "kArtikel", 500, "kBestellPos", 90, "kWarenlagereingang", 700, "fAnzahl", 6.0,
                        "kWarenLager", 2, "nStatus", 20);
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE [kWarenLager]"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager");
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE kBestellung") && _lieferscheinNr != null)
                    return FakeConnection.Row("kLieferschein", 31, "kBestellung", 9, "cLieferscheinNr", _lieferscheinNr);
                // The delivery tests expect 6 on the note position of a stock article and 4 on
                // that of a non-stock article. These two answers are the fake's only sources of
                // the values 4 and 6 here.
                if (sql.StartsWith("SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo"))
                    return FakeConnection.Row("fZuBearbeiten", 4.0);
                if (sql.StartsWith("SELECT ISNULL(SUM(Versand.vBestellPosLieferInfo.fAnzahlOffen), 0)"))
                    return FakeConnection.Row("fAnzahlOffen", 6.0);
                // The empty result gives the record layer the columns of tLieferschein.
                // VergissSpalten drops the cached columns, so this query is answered in each test.
                if (sql == "SELECT TOP 0 * FROM tLieferschein")
                    return FakeConnection.Row("kLieferschein", 0, "kBestellung", 0, "cLieferscheinNr", "", "dErstellt", DateTime.MinValue);
                if (sql == "SELECT TOP 0 * FROM tLieferscheinPos")
                    return FakeConnection.Row("kLieferscheinPos", 0, "kLieferschein", 0, "kBestellPos", 0, "fAnzahl", 0.0);
                // The new keys 33 and 330 are expected again as the position's kLieferschein and
                // as the stock booking's kLieferscheinPos.
                if (sql.StartsWith("INSERT INTO tLieferschein ("))
                    return FakeConnection.Row("kLieferschein", 33);
                if (sql.StartsWith("INSERT INTO tLieferscheinPos ("))
                    return FakeConnection.Row("kLieferscheinPos", 330);
                // Entry 700 lies on place 21 and holds 20 of article 500, enough for the 6 that
                // are delivered or picked.
                if (sql.StartsWith("SELECT * FROM tWarenLagerEingang WHERE [kWarenLagerEingang]"))
                    return FakeConnection.Row("kWarenLagerEingang", 700, "kArtikel", 500, "kWarenLagerPlatz", 21, "fAnzahlAktuell", 20.0);
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerEingang", 700, "kArtikel", 500, "kWarenLagerPlatz", 21, "fAnzahlAktuell", 20.0);
                if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; INSERT INTO tPicklistePosStatus"))
                    return FakeConnection.Row("kStatus", 901);
                // Picking (the shipping window's and the transfers' action): order 11 has the order list's lock; the open
                // positions of orders 9 (6 of article 500) and 10 (2 of article 501); warehouse 2 has 20 of article 500 free in entry 700.
                if (sql.StartsWith("SELECT tAuftrag.* FROM Verkauf.tAuftrag JOIN dbo.tBestellungWMSFreigabe"))
                    return parameters.Values.Contains(11) ? FakeConnection.Row("kAuftrag", 11, "cAuftragsNr", "AU-11") : null;
                if (sql.StartsWith("SELECT Pos.kBestellPos, Pos.tBestellung_kBestellung AS kBestellung"))
                {
                    // Position 100 of order 10 asks for article 501, for which no warehouse entry
                    // is ever returned. The picking test expects order 10 to be named for this.
                    var tabelle = FakeConnection.Row("kBestellPos", 90, "kBestellung", 9, "kArtikel", 500, "fOffen", 6.0);
                    tabelle.Rows.Add(100, 10, 501, 2.0);
                    return tabelle;
                }
                if (sql.StartsWith("SELECT Eingang.kWarenLagerEingang, Eingang.kArtikel, Eingang.kWarenLagerPlatz"))
                    return FakeConnection.Row("kWarenLagerEingang", 700, "kArtikel", 500, "kWarenLagerPlatz", 21, "fAnzahlAktuell", 20.0);
                // The new pick list gets key 50, which the picking test expects on its position.
                if (sql.StartsWith("INSERT INTO tPickliste (kPicklistenVorlage"))
                    return FakeConnection.Row("kPickliste", 50);
                // Pick list 50 of warehouse 2 holds order 9's 6 of article 500 from entry 700.
                if (sql.StartsWith("SELECT * FROM tPickliste WHERE [kPickliste]"))
                    return FakeConnection.Row("kPickliste", 50, "kWarenLager", 2, "nStatus", 20);
                if (sql.StartsWith("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste"))
                    return FakeConnection.Row("kPicklistePos", 77, "kPickliste", 50, "kBestellung", 9, "kBestellPos", 90, "kArtikel", 500, "kWarenlagereingang", 700,
                        "fAnzahl", 6.0, "nStatus", 20);
                if (sql.StartsWith("SELECT a.cAuftragsNr, l.cLieferscheinNr"))
                    return FakeConnection.Row("cAuftragsNr", "AU-7", "cLieferscheinNr", "LS-3", "dErstellt", new DateTime(2026, 3, 2), "cVersandart", "DHL",
                        "cIdentCode", "00340434", "dVersendet", new DateTime(2026, 3, 3), "cVersandInfo", "Paket 1");
                return null;
            });
            // Every connection request returns the same fake, so all statements of a test land in
            // one list.
            DB.Verbindung = () => _fake;
            // Clears the cached delivery-note columns before the start, so that the fake's TOP 0
            // answers supply them.
            VergissSpalten();
            Rechte.Instance.ClearRechte();
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            // Loaded after the start, so the action services resolve the substitute message
            // service.
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
            // Drops the statements the start sent, so that the counts in the tests cover only the
            // action under test.
            _fake.Statements.Clear();
        }

        [TearDown]
        public void TearDown()
        {
            // Undoes SetUp: connection, column cache, database factory and rights. A real message
            // service is loaded so that later fixtures do not see the substitute.
            DB.Verbindung = DB.ConnectionFactory;
            VergissSpalten();
            DB.DatabaseConnectionFactory = _dbFactory;
            Rechte.Instance.ClearRechte();
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            _stand.Zuruecksetzen();
        }

        /// <summary>The record layer reads a table's columns once; the delivery's tables have columns of their own here.</summary>
        private static void VergissSpalten()
        {
            // Reads the private static dSpaltenJeTabelle of cylatroObject by reflection. It is a
            // dictionary keyed by table name, and the lock below is taken on the dictionary object
            // itself.
            var columns = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (columns)
            {
                // Only these two tables are dropped, so the record layer reads their columns from
                // the fake again.
                columns.Remove("tLieferschein");
                columns.Remove("tLieferscheinPos");
            }
        }

        /// <summary>Runs the action while the dialog of the type, once shown, is handed to <paramref name="bedienen" />.</summary>
        private static void MitDialog<TForm>(Action<TForm> bedienen, Action aktion) where TForm : Form
        {
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler eingabe = null;
            eingabe = (_, _) =>
            {
                // Idle fires while a modal dialog's message loop waits, so the first visible form
                // of the type is the shown dialog. Until it appears, the handler returns and waits
                // for the next Idle.
                var dialog = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribed before the dialog is handled, so that each call operates at most
                // one dialog.
                Application.Idle -= eingabe;
                bedienen(dialog);
            };
            Application.Idle += eingabe;
            try
            {
                aktion();
            }
            finally
            {
                // Also removes the handler when no dialog ever opened, for example when a missing
                // right stops the action before it shows one. Otherwise the handler would stay on
                // Application.Idle for later tests.
                Application.Idle -= eingabe;
            }
        }

        /// <summary>Gives the delete dialog its reason and chooses "Löschen".</summary>
        private static void Loeschen(VerkaufVorgangLoeschenForm dialog)
        {
            // Single throws unless exactly one control named tbGrund exists, which also checks the
            // dialog's layout.
            dialog.Controls.Find("tbGrund", true).Single().Text = "Doppelt erfasst";
            dialog.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Returns the parameter dictionaries of every recorded statement whose SQL text, without
        /// leading blanks, starts with the given prefix, compared ordinally and kept in sending
        /// order.
        /// </summary>
        private List<IDictionary<string, object>> Gesendet(string anfang) =>
            _fake.Statements.Where(s => s.Key.TrimStart().StartsWith(anfang, StringComparison.Ordinal)).Select(s => s.Value).ToList();

        [Test]
        public void AdresseBearbeiten_Lieferadresse_SavesTheEditedAddressOnTheOrder_AndRegistersACopyWithTheCustomer()
        {
            string strasse = null;
            bool? landAenderbar = null;
            MitDialog<AdresseEditorForm>(dialog =>
                {
                    // The editor is expected to show the street of the nTyp 0 row and to keep the
                    // country field disabled.
                    strasse = dialog.Controls.Find("tbStrasse", true).Single().Text;
                    landAenderbar = dialog.Controls.Find("tbLand", true).Single().Enabled;
                    dialog.Controls.Find("tbStrasse", true).Single().Text = "Neue Gasse 5";
                    dialog.DialogResult = DialogResult.OK;
                },
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(7), AdressTyp.Lieferadresse));

            Assert.That(strasse, Is.EqualTo("Alte Gasse 1"));
            Assert.That(landAenderbar, Is.False);
            // Exactly one save of the order's address is expected: nTyp 0 with the new street, and
            // the untouched name still "Muster".
            var auftrag = Gesendet("IF EXISTS (SELECT 1 FROM Verkauf.tAuftragAdresse").Single();
            Assert.That(auftrag["@kAuftrag"], Is.EqualTo(7));
            Assert.That(auftrag["@nTyp"], Is.EqualTo(0));
            Assert.That(auftrag["@cStrasse"], Is.EqualTo("Neue Gasse 5"));
            Assert.That(auftrag["@cName"], Is.EqualTo("Muster"));
            Assert.That(Gesendet("INSERT INTO dbo.tAdresse").Single()["@cStrasse"], Is.EqualTo("Neue Gasse 5"));
            // One session is opened for the edit and ended once.
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession"), Has.Count.EqualTo(1));
        }

        [Test]
        public void AdresseBearbeiten_Rechnungsadresse_SavesOnlyTheOrdersAddress_UnchangedOrCancelledNothing_AndWithoutTheRightNoEditorOpens()
        {
            MitDialog<AdresseEditorForm>(dialog =>
                {
                    dialog.Controls.Find("tbOrt", true).Single().Text = "Potsdam";
                    dialog.DialogResult = DialogResult.OK;
                },
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(7), AdressTyp.Rechnungsadresse));
            Assert.That(Gesendet("IF EXISTS (SELECT 1 FROM Verkauf.tAuftragAdresse").Single()["@cOrt"], Is.EqualTo("Potsdam"));
            // Saving the billing address writes only the order's row and registers no customer
            // address.
            Assert.That(Gesendet("INSERT INTO dbo.tAdresse"), Is.Empty);

            _fake.Statements.Clear();
            // Confirming without a change and cancelling after a change are both expected to send
            // no save.
            MitDialog<AdresseEditorForm>(dialog => dialog.DialogResult = DialogResult.OK,
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(7), AdressTyp.Rechnungsadresse));
            MitDialog<AdresseEditorForm>(dialog =>
                {
                    dialog.Controls.Find("tbOrt", true).Single().Text = "Potsdam";
                    dialog.DialogResult = DialogResult.Cancel;
                },
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(7), AdressTyp.Rechnungsadresse));
            Assert.That(Gesendet("IF EXISTS"), Is.Empty);

            _rechte = new BenutzerRecht[0];
            Rechte.Instance.ClearRechte();
            bool geoeffnet = false;
            MitDialog<AdresseEditorForm>(dialog =>
                {
                    geoeffnet = true;
                    dialog.DialogResult = DialogResult.Cancel;
                },
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(7), AdressTyp.Rechnungsadresse));
            Assert.That(geoeffnet, Is.False);
            // The two session MERGEs come from the two calls above. The call without the right
            // opens none.
            Assert.That(Gesendet("MERGE dbo.tUniqueSession"), Has.Count.EqualTo(2));
        }

        [Test]
        public void AdresseBearbeiten_AnAddressThatCannotBeRead_TellsTheUserWhy_AndEndsTheSession()
        {
            MitDialog<AdresseEditorForm>(dialog => dialog.DialogResult = DialogResult.Cancel,
                () => AuftragActionService.GetDefaultInstance().AdresseBearbeiten(new KundeKey(3), new VerkaufAuftragKey(8), AdressTyp.Lieferadresse));

            // The exception text of the failed address read is shown unchanged.
            _messages.Received(1).ShowMessage("Die Adressen des Auftrags sind gesperrt.", true);
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession"), Has.Count.EqualTo(1));
        }

        [Test]
        public void VersandinfoOeffnen_ShowsTheOrdersDeliveryNotesWithTheirPackages()
        {
            string[] zeile = null;
            MitDialog<VersandinfoForm>(dialog =>
                {
                    var liste = (ListView)dialog.Controls.Find("lvVersand", true).Single();
                    // Exactly one list row is expected. Its sub-item texts are read before the
                    // dialog closes.
                    zeile = liste.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                    dialog.Close();
                },
                () => Assert.That(AuftragActionService.GetDefaultInstance().VersandinfoOeffnen(7), Is.True));

            // Column 0 holds the order number, column 1 the delivery note number and column 4 the
            // ident code.
            Assert.That(zeile[0], Is.EqualTo("AU-7"));
            Assert.That(zeile[1], Is.EqualTo("LS-3"));
            Assert.That(zeile[4], Is.EqualTo("00340434"));
            Assert.That(Gesendet("SELECT a.cAuftragsNr").Single()["@kAuftrag"], Is.EqualTo(7));
        }

        /// <summary>Chooses the warehouse by its name in the delivery dialog and confirms it.</summary>
        private static Action<AuslieferungAuftragAusliefernForm> AusliefernAus(string lager) => dialog =>
        {
            var auswahl = (ComboBox)dialog.Controls.Find("cbWarenlager", true).Single();
            // Picks the combo box item whose text equals the given name. An empty name selects the
            // entry whose text is empty, and Single throws if no item or more than one matches.
            auswahl.SelectedItem = auswahl.Items.Cast<object>().Single(eintrag => eintrag.ToString() == lager);
            dialog.DialogResult = DialogResult.OK;
        };

        [Test]
        public void Ausliefern_DeliversTheOpenOrderThroughTheDeliveryProcess_FromTheChosenWarehouse_AndWithoutTheRightNot()
        {
            // The delivery action is given only this right in these tests. The second half of this
            // test expects that with no rights nothing is reserved.
            _rechte = new[] { BenutzerRecht.VerkaufAuftragZuretourenSetzen };

            bool ausgeliefert = false;
            // Order 8 is delivered completely and order 9 is open, so the test expects a
            // reservation for order 9 only.
            MitDialog(AusliefernAus("Hauptlager"), () => ausgeliefert = AuftragActionService.GetDefaultInstance().Ausliefern(new[] { 8, 9 }));

            Assert.That(ausgeliefert, Is.True);
            var reserviert = Gesendet("EXEC dbo.spDeliveryProcess_BestellungReservieren").Single();
            // The expected values: order 9, priority 1, warehouse type 0, warehouse 2 chosen in
            // the dialog, and user 5.
            Assert.That(new[] { reserviert["@kBestellung"], reserviert["@nPrio"], reserviert["@nLagerTyp"], reserviert["@kWarenlager"], reserviert["@kBenutzer"] },
                Is.EqualTo(new object[] { 9L, (byte)1, (byte)0, 2, 5 }));
            // A first note for order 9: its number is the order number with the suffix -1.
            Assert.That(new[] { _fake.Inserted("tLieferschein", "kBestellung"), _fake.Inserted("tLieferschein", "cLieferscheinNr") }, Is.EqualTo(new object[] { 9, "AU-9-1" }));
            Assert.That(new[] { _fake.Inserted("tLieferscheinPos", "kLieferschein"), _fake.Inserted("tLieferscheinPos", "kBestellPos"), _fake.Inserted("tLieferscheinPos", "fAnzahl") },
                Is.EqualTo(new object[] { 33, 90, 6.0 }));
            var ausgang = Gesendet("UPDATE tWarenLagerEingang SET fAnzahlAktuell").Single();
            // Books 6 out of entry 700 against note position 330, with booking kind 3.
            Assert.That(new[] { ausgang["@kWarenLagerEingang"], ausgang["@fAnzahl"], ausgang["@kLieferscheinPos"], ausgang["@kBuchungsart"] },
                Is.EqualTo(new object[] { 700, 6.0, 330, 3 }));
            // Pick position 77 is expected to move from status 20 to status 40.
            var pickposition = Gesendet("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; INSERT INTO tPicklistePosStatus").Single();
            Assert.That(new[] { pickposition["@kPicklistePos"], pickposition["@nStatus"] }, Is.EqualTo(new object[] { 77, 40 }));
            _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(string), default, default, default);

            _fake.Statements.Clear();
            _rechte = new BenutzerRecht[0];
            Rechte.Instance.ClearRechte();
            // Without any right, the call is expected to return false before reserving anything,
            // and no dialog handler is set up.
            Assert.That(AuftragActionService.GetDefaultInstance().Ausliefern(new[] { 9 }), Is.False);
            Assert.That(Gesendet("EXEC dbo.spDeliveryProcess_BestellungReservieren"), Is.Empty);
        }

        [Test]
        public void Ausliefern_WithoutAWarehouse_ReservesFromAll_NumbersAfterTheTakenNumber_AndDeliversANonStockArticlesOpenQuantityWithoutBooking()
        {
            _rechte = new[] { BenutzerRecht.VerkaufAuftragZuretourenSetzen };
            _lagerAktiv = "N";
            _lieferscheinNr = "AU-9-2";

            // The empty warehouse entry is expected to reserve with warehouse type 2 and warehouse
            // 0.
            MitDialog(AusliefernAus(""), () => AuftragActionService.GetDefaultInstance().Ausliefern(new[] { 9 }));

            var reserviert = Gesendet("EXEC dbo.spDeliveryProcess_BestellungReservieren").Single();
            Assert.That(new[] { reserviert["@nLagerTyp"], reserviert["@kWarenlager"] }, Is.EqualTo(new object[] { (byte)2, 0 }));
            // The note after the existing "AU-9-2" becomes "AU-9-3". The position carries 4, the
            // fake's fZuBearbeiten value, not the 6 of the stock case.
            Assert.That(_fake.Inserted("tLieferschein", "cLieferscheinNr"), Is.EqualTo("AU-9-3"));
            Assert.That(_fake.Inserted("tLieferscheinPos", "fAnzahl"), Is.EqualTo(4.0));
            // A non-stock article is expected to book no stock and change no pick status.
            Assert.That(Gesendet("UPDATE tWarenLagerEingang"), Is.Empty);
            Assert.That(Gesendet("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; INSERT INTO tPicklistePosStatus"), Is.Empty);
        }

        [Test]
        public void Ausliefern_GivesACancelledOrderAndOneWithNothingOpenNoNote_AndNamesBothInOneMessage()
        {
            _rechte = new[] { BenutzerRecht.VerkaufAuftragZuretourenSetzen };

            // Order 10 has no open position in the fake and order 13 is cancelled. Both are
            // expected to be refused before any reservation and named together in one message.
            MitDialog(AusliefernAus(""), () => AuftragActionService.GetDefaultInstance().Ausliefern(new[] { 10, 13 }));

            Assert.That(Gesendet("EXEC dbo.spDeliveryProcess_BestellungReservieren"), Is.Empty);
            Assert.That(Gesendet("INSERT INTO tLieferschein"), Is.Empty);
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("AU-10: ") && text.Contains("AU-13: ")),
                Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
        }

        [Test]
        public void Picken_PutsTheCoveredOrderOnAPickListOfTheFirstWarehouse_LeavesTheLockedOneOut_AndNamesTheOneWithoutStock()
        {
            // The fake's only active warehouse is 2, so warehouse 2 is the first warehouse for
            // picking.
            var warenlager = AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken().ToList();
            using (var context = AuslieferungPickenContext.CreateForAufträge(warenlager, new[] { 9, 10, 11 }, AuslieferungContextSerializationContext.AuftragPicken))
            {
                AuslieferungAuftragPickenController.Run(context);
            }

            var offen = Gesendet("SELECT Pos.kBestellPos, Pos.tBestellung_kBestellung AS kBestellung").Single();
            // Order 11 is missing from the open-position query because the lock query above
            // reported it.
            Assert.That(offen.Where(p => p.Key.StartsWith("@kAuftrag")).Select(p => p.Value), Is.EquivalentTo(new[] { 9, 10 }));
            Assert.That(Gesendet("INSERT INTO tPickliste (kPicklistenVorlage").Single()["@kWarenLager"], Is.EqualTo(2));
            var position = Gesendet("INSERT INTO tPicklistePos").Single();
            // One position is expected: pick list 50, order 9, entry 700 and 6 as a decimal,
            // because only article 500 has stock.
            Assert.That(new[] { position["@kPickliste"], position["@kBestellung"], position["@kWarenLagerEingang"], position["@fAnzahl"] },
                Is.EqualTo(new object[] { 50, 9, 700, 6.0m }));
            // The message names only order 10, whose article has no stock entry. The locked order
            // 11 and the picked order 9 are not mentioned.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("AU-10: ") && !text.Contains("AU-9") && !text.Contains("AU-11")), Arg.Any<string>());
        }

        [Test]
        public void PicklisteAusliefern_DeliversThePickListsOrderThroughTheDeliveryProcess_AndBooksItsPickedStockOut()
        {
            using (var context = AuslieferungAusliefernContext.CreateForPickliste(50, AuslieferungContextSerializationContext.Picklisten))
            {
                // Loads the stock into the context before the controller runs on it.
                context.LadeBestände();
                AuslieferungPicklisteAusliefernController.Run(context);
            }

            // Pick list 50's one position, 6 of position 90 of order 9, is expected on the
            // delivery note.
            Assert.That(new[] { _fake.Inserted("tLieferschein", "kBestellung"), _fake.Inserted("tLieferscheinPos", "kBestellPos"), _fake.Inserted("tLieferscheinPos", "fAnzahl") },
                Is.EqualTo(new object[] { 9, 90, 6.0 }));
            var ausgang = Gesendet("UPDATE tWarenLagerEingang SET fAnzahlAktuell").Single();
            Assert.That(new[] { ausgang["@kWarenLagerEingang"], ausgang["@fAnzahl"], ausgang["@kLieferscheinPos"] }, Is.EqualTo(new object[] { 700, 6.0, 330 }));
            var pickposition = Gesendet("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; INSERT INTO tPicklistePosStatus").Single();
            Assert.That(new[] { pickposition["@kPicklistePos"], pickposition["@nStatus"] }, Is.EqualTo(new object[] { 77, 40 }));
            _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(string), default, default, default);
        }

        [Test]
        public void Loeschen_DeletesTheOrderWithoutInvoice_AndNamesTheOneWithAnInvoice()
        {
            _rechte = new[] { BenutzerRecht.AuftraegeLoeschen };

            bool geloescht = false;
            MitDialog<VerkaufVorgangLoeschenForm>(Loeschen, () => geloescht = AuftragActionService.GetDefaultInstance().Loeschen(new[] { 8, 9 }));

            Assert.That(geloescht, Is.True);
            // Only order 9 is deleted. Order 8 is refused because the fake gives it invoice 40.
            Assert.That(Gesendet("DELETE FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kBestellung").Select(p => p["@kBestellung"]), Is.EqualTo(new[] { 9 }));
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Auftrag AU-8 - Rechnung existiert.") && !text.Contains("AU-9")),
                Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
        }

        [Test]
        public void AngebotLoeschen_DeletesTheOffers_AndWithoutTheRightOpensNoDialog()
        {
            _rechte = new[] { BenutzerRecht.Entity_Delete_Angebot_395 };

            bool geloescht = false;
            MitDialog<VerkaufVorgangLoeschenForm>(Loeschen, () => geloescht = VerkaufsverwaltungActionService.GetDefaultInstance().Angebot.Loeschen(new[] { 20, 21 }));

            Assert.That(geloescht, Is.True);
            // Both offers are deleted one after the other, in the order given.
            Assert.That(Gesendet("DELETE FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kBestellung").Select(p => p["@kBestellung"]), Is.EqualTo(new[] { 20, 21 }));

            _fake.Statements.Clear();
            _rechte = new BenutzerRecht[0];
            Rechte.Instance.ClearRechte();
            bool geoeffnet = false;
            MitDialog<VerkaufVorgangLoeschenForm>(dialog =>
                {
                    geoeffnet = true;
                    dialog.DialogResult = DialogResult.Cancel;
                },
                () => geloescht = VerkaufsverwaltungActionService.GetDefaultInstance().Angebot.Loeschen(new[] { 20 }));
            Assert.That(geloescht, Is.False);
            Assert.That(geoeffnet, Is.False);
            Assert.That(Gesendet("DELETE"), Is.Empty);
            // Without the right no dialog opens and nothing is deleted. One message titled
            // "Fehlendes Recht" is expected instead.
            _messages.Received(1).ShowMessage(Arg.Any<string>(), "Fehlendes Recht", Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
        }

        [Test]
        public void Stornieren_CancelsTheOrders_AsksTheAmazonOrdersReason_AndNamesTheOrdersTheProcedureRefuses()
        {
            int amazonDialoge = 0;
            MitDialog<AmazonStornogrundForm>(dialog =>
                {
                    amazonDialoge++;
                    dialog.DialogResult = DialogResult.OK;
                },
                () => VerkaufsverwaltungActionService.GetDefaultInstance().Storno.Stornieren(new[] { 9, 10, 11 }));

            // Among orders 9, 10 and 11, only order 10 has an Amazon platform, so only one reason
            // dialog is expected.
            Assert.That(amazonDialoge, Is.EqualTo(1));
            var storniert = Gesendet("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno");
            // The procedure is called for all three orders, including order 11 which throws, each
            // with user 5.
            Assert.That(storniert.Select(p => p["@kAuftrag"]), Is.EqualTo(new[] { 9, 10, 11 }));
            Assert.That(storniert.Select(p => p["@kBenutzer"]).Distinct(), Is.EqualTo(new[] { 5 }));
            // The refusal is reported as the order number followed by the exception text, and the
            // orders that succeeded are not mentioned.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("AU-11: Der Auftrag ist bereits ausgeliefert.") && !text.Contains("AU-9")),
                Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());

            // The Amazon reason dialog cancelled, the Amazon order stays.
            _fake.Statements.Clear();
            MitDialog<AmazonStornogrundForm>(dialog => dialog.DialogResult = DialogResult.Cancel,
                () => VerkaufsverwaltungActionService.GetDefaultInstance().Storno.Stornieren(new[] { 10 }));
            // Cancelling the reason dialog is expected to keep the procedure from running for
            // order 10.
            Assert.That(Gesendet("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno"), Is.Empty);
        }

        [Test]
        public void AuftragImSellerCentralOeffnen_FindsTheOrdersAmazonAccountByItsExternalNumber_WhichOnAmazonCaCannotBeOpened()
        {
            var service = AuftragActionService.GetDefaultInstance();

            // Order 12's external number leads to account 7 and so to platform 61, the .ca
            // platform.
            Assert.That(service.CanOpenInSellerCentral(12), Is.True);
            Assert.That(service.AuftragImSellerCentralOeffnen(12), Is.True);

            Assert.That(Gesendet("SELECT nPlattform FROM dbo.pf_user WHERE kUser").Single()["@kUser"], Is.EqualTo(7));
            // Opening still returns true, but the user is expected to be told that orders of the
            // USA or Canada cannot be opened.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("USA oder Kanada")), false);
        }
    

        [Test]
        public void BearbeiterWechseln_GivesTheOrdersTheActiveUserChosen_AndCancelledNothing()
        {
            List<string> angeboten = null;
            string vorgewaehlt = null;
            MitDialog<BearbeiterWechselnForm>(dialog =>
                {
                    var auswahl = (ComboBox)dialog.Controls.Find("cbBenutzer", true).Single();
                    // The fake lists users 6, 5 and 7, with 7 inactive. The expected list holds
                    // user 5 then user 6 and leaves out user 7.
                    angeboten = auswahl.Items.Cast<cylatroBenutzer>().Select(b => b.DisplayValue).ToList();
                    // The preselected entry is expected to be the logged-in user 5, and index 1
                    // then chooses user 6.
                    vorgewaehlt = ((cylatroBenutzer)auswahl.SelectedItem).DisplayValue;
                    auswahl.SelectedIndex = 1;
                    dialog.DialogResult = DialogResult.OK;
                },
                () => Assert.That(AuftragActionService.GetDefaultInstance().BearbeiterWechseln(new[] { 8, 9, 9 }), Is.True));

            Assert.That(angeboten, Is.EqualTo(new[] { "Anna", "Bernd" }));
            Assert.That(vorgewaehlt, Is.EqualTo("Anna"));
            // The keys 8, 9, 9 become one update for 8 and 9: the duplicate is sent only once, and
            // user 6 is set.
            Assert.That(Gesendet("UPDATE Verkauf.tAuftrag SET kBenutzer = @kBenutzer").Single(),
                Is.EquivalentTo(new Dictionary<string, object> { ["@k0"] = 8, ["@k1"] = 9, ["@kBenutzer"] = 6 }));

            _fake.Statements.Clear();
            MitDialog<BearbeiterWechselnForm>(dialog => dialog.DialogResult = DialogResult.Cancel,
                () => Assert.That(AuftragActionService.GetDefaultInstance().BearbeiterWechseln(new[] { 8 }), Is.False));
            // A cancelled dialog returns false and sends no update.
            Assert.That(Gesendet("UPDATE"), Is.Empty);
        }

        [Test]
        public void Zusammenfassen_MovesTheOtherOrdersPositionsAndPaymentsIntoTheFirst_AndDeletesThem_AnInvoicedOrderOrANoMergesNothing()
        {
            // ReturnsForAnyArgs makes every call of this five-argument overload answer Yes,
            // whatever its arguments are.
            _messages.ShowMessage(default, default, MessageBoxButton.YesNo, default, default).ReturnsForAnyArgs(WawiDialogResult.Yes);
            var service = AuftragActionService.GetDefaultInstance();
            IEnumerable<VerkaufAuftragKey> Keys(params int[] auftraege) => auftraege.Select(kAuftrag => new VerkaufAuftragKey(kAuftrag));

            // The first key, order 9, is the target. The question names the two other orders, one
            // update moves both sets of positions to 9, and then orders 10 and 11 are deleted.
            Assert.That(service.Zusammenfassen(Keys(9, 10, 11)), Is.True);
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("AU-10, AU-11 werden in den Auftrag AU-9")), "Aufträge zusammenfassen",
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false);
            Assert.That(Gesendet("UPDATE Verkauf.tAuftragPosition SET kAuftrag = @kZiel").Single(),
                Is.EquivalentTo(new Dictionary<string, object> { ["@k0"] = 10, ["@k1"] = 11, ["@kZiel"] = 9 }));
            Assert.That(Gesendet("DELETE FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kBestellung").Select(p => p["@kBestellung"]), Is.EqualTo(new[] { 10, 11 }));

            // Order 8 has an invoice.
            _fake.Statements.Clear();
            Assert.That(service.Zusammenfassen(Keys(8, 9)), Is.False);
            // Order 8's invoice stops the whole merge before any update is sent. The error names
            // only order 8.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("AU-8: Der Auftrag hat eine Rechnung.") && !text.Contains("AU-9")),
                "Aufträge zusammenfassen", MessageBoxButton.OK, MessageBoxIcon.Error, false);
            Assert.That(Gesendet("UPDATE"), Is.Empty);

            // Answering No to the question is expected to return false and change nothing.
            _messages.ShowMessage(default, default, MessageBoxButton.YesNo, default, default).ReturnsForAnyArgs(WawiDialogResult.No);
            Assert.That(service.Zusammenfassen(Keys(9, 10)), Is.False);
            Assert.That(Gesendet("UPDATE").Concat(Gesendet("DELETE")), Is.Empty);
        }
    }
}
