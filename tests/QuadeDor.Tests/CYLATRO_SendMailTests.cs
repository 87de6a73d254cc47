using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// CYLATRO_SendMail puts the mail on the mail queue, whose queue of the company sends it with its attachment to the
    /// SMTP server of the company's mail settings (the record layer, faked): here a local one.
    /// </summary>
    [TestFixture]
    public class CYLATRO_SendMailTests
    {
        [Test]
        public void SendMail_TheMailWithItsAttachmentLeavesTheQueueForTheServer()
        {
            // A folder of its own: runs side by side would delete each other's attachment.
            string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sendmail-" + System.Guid.NewGuid().ToString("N"))).FullName;
            string anhang = Path.Combine(ordner, "Rechnung-RE-17.txt");
            File.WriteAllText(anhang, "Rechnung RE-17");
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tFirmaMailEinstellung")
                ? FakeConnection.Row("kFirma", 7, "cMailAdresse", "versand@firma.de", "cBCC", "archiv@firma.de", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : null);
            try
            {
                Task<string> empfangen = Task.Run(() => Receive(server));

                int result = new CQuadeDor().CYLATRO_SendMail("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7, "kunde@beispiel.de", "", "Ihre Rechnung", "Anbei", "<p>Anbei</p>", anhang);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                Assert.That(empfangen.Result, Does.Contain("MAIL FROM:<versand@firma.de>").And.Contain("RCPT TO:<kunde@beispiel.de>").And.Contain("RCPT TO:<archiv@firma.de>")
                    .And.Contain("Subject: Ihre Rechnung").And.Contain("Rechnung-RE-17.txt"));
            }
            finally
            {
                server.Stop();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                Directory.Delete(ordner, true);
            }
        }

        /// <summary>Takes one mail as an SMTP server does and returns the client's commands and the mail's text. The tests wait a minute for it: the mail queue sends in the background, late on a loaded machine.</summary>
        internal static string Receive(TcpListener server)
        {
            using (TcpClient client = server.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                var text = new StringBuilder();
                writer.WriteLine("220 localhost");
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    text.AppendLine(line);
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go ahead");
                        for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine())
                            text.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (line.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
                return text.ToString();
            }
        }
    }
}
