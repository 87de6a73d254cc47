/*
 * Runs the output and upload path of Uploader against a ShopServer started for each test on a free
 * local port. SetUp points LANDATRO_AUSGABEPFAD at one temp folder and gives the server another as
 * its storage, along with a password; TearDown stops the server and deletes both folders. The
 * tests check that a document is output as one PDF and then posted, that nothing is output without
 * a document key, and that a post with the wrong password is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NUnit.Framework;
using ShopUpload;

namespace Shoprechnungen.Tests
{
    /// <summary>
    /// The document's lookups need the Wawi database; what follows them runs here: the output engine writes the
    /// PDF into the watched folder and the uploader posts it to the shop (ShopUpload on 127.0.0.1).
    /// </summary>
    public class SendenTests
    {
        private string Ausgabe, Shop, Url;
        private ShopServer Server;

        [SetUp]
        public void StarteShop()
        {
            Ausgabe = Testumgebung.TempOrdner();
            Shop = Testumgebung.TempOrdner();
            // The output engine writes its PDF into this folder, where the test looks for it.
            Environment.SetEnvironmentVariable("LANDATRO_AUSGABEPFAD", Ausgabe);
            int port = Testumgebung.FreierPort();
            Url = "http://127.0.0.1:" + port + ShopServer.PLUGIN_PFAD;
            // The key passed to SendDataAsync must match this password, or the upload is refused.
            Server = new ShopServer(port, "shoppasswort", Shop);
        }

        [TearDown]
        public void BeendeShop()
        {
            Server.Dispose();
            Directory.Delete(Ausgabe, true);
            Directory.Delete(Shop, true);
        }

        // Called off the test thread: a form created before has put a WinForms context on it.
        private static bool Sende(Uploader upl, string cKey, string url, string pdf)
        {
            // Builds the posted fields: id 42, the document number, a timestamp, the type derived
            // from the invoice template type, and B-1; the shop writes them in that order into
            // eingang.csv.
            var daten = upl.baueDataArray(42, "RE-4711", new DateTime(2026, 1, 2, 3, 4, 5), upl.ErmittleDokumentTyp(Uploader.CYLATRO_VORLAGENTYP_RECHNUNG), "B-1");
            // The out flag is discarded, and only the returned bool is reported.
            return Task.Run(() => upl.SendDataAsync(out bool _, cKey, url, daten, File.ReadAllBytes(pdf), Path.GetFileName(pdf), pdf)).Result;
        }

        [Test]
        public void Ein_Dokument_wird_als_PDF_ausgegeben_und_beim_Shop_abgelegt()
        {
            var upl = new Uploader();
            // A document key must be set; without one starteAusgabe returns -101, as the second
            // test checks.
            upl.setzeKey(4711);
            // 1 means one document was output, so the folder must then hold exactly one PDF.
            Assert.That(upl.starteAusgabe(Uploader.CYLATRO_VORLAGENTYP_RECHNUNG, Uploader.CYLATRO_AUSGABETYP_SPEICHERN).Result, Is.EqualTo(1));
            string pdf = Directory.GetFiles(Ausgabe, "*.pdf").Single();

            Assert.That(Sende(upl, "shoppasswort", Url, pdf), Is.True);

            // The shop stores the exact bytes under the same file name and adds one CSV line for
            // the upload.
            Assert.That(File.ReadAllBytes(Path.Combine(Shop, Path.GetFileName(pdf))), Is.EqualTo(File.ReadAllBytes(pdf)));
            Assert.That(File.ReadAllText(Path.Combine(Shop, "eingang.csv")), Is.EqualTo("42,RE-4711,2026-01-02 03:04:05,Rechnung,B-1," + Path.GetFileName(pdf) + "\n"));
        }

        [Test]
        public void Ohne_Dokumentschluessel_wird_nichts_ausgegeben()
        {
            var upl = new Uploader();
            Assert.That(upl.starteAusgabe(Uploader.CYLATRO_VORLAGENTYP_RECHNUNG, Uploader.CYLATRO_AUSGABETYP_SPEICHERN).Result, Is.EqualTo(-101));
            Assert.That(Directory.GetFiles(Ausgabe), Is.Empty);
        }

        [Test]
        public void Ein_vom_Shop_abgewiesener_Upload_gilt_nicht_als_gesendet()
        {
            string pdf = Path.Combine(Ausgabe, "eInv_1.pdf");
            // A few bytes with a PDF header are enough, since only the upload is tested here.
            File.WriteAllText(pdf, "%PDF-1.4");

            Assert.That(Sende(new Uploader(), "falsches passwort", Url, pdf), Is.False);
            // Nothing is stored in the shop folder, not even eingang.csv.
            Assert.That(Directory.GetFiles(Shop), Is.Empty);
        }
    }
}
