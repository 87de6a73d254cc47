using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Versand.SendungsdatenImport;
using melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport;
using melveFen.Forms.Versand.SendungsdatenImport;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The shipping area's screens and jobs as the main program reaches them, on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class VersandTests
    {
        private drariLin.Tests.FakeConnection fake;
        private Func<string, IDictionary<string, object>, DataTable> answer;

        [SetUp]
        public void Database()
        {
            answer = (sql, parameters) => null;
            fake = new drariLin.Tests.FakeConnection((sql, parameters) => answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // The handler of a window that never opened goes with its test.
            foreach (EventHandler idle in pending)
                Application.Idle -= idle;
            pending.Clear();
        }

        /// <summary>The handlers of <see cref="WhenShown"/> that the test added.</summary>
        private static readonly List<EventHandler> pending = new List<EventHandler>();

        /// <summary>Runs <paramref name="work"/> on the first shown form with the title, then lets the entry point return.</summary>
        private static void WhenShown(string title, Action<Form> work)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
                if (form == null)
                    return;
                Application.Idle -= idle;
                try
                {
                    work(form);
                }
                finally
                {
                    if (form.Visible)
                        form.Close();
                }
            };
            Application.Idle += idle;
            pending.Add(idle);
        }

        /// <summary>
        /// Runs what shows the window: a window or dialog still open after 60 s is closed, the last opened first (one a half
        /// second), and the test fails instead of waiting for ever.
        /// </summary>
        private static void MitZeitgrenze(Action lauf)
        {
            var abgelaufen = false;
            using (var timer = new Timer { Interval = 60000 })
            {
                timer.Tick += (sender, e) =>
                {
                    abgelaufen = true;
                    timer.Interval = 500;
                    Application.OpenForms.OfType<Form>().LastOrDefault(f => f.Visible)?.Close();
                };
                timer.Start();
                lauf();
            }

            Assert.That(abgelaufen, Is.False, "a window was still open after 60 s");
        }

        private static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, rows[0][Array.IndexOf(columns, column)].GetType());
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        [Test]
        public void VersanddatenImportVorlagenVerwaltung_ListsTheTemplates_SavesANewOneEditedInItsDetails_AndDeletesARemovedOne()
        {
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSendungsdatenImportVorlage") || sql.StartsWith("SELECT TOP 0 * FROM tSendungsdatenImportVorlage"))
                    return Table(new[] { "kSendungsdatenImportVorlage", "cName", "cTrennzeichen", "nKopfzeilen", "nSpalteId" },
                        new object[] { 1, "DHL", ";", 1, 1 }, new object[] { 2, "DPD", ",", 0, 2 });
                return sql.StartsWith("INSERT INTO tSendungsdatenImportVorlage") ? drariLin.Tests.FakeConnection.Row("kSendungsdatenImportVorlage", 3) : null;
            };
            string[] namen = null;
            bool bearbeitbar = false;
            WhenShown("Sendungsdatenimport-Vorlagen verwalten", form =>
            {
                var liste = (cylatroListViewEx)form.Controls.Find("Vorlagen", true)[0];
                var vorlagen = (IEnumerable<cylatroSendungsdatenimportvorlage>)form.GetType().GetProperty("DataSource").GetValue(form);
                namen = vorlagen.Select(v => v.bezeichnung).ToArray();
                Func<Func<cylatroSendungsdatenimportvorlage, bool>, int> zeile = gesucht =>
                    Enumerable.Range(0, liste.Items.Count).Single(i => gesucht((cylatroSendungsdatenimportvorlage)liste.Items[i].Tag));
                liste.SelectedIndices.Clear();
                liste.SelectedIndices.Add(zeile(v => v.bezeichnung == "DPD"));
                ((Button)form.Controls.Find("ButtonLöschen", true)[0]).PerformClick();
                ((Button)form.Controls.Find("ButtonErstellen", true)[0]).PerformClick();
                liste.SelectedIndices.Clear();
                liste.SelectedIndices.Add(zeile(v => v.bezeichnung != "DHL"));
                var details = form.Controls.Find("vorlagenDetails1", true)[0];
                bearbeitbar = details.Enabled;
                details.AllControls().OfType<TextBox>().First().Text = "GLS";
                ((privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_VersanddatenImportVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(namen, Is.EqualTo(new[] { "DHL", "DPD" }));
            Assert.That(bearbeitbar, Is.True);
            Assert.That(fake.Inserted("tSendungsdatenImportVorlage", "cName"), Is.EqualTo("GLS"));
            Assert.That(fake.Sent("DELETE FROM tSendungsdatenImportVorlage WHERE").Single()["@pk0"], Is.EqualTo(2));
        }

        [Test]
        public void VersanddatenImportVorlagenVerwaltung_DeletingATemplate_HandsTheDeleteTheListsBinder()
        {
            answer = (sql, parameters) => sql.StartsWith("SELECT * FROM tSendungsdatenImportVorlage") || sql.StartsWith("SELECT TOP 0 * FROM tSendungsdatenImportVorlage")
                ? Table(new[] { "kSendungsdatenImportVorlage", "cName", "cTrennzeichen", "nKopfzeilen", "nSpalteId" }, new object[] { 1, "DHL", ";", 1, 1 }, new object[] { 2, "DPD", ",", 0, 2 })
                : null;
            object binder = null;
            object binderDerListe = null;
            WhenShown("Sendungsdatenimport-Vorlagen verwalten", form =>
            {
                var loeschen = (talteNor.Actions.cylatroAction<cylatroSendungsdatenimportvorlage>)form.GetType().GetField("ActionDelete").GetValue(form);
                loeschen.Run += (sender, e) => binder = e.SelectedItemsCollection?.Binder;
                binderDerListe = form.GetType().GetField("DataBinder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                var liste = (cylatroListViewEx)form.Controls.Find("Vorlagen", true)[0];
                liste.SelectedIndices.Clear();
                liste.SelectedIndices.Add(0);
                ((Button)form.Controls.Find("ButtonLöschen", true)[0]).PerformClick();
            });

            new CQuadeDor().CYLATRO_VersanddatenImportVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(binder, Is.Not.Null.And.SameAs(binderDerListe));
        }

        [Test]
        public void VersanddatenExportVorlagenVerwaltung_SavesANewTemplateWithItsTexts_AndANewUserVariable()
        {
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tExportvorlage") || sql.StartsWith("SELECT TOP 0 * FROM tExportvorlage"))
                    return Table(new[] { "kExportvorlage", "cName", "nType", "cBodyTemplate" }, new object[] { 1, "DHL", 1, "{{Lieferschein.cLieferscheinNr}}" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tExportNutzerVariable"))
                    return Table(new[] { "kExportNutzerVariable", "cName" }, new object[] { 0, "" });
                if (sql.StartsWith("INSERT INTO tExportvorlage"))
                    return drariLin.Tests.FakeConnection.Row("kExportvorlage", 2);
                return sql.StartsWith("INSERT INTO tExportNutzerVariable") ? drariLin.Tests.FakeConnection.Row("kExportNutzerVariable", 7) : null;
            };
            string[] variablen = null;
            WhenShown("Nutzervariablen Erweiterte Einstellungen", form =>
            {
                ((Button)form.Controls.Find("btn_VariableHinzufuegen", true)[0]).PerformClick();
                ((privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });
            WhenShown("Ausgabevorlagen verwalten", form =>
            {
                ((Button)form.Controls.Find("btnAnlegen", true)[0]).PerformClick();
                var liste = (cylatroListViewEx)form.Controls.Find("Vorlagen", true)[0];
                liste.SelectedIndices.Add(1);
                form.Controls.Find("txtName", true)[0].Text = "Versand DPD";
                form.Controls.Find("txtZeile", true)[0].Text = "{{Lieferschein.cLieferscheinNr}};{{Pakete}}";
                var menu = form.Controls.Find("txtZeile", true)[0].ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single();
                variablen = menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                ((Button)form.Controls.Find("btnVariablen", true)[0]).PerformClick();
                ((privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_VersanddatenExportVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(variablen, Has.Member("Pakete").And.Member("Datum"));
            Assert.That(fake.Inserted("tExportvorlage", "cName"), Is.EqualTo("Versand DPD"));
            Assert.That(fake.Inserted("tExportvorlage", "cBodyTemplate"), Is.EqualTo("{{Lieferschein.cLieferscheinNr}};{{Pakete}}"));
            Assert.That(fake.Inserted("tExportvorlage", "nType"), Is.EqualTo(1));
            Assert.That(fake.Inserted("tExportNutzerVariable", "cName"), Is.EqualTo("NeueVariable"));
        }

        [Test]
        public void SendungsdatenImportReader_ReadsTheTemplatesColumns_DatesInItsFormat_QuotedDelimiters()
        {
            string datei = Path.GetTempFileName();
            File.WriteAllText(datei, "Nr;Sendung;Datum;Info\nL17;00340434;24.12.2026;\"Paket; 2 kg\"\n\nL18;00340435;kein Datum\n");
            try
            {
                var vorlage = new cylatroSendungsdatenimportvorlage
                {
                    // The file's one header row.
                    cTrennzeichen = ";", cDatumsFormat = "dd.MM.yyyy", nKopfzeilen = 1,
                    nSpalteId = 1, nSpalteTrackingNummer = 2, nSpalteVersandDatum = 3, nSpalteVersandInfo = 4
                };
                var reader = new SendungsdatenImportReader(vorlage);

                reader.Read(datei);

                Assert.That(reader.Results.Select(r => r.cId), Is.EqualTo(new[] { "L17", "L18" }));
                Assert.That(reader.Results.Select(r => r.cTrackingNummer), Is.EqualTo(new[] { "00340434", "00340435" }));
                Assert.That(reader.Results.Select(r => r.dVersandDatum), Is.EqualTo(new DateTime?[] { new DateTime(2026, 12, 24), null }));
                Assert.That(reader.Results.Select(r => r.cVersandInfo), Is.EqualTo(new[] { "Paket; 2 kg", "" }));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Test]
        public void LieferscheinSilentModeErgebnis_ShowsEachFailedOrderWithItsError()
        {
            answer = (sql, parameters) => sql.Contains("FEHLER") ? drariLin.Tests.FakeConnection.Row("rownum", 1, "KEY_BESTELLUNG_ID", 2L) : null;
            using (var form = new melveFen.Forms.Versand.Lieferschein.LieferscheinSilentModeErgebnis(new List<long>(), new List<long> { 2 }, "",
                       new Dictionary<long, string> { { 2, "gesperrt" } }, new cylatroLieferscheinList(), new List<long>()))
            {
                var fehler = (cylatroListViewEx)form.Controls.Find("jlvFehler", true)[0];

                Assert.That(fehler.DataObjectList.lObject.Select(z => z.get("KEY_FEHLER")), Is.EqualTo(new[] { "gesperrt" }));
            }
        }

        [Test]
        public void VersanddatenImportVorlagenVerwaltung_OpensATemplatesPreview_WhoseResultListShowsTheReadRows()
        {
            answer = (sql, parameters) => sql.StartsWith("SELECT * FROM tSendungsdatenImportVorlage") || sql.StartsWith("SELECT TOP 0 * FROM tSendungsdatenImportVorlage")
                ? Table(new[] { "kSendungsdatenImportVorlage", "cName", "cTrennzeichen", "nKopfzeilen", "nSpalteId" }, new object[] { 1, "DHL", ";", 1, 1 })
                : null;
            string[] zeilen = null;
            int angezeigt = -1;
            WhenShown("Sendungsdatenimport-Vorlagen verwalten", form =>
            {
                WhenShown("Sendungsdatenimport Vorlage", vorschau =>
                {
                    var ergebnis = (SendungsdatenImportErgebnis)vorschau.Controls.Find("sendungsdatenImportErgebnis1", true)[0];
                    ergebnis.DataSource = new prireTec.Collections.brireRix<SendungsdatenImportResult>(new[]
                    {
                        new SendungsdatenImportResult { cId = "L17", cTrackingNummer = "00340434" },
                        new SendungsdatenImportResult { cId = "L18", cTrackingNummer = "00340435" }
                    });
                    var liste = ergebnis.AllControls().OfType<cylatroListViewEx>().Single();
                    angezeigt = liste.Items.Count;
                    zeilen = Enumerable.Range(0, liste.Items.Count)
                        .Select(i => string.Join(" ", liste.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(z => z.Text).Where(z => z.StartsWith("L") || z.StartsWith("003"))))
                        .OrderBy(z => z).ToArray();
                });
                var liste = (cylatroListViewEx)form.Controls.Find("Vorlagen", true)[0];
                liste.SelectedIndices.Add(0);
                form.Controls.Find("vorlagenDetails1", true)[0].AllControls().OfType<Button>().Single(b => b.Name == "").PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_VersanddatenImportVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(zeilen, Is.EqualTo(new[] { "L17 00340434", "L18 00340435" }));
            Assert.That(angezeigt, Is.EqualTo(2));
        }

        [Test]
        public void CYLATRO_StartTrackingWorker_RegistersThePackagesThatNoTrackingServerHolds_AtTheTrackingClientOfTheContainer()
        {
            answer = (sql, parameters) => sql.Contains("Shipping.tPackage")
                ? drariLin.Tests.FakeConnection.Row("kPackage", 1, "kVersand", 55, "kPackageServer", 0)
                : null;
            var quadeDor = new CQuadeDor();
            quadeDor.CYLATRO_TestDLL(out _, 0, out _, 0);

            int result = quadeDor.CYLATRO_StartTrackingWorker("srv", "eazybusiness", "sa", "x", 1);
            // The host's closing waits for the worker's pass.
            int schliessen = quadeDor.CYLATRO_ValidateClosing("srv", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(schliessen, Is.EqualTo(0));
            Assert.That(melveFen.Classes.CppConnector.CppHooks.Instance.TrackingWorker.IsRunning, Is.False);
            Assert.That(fake.Sent("SELECT * FROM Shipping.tPackage WHERE kPackageServer")[0]["@kPackageServer"], Is.EqualTo(0));
        }

        [Test]
        public void CYLATRO_VersandBoxenWarenlagerPruefen_ChecksTheBoxesOfTheOrder_OnTheDatabase()
        {
            int result = new CQuadeDor().CYLATRO_VersandBoxenWarenlagerPruefen("srv", "eazybusiness", "sa", "x", 1, 4711);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(fake.Sent("EXEC dbo.spVersandBoxenWarenlagerPruefen").Single()["@kBestellung"], Is.EqualTo(4711));
        }

        [Test]
        public void CYLATRO_VersanddatenHermesNeu_ImportsTheHermesTemplate_WithItsFields_AndTheZonesOfItsCashOnDeliveryField_AndConvertsIt()
        {
            answer = (sql, parameters) => sql.StartsWith("INSERT INTO dbo.tAdressExportVorlage (")
                ? drariLin.Tests.FakeConnection.Row("kAdressExportVorlage", 42)
                : sql.StartsWith("SELECT * FROM tAdressExportVorlage") && parameters.Values.Contains(42)
                    ? drariLin.Tests.FakeConnection.Row("kAdressExportVorlage", 42, "cName", "Hermes national", "cTrennzeichen", "|", "nKopfzeile", 0, "cPfad", "hermes.csv")
                : sql == "SELECT TOP 0 * FROM tExportvorlage"
                    ? Table(new[] { "kExportvorlage", "cName", "nType", "cFilenameTemplate", "cBodyTemplate" }, new object[] { 0, "", 0, "", "" }).Clone()
                : sql.StartsWith("INSERT INTO tExportvorlage (")
                    ? drariLin.Tests.FakeConnection.Row("kExportvorlage", 9)
                : null;
            VergissSpalten();

            int result = new CQuadeDor().CYLATRO_VersanddatenHermesNeu("srv", "eazybusiness", "sa", "x", 1);
            VergissSpalten();

            Assert.That(result, Is.EqualTo(0));
            Assert.That(fake.Inserted("dbo.tAdressExportVorlage", "cName"), Is.EqualTo("Hermes national"));
            Assert.That(fake.Sent("INSERT INTO dbo.tAdressExportFelder (").Select(f => f["@p0"]), Is.EqualTo(Enumerable.Repeat<object>(42, 15)));
            Assert.That(fake.Inserted("dbo.tAdressExportFelder", "cName"), Is.EqualTo("Zusatzinformation"));
            Assert.That(fake.Sent("INSERT INTO dbo.tAdressExportFelderErweitert (").Select(e => e["@p0"]), Is.EqualTo(new object[] { 42, 42 }));
            Assert.That(fake.Inserted("dbo.tAdressExportFelderErweitert", "cZone"), Is.EqualTo("Ausland"));
            // Import converts what it took over into a template of the new shipping data export.
            Assert.That(new[] { fake.Inserted("tExportvorlage", "cName"), fake.Inserted("tExportvorlage", "cFilenameTemplate") },
                Is.EqualTo(new object[] { "Hermes national", "hermes.csv" }));
        }

        [Test]
        public void CYLATRO_VersanddatenImport_ImportsTheTemplateOfTheFileTheUserChooses_AndSaysSo()
        {
            answer = (sql, parameters) => sql.StartsWith("INSERT INTO dbo.tAdressExportVorlage (")
                ? drariLin.Tests.FakeConnection.Row("kAdressExportVorlage", 43)
                : null;
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?><tAdressExportVorlage><cName>Eigene Vorlage</cName><cTrennzeichen>;</cTrennzeichen>"
                + "<tAdressExportFelder><Feld><nFeldNr>0</nFeldNr><cWert>$#Kunde_Liefer_PLZ#$</cWert><cName>PLZ</cName></Feld></tAdressExportFelder></tAdressExportVorlage>");
            string meldung = null;
            // The user chooses the file in the open dialog, then the import's message box is closed.
            WhenShown("Versanddaten Import", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                dialog.Controls.OfType<Button>().Single(button => button.Text.Replace("&", "") == "Open").PerformClick();
            });
            EventHandler meldungSchliessen = null;
            meldungSchliessen = (sender, e) =>
            {
                Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                Application.Idle -= meldungSchliessen;
                meldung = box.Text;
                box.Close();
            };
            Application.Idle += meldungSchliessen;
            pending.Add(meldungSchliessen);

            try
            {
                int result = new CQuadeDor().CYLATRO_VersanddatenImport("srv", "eazybusiness", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(fake.Inserted("dbo.tAdressExportVorlage", "cName"), Is.EqualTo("Eigene Vorlage"));
                Assert.That(fake.Sent("INSERT INTO dbo.tAdressExportFelder (").Single().Values, Does.Contain(43).And.Contain("$#Kunde_Liefer_PLZ#$"));
                Assert.That(meldung, Is.EqualTo("Versanddaten Import"));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Test]
        public void CYLATRO_VersanddatenExport_WritesTheTemplateWithItsFieldsAndTheirExtensions_ToTheFileChosen()
        {
            answer = (sql, parameters) =>
                sql.StartsWith("SELECT * FROM dbo.tAdressExportVorlage WHERE") && (int)parameters["@kAdressExportVorlage"] == 42
                    ? drariLin.Tests.FakeConnection.Row("kAdressExportVorlage", 42, "cName", "Hermes national", "nStandard", 0)
                : sql.StartsWith("SELECT * FROM dbo.tAdressExportFelder WHERE")
                    ? Table(new[] { "kAdressExportVorlage", "nFeldNr", "cName" }, new object[] { 42, 1, "Name" }, new object[] { 42, 2, "Nachnahme" })
                : sql.StartsWith("SELECT * FROM dbo.tAdressExportFelderErweitert WHERE") && (int)parameters["@nFeldNr"] == 2
                    ? drariLin.Tests.FakeConnection.Row("kAdressExportVorlage", 42, "nFeldNr", 2, "cZone", "Ausland")
                : null;
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            string vorgeschlagen = null;
            // The file dialog offers the template's name; the user saves it under another path.
            WhenShown("Versanddaten Export", dialog =>
            {
                ComboBox name = dialog.Controls.OfType<ComboBox>().Single(box => box.Text.EndsWith(".xml") && !box.Text.Contains("*"));
                vorgeschlagen = name.Text;
                name.Text = datei;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
            });

            try
            {
                int result = new CQuadeDor().CYLATRO_VersanddatenExport("srv", "eazybusiness", "sa", "x", 42, 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(vorgeschlagen, Is.EqualTo("Hermes national.xml"));
                var vorlage = System.Xml.Linq.XDocument.Load(datei).Root;
                Assert.That(vorlage.Name.LocalName, Is.EqualTo("tAdressExportVorlage"));
                Assert.That((string)vorlage.Element("cName"), Is.EqualTo("Hermes national"));
                // Keys stay out, so that an import makes a new template.
                Assert.That(vorlage.Descendants().Select(e => e.Name.LocalName), Has.None.EqualTo("kAdressExportVorlage"));
                var felder = vorlage.Element("tAdressExportFelder").Elements("Feld").ToList();
                Assert.That(felder.Select(f => (string)f.Element("cName")), Is.EqualTo(new[] { "Name", "Nachnahme" }));
                Assert.That(felder[0].Element("tAdressExportFelderErweitert"), Is.Null);
                Assert.That((string)felder[1].Element("tAdressExportFelderErweitert").Element("Erweiterung").Element("cZone"), Is.EqualTo("Ausland"));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// 036's delivery note for order 9 with one open position of 2 pieces from the warehouse "Hauptlager" (2): the window opens
        /// with the position's quantity, and its "Lieferschein anlegen" creates the note and its position.
        /// </summary>
        private static melveFen.Tests.FakeConnection LieferscheinDatenbank(int kLieferscheinNeu, int nFulfillment = 0, string cLagerAktiv = "N", int nCharge = 0)
        {
            return new melveFen.Tests.FakeConnection(LieferscheinAntwort(kLieferscheinNeu, nFulfillment, cLagerAktiv, nCharge));
        }

        /// <summary>What <see cref="LieferscheinDatenbank"/> answers.</summary>
        private static Func<string, IDictionary<string, object>, DataTable> LieferscheinAntwort(int kLieferscheinNeu, int nFulfillment = 0, string cLagerAktiv = "N", int nCharge = 0,
            int nSeriennummern = 0, double fGeliefert = 0, string cLagerKleinerNull = "N", double fFrei = 5.0)
        {
            // A stock article: 5 pieces free in the warehouse, on its bin 20 from receipt 700 (of batch C-1 for a batch article).
            DataTable eingang = melveFen.Tests.FakeConnection.Row("kWarenLagerEingang", 700, "kArtikel", 5, "kWarenLagerPlatz", 20, "fAnzahlAktuell", 5.0,
                "fAnzahlReserviertPickpos", 0.0, "cChargenNr", nCharge == 1 ? "C-1" : "");
            return (sql, parameters) =>
                sql.StartsWith("SELECT tbestellpos.kBestellPos")
                    ? NurGewaehlteSpalten(sql, melveFen.Tests.FakeConnection.Row("kBestellPos", 90, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "nType", 1,
                        "kKonfigitem", 0, "nAnzahl", 2.0 + fGeliefert, "cLagerAktiv", cLagerAktiv, "cLagerKleinerNull", cLagerKleinerNull, "nIstMHD", 0, "nIstCHARGE", nCharge,
                        "cSeriennummernBetrag", nSeriennummern, "cPlausiKZ", nSeriennummern > 0 ? parameters["@cPlausiKZSeriennummer"] : "", "kCBPSeriennummernOptionsAuswahl", 0, "fPackeinheit", 1.0, "fMenge", 0.0, "kStueckliste", 0, "fAnzahl_Stueckliste", 0.0, "kCharge", nCharge,
                        "kMerkmalWert", 0, "fLieferMengeVSLieferung", 2.0, "kLieferantenBestellungPos", 0, "kLieferantenBestellung", 0, "Anzahl", 2.0 + fGeliefert,
                        "AnzahlOffen", 2.0, "AnzahlEx", 0.0, "PosTypeExtended", "Artikel"))
                : sql.StartsWith("SELECT tLagerArtikel.* FROM tLagerArtikel")
                    ? Table(new[] { "kLagerArtikel", "kArtikel", "cSeriennr", "kBestellPos", "kLieferscheinPos" }, new object[] { 11, 5, "S-1", 0, 0 }, new object[] { 12, 5, "S-2", 0, 0 })
                : sql.StartsWith("SELECT ISNULL(SUM(tWarenLagerEingang.fAnzahlAktuell")
                    ? melveFen.Tests.FakeConnection.Row("fFrei", fFrei)
                : sql.StartsWith("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang") || sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang")
                    ? eingang
                : sql.StartsWith("SELECT * FROM tWarenLager ") || sql.StartsWith("SELECT * FROM dbo.tWarenLager ")
                    ? melveFen.Tests.FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager", "nLagerplatzVerwaltung", 0, "nFulfillment", nFulfillment)
                : sql.StartsWith("SELECT * FROM tBestellung") || sql.StartsWith("SELECT * FROM dbo.tBestellung")
                    ? melveFen.Tests.FakeConnection.Row("kBestellung", 9, "cBestellNr", "AU-9", "tRechnung_kRechnung", 0, "kFirma", 1)
                : sql.StartsWith("SELECT b.cBestellNr + '-'")
                    ? melveFen.Tests.FakeConnection.Row("cLieferscheinNr", "AU-9-1")
                : sql.StartsWith("EXEC dbo.spLieferscheinErstellen")
                    ? melveFen.Tests.FakeConnection.Row("kLieferschein", kLieferscheinNeu)
                : sql.StartsWith("EXEC dbo.spLieferscheinPosErstellen")
                    ? melveFen.Tests.FakeConnection.Row("kLieferscheinPos", 330)
                : sql.Contains(" OUTPUT INSERTED.")
                    ? melveFen.Tests.FakeConnection.Row("kNeu", 1)
                : sql == "SELECT TOP 0 * FROM tFulfillmentAuftrag"
                    ? Table(new[] { "kFulfillmentAuftrag", "kLieferschein", "kWarenlager", "kBestellung" }, new object[] { 0, 0, 0, 0 }).Clone()
                : null;
        }

        /// <summary>The row as the database answers the query: only the columns that the query's select list names.</summary>
        private static DataTable NurGewaehlteSpalten(string sql, DataTable zeile)
        {
            string auswahl = sql.Substring(0, sql.IndexOf(" FROM tbestellpos ", StringComparison.Ordinal));
            foreach (DataColumn spalte in zeile.Columns.Cast<DataColumn>().ToList())
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(auswahl, @"\b" + spalte.ColumnName + @"\b"))
                    zeile.Columns.Remove(spalte);
            }
            return zeile;
        }

        /// <summary>
        /// Editing the delivery quantity of a batch article's position opens the batch dialog with what the position's row holds;
        /// its OK gives the position the quantity with the receipt it comes from, and the note is created with it.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_EditingABatchPositionsDeliveryQuantity_TakesTheQuantityWithTheBatchesOfTheBatchDialog()
        {
            var datenbank = LieferscheinDatenbank(70, cLagerAktiv: "Y", nCharge: 1);
            prireTec.DB.Verbindung = () => datenbank;
            cylatroLieferscheinpos position = null;
            var meldungen = new List<string>();
            EventHandler meldungSchliessen = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    meldungen.Add(box.Text);
                    box.Close();
                }
            };
            Application.Idle += meldungSchliessen;
            pending.Add(meldungSchliessen);
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                position = ((cylatroLieferschein)form.GetType().GetField("oLieferschein", flags).GetValue(form)).PositionenOffen.Single();
                // The batch dialog that the edit opens takes the quantity from the receipt with OK.
                EventHandler chargen = null;
                chargen = (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<melveFen.Forms.Versand.Lieferschein.LieferscheinGuiMHD_Charge_SR>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= chargen;
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("footer", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                };
                Application.Idle += chargen;
                pending.Add(chargen);
                // The user starts to edit the position's delivery quantity (column 5) in the open positions' row.
                var liste = (cylatroListViewEx)form.Controls.Find("lvOffeneAuftragsPos", true)[0];
                Assert.That(liste.VirtualListSize, Is.EqualTo(1));
                int spalte = Enumerable.Range(0, liste.Columns.Count).Single(i => liste.GetHeaderByIndex(i)?.HeaderID == 5);
                liste.StartEditing(liste.GetHeaderByIndex(spalte).EditControl, liste.Items[0], spalte);
                ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick();
            });

            MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

            Assert.That(position.WarenLagerAusgaengeAlt.Select(a => (a.kWarenLagerEingang, a.fAnzahl)), Is.EqualTo(new[] { (700, 2.0) }));
            Assert.That(datenbank.Sent("EXEC dbo.spLieferscheinPosErstellen").Single()["@fAnzahl"], Is.EqualTo(2m));
            Assert.That(meldungen, Is.Empty);
        }

        /// <summary>
        /// Editing the delivery quantity of a serial tracked article's position opens the batch dialog as its serial number dialog,
        /// which offers the serials free for the article.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_EditingASerialTrackedPositionsDeliveryQuantity_OffersTheArticlesFreeSerials()
        {
            prireTec.DB.Verbindung = () => new melveFen.Tests.FakeConnection(LieferscheinAntwort(70, nSeriennummern: 1));
            string titel = null;
            int angeboten = -1;
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                EventHandler seriennummern = null;
                seriennummern = (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<melveFen.Forms.Versand.Lieferschein.LieferscheinGuiMHD_Charge_SR>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= seriennummern;
                    titel = dialog.Controls.Find("cylatroDialogHeader1", true)[0].Text;
                    angeboten = ((cylatroListViewEx)dialog.Controls.Find("dataVerfuegbar", true)[0]).VirtualListSize;
                    dialog.Close();
                };
                Application.Idle += seriennummern;
                pending.Add(seriennummern);
                var liste = (cylatroListViewEx)form.Controls.Find("lvOffeneAuftragsPos", true)[0];
                int spalte = Enumerable.Range(0, liste.Columns.Count).Single(i => liste.GetHeaderByIndex(i)?.HeaderID == 5);
                liste.StartEditing(liste.GetHeaderByIndex(spalte).EditControl, liste.Items[0], spalte);
            });

            new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            Assert.That(titel, Does.EndWith("(Seriennummernpflichtig)"));
            Assert.That(angeboten, Is.EqualTo(2));
        }

        [Test]
        public void CYLATRO_Lieferschein_CreatesTheNoteOfTheOrder_WithTheOpenPositionsQuantity()
        {
            var datenbank = LieferscheinDatenbank(70);
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form => ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick());

            int result = new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            Assert.That(result, Is.EqualTo(0));
            var lieferschein = datenbank.Sent("EXEC dbo.spLieferscheinErstellen").Single();
            Assert.That(new[] { lieferschein["@kBestellung"], lieferschein["@cLieferscheinNr"] }, Is.EqualTo(new object[] { 9, "AU-9-1" }));
            var position = datenbank.Sent("EXEC dbo.spLieferscheinPosErstellen").Single();
            Assert.That(new[] { position["@kLieferschein"], position["@kBestellPos"], position["@fAnzahl"] }, Is.EqualTo(new object[] { 70, 90, 2m }));
        }

        /// <summary>A delivery quantity typed into the open position's row (column 5) is the quantity of the note's position.</summary>
        [Test]
        public void CYLATRO_Lieferschein_TypingAPositionsDeliveryQuantity_CreatesThePositionWithIt()
        {
            var datenbank = LieferscheinDatenbank(70);
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                var liste = (cylatroListViewEx)form.Controls.Find("lvOffeneAuftragsPos", true)[0];
                int spalte = Enumerable.Range(0, liste.Columns.Count).Single(i => liste.GetHeaderByIndex(i)?.HeaderID == 5);
                Control eingabe = liste.GetHeaderByIndex(spalte).EditControl;
                liste.StartEditing(eingabe, liste.Items[0], spalte);
                eingabe.Text = "1";
                liste.EndEditing(true);
                ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick();
            });

            new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            Assert.That(datenbank.Sent("EXEC dbo.spLieferscheinPosErstellen").Single()["@fAnzahl"], Is.EqualTo(1m));
        }

        [Test]
        public void CYLATRO_Lieferschein_WritesNoPosition_WhenTheNoteIsNotCreated()
        {
            var datenbank = LieferscheinDatenbank(0);
            prireTec.DB.Verbindung = () => datenbank;
            bool offen = false;
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick();
                offen = form.Visible;
            });

            int result = new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(datenbank.Sent("EXEC dbo.spLieferscheinErstellen"), Has.Count.EqualTo(1));
            Assert.That(datenbank.Sent("EXEC dbo.spLieferscheinPosErstellen"), Is.Empty);
            // The window stays open, so the user can try again.
            Assert.That(offen, Is.True);
        }

        /// <summary>The record layer keeps each table's columns once read: a test that writes records forgets them before and after.</summary>
        private static void VergissSpalten()
        {
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Clear();
        }

        /// <summary>
        /// The window's drop shipping ("Anlegen") hands the chosen supplier's dialog the open position that he delivers; its OK orders it
        /// at him as a drop shipping order with the order's delivery note, and the window takes the ordered quantity: the order covers the
        /// position, so the recalculation moves it to the delivered ones and, with nothing open, the window says so and closes with OK.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_DropShipping_OrdersTheOpenPositionAtTheChosenSupplier()
        {
            VergissSpalten();
            var datenbank = DropShippingDatenbank();
            prireTec.DB.Verbindung = () => datenbank;
            var meldungen = new List<string>();
            EventHandler meldungSchliessen = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    meldungen.Add(box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.Close();
                }
            };
            Application.Idle += meldungSchliessen;
            pending.Add(meldungSchliessen);
            cylatroLieferscheinpos position = null;
            Form fenster = null;
            WhenShown("Lieferschein Bearbeiten", form =>
                position = DropShippingBeimLieferanten(fenster = form, footer => footer.getButton(privaNix.cylatroFooterType.OK)));

            try
            {
                MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

                Assert.That(meldungen, Has.Count.EqualTo(1));
                Assert.That(fenster.DialogResult, Is.EqualTo(DialogResult.OK));
                var lieferschein = (cylatroLieferschein)fenster.GetType().GetField("oLieferschein", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fenster);
                Assert.That(new[] { lieferschein.PositionenOffen.Count, lieferschein.PositionenGeliefert.Count(p => p == position) }, Is.EqualTo(new[] { 0, 1 }));
                Assert.That(new[] { datenbank.Inserted("tLieferantenBestellung", "kLieferant"), datenbank.Inserted("tLieferantenBestellung", "nDropShipping"),
                    datenbank.Inserted("tLieferantenBestellung", "cBezugsAuftragsNummer") }, Is.EqualTo(new object[] { 7, 1, "AU-9" }));
                Assert.That(datenbank.Inserted("tLieferschein", "kBestellung"), Is.EqualTo(9));
                Assert.That(new[] { datenbank.Inserted("tLieferantenBestellungPos", "kArtikel"), datenbank.Inserted("tLieferantenBestellungPos", "cLieferantenArtNr"),
                    datenbank.Inserted("tLieferantenBestellungPos", "fMenge") }, Is.EqualTo(new object[] { 5, "H-5", 2.0 }));
                // The order covers the position's quantity: the window clears its supplier order link.
                Assert.That(position.get("kLieferantenBestellung", false), Is.EqualTo("null"));
            }
            finally
            {
                VergissSpalten();
            }
        }

        /// <summary>
        /// An order of part of the position (the window's quantity 1 of the 2 open of 3 ordered, 1 delivered before) lowers its open
        /// quantity: the recalculation keeps it open with the rest as the quantity it can deliver.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_DropShipping_OfPartOfThePosition_LeavesTheRestOpen()
        {
            VergissSpalten();
            var datenbank = DropShippingDatenbank(fGeliefert: 1);
            prireTec.DB.Verbindung = () => datenbank;
            cylatroLieferscheinpos position = null;
            cylatroLieferschein lieferschein = null;
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                lieferschein = (cylatroLieferschein)form.GetType().GetField("oLieferschein", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                lieferschein.PositionenOffen.Single().fAnzahl = 1;
                position = DropShippingBeimLieferanten(form, footer => footer.getButton(privaNix.cylatroFooterType.OK));
            });

            try
            {
                MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

                Assert.That(datenbank.Inserted("tLieferantenBestellungPos", "fMenge"), Is.EqualTo(1.0));
                Assert.That(lieferschein.PositionenOffen.Contains(position), Is.True);
                Assert.That(new[] { position.getDouble("AnzahlOffen"), position.getDouble("fMaxQty"), position.fAnzahl }, Is.EqualTo(new[] { 1.0, 1.0, 1.0 }));
            }
            finally
            {
                VergissSpalten();
            }
        }

        /// <summary>The drop shipping dialog's "Abbrechen" closes it without an order, and the window keeps the position's link.</summary>
        [Test]
        public void CYLATRO_Lieferschein_DropShipping_Abbrechen_OrdersNothing()
        {
            VergissSpalten();
            var datenbank = DropShippingDatenbank();
            prireTec.DB.Verbindung = () => datenbank;
            cylatroLieferscheinpos position = null;
            WhenShown("Lieferschein Bearbeiten", form =>
                position = DropShippingBeimLieferanten(form, footer => footer.AllControls().OfType<Button>().Single(button => button.Text == "Abbrechen")));

            try
            {
                MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

                Assert.That(datenbank.Sent("INSERT INTO tLieferantenBestellung"), Is.Empty);
                Assert.That(position.get("kLieferantenBestellung", false), Is.EqualTo("0"));
            }
            finally
            {
                VergissSpalten();
            }
        }

        /// <summary>
        /// Below the supplier's free shipping limit the dialog offers his freight as a row of its own, unticked; ticked, it goes with
        /// the order as an own position (no article, quantity 1) after the article's, and the window takes the article as ordered.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_DropShipping_WithTheFreightRowTicked_OrdersTheFreightToo()
        {
            VergissSpalten();
            var datenbank = DropShippingDatenbank();
            prireTec.DB.Verbindung = () => datenbank;
            EventHandler meldungSchliessen = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    box.Close();
            };
            Application.Idle += meldungSchliessen;
            pending.Add(meldungSchliessen);
            Form fenster = null;
            WhenShown("Lieferschein Bearbeiten", form => DropShippingBeimLieferanten(fenster = form, footer =>
            {
                Form dialog = footer.FindForm();
                var liste = (cylatroListViewEx)dialog.Controls.Find("listViewPositionen", true)[0];
                var fracht = liste.DataObjectList.Single(p => p.memberExists("PosTypeInsert"));
                // What the row's check box does: the row is ticked and the dialog told.
                fracht.Checked = true;
                dialog.GetType().GetMethod("listViewPositionen_cylatroCheckedChangedEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { new cylatroItemCheckedEventArgs(null, liste.DataObjectList.Count - 1, fracht, true) });
                return footer.getButton(privaNix.cylatroFooterType.OK);
            }, lieferant =>
            {
                lieferant.set("fFrachtkosten", 4.9);
                lieferant.set("fVersandfreiAb", 100.0);
            }));

            try
            {
                MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

                // The window takes the ordered article alone: with nothing left open it closes with OK.
                Assert.That(fenster.DialogResult, Is.EqualTo(DialogResult.OK));
                Assert.That(datenbank.Sent("INSERT INTO tLieferantenBestellungPos"), Has.Count.EqualTo(2));
                Assert.That(new[] { datenbank.Inserted("tLieferantenBestellungPos", "kArtikel"), datenbank.Inserted("tLieferantenBestellungPos", "fMenge") },
                    Is.EqualTo(new object[] { 0, 1.0 }));
            }
            finally
            {
                VergissSpalten();
            }
        }

        /// <summary>
        /// The window's drop shipping at supplier 7 for the open position: the test puts the supplier into the choice and enables the
        /// button (the window fills and enables them from the positions' members under names the first commit hides,
        /// LoadDropShippingSuppliers), clicks it, and presses the dialog's button that <paramref name="taste"/> gives;
        /// <paramref name="lieferantSetzen"/> sets more of the supplier's values.
        /// </summary>
        private static cylatroLieferscheinpos DropShippingBeimLieferanten(Form form, Func<privaNix.cylatroDialogFooter, Button> taste, Action<cylatroLieferant> lieferantSetzen = null)
        {
            var position = ((cylatroLieferschein)form.GetType().GetField("oLieferschein", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).PositionenOffen.Single();
            var lieferant = new cylatroLieferant();
            lieferant.set("kLieferant", 7);
            lieferant.set("cFirma", "Holz AG");
            lieferantSetzen?.Invoke(lieferant);
            var auswahl = (ComboBox)form.GetType().GetField("t7WTe7V6cFe", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            auswahl.Items.Add(new cylatroComboBoxFilterItem("Holz AG", "7", lieferant));
            auswahl.SelectedIndex = 0;
            EventHandler bestellen = null;
            bestellen = (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<melveFen.Forms.Versand.Lieferschein.LieferscheinDropShippingBestellung>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= bestellen;
                taste((privaNix.cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true)[0]).PerformClick();
            };
            Application.Idle += bestellen;
            pending.Add(bestellen);
            var anlegen = (Button)form.Controls.Find("btnAnlegenAusVerkaeufe", true)[0];
            anlegen.Enabled = true;
            anlegen.PerformClick();
            return position;
        }

        /// <summary>What the delivery note window and the drop shipping dialog read for supplier 7's order of the open position.</summary>
        private static melveFen.Tests.FakeConnection DropShippingDatenbank(double fGeliefert = 0)
        {
            var lieferschein = LieferscheinAntwort(70, fGeliefert: fGeliefert);
            return new melveFen.Tests.FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*) FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant =")
                    ? melveFen.Tests.FakeConnection.Row("n", 1)
                : sql.Contains("FROM tLiefArtikel ") && sql.Contains("tLieferant_kLieferant =") && !sql.StartsWith("SELECT COUNT")
                    ? melveFen.Tests.FakeConnection.Row("kLiefArtikel", 30, "tArtikel_kArtikel", 5, "tLieferant_kLieferant", 7, "cLiefArtNr", "H-5", "cName", "Holzschraube", "fEKNetto", 1.5)
                : sql.Contains("FROM Verkauf.tAuftragPosition")
                    ? melveFen.Tests.FakeConnection.Row("kAuftragPosition", 90, "kAuftrag", 9, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 2.0m)
                : sql.StartsWith("SELECT * FROM tBestellung") || sql.StartsWith("SELECT * FROM dbo.tBestellung")
                    ? melveFen.Tests.FakeConnection.Row("kBestellung", 9, "cBestellNr", "AU-9", "tRechnung_kRechnung", 0, "kFirma", 1, "tBenutzer_kBenutzer", 1)
                : sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellungPos")
                    ? Table(new[] { "kLieferantenBestellungPos", "kLieferantenBestellung", "kArtikel", "cLieferantenArtNr", "fMenge", "kLieferscheinPos" }, new object[] { 0, 0, 0, "", 0.0, 0 }).Clone()
                : sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung")
                    ? Table(new[] { "kLieferantenBestellung", "kLieferant", "nDropShipping", "cBezugsAuftragsNummer", "kLieferschein" }, new object[] { 0, 0, 0, "", 0 }).Clone()
                : sql.StartsWith("SELECT TOP 0 * FROM tLieferschein")
                    ? Table(new[] { "kLieferschein", "kBestellung", "kLieferantenBestellung" }, new object[] { 0, 0, 0 }).Clone()
                : lieferschein(sql, parameters));
        }

        [Test]
        public void CYLATRO_Lieferschein_FromAFulfilmentWarehouse_SavesTheNotesFulfilmentOrder()
        {
            var datenbank = LieferscheinDatenbank(70, nFulfillment: 1);
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form => ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick());

            new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            Assert.That(new[] { datenbank.Inserted("tFulfillmentAuftrag", "kLieferschein"), datenbank.Inserted("tFulfillmentAuftrag", "kWarenlager") },
                Is.EqualTo(new object[] { 70, 2 }));
        }

        /// <summary>
        /// Creating the note with a package taken in the tracking box and the address export ticked: the window's delivery note
        /// controller (ControllerClasses.Lieferschein) writes the package with the new note's key, and the file of the chosen template
        /// (dbo.tAdressExportVorlage; its fields by a hidden query, which like its line ends reads as the stand-in decoder's placeholder) gets the header
        /// and the note's order as many times as the window's count says.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_WithAPackageAndTheAddressExport_BooksThePackageWithTheNote_AndExportsItsOrder()
        {
            VergissSpalten();
            string ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var felder = Table(new[] { "kAdressExportVorlage", "nFeldNr", "cName", "cWert" },
                new object[] { 5, 0, "Vorname", "$#Kunde_Liefer_Vorname#$" }, new object[] { 5, 1, "PLZ", "$#Kunde_Liefer_PLZ#$" });
            var lieferschein = LieferscheinAntwort(70);
            var datenbank = new melveFen.Tests.FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tAdressExportVorlage")
                    ? melveFen.Tests.FakeConnection.Row("kAdressExportVorlage", 5, "cName", "Hermes", "cTrennzeichen", ";", "cKomma", ",", "nKopfzeile", 1,
                        "nZusatzzeile", 0, "nStandard", 1, "cPfad", Path.Combine(ordner, "versand.csv"))
                : sql == "#2008536"
                    ? felder
                : sql.StartsWith("SELECT * FROM tLogistik")
                    ? melveFen.Tests.FakeConnection.Row("kLogistik", 3, "cName", "DHL Paket")
                : sql == "SELECT TOP 0 * FROM tVersand"
                    ? Table(new[] { "kVersand", "kLieferschein", "kLogistik", "kBenutzer", "cIdentCode", "cHinweis", "dErstellt", "dVersendet" },
                        new object[] { 0, 0, 0, 0, "", "", DateTime.MinValue, DateTime.MinValue }).Clone()
                : sql.StartsWith("INSERT INTO tVersand (")
                    ? melveFen.Tests.FakeConnection.Row("kVersand", 32)
                : lieferschein(sql, parameters));
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form =>
            {
                Func<string, Control> feld = name => (Control)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                // The tracking box: the carrier, the number and "Auswahl hinzufügen"; then the address export with one line a note.
                ((CheckBox)feld("chkUseLieferschein")).Checked = true;
                ((ComboBox)feld("cbxTrackingVersandUnternehmen")).SelectedIndex = 0;
                feld("txtTrackingNummer").Text = "00340434";
                typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(feld("btnAddLieferschein"), new object[] { EventArgs.Empty });
                ((CheckBox)feld("PsNTeJxt8Qh")).Checked = true;
                ((NumericUpDown)feld("f6ZTeTTBgGl")).Value = 1;
                ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick();
            });

            try
            {
                MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

                Assert.That(new[] { datenbank.Inserted("tVersand", "kLieferschein"), datenbank.Inserted("tVersand", "kLogistik"), datenbank.Inserted("tVersand", "cIdentCode") },
                    Is.EqualTo(new object[] { 70, 3, "00340434" }));
                string inhalt = File.ReadAllText(Path.Combine(ordner, "versand.csv"));
                Assert.That(inhalt, Does.StartWith("Vorname;PLZ#2008668"));
                Assert.That(inhalt.Split(new[] { "#2008700" }, StringSplitOptions.None).Length - 1, Is.EqualTo(1));
            }
            finally
            {
                VergissSpalten();
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            }
        }

        [Test]
        public void CYLATRO_Lieferschein_BooksAStockArticlesQuantityOutOfItsReceipt_ForTheNewPosition()
        {
            var datenbank = LieferscheinDatenbank(70, cLagerAktiv: "Y");
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form => ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick());

            new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0);

            var ausgang = datenbank.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell").Single();
            Assert.That(new[] { ausgang["@kWarenLagerEingang"], ausgang["@fAnzahl"], ausgang["@kLieferscheinPos"], ausgang["@kBuchungsart"] },
                Is.EqualTo(new object[] { 700, 2.0, 330, 3 }));
        }

        /// <summary>
        /// An article whose stock may go below zero (cLagerKleinerNull "Y") is delivered with its whole open quantity, though its
        /// warehouse holds less of it free.
        /// </summary>
        [Test]
        public void CYLATRO_Lieferschein_AnArticleWhoseStockMayGoBelowZero_IsDeliveredBeyondItsFreeStock()
        {
            var datenbank = new melveFen.Tests.FakeConnection(LieferscheinAntwort(70, cLagerAktiv: "Y", cLagerKleinerNull: "Y", fFrei: 1.0));
            prireTec.DB.Verbindung = () => datenbank;
            WhenShown("Lieferschein Bearbeiten", form => ((Button)form.Controls.Find("btnOneDelivery", true)[0]).PerformClick());

            MitZeitgrenze(() => new CQuadeDor().CYLATRO_Lieferschein("srv", "eazybusiness", "sa", "x", 1, "9", out _, 0));

            Assert.That(datenbank.Sent("EXEC dbo.spLieferscheinPosErstellen").Single()["@fAnzahl"], Is.EqualTo(2m));
        }

        [Test]
        public void OpeningADeliveryNote_ShowsTheDeliveryNoteWindowWithTheNotesPositions()
        {
            var datenbank = new melveFen.Tests.FakeConnection((sql, parameters) =>
                (sql.StartsWith("SELECT * FROM tLieferschein ") || sql.StartsWith("SELECT * FROM dbo.tLieferschein ")) && parameters.Values.Contains(70)
                    ? melveFen.Tests.FakeConnection.Row("kLieferschein", 70, "kBestellung", 9, "cLieferscheinNr", "AU-9-1")
                : sql.StartsWith("SELECT tLieferscheinPos.*")
                    ? melveFen.Tests.FakeConnection.Row("kLieferscheinPos", 330, "kLieferschein", 70, "kBestellPos", 90, "fAnzahl", 2.0, "kArtikel", 5)
                : sql.StartsWith("SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo")
                    ? melveFen.Tests.FakeConnection.Row("fAnzahlOffen", 0.0)
                : null);
            prireTec.DB.Verbindung = () => datenbank;
            string titel = null;
            WhenShown("Lieferschein Bearbeiten", form => titel = form.Text);

            melveFen.Classes.Versand.Auslieferung.Lieferschein.AuslieferungLieferscheinUi.OpenLieferschein(new CYLATRO.Data.Contracts.Keys.LieferscheinKey(70));

            Assert.That(titel, Is.EqualTo("Lieferschein Bearbeiten"));
            Assert.That(datenbank.Sent("SELECT tLieferscheinPos.*").Select(p => p["@kLieferschein"]), Has.Some.EqualTo(70));
        }
    }
}
