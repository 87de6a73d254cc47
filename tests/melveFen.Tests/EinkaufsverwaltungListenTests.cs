/*
 * Drives the purchasing area's lists, controls and controllers against a scripted database
 * connection, and checks the SQL they send, the parameters they bind and what they show. Before
 * each test, SetUp installs one answer function that picks a result table by the statement's text.
 * A test then takes a list from EinkaufsverwaltungDataSource, a control in a shown form, or a
 * controller built without its constructor, and drives it. Dialogs and message boxes are answered
 * from Application.Idle handlers while the action runs modally, and Warten pumps the message loop
 * until background loading catches up. Swapped connections, settings, rights and services are put
 * back in finally blocks and in TearDown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms;
using NSubstitute;
using talteNor.Actions;
using NUnit.Framework;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste;
using prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste;

namespace melveFen.Tests
{
    /// <summary>
    /// The purchasing area's lists, from the area's data source as the area creates it, on a faked connection: the filter's
    /// criteria reach the query as parameters, a custom list joins the user's own query and shows its further columns.
    /// </summary>
    [TestFixture]
    public class EinkaufsverwaltungListenTests
    {
        /// <summary>
        /// The connection that prireTec.DB.Verbindung hands out, and whose recorded statements
        /// every assertion reads. A test that builds its own connection assigns it here, so Sent,
        /// Updated, Inserted and GespeicherterStand look at the statements of the connection
        /// actually in use rather than at the one SetUp made.
        /// </summary>
        private FakeConnection fake;

        /// <summary>How the database answers the fixture's statements.</summary>
        private Func<string, IDictionary<string, object>, DataTable> antwort;

        /// <summary>The states of each supplier's orders, as the supplier list counts them.</summary>
        private Dictionary<int, prireTec.classes.solsaTec.galviVia.Status[]> Bestellstaende;

        /// <summary>The rights of the logged-in user.</summary>
        private int[] Rechte;

        /// <summary>
        /// Runs before every test: no rights, two suppliers' order states, and one answer function
        /// behind a new connection. A test that replaced `fake`, Rechte or the connection therefore
        /// starts the next test from the same state.
        /// </summary>
        [SetUp]
        public void Database()
        {
            Rechte = new int[0];
            // The deletion test expects 18 of supplier 7's 19 states to count as not closed, and
            // supplier 8 to be deleted, so none of its states may count.
            Bestellstaende = new Dictionary<int, prireTec.classes.solsaTec.galviVia.Status[]>
            {
                { 7, new[] { prireTec.classes.solsaTec.galviVia.Status.BESTELLUNG_STATUS_OFFEN, prireTec.classes.solsaTec.galviVia.Status.Bestellt, prireTec.classes.solsaTec.galviVia.Status.NichtAbgeschlossen, prireTec.classes.solsaTec.galviVia.Status.Versendet, prireTec.classes.solsaTec.galviVia.Status.InBearbeitung, prireTec.classes.solsaTec.galviVia.Status.offen_Bestätigt, prireTec.classes.solsaTec.galviVia.Status.offen_Bestätigt_not_Gedruckt, prireTec.classes.solsaTec.galviVia.Status.Committed, prireTec.classes.solsaTec.galviVia.Status.Confirmed, prireTec.classes.solsaTec.galviVia.Status.Teilgeliefert, prireTec.classes.solsaTec.galviVia.Status.offen_Storniert, prireTec.classes.solsaTec.galviVia.Status.offen_Gedruckt, prireTec.classes.solsaTec.galviVia.Status.offen_Refused, prireTec.classes.solsaTec.galviVia.Status.restOffen, prireTec.classes.solsaTec.galviVia.Status.offen_Anlegt, prireTec.classes.solsaTec.galviVia.Status.offen_Best, prireTec.classes.solsaTec.galviVia.Status.Ueberfaellig, prireTec.classes.solsaTec.galviVia.Status.Dropshipping, prireTec.classes.solsaTec.galviVia.Status.Geliefert } },
                { 8, new[] { prireTec.classes.solsaTec.galviVia.Status.Geliefert, prireTec.classes.solsaTec.galviVia.Status.Abgeschlossen, prireTec.classes.solsaTec.galviVia.Status.geliefertAbgeschlossen, prireTec.classes.solsaTec.galviVia.Status.komplettBezahlt, prireTec.classes.solsaTec.galviVia.Status.komplettGeliefert, prireTec.classes.solsaTec.galviVia.Status.KomplettGeliefert, prireTec.classes.solsaTec.galviVia.Status.Storniert, prireTec.classes.solsaTec.galviVia.Status.Streichung, prireTec.classes.solsaTec.galviVia.Status.BestellungAbgeschlossen } }
            };
            // The branches are checked from top to bottom and the first match wins, so a narrower
            // prefix must come before any broader one that also matches it. A statement that no
            // branch matches gets null.
            antwort = (sql, p) =>
            {
                // The supplier list's query. When it joins a user's custom query, three columns
                // are added: CustomQueryStart, the custom query's key under the name kLieferant1,
                // and its Umsatz. The supplier test then finds Umsatz as a further column holding
                // 1234.5.
                if (sql.StartsWith("SELECT tLieferant.kLieferant"))
                {
                    // The flag column holds 1, which the supplier test reads back as
                    // IstCylatroFulfillment being true. The Ort value is what the search-box test
                    // looks for when it searches by place.
                    var table = FakeConnection.Row("kLieferant", 7, "cLiefNr", "L-7", "cFirma", "Holz AG", "cOrt", "Bonn", "nCylatroFulfillment", 1);
                    if (sql.Contains("CustomQuery"))
                    {
                        table.Columns.Add("CustomQueryStart", typeof(object));
                        table.Columns.Add("kLieferant1", typeof(int));
                        table.Columns.Add("Umsatz", typeof(decimal));
                        table.Rows[0]["kLieferant1"] = 7;
                        table.Rows[0]["Umsatz"] = 1234.5m;
                    }
                    return table;
                }
                // The invoice list's single invoice, key 9. The control test expects its state 5
                // to be shown as "Gebucht" and its gross value to be 119.
                if (sql.StartsWith("SELECT tEingangsrechnung.kEingangsrechnung"))
                    return FakeConnection.Row("kEingangsrechnung", 9, "cEigeneRechnungsnummer", "ER-9", "cLieferant", "Holz AG", "nStatus", 5, "fNetto", 100m, "fBrutto", 119m);
                // One invoice position with 10 pieces at 10 net and 19 percent tax. 10 × 10 = 100
                // net, plus 19 percent, gives the 119 gross total the invoice test asserts.
                if (sql.StartsWith("SELECT tEingangsrechnungPos.kEingangsrechnungPos"))
                    return FakeConnection.Row("kEingangsrechnungPos", 4, "kArtikel", 5, "cArtNr", "A-5", "cName", "Brett", "fMwSt", 19m, "fEKNetto", 10m, "fMenge", 10m);
                if (sql.StartsWith("SELECT DISTINCT tLieferant.kLieferant"))
                    return FakeConnection.Row("kLieferant", 7, "cFirma", "Holz AG");
                // The order list's row for order 3: 1 of 4 delivered, which the category test
                // reads as 1 / 4 × 100 = 25 percent. Its state 21 is expected to show as "Offen".
                if (sql.StartsWith("SELECT tLieferantenBestellung.kLieferantenBestellung"))
                    return FakeConnection.Row("kLieferantenBestellung", 3, "cEigeneBestellnummer", "B-3", "nStatus", 21, "fGesamtmenge", 4.0m, "fMengeGeliefert", 1.0m);
                // The purchase list's column layout. The record layer caches it once per table,
                // which is why VergissEinkaufslistenSpalten drops the cached copy around each
                // test.
                if (sql == "SELECT TOP 0 * FROM tArtikelEinkaufsliste")
                    return LieferantenBestellungManuellTests.Spalten("kArtikelEinkaufsliste", "kArtikel", "kWarenlager", "kLieferant", "fAnzahl", "cHinweis", "kBenutzer");
                // The purchase list's query returns two rows. The tests that wait for two items
                // depend on exactly this count.
                if (sql.StartsWith("SELECT tArtikelEinkaufsliste.kArtikelEinkaufsliste"))
                {
                    var table = FakeConnection.Row("kArtikelEinkaufsliste", 1, "kArtikel", 5, "cArtNr", "A-5", "cName", "Brett", "fAnzahl", 3m, "kLieferant", 7, "cLieferant", "Holz AG");
                    // The second row, article 6, has supplier 0 and a null supplier name, so the
                    // list holds one row with a supplier and one without.
                    table.Rows.Add(2, 6, "A-6", "Leiste", 2m, 0, null);
                    return table;
                }
                // Only state 21 occurs, so the reminder filter offers "Alle Status" and one state,
                // and choosing it binds 21.
                if (sql.StartsWith("SELECT DISTINCT tLieferantenBestellung.nStatus"))
                    return FakeConnection.Row("nStatus", 21);
                // Reminder 8 of order B-3 from supplier 7. The reminder control test expects the
                // output element to carry key 8.
                if (sql.StartsWith("SELECT tLieferantenBestellungErinnerung.kLieferantenBestellungErinnerung"))
                    return FakeConnection.Row("kLieferantenBestellungErinnerung", 8, "cEigeneBestellnummer", "B-3", "cLieferant", "Holz AG", "kLieferant", 7, "nStatus", 21);
                if (sql.StartsWith("SELECT kLieferantenBestellungErinnerungPos"))
                    return FakeConnection.Row("kLieferantenBestellungErinnerungPos", 1, "kLieferantenBestellungErinnerung", 8, "cArtNr", "A-5", "cName", "Brett", "fAnzahl", 2m);
                // Both warehouses, or, when the statement has a WHERE, the one its single int
                // parameter names.
                if (sql.StartsWith("SELECT * FROM tWarenLager"))
                {
                    var table = FakeConnection.Row("kWarenLager", 1, "cName", "Halle 1");
                    table.Rows.Add(2, "Halle 2");
                    // If the bound key is 2, the first row is removed and warehouse 2 stays. Any
                    // other key removes the second row and leaves warehouse 1. Single throws if
                    // the statement binds no int or more than one.
                    if (sql.Contains("WHERE"))
                        table.Rows.RemoveAt(p.Values.OfType<int>().Single() == 2 ? 0 : 1);
                    return table;
                }
                // The supplier chooser's query returns suppliers 7 and 8. The chooser test selects
                // the second row, so supplier 8 is what gets written into both articles' rows.
                if (sql.StartsWith("SELECT a.kLieferant, MIN(a.cFirma) cFirma", StringComparison.Ordinal))
                {
                    var table = FakeConnection.Row("kLieferant", 7, "cFirma", "Holz AG");
                    table.Rows.Add(8, "Stein KG");
                    return table;
                }
                // Matched on the whole text, so only the warehouse chooser's exact query gets the
                // short names and descriptions the Lagerauswahl test checks.
                if (sql == "SELECT Warenlager = kWarenlager, Name = cName, Kuerzel = cKuerzel, Beschreibung = cBeschreibung FROM tWarenlager")
                {
                    var table = FakeConnection.Row("Warenlager", 1, "Name", "Halle 1", "Kuerzel", "H1", "Beschreibung", "Wareneingang");
                    table.Rows.Add(2, "Halle 2", "H2", "Versand");
                    return table;
                }
                // A lookup that returns warehouse 2 alone.
                if (sql.StartsWith("SELECT kWarenLager, cName FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Halle 2");
                // Counts the supplier's listed states that lie below @nStatusBis or equal the
                // overdue or drop-shipping value, which is what the sent SQL condition does on the
                // server. A supplier without an entry counts 0. Each of the four parameters must
                // be bound as an int for the casts.
                if (sql.StartsWith("SELECT COUNT(*) FROM tLieferantenBestellung WHERE kLieferant"))
                    return FakeConnection.Row("nAnzahl", Bestellstaende.TryGetValue((int)p["@kLieferant"], out var staende) ? staende.Count(s => (int)s < (int)p["@nStatusBis"] || (int)s == (int)p["@nUeberfaellig"] || (int)s == (int)p["@nDropshipping"]) : 0);
                // The ordered supplier list is checked before the general single-supplier read
                // below, whose prefix it also matches.
                if (sql.StartsWith("SELECT * FROM tLieferant") && sql.EndsWith("ORDER BY cFirma"))
                    return FakeConnection.Row("kLieferant", 7, "cFirma", "Holz AG");
                // Any other single-supplier read returns the key it was asked for, with the second
                // supplier's firm name. Single needs exactly one int parameter.
                if (sql.StartsWith("SELECT * FROM tLieferant "))
                    return FakeConnection.Row("kLieferant", p.Values.OfType<int>().Single(), "cFirma", "Stein KG");
                if (sql.StartsWith("SELECT COUNT(*) FROM tLiefArtikel WHERE tLieferant_kLieferant"))
                    return FakeConnection.Row("nAnzahl", 0);
                // Position 21 as the position list reads it: confirmed quantity 5, price 10, a
                // confirmed delivery date, not marked confirmed, and 2 of 5 delivered. The
                // position test expects these values written back beside the new quantity.
                if (sql.StartsWith("SELECT tLieferantenBestellungPos.kLieferantenBestellungPos, tLieferantenBestellungPos.kLieferantenBestellung, tLieferantenBestellungPos.fBestaetigteMenge"))
                    return FakeConnection.Row("kLieferantenBestellungPos", 21, "kLieferantenBestellung", 3, "fBestaetigteMenge", 5.0m, "dBestaetigtesLieferdatum", new DateTime(2026, 3, 2),
                        "fBestaetigterPreis", 10.0m, "nPositionBestaetigt", false, "kArtikel", 5, "cArtNr", "A-21", "fMenge", 5.0m, "fMengeGeliefert", 2.0m);
                // One position read by key. Single needs exactly one int parameter, the position
                // key.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE [kLieferantenBestellungPos]"))
                {
                    // Position 21 is an article with 3 of 5 still open, 22 is of type 2, 23 is delivered in full.
                    int kPos = p.Values.OfType<int>().Single();
                    // Only position 22 gets type 2, and only position 21 carries an article key
                    // (5). With 2 of 5 delivered, 21 leaves 5 − 2 = 3 open, which is the single
                    // reminder position the reminder test expects.
                    return FakeConnection.Row("kLieferantenBestellungPos", kPos, "kLieferantenBestellung", 3, "nPosTyp", kPos == 22 ? 2 : 0, "cArtNr", "A-" + kPos, "cName", "Brett",
                        "fMenge", 5.0, "fMengeGeliefert", kPos == 23 ? 5.0 : 2.0, "fEKNetto", 10.0, "kArtikel", kPos == 21 ? 5 : 0);
                }
                // The goods-in query, matched with the double space its text contains. It offers
                // position 21, with 5 ordered, 2 delivered and 3 not taken over, in warehouse 1,
                // for order B-3.
                if (sql.Contains("WHERE tLieferantenBestellung.cEigeneBestellnummer =  @cBestellNummer"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-21", "cArtikelbezeichnung", "Brett", "nBestellmenge", 5.0, "nBereitsGeliefert", 2.0, "nNichtUebernommen", 3.0,
                        "nMenge", 5.0, "kWarenlager", 1, "cBestellnummer", "B-3", "kLieferantenBestellungPos", 21, "nLagerInaktiv", 0);
                // Order 3's positions: article 5 with 3 still open, and article 6 delivered in
                // full. This is why the not-delivered test expects only article 5, with 3.
                if (sql.StartsWith("SELECT tLieferantenBestellungPos.*, CASE WHEN tArtikel.cLagerAktiv"))
                {
                    // Order 3: article 5 with 2 of 5 delivered, article 6 delivered in full.
                    var table = FakeConnection.Row("kLieferantenBestellungPos", 21, "kLieferantenBestellung", 3, "kArtikel", 5, "fMenge", 5.0, "fMengeGeliefert", 2.0);
                    table.Rows.Add(23, 3, 6, 5.0, 5.0);
                    return table;
                }
                // Article 5 as the purchase list reads it: active, not divisible, with nothing of
                // it on the list yet.
                if (sql.StartsWith("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl,0) AS fAnzDB"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cAktiv", "Y", "cTeilbar", "N", "nIstVater", 0, "kStueckliste", 0, "cLagerVariation", "N", "fAnzDB", 0.0);
                // The article row that the reduce action updates. nNichtBestellbar starts at 0 so
                // that the write of 1 shows in the statements.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE") || sql == "SELECT TOP 0 * FROM tArtikel")
                    return FakeConnection.Row("kArtikel", 5, "nNichtBestellbar", 0);
                // The TOP 0 reads give a table's column layout, taken from the column lists that
                // LieferantenBestellungManuellTests keeps.
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungPos")
                    return LieferantenBestellungManuellTests.Spalten(LieferantenBestellungManuellTests.Spaltenliste["tLieferantenBestellungPos"]);
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungErinnerung")
                    return LieferantenBestellungManuellTests.Spalten(new[] { "kLieferantenBestellungErinnerung", "kLieferantenBestellung", "dErstellt" });
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungErinnerungPos")
                    return LieferantenBestellungManuellTests.Spalten(new[] { "kLieferantenBestellungErinnerungPos", "kLieferantenBestellungErinnerung", "cArtNr", "cLieferantenArtNr", "cName", "fUST", "fAnzahl", "fEKNetto", "cHinweis" });
                // The reminder inserts are answered before the general tLieferantenBestellung
                // insert branch further down, whose prefix matches them too. They return the keys
                // 42 and 41.
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungErinnerungPos ("))
                    return FakeConnection.Row("kLieferantenBestellungErinnerungPos", 42);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungErinnerung ("))
                    return FakeConnection.Row("kLieferantenBestellungErinnerung", 41);
                // The reminder's positions read back. The cancelled output then deletes this
                // position and its reminder.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungErinnerungPos WHERE kLieferantenBestellungErinnerung"))
                    return FakeConnection.Row("kLieferantenBestellungErinnerungPos", 42, "kLieferantenBestellungErinnerung", 41, "cArtNr", "A-21", "fAnzahl", 3.0);
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung ="))
                {
                    // Each order holds a position of each type 0, 2, 6, 10 and 11 (article number A-<type>); the server keeps those that the condition names.
                    var table = FakeConnection.Row("kLieferantenBestellungPos", 0, "kLieferantenBestellung", 3, "nPosTyp", 0, "cArtNr", "A-0");
                    table.Rows.Clear();
                    // Types 0, 2, 6, 10 and 11 each give one row, keyed 30 plus the type. A
                    // "nPosTyp<11" in the condition drops 11. A "nPosTyp<>t" followed by a space,
                    // or at the end, drops type t; the space keeps "<>1" from matching "<>10". The
                    // duplicating test expects only A-0 and A-2 to remain.
                    foreach (int nPosTyp in new[] { 0, 2, 6, 10, 11 }.Where(t => (!sql.Contains("nPosTyp<11") || t < 11) && !sql.Contains("nPosTyp<>" + t + " ") && !sql.EndsWith("nPosTyp<>" + t)))
                        table.Rows.Add(30 + nPosTyp, 3, nPosTyp, "A-" + nPosTyp);
                    return table;
                }
                // Any other TOP 0 read of a table whose name starts with tLieferantenBestellung
                // gets its layout, if LieferantenBestellungManuellTests lists that table. The name
                // is the text after "SELECT TOP 0 * FROM ".
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung") && LieferantenBestellungManuellTests.Spaltenliste.ContainsKey(sql.Substring("SELECT TOP 0 * FROM ".Length)))
                    return LieferantenBestellungManuellTests.Spalten(LieferantenBestellungManuellTests.Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                // A new order row gets key 50, under a column named "k" followed by the table's
                // name. The duplicating test expects every copied position to point at 50.
                if (sql.StartsWith("INSERT INTO tLieferantenBestellung"))
                    return FakeConnection.Row("k" + sql.Substring("INSERT INTO ".Length, sql.IndexOf(" (", StringComparison.Ordinal) - "INSERT INTO ".Length), 50);
                // Every number draw returns B-1001. The price-request test counts these draws by
                // their @cName parameter.
                if (sql.StartsWith("UPDATE tLaufendeNummern SET"))
                    return FakeConnection.Row("cNummer", "B-1001");
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    // Row makes the kRecht column, and Clear empties it, so that an empty Rechte
                    // array yields a user with no rights at all.
                    var table = FakeConnection.Row("kRecht", 0);
                    table.Rows.Clear();
                    foreach (int kRecht in Rechte)
                        table.Rows.Add(kRecht);
                    return table;
                }
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellung")
                    return LieferantenBestellungManuellTests.Spalten(LieferantenBestellungManuellTests.Spaltenliste["tLieferantenBestellung"]);
                // Only order 4 has a delivery note (60). Any other order gets null, so only the
                // drop-shipping order's package is booked as shipped.
                if (sql.StartsWith("SELECT tLieferschein.* FROM tLieferschein JOIN tLieferantenBestellung"))
                    return (int)p["@kLieferantenBestellung"] == 4 ? FakeConnection.Row("kLieferschein", 60) : null;
                // No package of note 60 counts as shipped yet, and package 70 is read for it. The
                // closing test then expects a write of dVersendet.
                if (sql.StartsWith("SELECT COUNT(*) FROM tVersand WHERE kLieferschein"))
                    return FakeConnection.Row("nAnzahl", 0);
                if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein"))
                    return FakeConnection.Row("kVersand", 70, "kLieferschein", 60);
                if (sql == "SELECT TOP 0 * FROM tVersand")
                    return LieferantenBestellungManuellTests.Spalten("kVersand", "kLieferschein", "dVersendet");
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung "))
                {
                    // Order 3 is sent to the supplier, order 4 is to be delivered to the customer (drop shipping), order 5 is created (37), 6 and 7 are price requests; the goods-in finds them by number.
                    int kBestellung = p.Values.OfType<int>().Any() ? p.Values.OfType<int>().Single() : int.Parse(p.Values.OfType<string>().Single().Substring(2));
                    // Order 4 reads back the state its last update wrote, or 650 before any
                    // update, so a closing step sees its own earlier write. Order 5 reads 37, keys
                    // 6 and above read as price requests, and all others read 20.
                    return FakeConnection.Row("kLieferantenBestellung", kBestellung, "kLieferant", 7, "nStatus", kBestellung == 4 ? GespeicherterStand(4, 650) : kBestellung == 5 ? 37 : kBestellung >= 6 ? (int)prireTec.classes.solsaTec.galviVia.Status.Preisanfrage : 20, "nManuellAbgeschlossen", 0, "cEigeneBestellnummer", "B-" + kBestellung);
                }
                return null;
            };
            fake = new FakeConnection(antwort);
            // Every connection that the old core opens during the test is this one scripted
            // connection.
            prireTec.DB.Verbindung = () => fake;
            // Drops any cached purchase-list columns left by an earlier fixture, so that this
            // fixture's layout answer is read.
            VergissEinkaufslistenSpalten();
        }

        /// <summary>
        /// Runs after every test, even a failed one. It restores the real connection factory,
        /// clears the cached rights so that the next test reads Rechte again, and forgets the
        /// purchase-list columns read from this fixture.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            VergissEinkaufslistenSpalten();
        }

        /// <summary>The record layer reads a table's columns once for the whole run: the purchase list's come from this fixture's answer.</summary>
        private static void VergissEinkaufslistenSpalten()
        {
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Removes the entry under a lock on the dictionary itself, so the next read of
            // tArtikelEinkaufsliste's columns goes to the current connection instead of reusing an
            // older layout.
            lock (spalten)
                spalten.Remove("tArtikelEinkaufsliste");
        }

        /// <summary>
        /// Covers both the built-in supplier list and a custom list made from a user's query. It
        /// also checks that custom lists are reused by name.
        /// </summary>
        [Test]
        public void Lieferantenliste_SearchesSuppliersByParameter_AndACustomListShowsTheFurtherColumnsOfItsQuery()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            var liste = bereich.LieferantLieferantenliste;
            // Resume(false) lets the list load. The filter is set afterwards, and GetData runs the
            // query with it.
            liste.Resume(false);
            liste.Filter.LieferantSuche = new SearchParameter("Holz");

            var lieferant = liste.GetData().Single();

            // The flag column's 1 comes back as true, and the key, firm and place come back as
            // read from the answer.
            Assert.That(new object[] { lieferant.LieferantKey, lieferant.Firma, lieferant.Ort, lieferant.IstCylatroFulfillment }, Is.EqualTo(new object[] { 7, "Holz AG", "Bonn", true }));
            Assert.That(fake.Statements.Last().Key, Does.Contain("tLieferant.cFirma LIKE @p0"));
            // The search text is bound as a parameter with % on both sides, "Holz" becoming
            // "%Holz%", rather than being written into the SQL.
            Assert.That(fake.Statements.Last().Value["@p0"], Is.EqualTo("%Holz%"));

            // The user's query is joined as a subquery named CustomQuery on its kLieferant. Its
            // columns beyond the list's own come back as overfill columns of each row.
            var eigene = bereich.RequestLieferantenlisteDataSource("Umsatzliste", "SELECT kLieferant, SUM(fWert) AS Umsatz FROM tUmsatz GROUP BY kLieferant");
            eigene.Resume(false);
            var zeile = eigene.GetData().Single();

            Assert.That(fake.Statements.Last().Key, Does.Contain("JOIN (SELECT kLieferant, SUM(fWert) AS Umsatz FROM tUmsatz GROUP BY kLieferant) AS CustomQuery ON CustomQuery.kLieferant = tLieferant.kLieferant"));
            Assert.That(zeile.GetOverfillColumns().Select(c => c.Identifier), Has.Member("Umsatz"));
            Assert.That(zeile.Business.GetValue("Umsatz"), Is.EqualTo(1234.5m));
            // A second request under the same name returns the same list even with different SQL,
            // so the first query stays in use for that name.
            Assert.That(bereich.RequestLieferantenlisteDataSource("Umsatzliste", "anders"), Is.SameAs(eigene));
        }

        /// <summary>
        /// The Teilgeliefert category selects its states in the SQL, and the view model computes
        /// the delivered share from the row.
        /// </summary>
        [Test]
        public void Bestellungsliste_TheCategoryChoosesTheStates_AndTheDeliveredShareIsComputed()
        {
            var liste = new EinkaufsverwaltungDataSource().BestellungBestellungsliste;
            liste.Resume(false);
            liste.Filter.Modus = BestellungFilter.FilterModus.Teilgeliefert;

            var bestellung = liste.GetData().Single();

            var sql = fake.Statements.Last().Key;
            // The category writes its states as literals, while an excluded state is bound as @p0.
            Assert.That(sql, Does.Contain("tLieferantenBestellung.nStatus IN (30, 36)"));
            Assert.That(sql, Does.Contain("tLieferantenBestellung.nStatus <> @p0"));
            // The share 25 comes from 1 delivered of 4 ordered, and state 21 shows as "Offen".
            Assert.That(new object[] { bestellung.Bestellnummer, bestellung.ProzentGeliefert, bestellung.Status }, Is.EqualTo(new object[] { "B-3", 25m, "Offen" }));
        }

        /// <summary>
        /// Closing an order writes a state that depends on the order. Order 3 is read with state 20
        /// and gets 651; order 4, in the sent drop-shipping category, gets 700 and its package is
        /// booked as shipped. The closed category must then list 651.
        /// </summary>
        [Test]
        public void Bestellungsliste_ClosingAnOrder_SetsItDeliveredByHand_ADropshippingOrderClosed_AndTheClosedCategoryListsIt()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            var controller = Bestellungsliste(bereich);
            EventHandler ja = (sender, e) =>
            {
                // Answers Yes to every visible message box, found by its type's name. Idle fires
                // while the modal box pumps its loop, so each question is answered as soon as it
                // shows.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.Yes;
            };
            // The order's fulfilment inbound is looked up on the logged-in database's connection: none is sent.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            // The logged-in connection parameters are saved before Setup replaces them, and put
            // back in finally so that later tests see the earlier login.
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            // Each connection that this factory makes is an NSubstitute substitute, whose
            // unconfigured calls return default values. That is how no inbound is found for either
            // order.
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The record layer reads a table's columns once: tVersand's come from this fixture's answer.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Forgets tVersand's cached columns before and after the test, so that neither an
            // earlier fixture's layout reaches this test nor this test's layout a later one.
            Action vergiss = () => { lock (spalten) spalten.Remove("tVersand"); };
            vergiss();
            // The handler is attached only for the actions and detached in finally, so it cannot
            // answer boxes in later tests.
            Application.Idle += ja;
            try
            {
                controller.ActionBestellungAbschliessenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 3 }) }));
                // The Geliefert state written for order 3, which is not a drop-shipping order.
                Assert.That(fake.Updated("tLieferantenBestellung", "nStatus"), Is.EqualTo(651), "Geliefert");

                // In the category of sent drop shipping (the list's mode 650), the closed order's delivery note is booked as shipped on request.
                bereich.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.DropShippingGesendet;
                // Order 4 reads back 650 through GespeicherterStand, because nothing has been
                // written to it yet. Together with the category's mode, this selects the closing
                // path that books the delivery note as shipped.
                controller.ActionBestellungAbschliessenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 4 }) }));
                Assert.That(fake.Updated("tLieferantenBestellung", "nStatus"), Is.EqualTo(700), "Abgeschlossen");
                Assert.That(fake.Updated("tVersand", "dVersendet"), Is.Not.Null, "the drop-shipping delivery note's package is sent");
            }
            finally
            {
                Application.Idle -= ja;
                vergiss();
                // Restores the factory and the login in the reverse of the order they were
                // replaced.
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }

            var liste = bereich.BestellungBestellungsliste;
            liste.Resume(false);
            liste.Filter.Modus = BestellungFilter.FilterModus.Abgeschlossen;
            liste.GetData();
            // The closed category's state literals include 651, so an order closed by hand is
            // listed among the closed ones.
            Assert.That(fake.Statements.Last().Key, Does.Contain("tLieferantenBestellung.nStatus IN (700, 41, 39, 600, 43, 651)"));
            // The view model turns the Geliefert state into the text "Geliefert" for the list's
            // column.
            Assert.That(new BestellungViewModel(new BestellungBase { Status = prireTec.classes.solsaTec.galviVia.Status.Geliefert }).Status, Is.EqualTo("Geliefert"));
        }

        /// <summary>
        /// Deleting two suppliers: supplier 7 has open orders, so it stays and its count is
        /// reported; supplier 8 is deleted and its articles' standard supplier is moved.
        /// </summary>
        [Test]
        public void Lieferantenliste_DeletingSuppliers_SkipsOneWithOrdersNotClosed_AndMovesTheStandardOfTheOthersArticles()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            var control = new LieferantenlisteControl();
            // The controller is built with the real control and both lists, as the window joins
            // them. Its delete action then runs on the two suppliers passed in.
            var controller = new LieferantenlisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), bereich.LieferantLieferantenliste, bereich.LieferantBestellungsliste);
            var meldungen = new List<string>();
            EventHandler ja = (sender, e) =>
            {
                // Records each box's text from its private msgbox_text field before answering Yes,
                // so the test can check what the user was told.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    meldungen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            };
            Application.Idle += ja;
            try
            {
                controller.LieferantLoeschen(control, new ActionRunEventArgs<IList<Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel>>(new List<Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel>
                {
                    new Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel(new LieferantBase { Id = 7, Firma = "Holz AG" }),
                    new Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel(new LieferantBase { Id = 8, Firma = "Stein KG" })
                }));
            }
            finally
            {
                Application.Idle -= ja;
            }

            // One count per supplier, in the order given, each with the bound 39, which the count
            // answer compares the listed states against.
            Assert.That(fake.Sent("SELECT COUNT(*) FROM tLieferantenBestellung WHERE kLieferant = @kLieferant AND (nStatus < @nStatusBis OR nStatus IN (@nUeberfaellig, @nDropshipping))").Select(p => p["@nStatusBis"]), Is.EqualTo(new[] { 39, 39 }));
            Assert.That(fake.Sent("DELETE FROM tLieferant ").Select(p => p["@kLieferant"]), Is.EqualTo(new[] { 8 }), "the supplier with open orders stays");
            // The 18 comes from the count answer: of supplier 7's 19 states, those below 39 count,
            // together with the overdue and drop-shipping ones.
            Assert.That(meldungen, Has.Some.Contains("'Holz AG' hat 18 Bestellung(en) die noch nicht abgeschlossen sind"), "every open state counts, the overdue and drop-shipping ones above 39 too");
            // The standard is moved and the article links are deleted only for the supplier that
            // was actually deleted.
            Assert.That(fake.Sent("UPDATE tLiefArtikel SET nStandard = 1").Select(p => p["@kLieferant"]), Is.EqualTo(new[] { 8 }));
            Assert.That(fake.Sent("DELETE FROM tLiefArtikel ").Select(p => p["@kLieferant"]), Is.EqualTo(new[] { 8 }));
        }

        /// <summary>
        /// The remembered warehouse key is read from the settings store when the ordering dialog
        /// opens. The test stores "2" and expects the combo box to show warehouse 2.
        /// </summary>
        [Test]
        public void Einkaufsliste_TheOrderingDialogBySupplier_OpensWithTheWarehouseTheUserOrderedIntoLast()
        {
            // Saves the user's stored value so that finally can write it back whatever the test
            // does.
            string gemerkt = lanvaFen.SettingsStore.Read("EinkaufWarenlagerauswahl.Warenlager", lanvaFen.NodePath.Settings);
            lanvaFen.SettingsStore.Write("EinkaufWarenlagerauswahl.Warenlager", "2", lanvaFen.NodePath.Settings);
            try
            {
                // An empty dictionary is enough, because the dialog reads its warehouses from the
                // connection and not from the rows.
                using (var dialog = new ArtikelEinkaufslisteBestellen(new Dictionary<int, List<LieferArtikelEinkausliste>>()))
                {
                    dialog.Show();
                    // The combo box is a private field, read by reflection.
                    Assert.That(((ComboBox)typeof(ArtikelEinkaufslisteBestellen).GetField("jtlcbWarenlager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text,
                        Is.EqualTo("Halle 2"));
                }
            }
            finally
            {
                lanvaFen.SettingsStore.Write("EinkaufWarenlagerauswahl.Warenlager", gemerkt, lanvaFen.NodePath.Settings);
            }
        }

        /// <summary>
        /// Ordering from the purchase list makes one supplier order per warehouse. A row without a
        /// warehouse joins the order for its supplier's standard warehouse, and the ordered rows
        /// then leave the list.
        /// </summary>
        [Test]
        public void Einkaufsliste_Ordering_CreatesASupplierOrderForEachRowsWarehouse_ARowWithoutOneGoesToItsSuppliersStandardWarehouse()
        {
            // Supplier 7's rows: article 5 into warehouse 1, article 6 into warehouse 2, article 8 without a warehouse (the supplier's standard one is 2).
            var tabelle = FakeConnection.Row("kArtikelEinkaufsliste", 1, "kArtikel", 5, "fAnzahl", 3m, "kLieferant", 7, "kWarenlager", 1, "nStandardLager", 2, "fEKNetto", 10m);
            // Row 2 is article 6 into warehouse 2. Row 3 has DBNull as its warehouse and 2 as its
            // supplier's standard warehouse, so the test expects it in warehouse 2's order.
            tabelle.Rows.Add(2, 6, 2m, 7, 2, 2, 4m);
            tabelle.Rows.Add(3, 8, 1m, 7, DBNull.Value, 2, 5m);
            // Answers the list query with these three rows and hands every other statement to the
            // fixture's answer, so orders, positions and numbers are still served.
            var verbindung = new FakeConnection((sql, p) => sql.StartsWith("SELECT tArtikelEinkaufsliste.kArtikelEinkaufsliste") ? tabelle : antwort(sql, p));
            // Points `fake` at the new connection so that GespeicherterStand and the assertions
            // read its statements.
            fake = verbindung;
            prireTec.DB.Verbindung = () => verbindung;
            int angemeldet = prireTec.DB.kAngemeldeterBenutzer;
            // The logged-in user key is set to 5 for the order, and restored in finally.
            prireTec.DB.kAngemeldeterBenutzer = 5;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The release option is read on the logged-in database's connection: not set there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object parameter = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            var control = new EinkaufslisteControl();
            new EinkaufslisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), liste);
            EventHandler bestellen = null;
            // The handler is declared before it is assigned, so that the lambda can remove itself
            // from Idle.
            bestellen = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelEinkaufslisteBestellen>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Detaches at once, so the dialog is ticked and confirmed only one time even
                // though Idle keeps firing.
                Application.Idle -= bestellen;
                // Both orders of supplier 7 are ticked, then ordered.
                ((talteNor.cylatroListViewEx.cylatroListViewEx)typeof(ArtikelEinkaufslisteBestellen).GetField("cylatroListView4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).CheckAll();
                ((Button)typeof(ArtikelEinkaufslisteBestellen).GetField("cylatroOkButton1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
            Application.Idle += bestellen;
            // A WinForms timer that closes every open form after thirty seconds. If the dialog is
            // never answered, the modal action ends instead of hanging the run.
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                ((BaseAction)control.ActionBestellungErzeugen).Fire();
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= bestellen;
                prireTec.DB.kAngemeldeterBenutzer = angemeldet;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, parameter);
            }

            // Each order's warehouse and, after it, its positions' articles, as they were written.
            List<string> geschrieben;
            // Reads the statements under the connection's lock, because the list may still be
            // writing to it in the background.
            lock (fake.Statements)
                geschrieben = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO tLieferantenBestellung (", StringComparison.Ordinal) || st.Key.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal))
                    .Select(st =>
                    {
                        bool bestellung = st.Key.StartsWith("INSERT INTO tLieferantenBestellung (", StringComparison.Ordinal);
                        // Finds the column's position in the insert's column list and reads the
                        // parameter at that index. If "[kLager]" is the third column, for example,
                        // its value is bound as @p2.
                        int spalte = st.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf(bestellung ? "[kLager]" : "[kArtikel]");
                        return (bestellung ? "Lager " : "Artikel ") + st.Value["@p" + spalte];
                    }).ToList();
            // Warehouse 1's order with article 5 comes first, then warehouse 2's order with
            // article 6 and the warehouse-less article 8.
            Assert.That(geschrieben, Is.EqualTo(new[] { "Lager 1", "Artikel 5", "Lager 2", "Artikel 6", "Artikel 8" }));
            // All three rows leave the list in one statement.
            Assert.That(fake.Sent("DELETE FROM tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste IN (1,2,3)").Count, Is.EqualTo(1), "the ordered rows leave the list");
        }

        /// <summary>
        /// With no row selected, the supplier chooser offers only suppliers of every article on the
        /// list. The chosen one is then written to each article's row.
        /// </summary>
        [Test]
        public void Einkaufsliste_SettingTheSupplierByHand_OffersTheSuppliersOfEveryArticle_AndSetsTheChosenOne()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            // The supplier chooser reads the suppliers on the old core's connection, through CYLATRO.Data's connection factory.
            string anmeldung = prireTec.DB.conString;
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            EventHandler waehlen = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenauswahl.LieferantenauswahlForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var lieferanten = (DataListView)dialog.Controls.Find("dlvLieferantenAuswahl", true).Single();
                // The second supplier is chosen, then confirmed.
                if (lieferanten.Items.Count == 2 && dialog.DataSource.SelectedLieferant != lieferanten.Items[1].Tag)
                    lieferanten.SelectedItem = lieferanten.Items[1].Tag;
                else if (lieferanten.Items.Count == 2)
                    dialog.DialogResult = DialogResult.OK;
            };
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenauswahl.LieferantenauswahlForm>().ToList().ForEach(f => f.Close());
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                new EinkaufslisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), liste);
                var listView = (DataListView)typeof(EinkaufslisteControl).GetField("lvwLieferartikel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);
                // Clears the selection, so that the action takes the whole list rather than one
                // row.
                listView.Items.Cast<ListViewItem>().ToList().ForEach(item => item.Selected = false);
                Warten(() => listView.SelectedItems.Count == 0);
                Application.Idle += waehlen;
                zeit.Start();
                prireTec.DB.conString = "Server=fake;Database=eazybusiness";
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = connectionString => fake;
                try
                {
                    ((BaseAction)control.ActionManuellLieferantSetzten).Fire();
                }
                finally
                {
                    zeit.Dispose();
                    Application.Idle -= waehlen;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.conString = anmeldung;
                }
            }

            // The list may still load in the background: its statements are read under the connection's lock.
            string lieferanten;
            lock (fake.Statements)
                lieferanten = fake.Statements.Single(s => s.Key.StartsWith("SELECT a.kLieferant", StringComparison.Ordinal)).Key;
            // The chooser's query restricts to both listed articles. HAVING COUNT(*) = 2 keeps
            // only the suppliers that link to each of them.
            Assert.That(lieferanten, Does.Contain("b.tArtikel_kArtikel IN (5,6)").And.Contain("HAVING COUNT(*) = 2"), "only suppliers of both articles");
            // Each article's row gets supplier 8, the second row of the chooser's answer.
            Assert.That(fake.Sent("UPDATE tArtikelEinkaufsliste SET kLieferant").Select(p => new[] { p["@kArtikel"], p["@kLieferant"] }),
                Is.EqualTo(new[] { new object[] { 5, 8 }, new object[] { 6, 8 } }));
        }

        /// <summary>
        /// Releasing writes only the order awaiting release. The order passed in as Offen is left
        /// alone.
        /// </summary>
        [Test]
        public void Bestellungsliste_Releasing_SendsOnlyTheOrdersAwaitingRelease()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());

            controller.ActionBestellungFreigebenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel>
            {
                new BestellungViewModel(new BestellungBase { Id = 4, Status = prireTec.classes.solsaTec.galviVia.Status.Offen }),
                new BestellungViewModel(new BestellungBase { Id = 3, Status = prireTec.classes.solsaTec.galviVia.Status.NichtAbgeschlossen })
            }));

            // Only order 3 gets an update.
            Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 3 }));
            // The state written is 17, as the assertion's message calls it, Versendet.
            Assert.That(fake.Updated("tLieferantenBestellung", "nStatus"), Is.EqualTo(17), "Versendet");
        }

        /// <summary>
        /// A reminder for order 3 takes only the positions with an article that are still open.
        /// Cancelling its output deletes the reminder's positions and then the reminder.
        /// </summary>
        [Test]
        public void Bestellungsliste_ABackOrderReminder_TakesTheOpenArticlePositions_AndCancellingItsOutputTakesItBack()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            var controller = Bestellungsliste(bereich);
            // Positions 21, 22 and 23 are selected. The position answer gives them an open article
            // position, a type-2 position and a fully delivered one.
            bereich.BestellungPositionsliste.SelectedItems = new[] { 21, 22, 23 }
                .Select(k => new BestellungPositionViewModel(new prireTec.DbaLayer.Beschaffungsverwaltung.Entity.BestellPositionenEntity { kBestellungPos = k })).ToList();
            EventHandler abbrechen = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AusgabeEinstellungenAuswahlForm");
                if (form != null)
                    ((privaNix.cylatroDialogFooter)form.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.CancelButton).PerformClick();
                // "No open position selected: take all of the order's?" would end the action.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.No;
            };
            // The output's template sets are read on the logged-in database's connection: none there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            Application.Idle += abbrechen;
            try
            {
                controller.ActionBestellungRueckstandserinnerungOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 3 }) }));
            }
            finally
            {
                Application.Idle -= abbrechen;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }

            // The reminder row is written for order 3.
            Assert.That(fake.Inserted("tLieferantenBestellungErinnerung", "kLieferantenBestellung"), Is.EqualTo(3));
            Assert.That(fake.Sent("INSERT INTO tLieferantenBestellungErinnerungPos (").Count, Is.EqualTo(1), "only the article position still open");
            // Its one position is article A-21 with 3, which is 5 ordered less 2 delivered.
            Assert.That(new[] { fake.Inserted("tLieferantenBestellungErinnerungPos", "cArtNr"), fake.Inserted("tLieferantenBestellungErinnerungPos", "fAnzahl") }, Is.EqualTo(new object[] { "A-21", 3.0 }));
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungErinnerungPos ").Count, Is.EqualTo(1), "cancelled: its positions go");
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungErinnerung ").Count, Is.EqualTo(1), "and the reminder");
        }

        /// <summary>
        /// Reducing cuts an open position's quantity to what has been delivered and leaves a fully
        /// delivered one at its quantity. On Yes, it also marks the article not orderable and
        /// updates the order's state once.
        /// </summary>
        [Test]
        public void Bestellungsliste_ReducingPositions_CutsTheOrderedQuantityToTheDelivered_AndOnRequestMakesTheArticleNotOrderable()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            EventHandler ja = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.Yes;
            };
            // The record layer reads a table's columns once: these two come from this fixture's answers.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Forgets the column layouts of the two tables the reduction writes, before and after
            // the test, so they come from this fixture's answer.
            Action vergiss = () => { lock (spalten) { spalten.Remove("tArtikel"); spalten.Remove("tLieferantenBestellungPos"); } };
            vergiss();
            Application.Idle += ja;
            try
            {
                // Position 21 has 2 of 5 delivered, position 23 all 5.
                controller.ActionBestellmengeReduzierenOnRun(this, new ActionRunEventArgs<IList<BestellungPositionViewModel>>(new List<BestellungPositionViewModel>
                {
                    new BestellungPositionViewModel(new prireTec.DbaLayer.Beschaffungsverwaltung.Entity.BestellPositionenEntity { kBestellungPos = 21, kBestellung = 3 }),
                    new BestellungPositionViewModel(new prireTec.DbaLayer.Beschaffungsverwaltung.Entity.BestellPositionenEntity { kBestellungPos = 23, kBestellung = 3 })
                }));
            }
            finally
            {
                Application.Idle -= ja;
                vergiss();
            }

            var erste = fake.Statements.First(s => s.Key.StartsWith("UPDATE tLieferantenBestellungPos SET "));
            // Takes the SET clause between " SET " and " WHERE ", splits it into assignments, and
            // picks the fMenge one. For "[fMenge] = @p3", the parameter name becomes "@p3".
            string menge = erste.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None).Single(a => a.StartsWith("[fMenge] = "));
            Assert.That(fake.Sent("UPDATE tLieferantenBestellungPos SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 21, 23 }));
            // The 5.0 belongs to position 23, which is delivered in full and keeps its quantity.
            Assert.That(fake.Updated("tLieferantenBestellungPos", "fMenge"), Is.EqualTo(5.0), "the delivered position keeps its quantity");
            // Position 21, with 2 of 5 delivered, is cut to the 2 delivered.
            Assert.That(erste.Value[menge.Substring(menge.IndexOf('@'))], Is.EqualTo(2.0), "the open position is cut to the delivered 2");
            Assert.That(fake.Updated("tArtikel", "nNichtBestellbar"), Is.EqualTo(1), "left out of the purchase suggestions");
            // Both positions belong to order 3, so its state is updated only once.
            Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 3 }));
            WorkflowsGefragt();
        }

        /// <summary>
        /// Goods-in opens for the order's own number and offers that order's open position.
        /// Cancelling writes nothing, and choosing two orders is refused with a message.
        /// </summary>
        [Test]
        public void Bestellungsliste_GoodsIn_OpensTheGoodsInForTheOrdersOwnNumber_AndAsksForExactlyOneOrder()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            Rechte = new[] { (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG };
            // Clears the cached rights so that the goods-in right set just above is read through
            // the tRechte answer.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            string bestellnummer = null;
            List<int> positionen = null;
            var meldungen = new List<string>();
            EventHandler schliessen = (sender, e) =>
            {
                var boxen = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList();
                foreach (Form box in boxen)
                {
                    meldungen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
                // While a box is being answered, the goods-in window is left alone until a later
                // idle pass.
                if (boxen.Any())
                    return;
                var wareneingang = Application.OpenForms.OfType<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang>().FirstOrDefault(f => f.Visible);
                if (wareneingang != null)
                {
                    var auswahl = (talteNor.cylatroListViewEx.cylatroListViewEx)typeof(melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang)
                        .GetField("lvAuswahl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wareneingang);
                    // The selection list's objects are read by their position key, to show which
                    // positions the window offers.
                    positionen = ((List<prireTec.cylatroObject>)auswahl.DataObjectList).Select(o => o.getInt("kLieferantenBestellungPos")).ToList();
                    // The selection loads once the window is shown.
                    if (!positionen.Any())
                        return;
                    bestellnummer = wareneingang.Bestellnummer;
                    // Closing the window cancels the goods-in, so the order stays unconfirmed.
                    wareneingang.Close();
                }
            };
            Application.Idle += schliessen;
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                controller.ActionBestellungWareneingangOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 3 }) }));
                Assert.That(bestellnummer, Is.EqualTo("B-3"));
                Assert.That(positionen, Is.EqualTo(new[] { 21 }), "the order's open position to take in");
                Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET "), Is.Empty, "a cancelled goods-in leaves the order unconfirmed");
                meldungen.Clear();

                // Two orders in one goods-in is refused with the resource's message, and no window
                // opens.
                controller.ActionBestellungWareneingangOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel>
                {
                    new BestellungViewModel(new BestellungBase { Id = 3 }), new BestellungViewModel(new BestellungBase { Id = 4 })
                }));
                Assert.That(meldungen, Is.EqualTo(new[] { melveFen.Properties.Resources.BestellungslisteController_ActionWareneingang_Es_darf_genau_eine_Bestellung_gewaehlt_werden }));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= schliessen;
            }
        }

        /// <summary>
        /// Confirming skips an order that is already confirmed and saves the rest with nBestaetigt
        /// 1.
        /// </summary>
        [Test]
        public void Bestellungsliste_Confirming_SavesOnlyTheOrdersNotConfirmedYet()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());

            controller.ActionBestellungBestaetigtSetztenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel>
            {
                new BestellungViewModel(new BestellungBase { Id = 3 }), new BestellungViewModel(new BestellungBase { Id = 4, Bestaetigt = true })
            }));

            Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 3 }));
            Assert.That(fake.Updated("tLieferantenBestellung", "nBestaetigt"), Is.EqualTo(1));
            WorkflowsGefragt();
        }

        /// <summary>
        /// Setting order 5 in process writes state 20. Once the inbound check reports the order in
        /// the fulfilment network, one message is shown and nothing more is written.
        /// </summary>
        [Test]
        public void Bestellungsliste_SettingInProcess_WritesTheState_AndAnOrderInTheFulfilmentNetworkStopsIt()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            int meldungen = 0;
            EventHandler ok = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    meldungen++;
                    box.DialogResult = DialogResult.OK;
                }
            };
            // The orders' fulfilment inbounds are looked up on the logged-in database's connection (FulfillmentNetwork.tInboundRef).
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            // The substitute returns 0 for the inbound lookup until it is configured to return 1
            // below.
            var inbound = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => inbound;
            Application.Idle += ok;
            try
            {
                var auswahl = new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 5 }) });
                controller.ActionBestellungInBearbeitungSetzenOnRun(this, auswahl);
                Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 5 }));
                Assert.That(fake.Updated("tLieferantenBestellung", "nStatus"), Is.EqualTo(20), "InBearbeitung");

                // An order whose inbound the network holds is set by the network: the user is told, nothing is written.
                inbound.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
                controller.ActionBestellungInBearbeitungSetzenOnRun(this, auswahl);
                Assert.That(meldungen, Is.EqualTo(1));
                // The count stays at the first run's one update, so the second run wrote nothing.
                Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Count, Is.EqualTo(1));
            }
            finally
            {
                Application.Idle -= ok;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }
        }

        /// <summary>The program's workflows learn of a changed order on a thread of their own: waits for their lookup, so none reaches the next test.</summary>
        private void WorkflowsGefragt()
        {
            Warten(() => fake.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Any());
            Assert.That(fake.Sent("SELECT * FROM tWorkflow WHERE nObjekt"), Is.Not.Empty, "the change goes to the workflows");
        }

        /// <summary>
        /// Moving an order's undelivered quantities onto the purchase list offers article 5 with
        /// its 3 still open. With No to reducing, no position is updated, but the order's state is
        /// updated once.
        /// </summary>
        [Test]
        public void Bestellungsliste_NotDeliveredOntoThePurchaseList_OffersTheOpenQuantityOfEachArticle()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            List<object[]> zeilen = null;
            EventHandler bedienen = (sender, e) =>
            {
                // Not reducing the ordered quantities.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.No;
                var dialog = Application.OpenForms.OfType<Forms.Beschaffung.ArtikelEinkaufslisteAddMultiArtikel>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)typeof(Forms.Beschaffung.ArtikelEinkaufslisteAddMultiArtikel)
                    .GetField("lvArtikelEinkaufsListe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // The dialog's rows are read as article key and quantity before the dialog is
                // closed, which ends the action.
                zeilen = liste.DataObjectList.Cast<prireTec.classes.solsaTec.jallaZaeinkaufsliste>().Select(z => new object[] { z.kArtikel, z.fAnzahl }).ToList();
                dialog.Close();
            };
            Application.Idle += bedienen;
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                controller.ActionNichtGelieferteAufEinkaufslisteOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 3 }) }));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= bedienen;
            }

            Assert.That(zeilen, Is.EqualTo(new[] { new object[] { 5, 3.0 } }), "article 5 with its 3 not delivered");
            Assert.That(fake.Sent("UPDATE tLieferantenBestellungPos SET "), Is.Empty);
            Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 3 }));
        }

        /// <summary>
        /// Without the delete right, only the order that has not passed partly delivered is
        /// deleted. With the right, the drop-shipping order is deleted too.
        /// </summary>
        [Test]
        public void Bestellungsliste_Deleting_LeavesAnOrderPastPartlyDeliveredToTheDeleteRight()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            var bestellungen = new List<BestellungViewModel>
            {
                new BestellungViewModel(new BestellungBase { Id = 3, Status = prireTec.classes.solsaTec.galviVia.Status.InBearbeitung }),
                new BestellungViewModel(new BestellungBase { Id = 4, Status = prireTec.classes.solsaTec.galviVia.Status.Dropshipping })
            };
            EventHandler ja = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.Yes;
            };
            // The orders' fulfilment inbounds are looked up on the logged-in database's connection: none there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            Application.Idle += ja;
            try
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                // Clearing the rights first makes the no-rights state of SetUp the one in use.
                controller.ActionBestellungLoeschenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(bestellungen));
                Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungLoeschen").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 3 }), "without the right");

                Rechte = new[] { (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.LieferantenbestellungLoeschen };
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                controller.ActionBestellungLoeschenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(bestellungen));
                // The delete calls are cumulative: order 3 from the first run, then orders 3 and 4
                // from the second.
                Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungLoeschen").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 3, 3, 4 }), "with it");
            }
            finally
            {
                Application.Idle -= ja;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }
        }

        /// <summary>
        /// Each order's copy is inserted as a new order, key 50. Its positions of types 0 and 2 are
        /// copied onto it, and the types 6, 10 and 11 that the condition excludes are not.
        /// </summary>
        [Test]
        public void Bestellungsliste_Duplicating_CopiesTheOrderWithItsPositionsBelowType11_Except6And10()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            // The release option is read on the logged-in database's connection: not set there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // Two copies are reported in a message (a single one opens in the order's edit window).
            int meldungen = 0;
            EventHandler ok = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    meldungen++;
                    box.DialogResult = DialogResult.OK;
                }
            };
            Application.Idle += ok;
            try
            {
                controller.ActionBestellungDuplizierenOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel>
                {
                    new BestellungViewModel(new BestellungBase { Id = 3 }), new BestellungViewModel(new BestellungBase { Id = 5 })
                }));
            }
            finally
            {
                Application.Idle -= ok;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }

            Assert.That(fake.Sent("INSERT INTO tLieferantenBestellung (").Count, Is.EqualTo(2), "each order's copy is saved as a new order");
            Assert.That(meldungen, Is.EqualTo(1), "the copies are reported");
            var positionen = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal)).ToList();
            Func<KeyValuePair<string, IDictionary<string, object>>, string, object> wert = (insert, spalte) =>
                insert.Value["@p" + insert.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[" + spalte + "]")];
            // Two copies each carry A-0 and A-2, in the order the orders were given.
            Assert.That(positionen.Select(insert => wert(insert, "cArtNr")), Is.EqualTo(new[] { "A-0", "A-2", "A-0", "A-2" }));
            Assert.That(positionen.Select(insert => wert(insert, "kLieferantenBestellung")), Is.All.EqualTo(50), "onto the copy");
        }

        /// <summary>
        /// Changing the warehouse writes the chosen warehouse into an order not yet partly
        /// delivered. A partly delivered order keeps its warehouse, and the user gets the
        /// resource's message.
        /// </summary>
        [Test]
        public void Bestellungsliste_ChangingTheWarehouse_WritesTheChosenWarehouseIntoTheOrdersNotPartlyDeliveredYet()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            // The warehouse chooser reads the warehouses on the old core's connection, through CYLATRO.Data's connection factory.
            string anmeldung = prireTec.DB.conString;
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            prireTec.DB.conString = "Server=fake;Database=eazybusiness";
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = connectionString => fake;
            var meldungen = new List<string>();
            EventHandler waehlen = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    meldungen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
                var dialog = Application.OpenForms.OfType<melveFen.Forms.Einkauf.Lagerauswahl.LagerauswahlForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var lager = (CYLATRO.Common.Forms.ListView.DataListView)dialog.Controls.Find("dataListView_Lager", true).Single();
                // The second warehouse is chosen, then confirmed.
                if (lager.Items.Count == 2 && dialog.DataSource.SelectedLager != lager.Items[1].Tag)
                    lager.SelectedItem = lager.Items[1].Tag;
                else if (lager.Items.Count == 2)
                    dialog.DialogResult = DialogResult.OK;
            };
            Application.Idle += waehlen;
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                controller.ActionBestellungLagerAendernOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel>
                {
                    new BestellungViewModel(new BestellungBase { Id = 3, Status = prireTec.classes.solsaTec.galviVia.Status.Bestellt }),
                    new BestellungViewModel(new BestellungBase { Id = 4, Status = prireTec.classes.solsaTec.galviVia.Status.Teilgeliefert })
                }));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= waehlen;
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.conString = anmeldung;
            }

            Assert.That(meldungen, Is.EqualTo(new[] { melveFen.Properties.Resources.BestellungsListeController_ActionBestellungLagerAendern_Lagerwechsel_von_freigegebenen_Bestellungen_nicht_moeglich_ }));
            // The warehouse list is read only once, even with two orders.
            Assert.That(fake.Sent("SELECT Warenlager = kWarenlager, Name = cName, Kuerzel = cKuerzel, Beschreibung = cBeschreibung FROM tWarenlager"), Has.Count.EqualTo(1));
            Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 3 }), "the partly delivered order keeps its warehouse");
            Assert.That(fake.Updated("tLieferantenBestellung", "kLager"), Is.EqualTo(2));
        }

        /// <summary>
        /// The warehouse chooser's data source, made by its controller's private CreateDatasource,
        /// holds each warehouse with its short name and description.
        /// </summary>
        [Test]
        public void Lagerauswahl_ListsEachWarehouseWithItsShortNameAndDescription()
        {
            string anmeldung = prireTec.DB.conString;
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            prireTec.DB.conString = "Server=fake;Database=eazybusiness";
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = connectionString => fake;
            try
            {
                // Invokes the private factory method on a new controller, so the data source is
                // built without the window.
                var dataSource = (melveFen.Forms.Einkauf.Lagerauswahl.LagerauswahlDataSource)typeof(melveFen.Forms.Einkauf.Lagerauswahl.LagerauswahlController)
                    .GetMethod("CreateDatasource", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new melveFen.Forms.Einkauf.Lagerauswahl.LagerauswahlController(), null);

                Assert.That(dataSource.LagerCollection.Select(l => new object[] { l.Warenlager, l.Name, l.Kuerzel, l.Beschreibung }),
                    Is.EqualTo(new[] { new object[] { 1, "Halle 1", "H1", "Wareneingang" }, new object[] { 2, "Halle 2", "H2", "Versand" } }));
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.conString = anmeldung;
            }
        }

        /// <summary>
        /// For drop-shipping order 4, the customer order behind its delivery note opens in the
        /// order-details service, with key 80.
        /// </summary>
        [Test]
        public void Bestellungsliste_TheCustomersOrderOfADropShippingOrder_OpensInTheOrderDetails()
        {
            var controller = Bestellungsliste(new EinkaufsverwaltungDataSource());
            // A substitute order-details service registered through AuftragsdetailsModul, so the
            // open call is recorded instead of showing a window.
            var auftragsdetails = Substitute.For<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails.IAuftragsdetailsDialogService>();
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new CYLATRO.Infrastructure.Modularity.ModuleBase[] { new AuftragsdetailsModul(auftragsdetails) });
            // Drop-shipping order 4 went out with delivery note 60 of the customer's order 80.
            var verbindung = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tLieferschein.* FROM tLieferschein JOIN tLieferantenBestellung", StringComparison.Ordinal) && Equals(p["@kLieferantenBestellung"], 4) ? FakeConnection.Row("kLieferschein", 60, "kBestellung", 80)
                : sql.StartsWith("SELECT * FROM tBestellung ", StringComparison.Ordinal) ? FakeConnection.Row("kBestellung", 80)
                : null);
            prireTec.DB.Verbindung = () => verbindung;
            try
            {
                // The action's handler is private and is called by reflection with the list's
                // event arguments.
                typeof(BestellungslisteController).GetMethod("ActionKundenAuftragOeffnenOnRun", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, new object[]
                {
                    this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 4 }) })
                });
            }
            finally
            {
                // The program's own order details again for the fixtures after this one (the core starts only once).
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new CYLATRO.Infrastructure.Modularity.ModuleBase[] { new AuftragsdetailsModul(new CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails.AuftragsdetailsDialogService()) });
            }

            // The edit call must receive the customer order's key 80, whatever window handle and
            // flag it gets.
            auftragsdetails.Received(1).EditModel(Arg.Is<CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey>(k => k.kAuftrag == 80), Arg.Any<nint>(), Arg.Any<bool>());
        }

        /// <summary>
        /// Changing a position's confirmed quantity saves it together with its other confirmed
        /// values and its delivered quantity. Setting the same value again sends nothing.
        /// </summary>
        [Test]
        public void Bestellungsliste_ConfirmingAPositionInTheList_SavesItsConfirmedQuantityPriceDateAndMark()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            // The list's control hosts WPF, which does not load here: the controller is joined to the positions as its constructor joins them.
            var controller = Bestellungsliste(bereich);
            // Joins the controller's private handler to the list's change event, as the
            // constructor would. Without it, changing the quantity would write nothing.
            bereich.BestellungPositionsliste.BestellungPositionChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), controller,
                typeof(BestellungslisteController).GetMethod("PositionslisteDataSource_BestellungPositionChanged", BindingFlags.NonPublic | BindingFlags.Instance));
            bereich.BestellungPositionsliste.BestellungKey = 3;
            var position = bereich.BestellungPositionsliste.GetData().Single();

            position.BestaetigteMenge = 4m;

            var gesendet = fake.Sent("UPDATE tLieferantenBestellungPos SET fMengeGeliefert").Single();
            // The new quantity 4 is saved together with the price, date, mark and delivered 2.0
            // that were read for position 21.
            Assert.That(new[] { gesendet["@kLieferantenBestellungPos"], gesendet["@fBestaetigteMenge"], gesendet["@fBestaetigterPreis"], gesendet["@dBestaetigtesLieferdatum"], gesendet["@nPositionBestaetigt"], gesendet["@fMengeGeliefert"] },
                Is.EqualTo(new object[] { 21, 4m, 10.0m, new DateTime(2026, 3, 2), false, 2.0 }));
            position.BestaetigteMenge = 4m;
            Assert.That(fake.Sent("UPDATE tLieferantenBestellungPos SET fMengeGeliefert"), Has.Count.EqualTo(1), "the same value again saves nothing");
        }

        /// <summary>
        /// The delivery-notice window is built through the window service, shown modally and
        /// initialised with order 3.
        /// </summary>
        [Test]
        public void Bestellungsliste_DeliveryNotices_OpenForTheChosenOrder()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var fenster = Substitute.For<CYLATRO.Wawi.Windows.Contracts.Dialoge.IWindowService>();
            var builder = Substitute.For<CYLATRO.Wawi.Windows.Contracts.Dialoge.IWindowBuilder<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel>>();
            fenster.Builder<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel>(null).Returns(builder);
            Action<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel> init = null;
            // Arg.Do captures the initialisation action passed to InitFunc, so the test can run it
            // on a substitute view model afterwards.
            builder.InitFunc(Arg.Do<Action<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel>>(a => init = a)).Returns(builder);
            // Registers the substitute window service in place of the program's own, which finally
            // puts back.
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new CYLATRO.Infrastructure.Modularity.ModuleBase[] { new FensterModul(r => Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddSingleton(r, fenster)) });
            try
            {
                Bestellungsliste(new EinkaufsverwaltungDataSource()).ActionBestellungLieferavisOnRun(this,
                    new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 3 }) }));
            }
            finally
            {
                // The program's own window service again for the fixtures after this one.
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new CYLATRO.Infrastructure.Modularity.ModuleBase[] { new FensterModul(r => r.RegisterTypeInstance<CYLATRO.Wawi.Windows.Contracts.Dialoge.IWindowService, CYLATRO.Wawi.Windows.Dialoge.WindowService>()) });
            }

            builder.Received(1).ShowModal();
            var avis = Substitute.For<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel>();
            // Running the captured action must initialise the notices with order 3 and 0.
            init(avis);
            avis.Received(1).Init(3, 0);
        }

        /// <summary>
        /// A module whose registration is the action it is given, so a test can swap a single
        /// service in the container.
        /// </summary>
        private sealed class FensterModul : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly Action<CYLATRO.Infrastructure.Ioc.ITypeRegistrar> _registrieren;

            public FensterModul(Action<CYLATRO.Infrastructure.Ioc.ITypeRegistrar> registrieren) => _registrieren = registrieren;

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => _registrieren(typeRegistrar);
        }

        /// <summary>
        /// The purchase list's control and controller, as the window joins them, on rows of article 5 of supplier 7: row 1 (3 in
        /// warehouse 1), row 2 (4 in warehouse 1), row 3 (2 in warehouse 2); each row is read back by its key.
        /// </summary>
        private EinkaufslisteControl Einkaufsliste(out List<LieferArtikelViewModel> zeilen)
        {
            var tabelle = FakeConnection.Row("kArtikelEinkaufsliste", 1, "kArtikel", 5, "fAnzahl", 3m, "kLieferant", 7, "kWarenlager", 1, "cHinweis", "", "fEKNetto", 10m);
            tabelle.Rows.Add(2, 5, 4m, 7, 1, "", 10m);
            tabelle.Rows.Add(3, 5, 2m, 7, 2, "", 10m);
            var verbindung = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT tArtikelEinkaufsliste.kArtikelEinkaufsliste"))
                    return tabelle;
                if (sql.StartsWith("SELECT * FROM tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste = "))
                {
                    // Finds the row by the bound key. The quantity comes back as a double, as the
                    // record layer stores it.
                    var zeile = tabelle.Select("kArtikelEinkaufsliste = " + p["@kArtikelEinkaufsliste"]).Single();
                    return FakeConnection.Row("kArtikelEinkaufsliste", zeile["kArtikelEinkaufsliste"], "kArtikel", 5, "fAnzahl", Convert.ToDouble(zeile["fAnzahl"]), "kLieferant", 7, "kWarenlager", zeile["kWarenlager"], "cHinweis", "", "kBenutzer", 1);
                }
                if (sql == "SELECT TOP 0 * FROM tArtikelEinkaufsliste")
                    return LieferantenBestellungManuellTests.Spalten("kArtikelEinkaufsliste", "kArtikel", "kWarenlager", "kLieferant", "fAnzahl", "cHinweis", "kBenutzer");
                // A new row gets key 9.
                if (sql.StartsWith("INSERT INTO tArtikelEinkaufsliste ("))
                    return FakeConnection.Row("kArtikelEinkaufsliste", 9);
                return null;
            });
            fake = verbindung;
            prireTec.DB.Verbindung = () => verbindung;
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            var control = new EinkaufslisteControl();
            new EinkaufslisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), liste);
            zeilen = liste.GetData().ToList();
            return control;
        }

        /// <summary>
        /// Adding row 1 again inserts article 5 into warehouse 1 with quantity 0 and supplier 0, so
        /// a new order line can be entered for it.
        /// </summary>
        [Test]
        public void Einkaufsliste_AddingARowAgain_CopiesItWithoutQuantityAndSupplier()
        {
            var control = Einkaufsliste(out var zeilen);

            control.ActionArtikelHinzufuegen.Element = new List<LieferArtikelViewModel> { zeilen[0] };
            control.ActionArtikelHinzufuegen.Fire(control.ActionArtikelHinzufuegen.Element);

            Assert.That(new[] { fake.Inserted("tArtikelEinkaufsliste", "kArtikel"), fake.Inserted("tArtikelEinkaufsliste", "fAnzahl"), fake.Inserted("tArtikelEinkaufsliste", "kLieferant"), fake.Inserted("tArtikelEinkaufsliste", "kWarenlager") },
                Is.EqualTo(new object[] { 5, 0.0, 0, 1 }));
        }

        /// <summary>
        /// Merging rows 1 and 3 of article 5 adds 3 + 2 = 5 to row 1 and deletes row 3.
        /// </summary>
        [Test]
        public void Einkaufsliste_MergingRowsOfOneArticle_AddsTheirQuantitiesToTheFirst_AndDeletesTheOthers()
        {
            var control = Einkaufsliste(out var zeilen);

            control.ActionArtikelZusammenfuegen.Fire(new List<LieferArtikelViewModel> { zeilen[0], zeilen[2] });

            Assert.That(fake.Updated("tArtikelEinkaufsliste", "fAnzahl"), Is.EqualTo(5.0));
            Assert.That(fake.Sent("UPDATE tArtikelEinkaufsliste SET ").Single()["@pk0"], Is.EqualTo(1));
            Assert.That(fake.Sent("DELETE FROM tArtikelEinkaufsliste ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 3 }));
        }

        /// <summary>
        /// Rows 1 and 2 share article, supplier, warehouse and note. They are deleted, and one new
        /// row with 3 + 4 = 7 is inserted in warehouse 1 for supplier 7. Row 3, in warehouse 2,
        /// stays.
        /// </summary>
        [Test]
        public void Einkaufsliste_Summarising_JoinsTheRowsOfOneArticleSupplierWarehouseAndNote_IntoANewRow()
        {
            var control = Einkaufsliste(out _);

            ((BaseAction)control.ActionArtikelZusammenfassen).Fire();

            Assert.That(fake.Sent("DELETE FROM tArtikelEinkaufsliste ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(new[] { fake.Inserted("tArtikelEinkaufsliste", "fAnzahl"), fake.Inserted("tArtikelEinkaufsliste", "kWarenlager"), fake.Inserted("tArtikelEinkaufsliste", "kLieferant") },
                Is.EqualTo(new object[] { 7.0, 1, 7 }));
        }

        /// <summary>
        /// All three rows of article 5 are deleted, and one row with 3 + 4 + 2 = 9 is inserted into
        /// warehouse 2.
        /// </summary>
        [Test]
        public void Einkaufsliste_SummarisingIntoAWarehouse_JoinsTheArticlesRowsOfEveryWarehouseThere()
        {
            var control = Einkaufsliste(out _);

            control.ActionArtikelZusammenfassenWarenlager.Fire(2);

            Assert.That(fake.Sent("DELETE FROM tArtikelEinkaufsliste ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 1, 2, 3 }));
            Assert.That(new[] { fake.Inserted("tArtikelEinkaufsliste", "fAnzahl"), fake.Inserted("tArtikelEinkaufsliste", "kWarenlager") }, Is.EqualTo(new object[] { 9.0, 2 }));
        }

        /// <summary>
        /// Setting row 1's warehouse writes warehouse 2 into that row alone, by its key.
        /// </summary>
        [Test]
        public void Einkaufsliste_ChoosingARowsWarehouse_WritesItIntoThatRow()
        {
            Einkaufsliste(out var zeilen);

            zeilen[0].Warenlager = new melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.WarenlagerViewModel(2, "Halle 2");

            var gesendet = fake.Sent("UPDATE tArtikelEinkaufsliste SET kWarenlager").Single();
            Assert.That(new[] { gesendet["@kWarenlager"], gesendet["@kArtikelEinkaufsliste"] }, Is.EqualTo(new object[] { 2, 1 }));
        }

        /// <summary>
        /// 7 is raised to the minimum of 10, then rounded up to the next multiple of 4, so 10
        /// becomes 12. The inactive article's number cell gets the colour 255, 255, 128.
        /// </summary>
        [Test]
        public void Einkaufsliste_TheRealOrderQuantity_RisesToTheMinimumPurchase_AndRoundsUpToTheInterval_AndAnInactiveArticleIsMarked()
        {
            var zeile = new LieferArtikelViewModel(new prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste.LieferartikelBase { Anzahl = 7m, MindestAbnahme = 10, AbnahmeIntervall = 4m, ArtikelAktiv = false });
            var nummer = new CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewRenderArgs { ColumnName = melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources.LieferArtikelViewModel_ArtNr_Artikelnummer };

            zeile.BeforeRender(nummer);

            Assert.That(zeile.RealBestellmenge, Is.EqualTo(12m));
            Assert.That(nummer.BackgroundColor, Is.EqualTo(System.Drawing.Color.FromArgb(255, 255, 128)));
        }

        /// <summary>
        /// Registers the given order-details service as a singleton, so the customer-order test can
        /// swap it in and then restore the program's own.
        /// </summary>
        private sealed class AuftragsdetailsModul : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails.IAuftragsdetailsDialogService _auftragsdetails;

            public AuftragsdetailsModul(CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails.IAuftragsdetailsDialogService auftragsdetails) => _auftragsdetails = auftragsdetails;

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddSingleton(typeRegistrar, _auftragsdetails);
        }

        /// <summary>
        /// Confirming price requests skips the one already confirmed and saves request 3 with
        /// nBestaetigt 1.
        /// </summary>
        [Test]
        public void Preisanfragenliste_ConfirmingPriceRequests_SavesOnlyThoseNotConfirmedYet()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            // As the order list's, the price request list's control hosts the WPF query tab: the controller gets what its constructor keeps.
            var controller = (PreisanfragenlisteController)FormatterServices.GetUninitializedObject(typeof(PreisanfragenlisteController));
            Setze(controller, "m_logger", log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            Setze(controller, "m_preisanfragelisteDataSource", bereich.Preisanfragenliste);
            Setze(controller, "m_preisanfragePositionslisteDataSource", bereich.PreisanfragePositionslisteDataSource);

            typeof(PreisanfragenlisteController).GetMethod("PreisanfrageBestaetigtSetzten", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, new object[]
            {
                this, new ActionRunEventArgs<IList<PreisanfrageViewModel>>(new List<PreisanfrageViewModel>
                {
                    new PreisanfrageViewModel(new PreisanfrageBase { Id = 4, Bestaetigt = true }),
                    new PreisanfrageViewModel(new PreisanfrageBase { Id = 3 })
                })
            });

            Assert.That(fake.Sent("UPDATE tLieferantenBestellung SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 3 }));
            Assert.That(fake.Updated("tLieferantenBestellung", "nBestaetigt"), Is.EqualTo(1));
        }

        /// <summary>
        /// Two confirmed price requests become two new orders with state Offen, each under a drawn
        /// order number. After Yes, the requests' positions are deleted.
        /// </summary>
        [Test]
        public void Preisanfragenliste_OrdersFromPriceRequests_AreNewOrdersUnderOrderNumbers_AndOnRequestThePriceRequestsGo()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            var controller = (PreisanfragenlisteController)FormatterServices.GetUninitializedObject(typeof(PreisanfragenlisteController));
            Setze(controller, "m_logger", log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            Setze(controller, "m_preisanfragelisteDataSource", bereich.Preisanfragenliste);
            Setze(controller, "m_preisanfragePositionslisteDataSource", bereich.PreisanfragePositionslisteDataSource);
            // The release option is read on the logged-in database's connection: not set there.
            FieldInfo anmeldung = typeof(CYLATRO.Database.DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
            object angemeldet = anmeldung.GetValue(CYLATRO.Database.DbConnectionManager.Current);
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Server=fake;Database=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = connectionString => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // Asked whether the price requests are to go, the user says yes; the two orders are reported.
            int meldungen = 0;
            EventHandler ja = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    meldungen++;
                    box.DialogResult = DialogResult.Yes;
                }
            };
            Application.Idle += ja;
            try
            {
                typeof(PreisanfragenlisteController).GetMethod("CreateNewBestellungenWhereConfirmed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, new object[]
                {
                    this, new ActionRunEventArgs<IList<PreisanfrageViewModel>>(new List<PreisanfrageViewModel>
                    {
                        new PreisanfrageViewModel(new PreisanfrageBase { Id = 6, Bestaetigt = true }), new PreisanfrageViewModel(new PreisanfrageBase { Id = 7, Bestaetigt = true })
                    })
                });
            }
            finally
            {
                Application.Idle -= ja;
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
                anmeldung.SetValue(CYLATRO.Database.DbConnectionManager.Current, angemeldet);
            }

            // One box asks whether the requests are to go, and one reports the new orders.
            Assert.That(meldungen, Is.EqualTo(2), "the question and the report");
            Assert.That(fake.Sent("INSERT INTO tLieferantenBestellung (").Count, Is.EqualTo(2), "an order of each price request");
            Assert.That(fake.Sent("UPDATE tLaufendeNummern SET").Select(p => p["@cName"]), Is.EqualTo(new[] { "Lieferantenbestellung", "Lieferantenbestellung" }), "under order numbers");
            Assert.That(fake.Inserted("tLieferantenBestellung", "nStatus"), Is.EqualTo((int)prireTec.classes.solsaTec.galviVia.Status.Offen), "an order, not a price request");
            // The positions of requests 6 and 7 are deleted, in that order.
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung; ").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 6, 7 }));
        }

        /// <summary>
        /// Reducing price-request positions 21 and 23 updates both, and then updates their order
        /// 3's state once.
        /// </summary>
        [Test]
        public void Preisanfragenliste_ReducingPositions_UpdatesTheStatusOfTheirOrder()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var bereich = new EinkaufsverwaltungDataSource();
            var controller = (PreisanfragenlisteController)FormatterServices.GetUninitializedObject(typeof(PreisanfragenlisteController));
            Setze(controller, "m_logger", log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            Setze(controller, "m_preisanfragelisteDataSource", bereich.Preisanfragenliste);
            Setze(controller, "m_preisanfragePositionslisteDataSource", bereich.PreisanfragePositionslisteDataSource);
            EventHandler nein = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = DialogResult.No;
            };
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Action vergiss = () => { lock (spalten) { spalten.Remove("tArtikel"); spalten.Remove("tLieferantenBestellungPos"); } };
            vergiss();
            Application.Idle += nein;
            try
            {
                // Positions 21 and 23 of order 3.
                controller.ActionBestellmengeReduzierenOnRun(this, new ActionRunEventArgs<IList<PositionViewModel>>(new List<PositionViewModel>
                {
                    new PositionViewModel(new prireTec.classes.solsaTec.cylatroLieferantenbestellungpos { kLieferantenBestellungPos = 21 }),
                    new PositionViewModel(new prireTec.classes.solsaTec.cylatroLieferantenbestellungpos { kLieferantenBestellungPos = 23 })
                }));
            }
            finally
            {
                Application.Idle -= nein;
                vergiss();
            }

            Assert.That(fake.Sent("UPDATE tLieferantenBestellungPos SET ").Select(p => p["@pk0"]), Is.EqualTo(new[] { 21, 23 }));
            Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate").Select(p => p["@kLieferantenBestellung"]), Is.EqualTo(new[] { 3 }), "the order's key, once");
            WorkflowsGefragt();
        }

        /// <summary>The state that the last update of the order wrote, else <paramref name="nStatus"/>.</summary>
        private int GespeicherterStand(int kBestellung, int nStatus)
        {
            var update = fake.Statements.LastOrDefault(s => s.Key.StartsWith("UPDATE tLieferantenBestellung SET ", StringComparison.Ordinal) && Equals(s.Value["@pk0"], kBestellung));
            var zuweisung = update.Key == null ? null : System.Text.RegularExpressions.Regex.Match(update.Key, @"\[nStatus\] = (@p\d+)");
            return zuweisung != null && zuweisung.Success ? (int)update.Value[zuweisung.Groups[1].Value] : nStatus;
        }

        /// <summary>
        /// The order list's controller as the window makes it. Its control hosts the WPF query tab in an ElementHost, a type
        /// mono does not have, so neither the control nor the controller's constructor, which takes it, loads here: the
        /// controller gets what its constructor keeps.
        /// </summary>
        private static BestellungslisteController Bestellungsliste(EinkaufsverwaltungDataSource bereich)
        {
            var controller = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
            Setze(controller, "_logger", log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            Setze(controller, "_bestellungslisteDataSource", bereich.BestellungBestellungsliste);
            Setze(controller, "_positionslisteDataSource", bereich.BestellungPositionsliste);
            return controller;
        }

        /// <summary>
        /// Sets a private instance field declared on the object's own type. A base class's private
        /// field is not found this way, and a missing field makes SetValue throw on the null that
        /// GetField returns.
        /// </summary>
        private static void Setze(object ziel, string feld, object wert)
        {
            ziel.GetType().GetField(feld, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ziel, wert);
        }

        /// <summary>
        /// The supplier control shows the list's rows. Its search box searches only the fields
        /// ticked in its menu, here the place.
        /// </summary>
        [Test]
        public void LieferantenlisteControl_ShowsTheSuppliers_AndItsSearchBoxSearchesTheChosenFields()
        {
            var liste = new EinkaufsverwaltungDataSource().LieferantLieferantenliste;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new LieferantenlisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Lieferanten = liste;
                var listView = (DataListView)typeof(LieferantenlisteControl).GetField("viewHelperLieferanten", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count > 0);

                Assert.That(listView.Columns.Cast<ColumnHeader>().Select(c => c.Text), Has.Member("Firma"));
                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("Holz AG"));

                var suche = form.Controls.Find("cCuestomSearchTxt", true).OfType<privaNix.CustomizableSearchTextBox>().Single();
                var menue = suche.Controls.OfType<TextBox>().Single().ContextMenuStrip;
                // Unticks every field but "Ort", so the search names only that column.
                menue.Items.OfType<ToolStripMenuItem>().Where(item => item.Text != "Ort").ToList().ForEach(item => item.Checked = false);
                suche.Controls.OfType<TextBox>().Single().Text = "Bonn";
                suche.Suchen();
                // Waits for the search statement, because the list queries in the background.
                Warten(() => fake.Statements.Last().Value.Values.Contains("%Bonn%"));

                Assert.That(fake.Statements.Last().Key, Does.Contain("WHERE (tLieferant.cOrt LIKE @p0)"));
            }
        }

        /// <summary>
        /// The invoice control shows the invoices. Selecting one loads its positions by the invoice
        /// key 9, and the position total is 119 gross.
        /// </summary>
        [Test]
        public void EingangsrechnungsListeControl_ShowsTheInvoices_AndTheChosenInvoicesPositions()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            bereich.EingangsrechnungListeDataSource.Resume(false);
            using (var form = new Form())
            {
                var control = new EingangsrechnungsListeControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Eingangsrechnungen = bereich.EingangsrechnungListeDataSource;
                control.Posliste = bereich.EingangsrechnungPosListeDataSource;
                control.Bestellungliste = bereich.EingangsrechnungBestellunglisteDataSource;
                var rechnungen = (DataListView)typeof(EingangsrechnungsListeControl).GetField("listViewEingangsrechnungen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var positionen = (DataListView)typeof(EingangsrechnungsListeControl).GetField("listViewPositionen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Warten(() => rechnungen.Items.Count > 0);

                Assert.That(rechnungen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("ER-9").And.Member("Gebucht"));

                rechnungen.Items[0].Selected = true;
                // The list may read its invoices once more and lose the selection: the invoice is chosen again.
                Warten(() => { if (rechnungen.SelectedItems.Count == 0 && rechnungen.Items.Count > 0) rechnungen.Items[0].Selected = true; return positionen.Items.Count > 0; });

                Assert.That(fake.Sent("SELECT tEingangsrechnungPos.kEingangsrechnungPos").Last()["@p0"], Is.EqualTo(9));
                Assert.That(positionen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("Brett"));
                Assert.That(bereich.EingangsrechnungPosListeDataSource.GetData().Single().EkBruttoGesamt, Is.EqualTo(119m));
            }
        }

        /// <summary>
        /// A supplier chosen in the filter before the control binds stays chosen and is shown in
        /// the combo box.
        /// </summary>
        [Test]
        public void EingangsrechnungsListeControl_AFilterWithItsSupplierChosen_KeepsAndShowsThatSupplier()
        {
            var liste = new EinkaufsverwaltungDataSource().EingangsrechnungListeDataSource;
            // Index 1, because the supplier list begins with an entry for all suppliers.
            liste.Filter.LieferantForBinding = liste.Filter.Lieferanten[1];
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EingangsrechnungsListeControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Eingangsrechnungen = liste;

                var lieferanten = form.Controls.Find("cbxLieferant", true).OfType<ComboBox>().Single();
                Assert.That(liste.Filter.Lieferant, Is.EqualTo(7));
                Assert.That(lieferanten.SelectedItem.ToString(), Is.EqualTo("Holz AG"));
            }
        }

        /// <summary>
        /// The purchase-list control shows the rows. Its supplier, warehouse and search filters
        /// each add their condition with a bound parameter, and ClearFilter removes them all.
        /// </summary>
        [Test]
        public void EinkaufslisteControl_ShowsThePurchaseList_AndItsFilterChoosesSupplierWarehouseAndSearch()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            // Supplies the supplier choices directly, so the combo box shows "Alle Lieferanten"
            // and supplier 7.
            liste.Filter.SetLieferanten(new[] { (7, "Holz AG") });
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                var listView = (DataListView)typeof(EinkaufslisteControl).GetField("lvwLieferartikel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);

                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("Brett"));

                var lieferanten = form.Controls.Find("cbLieferanten", true).OfType<ComboBox>().Single();
                Assert.That(lieferanten.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Lieferanten", "Holz AG" }));
                liste.Filter.LieferantForBinding = liste.Filter.Lieferanten[1];
                Warten(() => fake.Statements.Last().Key.Contains("tArtikelEinkaufsliste.kLieferant = @p0"));
                Assert.That(fake.Statements.Last().Value["@p0"], Is.EqualTo(7));
                Assert.That(lieferanten.SelectedItem.ToString(), Is.EqualTo("Holz AG"));

                var warenlager = form.Controls.Find("cbWarenlager", true).OfType<ComboBox>().Single();
                Assert.That(warenlager.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Lager", "Halle 2" }));
                liste.Filter.WarenlagerForBinding = liste.Filter.Warenlager[1];
                // With the supplier already bound as @p0, the warehouse becomes @p1.
                Warten(() => fake.Statements.Last().Key.Contains("tArtikelEinkaufsliste.kWarenlager = @p1"));
                Assert.That(fake.Statements.Last().Value["@p1"], Is.EqualTo(2));

                liste.Filter.LieferartikelSuche = new SearchParameter("Brett");
                Warten(() => fake.Statements.Last().Value.Values.Contains("%Brett%"));
                Assert.That(fake.Statements.Last().Key, Does.Contain("tArtikelBeschreibung.cName LIKE @p0"));

                liste.Filter.ClearFilter();
                Warten(() => !fake.Statements.Last().Key.Contains("WHERE"));
                // After ClearFilter, the supplier and warehouse are 0 and the search is null, and
                // the query has no WHERE.
                Assert.That(new object[] { liste.Filter.Lieferant, liste.Filter.WarenlagerId, liste.Filter.LieferartikelSuche }, Is.EqualTo(new object[] { 0, 0, null }));
            }
        }

        /// <summary>
        /// A supplier set before binding is shown by the control and stays 7 in the filter.
        /// </summary>
        [Test]
        public void EinkaufslisteControl_AFilterWithItsSupplierChosen_ShowsThatSupplier()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Filter.SetLieferanten(new[] { (7, "Holz AG") });
            liste.Filter.LieferantForBinding = liste.Filter.Lieferanten[1];
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;

                var lieferanten = form.Controls.Find("cbLieferanten", true).OfType<ComboBox>().Single();
                Assert.That(lieferanten.SelectedItem.ToString(), Is.EqualTo("Holz AG"));
                Assert.That(liste.Filter.Lieferant, Is.EqualTo(7));
            }
        }

        /// <summary>
        /// With no row selected, the standard-supplier action receives every row of the list,
        /// articles 5 and 6.
        /// </summary>
        [Test]
        public void EinkaufslisteControl_TheSupplierActionsTakeTheWholeListWhenNoRowIsSelected()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                var listView = (DataListView)typeof(EinkaufslisteControl).GetField("lvwLieferartikel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);
                IList<LieferArtikelViewModel> erhalten = null;
                // Records the rows the action passes, so the test sees what it would act on.
                control.ActionStandardLieferantSetzten.Run += (sender, e) => erhalten = e.Element;
                listView.Items.Cast<ListViewItem>().ToList().ForEach(item => item.Selected = false);
                Warten(() => listView.SelectedItems.Count == 0);

                control.ActionStandardLieferantSetzten.Fire();

                Assert.That(erhalten.Select(artikel => artikel.ArtikelId), Is.EquivalentTo(new[] { 5, 6 }));

                listView.Items[0].Selected = false;
                Warten(() => listView.SelectedItems.Count == 1);
                control.ActionStandardLieferantSetzten.Fire();

                Assert.That(erhalten.Select(artikel => artikel.ArtikelId), Is.EqualTo(new[] { 6 }));
            }
        }

        /// <summary>
        /// An edited quantity is saved by article key and cut to whole units. 2.7 stays at the held
        /// 2 and writes nothing, while 3.7 becomes 3.
        /// </summary>
        [Test]
        public void Einkaufsliste_AQuantityEditedInTheList_IsSavedForItsArticle_InWholeUnitsWhereTheArticleIsNotDivisible()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                new EinkaufslisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), liste);
                var listView = (DataListView)typeof(EinkaufslisteControl).GetField("lvwLieferartikel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);

                var leiste = listView.Items.Cast<ListViewItem>().Select(item => (LieferArtikelViewModel)item.Tag).Single(zeile => zeile.ArtikelId == 6);
                // 2.7 of the article held at 2 stays 2: nothing to save.
                leiste.Anzahl = 2.7m;
                leiste.Anzahl = 3.7m;

                // The list reloads in the background: its statements are read under the connection's lock.
                KeyValuePair<string, IDictionary<string, object>> update;
                lock (fake.Statements)
                    update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tArtikelEinkaufsliste SET ", StringComparison.Ordinal));
                // The write is keyed on the article, not on the row.
                Assert.That(update.Key, Is.EqualTo("UPDATE tArtikelEinkaufsliste SET [fAnzahl] = @p0 WHERE [kArtikel] = @pk0"));
                Assert.That(new[] { update.Value["@p0"], update.Value["@pk0"] }, Is.EqualTo(new object[] { 3.0, 6 }));
            }
        }

        /// <summary>
        /// Deleting removes only the selected row's article from the purchase list, by article key.
        /// </summary>
        [Test]
        public void Einkaufsliste_Loeschen_TakesTheChosenArticlesOffThePurchaseList()
        {
            var liste = new EinkaufsverwaltungDataSource().Einkaufsliste;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new EinkaufslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                new EinkaufslisteController(control, log4net.LogManager.GetLogger("Einkaufsverwaltung"), liste);
                var listView = (DataListView)typeof(EinkaufslisteControl).GetField("lvwLieferartikel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);
                listView.Items[0].Selected = false;
                listView.Items[1].Selected = true;
                Warten(() => listView.SelectedItems.Count == 1);

                // The delete button is found by its text among the controls of that name.
                control.Controls.Find("btnBestellungErzeugenAlle", true).OfType<Button>().Single(button => button.Text == "&Löschen").PerformClick();

                // The list reloads in the background: its statements are read under the connection's lock.
                KeyValuePair<string, IDictionary<string, object>> loeschen;
                lock (fake.Statements)
                    loeschen = fake.Statements.Single(s => s.Key.StartsWith("DELETE FROM tArtikeleinkaufsliste WHERE kArtikel IN (", StringComparison.Ordinal));
                Assert.That(loeschen.Value.Values, Is.EqualTo(new object[] { ((LieferArtikelViewModel)listView.Items[1].Tag).ArtikelId }));
            }
        }

        /// <summary>
        /// A custom list whose group places it under the back-order reminders gets its own node
        /// there, and one whose group places nowhere gets none. The layout saved from one tree
        /// restores both the expanded and the collapsed nested nodes in another.
        /// </summary>
        [Test]
        public void EinkaufskategorienControl_PlacesCustomListsUnderTheirGroup_AndItsLayoutRestoresNestedNodes()
        {
            var erinnerungsliste = Substitute.For<ICustomQueryOverview>();
            erinnerungsliste.Name.Returns("Mahnliste");
            erinnerungsliste.Gruppe.Returns(-5);
            var ohneGruppe = Substitute.For<ICustomQueryOverview>();
            ohneGruppe.Name.Returns("Ohne Gruppe");
            ohneGruppe.Gruppe.Returns(-9);
            using (var form = new Form())
            {
                var kategorien = new melveFen.Forms.Einkaufsverwaltung.Forms.EinkaufskategorienControl { Dock = DockStyle.Left };
                var wiederhergestellt = new melveFen.Forms.Einkaufsverwaltung.Forms.EinkaufskategorienControl { Dock = DockStyle.Right };
                form.Controls.Add(kategorien);
                form.Controls.Add(wiederhergestellt);
                form.Show();
                kategorien.InitializeCustomListViews(new[] { erinnerungsliste, ohneGruppe });
                wiederhergestellt.InitializeCustomListViews(new[] { erinnerungsliste, ohneGruppe });
                var baum = kategorien.Controls.Find("kategorienTree", true).OfType<TreeView>().Single();

                // The first custom list's node key ends in _CustomQuery_1, under the reminders
                // node, under the all-orders node.
                var knoten = baum.Nodes.Find("BestellungenNodeRueckstandserinnerungen_CustomQuery_1", true).Single();
                Assert.That(new[] { knoten.Text, knoten.Parent.Name, knoten.Parent.Parent.Name }, Is.EqualTo(new[] { "Mahnliste", "BestellungenNodeRueckstandserinnerungen", "BestellungenNodeAlle" }));
                // The list with group −9 gets no node.
                Assert.That(baum.Nodes.Find("BestellungenNodeRueckstandserinnerungen_CustomQuery_2", true), Is.Empty);

                EventArgs gewaehlt = null;
                kategorien.SelectionChanged += (sender, e) => gewaehlt = e;
                baum.SelectedNode = knoten;
                // Selecting the node raises SelectionChanged and sets the category to a custom
                // list, holding that list.
                Assert.That(new object[] { gewaehlt != null, kategorien.Kategorie, kategorien.CustomListView }, Is.EqualTo(new object[] { true, Einkaufskategorie.CustomListView, erinnerungsliste }));

                knoten.Parent.Collapse();
                var wiederBaum = wiederhergestellt.Controls.Find("kategorienTree", true).OfType<TreeView>().Single();
                // The second tree is fully expanded first, so the restored layout must collapse
                // the reminders node and keep the root expanded.
                wiederBaum.ExpandAll();
                ((CYLATRO.Framework.Core.Tools.Serialization.Layout.ILayoutSerializableByData<melveFen.Forms.NodeStatusList>)wiederhergestellt).Data =
                    ((CYLATRO.Framework.Core.Tools.Serialization.Layout.ILayoutSerializableByData<melveFen.Forms.NodeStatusList>)kategorien).Data;

                Assert.That(wiederBaum.Nodes["BestellungenNodeAlle"].IsExpanded, Is.True);
                Assert.That(wiederBaum.Nodes["BestellungenNodeAlle"].Nodes["BestellungenNodeRueckstandserinnerungen"].IsExpanded, Is.False);
            }
        }

        /// <summary>
        /// The reminder control shows reminder 8 of order B-3. Selecting it loads its positions and
        /// makes its output element print reminder 8.
        /// </summary>
        [Test]
        public void RueckstandserinnerungenControl_ShowsTheReminders_AndTheChosenReminderIsWhatItsOutputPrints()
        {
            var bereich = new EinkaufsverwaltungDataSource();
            bereich.RückstandserinnerungDataSource.Resume(false);
            using (var form = new Form())
            {
                var control = new RückstandserinnerungenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = bereich.RückstandserinnerungDataSource;
                control.Positionen = bereich.RückstandserinnerungspositionDataSource;
                var felder = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var erinnerungen = (DataListView)typeof(RückstandserinnerungenControl).GetField("_rückstandserinnerungDataListView", felder).GetValue(control);
                var positionen = (DataListView)typeof(RückstandserinnerungenControl).GetField("_rückstandserinnerungspositionDataListView", felder).GetValue(control);
                var ausgabe = (melveFen.Forms.Ausgabe.Controls.AusgabeControl)typeof(RückstandserinnerungenControl).GetField("_ausgabeControl", felder).GetValue(control);
                Warten(() => erinnerungen.Items.Count > 0);

                Assert.That(erinnerungen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("B-3").And.Member("Holz AG"));
                Assert.That(form.Controls.Find("UIP_LieferantComboBox", true).OfType<ComboBox>().Single().Items, Has.Count.EqualTo(2));

                erinnerungen.Items[0].Selected = true;
                Warten(() => positionen.Items.Count > 0);

                var element = (CYLATRO.Ausgabe.Elemente.LieferantenbestellungerinnerungAusgabeElement)ausgabe.DataSource;
                // The output element holds the selected reminder's key and the reminder
                // template-set type.
                Assert.That(element.Keys, Is.EqualTo(new[] { 8 }));
                Assert.That(element.Vorlagensettyp, Is.SameAs(CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.Lieferantenbestellungerinnerung));
                Assert.That(fake.Sent("SELECT kLieferantenBestellungErinnerungPos").Last().Values, Has.Member(8));
                Assert.That(positionen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("Brett"));
            }
        }

        /// <summary>
        /// Choosing the supplier and the state binds 7 and 21 into the reminder query. Choosing the
        /// "all" entries again removes both conditions.
        /// </summary>
        [Test]
        public void RueckstandserinnerungenFilterControl_TheChosenSupplierAndOrderStateNarrowTheReminders()
        {
            var liste = new EinkaufsverwaltungDataSource().RückstandserinnerungDataSource;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new RückstandserinnerungenFilterControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste.Filter;
                var lieferanten = form.Controls.Find("UIP_LieferantComboBox", true).OfType<ComboBox>().Single();
                var status = form.Controls.Find("UIP_StatusComboBox", true).OfType<ComboBox>().Single();

                Assert.That(lieferanten.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Lieferanten", "Holz AG" }));
                Assert.That(status.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Status", "Offen" }));

                lieferanten.SelectedIndex = 1;
                status.SelectedIndex = 1;
                // The state filter is set asynchronously from the combo box; waiting for 21
                // ensures it is applied before GetData.
                Warten(() => liste.Filter.Status?.Value == 21);

                Assert.That(liste.GetData().Single().BestellungLieferant, Is.EqualTo("Holz AG"));
                Assert.That(fake.Statements.Last().Key, Does.Contain("tLieferantenBestellung.kLieferant = @p0").And.Contain("tLieferantenBestellung.nStatus = @p1"));
                Assert.That(new[] { fake.Statements.Last().Value["@p0"], fake.Statements.Last().Value["@p1"] }, Is.EqualTo(new object[] { 7, 21 }));

                lieferanten.SelectedIndex = 0;
                status.SelectedIndex = 0;
                // The "all" entry sets the state value to −1, which leaves the state out of the
                // query.
                Warten(() => liste.Filter.Status?.Value == -1);
                liste.GetData().ToList();
                Assert.That(fake.Statements.Last().Key, Does.Not.Contain("kLieferant = @p").And.Not.Contain("nStatus = @p"));
            }
        }

        /// <summary>
        /// The order filter's customer search matches only the ticked field. Reset clears the
        /// search and the unconfirmed-only flag.
        /// </summary>
        [Test]
        public void BestellungslisteFilterControl_SearchesTheChosenFields_AndResetClearsEveryCriterion()
        {
            var liste = new EinkaufsverwaltungDataSource().BestellungBestellungsliste;
            liste.Resume(false);
            using (var form = new Form())
            {
                var control = new melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // The control's DataSource is non-public, so the filter is set by reflection.
                typeof(melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl).GetProperty("DataSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(control, liste.Filter);
                var kunde = form.Controls.Find("KundenSuche", true).OfType<privaNix.CustomizableSearchTextBox>().Single();
                var menue = kunde.Controls.OfType<TextBox>().Single().ContextMenuStrip;
                // Only the menu items with a Tag are search fields. The other items are excluded
                // from the comparison.
                Assert.That(menue.Items.OfType<ToolStripMenuItem>().Where(item => item.Tag != null).Select(item => item.Text), Is.EqualTo(new[] { "Kundennummer", "Firma", "Name" }));
                menue.Items.OfType<ToolStripMenuItem>().Where(item => item.Text != "Kundennummer").ToList().ForEach(item => item.Checked = false);
                kunde.Controls.OfType<TextBox>().Single().Text = "K-1";
                kunde.Suchen();
                Warten(() => liste.Filter.KundeSuche != null);
                liste.GetData().ToList();

                Assert.That(fake.Statements.Last().Value.Values, Has.Member("%K-1%"));
                // Only customer number is ticked, so the name column is not searched.
                Assert.That(fake.Statements.Last().Key, Does.Contain("(tKunde.cKundenNr LIKE @p").And.Not.Contain("tAdresse.cName LIKE"));

                liste.Filter.NurUnbestaetigte = true;
                form.Controls.Find("ResetButton", true).OfType<Button>().Single().PerformClick();
                Warten(() => liste.Filter.KundeSuche == null);
                liste.GetData().ToList();

                Assert.That(liste.Filter.NurUnbestaetigte, Is.False);
                Assert.That(fake.Statements.Last().Value.Values, Has.No.Member("%K-1%"));
                Assert.That(fake.Statements.Last().Key, Does.Not.Contain("ISNULL(tLieferantenBestellung.nBestaetigt, 0) = 0"));
            }
        }

        /// <summary>
        /// The sold-in-period cell is red for article 5, whose stock 2 is below its minimum 5, and
        /// not for article 6, whose stock 9 is above it.
        /// </summary>
        [Test]
        public void Bestellvorschlaege_ColourTheSoldInPeriodCellRed_OnlyWhereTheStockIsBelowTheMinimumStock()
        {
            using (var form = new Form())
            {
                var listView = Bestellvorschlaege(form);
                // Header 7's Sort value gives the column's index, which the cell lookups use.
                int spalte = listView.GetHeaderByID(7).Sort;

                Assert.That(listView.VirtualListSize, Is.EqualTo(2));
                Assert.That(listView.getLVI(0).SubItems[spalte].BackColor, Is.EqualTo(System.Drawing.Color.Red));
                Assert.That(listView.getLVI(1).SubItems[spalte].BackColor, Is.Not.EqualTo(System.Drawing.Color.Red));
            }
        }

        /// <summary>
        /// "Never suggest" marks the selected article 5 not orderable and drops it from the list,
        /// leaving article 6.
        /// </summary>
        [Test]
        public void Bestellvorschlaege_NeverSuggesting_MarksTheChosenArticleNotOrderable_AndTakesItFromTheList()
        {
            using (var form = new Form())
            {
                var listView = Bestellvorschlaege(form);
                listView.SelectedIndices.Add(0);
                // The menu's click, as a click on the entry raises it (mono's PerformClick does not reach ItemClicked).
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(listView.ContextMenuStrip, new object[] { new ToolStripItemClickedEventArgs(listView.ContextMenuStrip.Items["tsb_nie_vorschlagen"]) });

                Assert.That(fake.Statements.Where(s => s.Key == "UPDATE tArtikel SET nNichtBestellbar = 1 WHERE kArtikel = @kArtikel").Select(s => s.Value["@kArtikel"]), Is.EqualTo(new[] { 5 }));
                Assert.That(listView.VirtualListSize, Is.EqualTo(1));
                Assert.That(((prireTec.cylatroObject)listView.getLVI(0).Tag).GetInt32OrDefault("kArtikel", -1), Is.EqualTo(6));
            }
        }

        /// <summary>
        /// A 10-day period set in the settings dialog is the period the sales column counts, and
        /// the column header shows it.
        /// </summary>
        [Test]
        public void Bestellvorschlaege_ThePeriodChosenInTheSettings_IsTheSalesPeriodTheListCounts()
        {
            using (var form = new Form())
            {
                var listView = Bestellvorschlaege(form);
                ((CheckBox)form.Controls.Find("cbxGlobaleBestellvorschlaegeVerkaeufe", true).Single()).Checked = true;
                EventHandler zehnTage = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<melveFen.Forms.Einkaufsverwaltung.Bestellvorschlagsliste.Alt.BestellVorschlaegeEinstellungen>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    // The start is put 10 days before the end, and the dialog is confirmed with
                    // its footer's OK button.
                    dialog.DateTimeStart = dialog.DateTimeEnde.AddDays(-10);
                    dialog.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                };
                Application.Idle += zehnTage;
                try
                {
                    ((Button)form.Controls.Find("btnEinstellungenBestellvorschlaege", true).Single()).PerformClick();
                }
                finally
                {
                    Application.Idle -= zehnTage;
                }

                Assert.That(listView.Columns[listView.GetHeaderByID(7).Sort].Text, Is.EqualTo("im Zeitraum verkauft (10 Tage)"));
            }
        }

        /// <summary>
        /// The purchase suggestions as the purchasing window creates them, showing two rows with the suggestion query's columns
        /// in the list's own article list (the query names its parameters with hidden strings, so it is not run): article 5
        /// below its minimum stock, article 6 above it.
        /// </summary>
        private static talteNor.cylatroListViewEx.cylatroListViewEx Bestellvorschlaege(Form form)
        {
            var control = new melveFen.Forms.Einkaufsverwaltung.Bestellvorschlagsliste.Alt.WarenLagerBestellVorschlaegeALT(null) { Dock = DockStyle.Fill };
            form.Controls.Add(control);
            form.Show();
            var listView = form.Controls.Find("gkrGlobaleBestellvorschlaegeArtikelliste", true).OfType<talteNor.cylatroListViewEx.cylatroListViewEx>().Single();
            var artikel = (prireTec.classes.solsaTec.jallaZaList)control.GetType().GetField("artikelList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            // The column names carry the p suffix that fillFromDataRow reads. Article 5 has stock
            // 2 against a minimum of 5, and article 6 has 9 against 5.
            var zeilen = FakeConnection.Row("kArtikel", 5, "cNamep", "Brett", "fBestandp", 2.0, "fMindestbestandp", 5.0);
            zeilen.Rows.Add(6, "Leiste", 9.0, 5.0);
            foreach (DataRow zeile in zeilen.Rows)
            {
                var eintrag = new prireTec.classes.solsaTec.jallaZa();
                eintrag.fillFromDataRow(zeile);
                artikel.Add(eintrag);
            }
            // The list view shows the article list, so VirtualListSize is 2.
            listView.setDataObjectList(artikel, true);
            return listView;
        }

        /// <summary>Lets the window work until the condition holds (at most thirty seconds, so that a loaded machine is waited for).</summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            // The condition is checked before each pass, so it returns at once if it already
            // holds.
            while (!bedingung() && DateTime.Now < ende)
            {
                // DoEvents lets the shown forms handle their messages and background results, and
                // the 20 ms sleep spaces the polls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
