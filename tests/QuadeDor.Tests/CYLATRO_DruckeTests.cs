/*
 * Tests CYLATRO_Drucke by pointing prireTec.DB.Verbindung at a FakeConnection and then reading
 * what the entry point writes. The fake's answer delegate picks a canned row by the first SQL
 * substring that matches. Answer covers the invoice chain, from the template list down to the
 * customer, and most tests wrap it with answers for their own tables and fall back to it. SetUp
 * creates a fresh temp folder for each test and TearDown restores the real connection factory and
 * deletes that folder, so file and job counts see only the current test's output. The print,
 * preview, packing-list and fax tests also point LISTLABEL_DRUCKORDNER at that folder and clear it
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// CYLATRO_Drucke for an invoice, as the main program calls it: the template and the invoice come from the record
    /// layer (faked), 001's print manager hands them to 035's print connector, List &amp; Label's stand-in writes the file.
    /// </summary>
    [TestFixture]
    public class CYLATRO_DruckeTests
    {
        /// <summary>
        /// The entry point's integer codes as the tests pass them: Rechnung goes into the
        /// document-type argument, while Druck, Vorschau, Pdf, Fax and Text go into the output-type
        /// argument. Text and the delivery-note type used further down share the value 7 but fill
        /// different arguments.
        /// </summary>
        private const int Rechnung = 2, Druck = 0, Vorschau = 1, Pdf = 4, Fax = 5, Text = 7;

        /// <summary>
        /// This is kept in a field rather than captured as a value. The delegate set in SetUp reads
        /// the field on every call, so a test that assigns a new FakeConnection here before calling
        /// the entry point gets it used without touching Verbindung again.
        /// </summary>
        private FakeConnection fake;
        /// <summary>
        /// Each test gets a folder of its own, so parallel runs and the Directory.GetFiles counts
        /// below see no other test's output.
        /// </summary>
        private string ordner;

        [SetUp]
        public void Database()
        {
            ordner = Path.Combine(Path.GetTempPath(), "QuadeDorTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            fake = new FakeConnection(Answer);
            // Every connection the record layer opens during the test gets the current fake. The
            // server, database and login arguments of each call are still passed but reach no real
            // server.
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            // Restores the production factory; without it, later fixtures would keep receiving
            // this fixture's fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // Deletes recursively, because the entry point writes export files and print job files
            // straight into the folder.
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Each branch tests a substring in turn and the first hit wins, so a query that names
        /// several of these tables gets the earliest answer. The rows chain by key: invoice 17
        /// names order 3 and customer 4, and order 3 names customer 4 again. Any other query gets
        /// null.
        /// </summary>
        private static DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.Contains("proc_ausgabeGetVorlagen"))
                return FakeConnection.Row("frmdesign_ID", 5, "frmdesign_Bezeichnung", "Rechnung Standard");
            // Template 5 of the invoice type. bData holds the layout as UTF-16 text, the form that
            // Encoding.Unicode produces.
            if (sql.Contains("tLLVorlage"))
                return FakeConnection.Row("kLLVorlage", 5, "nTyp", Rechnung, "cName", "Rechnung Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
            // The order key sits in column tBestellung_kBestellung, and the tBestellung branch
            // below answers with the same key 3.
            if (sql.Contains("tRechnung"))
                return FakeConnection.Row("kRechnung", 17, "cRechnungsNr", "RE-2024-17", "kFirma", 1, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4);
            if (sql.Contains("tBestellung"))
                return FakeConnection.Row("kBestellung", 3, "kSprache", 1, "kFirma", 1, "tKunde_kKunde", 4);
            if (sql.Contains("tKunde"))
                return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 2, "kSprache", 1);
            return null;
        }

        /// <summary>
        /// Both cases write to a file name without an extension, and the expected content shows the
        /// format: a PDF header for Pdf, and a variable line naming the invoice field for Text.
        /// </summary>
        [TestCase(Pdf, "%PDF-1.4")]
        [TestCase(Text, "cylatroRechnung.cRechnungsNr: RE-2024-17")]
        public void Drucke_ExportsTheInvoiceIntoTheFileNamed(int ausgabeTyp, string inhalt)
        {
            string datei = Path.Combine(ordner, "rechnung");

            // The key goes in as the string "17". The final 0 skips the template dialog; the
            // dialog test passes 1.
            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", datei, ausgabeTyp, 0);

            // 0 means success here; the test without a template expects 1.
            Assert.That(result, Is.EqualTo(0));
            // The file is read with code page 1252 and must contain both the format marker and the
            // invoice number in every case.
            Assert.That(File.ReadAllText(datei, Encoding.GetEncoding(1252)), Does.Contain(inhalt).And.Contain("RE-2024-17"));
        }

        [Test]
        public void Drucke_ADeliveryNote_ExportsItWithTheCompanyLanguageAndCustomerGroupOfItsOrder()
        {
            // The same value as the output type Text, but here it is passed as the document type.
            const int Lieferschein = 7;
            // Assigned before the call, so the delegate from SetUp hands out this fake. Queries
            // for tables it does not name fall back to Answer.
            fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("tLLVorlage"))
                    return FakeConnection.Row("kLLVorlage", 5, "nTyp", Lieferschein, "cName", "Lieferschein Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
                if (sql.Contains("tLieferschein"))
                    return FakeConnection.Row("kLieferschein", 23, "cLieferscheinNr", "LS-2024-23", "kBestellung", 3);
                // The order's company 2 and language 5 differ from the customer's language 1 and
                // from the invoice chain's values. The expected lines below therefore show which
                // record each engine variable is taken from.
                if (sql.Contains("tBestellung"))
                    return FakeConnection.Row("kBestellung", 3, "kSprache", 5, "kFirma", 2, "tKunde_kKunde", 4);
                if (sql.Contains("tKunde"))
                    return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 6, "kSprache", 1);
                return Answer(sql, parameters);
            });
            string datei = Path.Combine(ordner, "lieferschein");

            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Lieferschein, "23", datei, Text, 0);

            Assert.That(result, Is.EqualTo(0));
            // Read as UTF-8, unlike the invoice export, and each line is compared whole below.
            string[] zeilen = File.ReadAllLines(datei, Encoding.UTF8);
            Assert.That(zeilen, Has.Some.Contains("LS-2024-23"));
            // The engine's variables: the order's company and language, its customer's group.
            Assert.That(zeilen, Has.Member("kFirma: 2").And.Member("kSprache: 5").And.Member("kKundenGruppe: 6"));
        }

        /// <summary>An offer (an order's record) puts out with its form type's template and its company, language and customer's group.</summary>
        [Test]
        public void Drucke_AnOffer_ExportsItWithTheCompanyLanguageAndCustomerGroupOfTheOffer()
        {
            // Offers are read from tBestellung, so no table of their own is answered here.
            const int Angebot = 1;
            fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("tLLVorlage"))
                    return FakeConnection.Row("kLLVorlage", 5, "nTyp", Angebot, "cName", "Angebot Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
                // This row carries its own cBestellNr. The expected lines take company 2 and
                // language 5 from this row and group 6 from customer 4.
                if (sql.Contains("tBestellung"))
                    return FakeConnection.Row("kBestellung", 9, "cBestellNr", "AN-2024-9", "kSprache", 5, "kFirma", 2, "tKunde_kKunde", 4);
                if (sql.Contains("tKunde"))
                    return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 6, "kSprache", 1);
                return Answer(sql, parameters);
            });
            string datei = Path.Combine(ordner, "angebot");

            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Angebot, "9", datei, Text, 0);

            Assert.That(result, Is.EqualTo(0));
            string[] zeilen = File.ReadAllLines(datei, Encoding.UTF8);
            Assert.That(zeilen, Has.Some.Contains("AN-2024-9"));
            Assert.That(zeilen, Has.Member("kFirma: 2").And.Member("kSprache: 5").And.Member("kKundenGruppe: 6"));
        }

        [Test]
        public void Drucke_ToThePrinter_InvoiceTwiceWhereTheSettingsSaySo()
        {
            // Print jobs land as files in the test folder. The variable is cleared in finally so
            // it does not reach other tests.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            // Checked before Answer, so any query that asks for cRechnung2x sees Y, and the test
            // then expects a second invoice job.
            fake = new FakeConnection((sql, parameters) => sql.Contains("cRechnung2x") ? FakeConnection.Row("cRechnung2x", "Y") : Answer(sql, parameters));
            try
            {
                // An empty file name with the output type Druck: nothing is exported, and the
                // result is counted as job files in the folder.
                int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", "", Druck, 0);

                Assert.That(result, Is.EqualTo(0));
                string[] auftraege = Directory.GetFiles(ordner);
                // Two separate jobs with one copy each, not one job with two copies.
                Assert.That(auftraege, Has.Length.EqualTo(2));
                Assert.That(auftraege.Select(File.ReadAllText), Has.All.Contain("Kopien: 1").And.All.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            }
        }

        /// <summary>The preview shows the invoice (List &amp; Label's stand-in keeps it as a job of the device "Vorschau") and prints nothing.</summary>
        [Test]
        public void Drucke_AsPreview_ShowsTheInvoice()
        {
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            try
            {
                int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", "", Vorschau, 0);

                Assert.That(result, Is.EqualTo(0));
                // Has.One.Items demands exactly one job file, on the device Vorschau and carrying
                // the invoice's data.
                Assert.That(Directory.GetFiles(ordner).Select(File.ReadAllText), Has.One.Items.And.All.Contain("Drucker: Vorschau").And.All.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            }
        }

        [Test]
        public void Drucke_AWarehousePackingList_PrintsTheOrder()
        {
            // A packing list prints an order: the key "3" passed below is the order's key, and the
            // tBestellung branch answers it.
            const int LagerPackliste = 21;
            fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("tLLVorlage"))
                    return FakeConnection.Row("kLLVorlage", 5, "nTyp", LagerPackliste, "cName", "Lagerpackliste", "bData", Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
                // The order row carries the number the job must show; any other query falls
                // through to Answer.
                if (sql.Contains("tBestellung"))
                    return FakeConnection.Row("kBestellung", 3, "cBestellNr", "AU-2024-3", "kFirma", 1, "tKunde_kKunde", 4);
                return Answer(sql, parameters);
            });
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            try
            {
                int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, LagerPackliste, "3", "", Druck, 0);

                Assert.That(result, Is.EqualTo(0));
                string[] auftraege = Directory.GetFiles(ordner);
                Assert.That(auftraege, Has.Length.EqualTo(1));
                // "Daten: 3" shows the job was fed the order's key, and the order number confirms
                // which row was read.
                Assert.That(File.ReadAllLines(auftraege[0]), Has.Member("Daten: 3").And.Some.Contains("AU-2024-3"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            }
        }

        [Test]
        public void Drucke_AsFax_SendsTheInvoiceToTheFaxPrinter()
        {
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            try
            {
                int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", "", Fax, 0);

                Assert.That(result, Is.EqualTo(0));
                string[] auftraege = Directory.GetFiles(ordner);
                Assert.That(auftraege, Has.Length.EqualTo(1));
                // The fax number line is present but empty, because no answer here supplies a fax
                // number.
                Assert.That(File.ReadAllLines(auftraege[0]), Has.Member("cylatroRechnung.cRechnungsNr: RE-2024-17").And.Member("Ausgabe.FaxSendung.Faxnummer: "));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            }
        }

        [Test]
        public void Drucke_WithTheDialog_OffersTheTemplatesOfTheType_AndPutsOutWithTheOneChosen()
        {
            // Two templates of the invoice type, so the dialog has a real choice and the chosen
            // one can be told apart from template 5.
            var vorlagen = new DataTable();
            vorlagen.Columns.Add("frmdesign_ID", typeof(int));
            vorlagen.Columns.Add("frmdesign_Bezeichnung", typeof(string));
            vorlagen.Rows.Add(5, "Rechnung Standard");
            vorlagen.Rows.Add(6, "Rechnung mit Logo");
            fake = new FakeConnection((sql, parameters) => sql.Contains("proc_ausgabeGetVorlagen") ? vorlagen : Answer(sql, parameters));
            string datei = Path.Combine(ordner, "rechnung");
            // Stays null unless the handler found the dialog, so the assertion on it fails if the
            // dialog never showed.
            string[] angeboten = null;
            // Declared before it is assigned, so the lambda can remove itself from
            // Application.Idle.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // The entry point shows the dialog modally and blocks while it is open. Its
                // message loop keeps raising Idle, and this handler returns early until a visible
                // form named DruckVorlage exists.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "DruckVorlage");
                if (dialog == null)
                    return;
                // Unsubscribed before the clicks, so the idle events that follow do not run the
                // handler a second time.
                Application.Idle -= idle;
                var liste = (ComboBox)dialog.Controls.Find("ComboBox", true).Single();
                angeboten = liste.Items.Cast<object>().Select(Convert.ToString).ToArray();
                // Index 1 is "Rechnung mit Logo", which is template 6.
                liste.SelectedIndex = 1;
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
            };
            Application.Idle += idle;

            // The final 1 asks for the template dialog before the output.
            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", datei, Text, 1);

            // Removed again in case the handler never ran.
            Application.Idle -= idle;
            Assert.That(result, Is.EqualTo(0));
            Assert.That(angeboten, Is.EqualTo(new[] { "Rechnung Standard", "Rechnung mit Logo" }));
            // The template read for the output is the one chosen.
            Assert.That(fake.Statements.Where(s => s.Key.Contains("tLLVorlage")).SelectMany(s => s.Value.Values), Has.Member(6).And.No.Member(5));
            Assert.That(File.ReadAllText(datei, Encoding.UTF8), Does.Contain("RE-2024-17"));
        }

        [Test]
        public void Drucke_WithoutATemplateOfTheType_PrintsNothing()
        {
            // Every query returns null, so no template of the type is found.
            fake = new FakeConnection((sql, parameters) => null);

            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, Rechnung, "17", Path.Combine(ordner, "rechnung.pdf"), Pdf, 0);

            // 1 reports the failure, and the empty folder below shows that no file was started.
            Assert.That(result, Is.EqualTo(1));
            Assert.That(Directory.GetFiles(ordner), Is.Empty);
        }
    }
}
