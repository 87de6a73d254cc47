/*
 * Drives PDFMail.SendMail end to end against a local TCP listener, with every database read
 * answered by Answer through a FakeConnection that picks its table by a table name inside the SQL
 * text. Each test starts the listener and points the record layer at the fake. A background task
 * then collects what the listener receives through CYLATRO_SendMailTests.Receive while SendMail
 * runs on the test thread, and the test checks the SMTP envelope and attachment names in that
 * transcript. The finally blocks stop the listener and put back the connection factory and the
 * saved connection state for later tests.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using melveFen.Classes.Mail;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace QuadeDor.Tests
{
    /// <summary>
    /// 001's PDFMail: a packing list printed to PDF through the print manager and List &amp; Label's stand-in, mailed with the
    /// stored attachment through the company's mail settings (the record layer, faked). The document types with mail texts
    /// (invoice, order, …) go through the first commit's placeholder lists (PlaceHolderListType), which stop at their first
    /// placeholder ("count Placeholderlist" has no table) and read the columns with MySQL's SHOW COLUMNS.
    /// </summary>
    [TestFixture]
    public class PDFMailTests
    {
        [Test]
        public void SendMail_TheDocumentAsPdfWithTheStoredAttachment()
        {
            // Port 0 lets the operating system choose a free port; it is read back from
            // LocalEndpoint so Answer can hand it to the mail settings as nPort.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            // Taken before SetupConnection changes the connection, so that Zuruecksetzen in
            // finally can restore what was there.
            var stand = new melveFen.Tests.Verbindungsstand();
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            // The parameters are ignored; only the SQL text chooses the answer, and the port is
            // captured for the mail settings row.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => Answer(sql, port));
            try
            {
                // Receive starts before SendMail is called, so the listener is already being read
                // when the mail is sent.
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                PDFMail.SendMail(cylatroDruckvorlage.VorlagenTypen.Packliste, 5, 17, "kunde@beispiel.de", "");

                // Waits at most 60 seconds, so a mail that never arrives fails with this message
                // instead of hanging the run.
                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                // The transcript must hold the sender from the mail settings, the recipient, the
                // printed document as UNKNOWN.pdf and the stored attachment AGB.pdf from
                // tMailTexteAnhang.
                Assert.That(empfangen.Result, Does.Contain("MAIL FROM:<versand@firma.de>").And.Contain("RCPT TO:<kunde@beispiel.de>")
                    .And.Contain("UNKNOWN.pdf").And.Contain("AGB.pdf"));
            }
            finally
            {
                server.Stop();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void SendMail_ToAnAddressWhoseQuotedNameHoldsAComma()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            var stand = new melveFen.Tests.Verbindungsstand();
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => Answer(sql, port));
            try
            {
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                // The display name is quoted and holds a comma; only the address inside the angle
                // brackets may reach RCPT TO.
                PDFMail.SendMail(cylatroDruckvorlage.VorlagenTypen.Packliste, 5, 17, "\"Muster, Eva\" <kunde@beispiel.de>", "");

                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                Assert.That(empfangen.Result, Does.Contain("RCPT TO:<kunde@beispiel.de>"));
            }
            finally
            {
                server.Stop();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }

        /// <summary>
        /// Matching is by substring, so order matters: tFirmaMailEinstellung is tested before
        /// tFirma, which it contains. Any other statement gets null.
        /// </summary>
        private static DataTable Answer(string sql, int port)
        {
            if (sql.Contains("tMailVersand"))
                return FakeConnection.Row("kMailVersand", 1, "nPDFMail", 1, "nPDFDelete", 1);
            // SMTP goes to the loopback listener with nSecure 0 and empty user name and password.
            if (sql.Contains("tFirmaMailEinstellung"))
                return FakeConnection.Row("kFirma", 1, "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "");
            if (sql.Contains("tMailTexteAnhang"))
                return FakeConnection.Row("kMailTexteAnhang", 2, "cName", "AGB.pdf", "kType", 8, "kSprache", 1, "bPDF", Encoding.ASCII.GetBytes("%PDF-1.4 AGB"));
            // The template data is UTF-16 text, as Encoding.Unicode produces it.
            if (sql.Contains("tLLVorlage"))
                return FakeConnection.Row("kLLVorlage", 5, "nTyp", 2, "cName", "Rechnung Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\n"));
            if (sql.Contains("tRechnung"))
                return FakeConnection.Row("kRechnung", 17, "cRechnungsNr", "RE-2024-17", "kFirma", 1, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4);
            if (sql.Contains("tBestellung"))
                return FakeConnection.Row("kBestellung", 3, "kSprache", 1, "kFirma", 1, "tKunde_kKunde", 4);
            if (sql.Contains("tKunde"))
                return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 2, "kSprache", 1);
            if (sql.Contains("tFirma"))
                return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH");
            return null;
        }
    }
}
