/*
 * Drives the eBay item form and the global templates' window through the main program's entry
 * points, against one fake connection that answers by SQL text. Datenbank knows the template row
 * 12 (also as the global list row), its article, design template, text variables and payment
 * method, plus shipping service row 70 when _versandart is set. Each test empties the record
 * layer's private column cache so columns come from the fake, points both the record layer and
 * DbConnectionManager at the fake, and restores everything in finally. The modal forms are worked
 * through Application.Idle handlers that find the visible form, change its controls and press its
 * buttons. The checks read the statements the fake received, mapping UPDATE and INSERT columns to
 * their parameters by parsing the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using melveFen.Forms.Ebay.EbayItemForm;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main program's eBay template editing (CYLATRO_EbayVorlageAngebotErstellenBearbeiten): the first commit's item form
    /// opens the template from ebay_item, and its OK saves what was changed through the form's own save. The database is a
    /// fake that knows the template, its article, its design template and the payment methods. The global templates' window
    /// (CYLATRO_EbayGlobaleVorlagenVerwaltung) lists them and opens the chosen one in the item form; a standard template
    /// becomes a new global one (CYLATRO_ErstelleGlobaleVorlageAusStandardVorlage) through the item form's save.
    /// </summary>
    [TestFixture]
    public class EbayVorlageBearbeitenTests
    {
        /// <summary>
        /// The fake ebay_item columns, all typed string; Vorlage fills its row in exactly this
        /// order.
        /// </summary>
        private static readonly string[] SpaltenEbayItem =
        {
            "kItem", "kEbayuser", "kArtikel", "Title", "TemplateName", "Type", "StartPrice", "Quantity", "ListingType", "Location", "PostalCode",
            "PaymentMethods", "cRueckgabeMoeglich", "htmlTemplate", "PrimaryCategoryId", "SiteID", "Currency", "ItemID",
        };

        /// <summary>The eBay number of the row (a running listing has one; a template none).</summary>
        private static string _itemId;

        /// <summary>Whether the template has a home shipping service (xEbay_ShippingServiceOptions, key 70).</summary>
        private static bool _versandart;

        /// <summary>
        /// One row: item 12, user 3, article 5, title "Tasse blau", template name "Tassen", type
        /// "V", design template 4, category 9355, site 77; ItemID comes from _itemId.
        /// </summary>
        private static DataTable Vorlage()
        {
            var tabelle = new DataTable();
            foreach (string spalte in SpaltenEbayItem)
                tabelle.Columns.Add(spalte, typeof(string));
            tabelle.Rows.Add("12", "3", "5", "Tasse blau", "Tassen", "V", "10", "3", "FixedPriceItem", "Berlin", "10115",
                "MoneyXferAccepted", "ReturnsNotAccepted", "4", "9355", "77", "EUR", _itemId);
            return tabelle;
        }

        /// <summary>The fake database: the template (also as the global templates' list row), its article, design template and payment method.</summary>
        private static FakeConnection Datenbank()
        {
            // Checks run top to bottom: the specific ebay_item and shipping answers come before
            // the generic TOP 0 and COUNT(*) answers, which would otherwise catch those queries
            // first.
            return new FakeConnection((sql, p) =>
            {
                // Both the column query and any row read of ebay_item get the template row.
                if (sql == "SELECT TOP 0 * FROM ebay_item" || sql.StartsWith("SELECT * FROM ebay_item WHERE", StringComparison.Ordinal))
                    return Vorlage();
                // The global templates' list gets the same row plus a Name column "Tassen global",
                // the text its list row shows.
                if (sql.StartsWith("SELECT ebay_item.*, vEbay_itemHeader.Name", StringComparison.Ordinal))
                {
                    var liste = Vorlage();
                    liste.Columns.Add("Name", typeof(string));
                    liste.Rows[0]["Name"] = "Tassen global";
                    return liste;
                }
                // Only while _versandart is set: shipping service row 70 belongs to item 12.
                if (_versandart && (sql.StartsWith("SELECT TOP 0 * FROM xEbay_ShippingServiceOptions", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM xEbay_ShippingServiceOptions", StringComparison.Ordinal)))
                    return FakeConnection.Row("pk", 70, "fkEbayItem", 12, "ShippingService", "DE_Paket", "ShippingServiceCost", 4.9, "ShippingServicePriority", 1);
                // Lets the shipping row's service resolve to a description.
                if (_versandart && sql.StartsWith("SELECT * FROM ebay_xx_versandarten", StringComparison.Ordinal))
                    return FakeConnection.Row("ShippingService", "DE_Paket", "cDescription", "Paket");
                // Copying a shipping service row returns key 71.
                if (sql.StartsWith("INSERT INTO xEbay_ShippingServiceOptions", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 71);
                // Any other table's column query gets these three columns, so the record layer can
                // build rows for it.
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayBeschreibungsTemplate", 0, "kItem", 0, "PaymentInstructions", "");
                // Design template 4 has two text variables; the first is the one the form test
                // edits.
                if (sql.Contains("FROM ebay_data_htmltemplatetagcontent"))
                {
                    var variablen = new DataTable();
                    foreach (string spalte in new[] { "kEbayHtmlTemplate", "cTagName", "cTagValue", "cTagOptions" })
                        variablen.Columns.Add(spalte, typeof(string));
                    variablen.Rows.Add("4", "Beschreibung", "Feines Porzellan", "");
                    variablen.Rows.Add("4", "Kurzbeschreibung", "Tasse", "");
                    return variablen;
                }
                // Counts on ebay_item find one row, and so do counts on shipping options while
                // _versandart is set.
                if (sql.StartsWith("SELECT COUNT(*) FROM ebay_item", StringComparison.Ordinal) || (_versandart && sql.StartsWith("SELECT COUNT(*) FROM xEbay_ShippingServiceOptions", StringComparison.Ordinal)))
                    return FakeConnection.Row("n", 1);
                // Every other count is 0.
                if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 0);
                // Article 5, not a parent and without stock keeping.
                if (sql.Contains("FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "nIstVater", 0, "cLagerAktiv", "N");
                if (sql.Contains("FROM ebay_vw_htmltemplate"))
                    return FakeConnection.Row("kEbayHtmlTemplate", 4, "cHtmlTemplateName", "Standard");
                // A new ebay_item row gets key 40; the global-template test expects the form to
                // save into it.
                if (sql.StartsWith("INSERT INTO ebay_item ", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 40);
                // New description templates get key 30.
                if (sql.StartsWith("INSERT INTO ebay_beschreibungstemplate", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 30);
                // The payment method the template names, with its display text.
                if (sql.Contains("FROM ebay_de_zahlungsmethoden"))
                    return FakeConnection.Row("PaymentOption", "MoneyXferAccepted", "DisplayText", "Überweisung");
                // Any other statement returns no rows.
                return null;
            });
        }

        /// <summary>
        /// Opens the row through the entry point (nTyp 1: a running listing), changes its title and presses OK; the statements
        /// the fake received, what the form showed and the messages it gave.
        /// </summary>
        private static FakeConnection OeffneUndSpeichere(int nTyp, string itemId, out string geoeffnet, out List<string> meldungen)
        {
            // Set before any query, since Vorlage reads it each time the fake answers.
            _itemId = itemId;
            var stand = new melveFen.Tests.Verbindungsstand();
            // The record layer's private static column cache, read by reflection.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // A copy of the cache, written back in finally.
            var vorher = new System.Collections.Hashtable(spalten);
            // Emptied so every table's columns are read from this fake rather than from an earlier
            // test.
            lock (spalten)
                spalten.Clear();
            var fake = Datenbank();
            // The previous factories of both connection paths, restored in finally.
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Both paths return the same fake, so all statements land in one list.
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // Null until the item form has been edited once; after that, a still-visible item form
            // is cancelled.
            string offen = null;
            var gemeldet = new List<string>();
            EventHandler idle = null;
            // Runs each time a modal form's message loop goes idle; one pass does at most one
            // step: confirm the HTML editor, or close messages and then edit the item form.
            idle = (sender, e) =>
            {
                // The HTML editor of the text variable is confirmed with its OK.
                Form editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is melveFen.Forms.HTMLEdit.IHtmlEditor);
                // Returns after confirming, so the next pass sees the forms as they are once the
                // editor has closed.
                if (editor != null)
                {
                    ((privaNix.cylatroDialogFooter)editor.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    return;
                }
                // A message of the form (a failed validation) is noted and closed, so the test ends with what it said.
                foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is EbayItemForm)).ToList())
                {
                    // A message's text is the texts of its direct controls joined by spaces.
                    gemeldet.Add(string.Join(" ", meldung.Controls.Cast<Control>().Select(c => c.Text)));
                    meldung.Close();
                }
                var form = Application.OpenForms.OfType<EbayItemForm>().FirstOrDefault(f => f.Visible);
                // Nothing to do without a visible item form; if it was already edited and is still
                // open, OK did not close it, and cancelling lets the entry point return instead of
                // hanging.
                if (form == null || offen != null)
                {
                    if (form != null)
                        form.DialogResult = DialogResult.Cancel;
                    return;
                }
                // What the form showed on opening: title and template name.
                offen = form.Controls.Find("tbTitle", true).Single().Text + " / " + form.Controls.Find("tbTemplateName", true).Single().Text;
                form.Controls.Find("tbTitle", true).Single().Text = "Tasse rot";
                // Selects the texts tab before the text variable is written.
                var texte = (TabPage)form.Controls.Find("tpTexts", true).Single();
                ((TabControl)texte.Parent).SelectedTab = texte;
                // The new value of the first text variable; the ü comes back as &uuml; once the
                // HTML editor has handed the text back.
                form.Controls.Find("tbHtmlTemplateTagValue", true).Single().Text = "Feines Porzellan, handbemalt für Tee";
                ((Button)form.Controls.Find("btnHtml", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
            };
            // Hooked before the call, since the form is shown modally and the idle events fire
            // inside its loop.
            Application.Idle += idle;
            try
            {
                // The values match the fake template's article 5, item 12, category 9355 and
                // account 3.
                Assert.That(new CQuadeDor().CYLATRO_EbayVorlageAngebotErstellenBearbeiten("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 12, 9355, 3, nTyp, 0), Is.EqualTo(0));
                geoeffnet = offen;
                meldungen = gemeldet;
                return fake;
            }
            finally
            {
                // Runs even when the assertion fails, so no later test inherits the fake, the
                // handler or the emptied cache.
                _itemId = null;
                Application.Idle -= idle;
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    // Restores the cache to its contents before the test.
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }

        [Test]
        public void EbayVorlageAngebotErstellenBearbeiten_OpensTheTemplateInTheItemForm_AndOkSavesTheChangedTitleAndText()
        {
            // nTyp 0 and no ItemID: the row is a template.
            var fake = OeffneUndSpeichere(0, null, out string geoeffnet, out List<string> meldungen);

            Assert.That(meldungen, Is.Empty);
            // The form opened with the template's title and name.
            Assert.That(geoeffnet, Is.EqualTo("Tasse blau / Tassen"));
            var speichern = fake.Statements.Single(s => s.Key.StartsWith("UPDATE ebay_item SET", StringComparison.Ordinal));
            // Finds the parameter name after "[Title] = " in the UPDATE; for "[Title] = @p3, …"
            // the split gives "@p3", whose value is checked.
            int titel = speichern.Key.IndexOf("[Title] = ", StringComparison.Ordinal) + "[Title] = ".Length;
            Assert.That(speichern.Value[speichern.Key.Substring(titel).Split(',', ' ')[0]], Is.EqualTo("Tasse rot"));
            // The save targets item 12.
            Assert.That(Convert.ToInt32(speichern.Value["@pk0"]), Is.EqualTo(12));
            // The design template's first text variable, shown in the texts tab, keeps what was written and edited in the HTML
            // editor; the other is unchanged.
            var text = fake.Statements.Single(s => s.Key.StartsWith("UPDATE ebay_data_htmltemplatetagcontent", StringComparison.Ordinal));
            // The tag value is saved HTML-encoded and linked to item 12.
            Assert.That(new[] { text.Value["@cTagName"], text.Value["@cTagValue"], Convert.ToString(text.Value["@kEbayItem"]) }, Is.EqualTo(new object[] { "Beschreibung", "Feines Porzellan, handbemalt f&uuml;r Tee", "12" }), "as the HTML editor handed it back");
            Assert.That(fake.Statements.Where(s => s.Key.Contains("ebay_geaenderte_laufende_angebote")), Is.Empty, "a template is not sent to eBay");
        }

        [Test]
        public void EbayVorlageAngebotErstellenBearbeiten_ARunningListingsChangesAreQueuedForTheSync()
        {
            // nTyp 1 with an eBay number: a running listing.
            var fake = OeffneUndSpeichere(1, "110022", out _, out List<string> meldungen);

            Assert.That(meldungen, Is.Empty);
            var einreihen = fake.Statements.Single(s => s.Key.Contains("INSERT INTO dbo.ebay_geaenderte_laufende_angebote"));
            Assert.That(Convert.ToInt32(einreihen.Value["@kItem"]), Is.EqualTo(12));
            // The queued row is put into the group of changes the title belongs to.
            Assert.That(einreihen.Key, Does.Contain("nRest = 1"), "the changed title's group");
        }

        [Test]
        public void EbayGlobaleVorlagenVerwaltung_ListsTheGlobalTemplates_AndEditOpensTheSelectedOneInTheItemForm()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var vorher = new System.Collections.Hashtable(spalten);
            lock (spalten)
                spalten.Clear();
            var fake = Datenbank();
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // The list's first row text; null until the window has been worked, after which the
            // next pass closes it.
            string zeile = null;
            // The title the item form showed; null until it has been seen, after which a
            // still-open item form is cancelled.
            string geoeffnet = null;
            EventHandler idle = null;
            // Order matters: the item form is handled before the window, since the window stays
            // visible underneath it.
            idle = (sender, e) =>
            {
                // A message (a failed validation) is closed, and a form still open after its OK cancelled, so the test fails instead of hanging.
                foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is EbayItemForm) && !(f is melveFen.Forms.Ebay.EbayGlobaleVorlagenVerwaltung)).ToList())
                    meldung.Close();
                var form = Application.OpenForms.OfType<EbayItemForm>().FirstOrDefault(f => f.Visible);
                if (form != null && geoeffnet == null)
                {
                    geoeffnet = form.Controls.Find("tbTitle", true).Single().Text;
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                    return;
                }
                if (form != null)
                {
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                var verwaltung = Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayGlobaleVorlagenVerwaltung>().FirstOrDefault(f => f.Visible);
                if (verwaltung == null)
                    return;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)verwaltung.Controls.Find("eBayArtikelLV", true).Single();
                // First pass: select row 0 and press Custom2, which opens the item form; once that
                // form is gone, the next pass closes the window so the entry point returns.
                if (zeile == null)
                {
                    zeile = liste.getLVI(0).Text;
                    liste.SelectedIndices.Add(0);
                    ((privaNix.cylatroDialogFooter)verwaltung.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Custom2).PerformClick();
                }
                else
                {
                    verwaltung.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                int result = new CQuadeDor().CYLATRO_EbayGlobaleVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(zeile, Is.EqualTo("Tassen global"));
                // The item form opened the template behind the chosen row.
                Assert.That(geoeffnet, Is.EqualTo("Tasse blau"));
                var speichern = fake.Statements.Single(s => s.Key.StartsWith("UPDATE ebay_item SET", StringComparison.Ordinal));
                // OK saved item 12.
                Assert.That(Convert.ToInt32(speichern.Value["@pk0"]), Is.EqualTo(12));
            }
            finally
            {
                Application.Idle -= idle;
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }

        [Test]
        public void EbayGlobaleVorlagenVerwaltung_DeleteRemovesTheSelectedTemplate_AndLogsIt()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var vorher = new System.Collections.Hashtable(spalten);
            lock (spalten)
                spalten.Clear();
            var fake = Datenbank();
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // -1 until the window is worked; set to 0 before the click because idle events keep
            // firing inside the question's loop, and the check above then stops a second pass.
            int zeilenDanach = -1;
            // The question opens inside the delete handler: a timer answers it with OK.
            var antworten = new Timer { Interval = 50 };
            antworten.Tick += (sender, e) =>
            {
                // The question is found by its type name and answered with OK.
                foreach (Form frage in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    frage.DialogResult = DialogResult.OK;
            };
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var verwaltung = Application.OpenForms.OfType<melveFen.Forms.Ebay.EbayGlobaleVorlagenVerwaltung>().FirstOrDefault(f => f.Visible);
                if (verwaltung == null || zeilenDanach >= 0)
                    return;
                zeilenDanach = 0;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)verwaltung.Controls.Find("eBayArtikelLV", true).Single();
                liste.SelectedIndices.Add(0);
                ((privaNix.cylatroDialogFooter)verwaltung.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Custom3).PerformClick();
                // The number of rows left after the delete.
                zeilenDanach = liste.DataObjectList.Count;
                // Closes the window so the entry point returns.
                verwaltung.Close();
            };
            Application.Idle += idle;
            antworten.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_EbayGlobaleVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                var loeschen = fake.Statements.Single(s => s.Key.StartsWith("DELETE FROM dbo.ebay_item", StringComparison.Ordinal));
                // The DELETE carries a single parameter, the key 12.
                Assert.That(Convert.ToInt32(loeschen.Value.Values.Single()), Is.EqualTo(12));
                var protokoll = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO dbo.ebay_log", StringComparison.Ordinal));
                // The log line names the item and its title.
                Assert.That(Convert.ToString(protokoll.Value.Values.Single()), Does.StartWith("Angebot 12 (Tasse blau)"));
                Assert.That(zeilenDanach, Is.EqualTo(0), "the deleted template's row leaves the list");
            }
            finally
            {
                // Stopped and disposed so no tick fires after the test.
                antworten.Stop();
                antworten.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }

        [Test]
        public void ErstelleGlobaleVorlageAusStandardVorlage_SavesACopyOfTheStandardTemplateAsANewGlobalTemplate()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var vorher = new System.Collections.Hashtable(spalten);
            lock (spalten)
                spalten.Clear();
            var fake = Datenbank();
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // Messages shown while the form is open; the test expects none.
            var meldungen = new List<string>();
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is EbayItemForm)).ToList())
                {
                    meldungen.Add(string.Join(" ", meldung.Controls.Cast<Control>().Select(c => c.Text)));
                    meldung.Close();
                }
                var form = Application.OpenForms.OfType<EbayItemForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unhooked as soon as the item form is found, so it is filled and confirmed only
                // once.
                Application.Idle -= idle;
                // The name the new global template is saved under.
                form.Controls.Find("tbTemplateName", true).Single().Text = "Tassen global";
                ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
            };
            Application.Idle += idle;
            // Turns on the shipping service rows for this test only; finally turns them off again.
            _versandart = true;
            try
            {
                // Makes a global template from standard template 12.
                int result = new CQuadeDor().CYLATRO_ErstelleGlobaleVorlageAusStandardVorlage("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 12);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(meldungen, Is.Empty);
                var neu = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO ebay_item ", StringComparison.Ordinal));
                // The column list between the INSERT's first parentheses, split on ", "; the value
                // of column i is parameter "@p" + i, so "[Type]" at index 5 is read from "@p5".
                var spaltenNeu = neu.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                // No key column is inserted, so the database assigns a new one (40 in the fake).
                Assert.That(spaltenNeu, Does.Not.Contain("[kItem]"), "a new row, not the standard template's");
                // The copy is of type G and keeps the standard template's title.
                Assert.That(new[] { neu.Value["@p" + spaltenNeu.IndexOf("[Type]")], neu.Value["@p" + spaltenNeu.IndexOf("[Title]")] }, Is.EqualTo(new object[] { "G", "Tasse blau" }));
                // The form's bindings then write what was entered into the new row.
                var speichern = fake.Statements.Single(s => s.Key.StartsWith("UPDATE ebay_item SET", StringComparison.Ordinal));
                int name = speichern.Key.IndexOf("[TemplateName] = ", StringComparison.Ordinal) + "[TemplateName] = ".Length;
                Assert.That(speichern.Value[speichern.Key.Substring(name).Split(',', ' ')[0]], Is.EqualTo("Tassen global"));
                // The save goes to the new row 40, not to 12.
                Assert.That(Convert.ToInt32(speichern.Value["@pk0"]), Is.EqualTo(40));
                var variablen = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO ebay_data_htmltemplatetagcontent", StringComparison.Ordinal));
                // Both text variables are inserted for item 40 in their original order and with
                // their original values.
                Assert.That(variablen.Select(s => s.Value["@cTagName"] + "=" + s.Value["@cTagValue"] + "@" + s.Value["@kEbayItem"]), Is.EqualTo(new[] { "Beschreibung=Feines Porzellan@40", "Kurzbeschreibung=Tasse@40" }), "the copy takes the template's text variables");
                Assert.That(fake.Statements.Where(s => s.Key.Contains("DELETE FROM dbo.ebay_item") || s.Key.Contains("DELETE FROM ebay_item")), Is.Empty, "the standard template stays");
                // The shipping service goes to the global template (its row 70 moved to 40); the standard template keeps a copy.
                var kopie = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO xEbay_ShippingServiceOptions", StringComparison.Ordinal));
                var spaltenKopie = kopie.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                // The inserted copy stays with item 12 and keeps DE_Paket.
                Assert.That(new[] { kopie.Value["@p" + spaltenKopie.IndexOf("[fkEbayItem]")], kopie.Value["@p" + spaltenKopie.IndexOf("[ShippingService]")] }, Is.EqualTo(new object[] { 12, "DE_Paket" }));
                var versandart = fake.Statements.Single(s => s.Key.StartsWith("UPDATE xEbay_ShippingServiceOptions SET", StringComparison.Ordinal));
                int fk = versandart.Key.IndexOf("[fkEbayItem] = ", StringComparison.Ordinal) + "[fkEbayItem] = ".Length;
                // The original shipping row 70 is moved to item 40.
                Assert.That(new[] { Convert.ToInt32(versandart.Value[versandart.Key.Substring(fk).Split(',', ' ')[0]]), Convert.ToInt32(versandart.Value["@pk0"]) }, Is.EqualTo(new[] { 40, 70 }));
            }
            finally
            {
                // Static, so it is reset even when an assertion fails.
                _versandart = false;
                Application.Idle -= idle;
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }
    }
}
