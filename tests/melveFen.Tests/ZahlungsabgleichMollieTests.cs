/*
 * Tests the Mollie module against a small HTTP server on the loopback interface that answers each
 * request path with canned JSON and records what it was sent. Each of the first two tests points
 * the MollieApiEndpoint environment variable at that server, builds a MollieModul and drives its
 * single account's receive or send path. The transaction list and each request are NSubstitute
 * mocks, so the assertions read back what the module wrote to them. The last two tests work
 * WinForms dialogs from an Application.Idle handler: they fill controls and click the accept
 * button, while prireTec.DB.Verbindung is swapped for a FakeConnection. The environment variable,
 * the connection factory and the Idle handler are all restored in finally blocks, so none of them
 * outlives its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The Mollie module (Modules/Mollie): its account fetches payments, refunds and chargebacks from Mollie's REST API
    /// (here a replacement on this machine, named by the setting MollieApiEndpoint) and turns them into transactions.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichMollieTests
    {
        /// <summary>
        /// Mollie's API on this machine: answers each path with its JSON (an error body of Mollie's with its status), else 404 as
        /// Mollie does; keeps the requests, and what was posted with its idempotency key.
        /// </summary>
        private sealed class MollieDienst : IDisposable
        {
            /// <summary>
            /// Serves the prefix built in the constructor; closing it in Dispose is what ends the
            /// serving loop.
            /// </summary>
            private readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// One entry per request as "path|Authorization header"; locked because the server
            /// thread fills it and the test thread reads it.
            /// </summary>
            public readonly List<string> Anfragen = new List<string>();
            /// <summary>
            /// One entry per POST as "path|Idempotency-Key|body", in the order the module sent
            /// them.
            /// </summary>
            public readonly List<string> Gesendet = new List<string>();

            public MollieDienst(Dictionary<string, string> antworten)
            {
                // Binding a TcpListener to port 0 lets the operating system pick a free port,
                // which is read back and released so HttpListener can take it.
                var port = new TcpListener(IPAddress.Loopback, 0);
                port.Start();
                // HttpListener prefixes must end in a slash, and the "/v2/" part is cut from each
                // request path below, so the dictionary keys are relative paths such as
                // "payments/tr_alt".
                Adresse = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/v2/";
                port.Stop();
                _listener.Prefixes.Add(Adresse);
                _listener.Start();
                // Serves requests one at a time on a pool thread until the listener stops
                // listening.
                Task.Run(() =>
                {
                    while (_listener.IsListening)
                    {
                        HttpListenerContext context;
                        // GetContext throws one of these once Dispose has closed the listener;
                        // returning here ends the task quietly.
                        try { context = _listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                        // Example: a request for /v2/methods/all becomes the key "methods/all"; a
                        // query string is not part of AbsolutePath and so does not affect the
                        // lookup.
                        var pfad = context.Request.Url.AbsolutePath.Substring("/v2/".Length);
                        // Example entry: "profiles|Bearer access_test", which the first test
                        // checks with EndsWith.
                        lock (Anfragen) Anfragen.Add(pfad + "|" + context.Request.Headers["Authorization"]);
                        // Only POST bodies are read and kept; GET requests leave Gesendet
                        // untouched.
                        if (context.Request.HttpMethod == "POST")
                            using (var inhalt = new StreamReader(context.Request.InputStream))
                                lock (Gesendet) Gesendet.Add(pfad + "|" + context.Request.Headers["Idempotency-Key"] + "|" + inhalt.ReadToEnd());
                        var gefunden = antworten.TryGetValue(pfad, out var antwort);
                        // The regex is anchored at the start, so only a body whose first member is
                        // a three-digit "status" counts as an error; the refund body that begins
                        // with "resource" is served with 200.
                        var fehler = gefunden ? Regex.Match(antwort, "^\\{\"status\":(\\d{3}),") : Match.Empty;
                        // Unknown path: 404. Error body: its own status, e.g. 409 for
                        // "payments/tr_alt/refunds". Anything else: 200.
                        context.Response.StatusCode = !gefunden ? 404 : fehler.Success ? int.Parse(fehler.Groups[1].Value) : 200;
                        // Unknown paths get an error body in the same shape, naming the path in
                        // its detail.
                        var bytes = Encoding.UTF8.GetBytes(gefunden ? antwort : "{\"status\":404,\"title\":\"Not Found\",\"detail\":\"No resource " + pfad + "\"}");
                        context.Response.ContentType = "application/hal+json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        // Closing the response sends it and frees the context before the loop
                        // waits for the next request.
                        context.Response.Close();
                    }
                });
            }

            public string Adresse { get; }

            /// <summary>
            /// Stops the server; the using declarations keep it running until their test method
            /// ends, after the assertions.
            /// </summary>
            public void Dispose() => _listener.Close();
        }

        /// <summary>Points the setting MollieApiEndpoint at <paramref name="adresse"/> (null: removes it) for this run.</summary>
        private static void Endpunkt(string adresse) => Environment.SetEnvironmentVariable("MollieApiEndpoint", adresse);

        /// <summary>
        /// Builds a list response with the entries embedded under the given name, a matching count
        /// and a null next link. Example: Liste("profiles", one entry) gives count 1 and the single
        /// entry under _embedded.profiles.
        /// </summary>
        private static string Liste(string name, params string[] eintraege)
            => "{\"count\":" + eintraege.Length + ",\"_embedded\":{\"" + name + "\":[" + string.Join(",", eintraege) + "]},\"_links\":{\"next\":null}}";

        [Test]
        public void Empfangen_TurnsPaymentsRefundsAndChargebacksIntoTransactions_AndRefreshesAPendingPayment()
        {
            // Timestamps are built from today's date, so the refreshed payment's paidAt at 08:30
            // matches DateTime.Today.AddHours(8.5) in the last assertion.
            var heute = DateTime.Today.ToString("yyyy-MM-dd");
            // Keys are paths relative to /v2/. They cover the list endpoints plus single-payment
            // paths for the kept pending payment and for tr_paid.
            var antworten = new Dictionary<string, string>
            {
                ["profiles"] = Liste("profiles", "{\"id\":\"pfl_1\"}"),
                ["methods/all"] = Liste("methods", "{\"id\":\"creditcard\",\"description\":\"Kreditkarte\"}", "{\"id\":\"banktransfer\",\"description\":\"Überweisung\"}"),
                ["payments"] = Liste("payments",
                    "{\"id\":\"tr_paid\",\"status\":\"paid\",\"method\":\"creditcard\",\"createdAt\":\"" + heute + "T09:00:00\",\"paidAt\":\"" + heute + "T09:05:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"119.00\"},\"description\":\"Auftrag AU-4711\",\"applicationFee\":{\"amount\":{\"currency\":\"EUR\",\"value\":\"-1.50\"}},\"details\":{\"cardHolder\":\"Anna Schmidt\",\"cardFingerprint\":\"fp-1\"}}",
                    "{\"id\":\"tr_open\",\"status\":\"open\",\"method\":\"banktransfer\",\"createdAt\":\"" + heute + "T10:00:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"20.00\"},\"description\":\"Auftrag AU-4712\",\"details\":{\"consumerName\":\"Bernd Maier\",\"consumerAccount\":\"DE02120300000000202051\",\"consumerBic\":\"BYLADEM1001\"}}"),
                ["refunds"] = Liste("refunds", "{\"id\":\"re_1\",\"paymentId\":\"tr_paid\",\"status\":\"refunded\",\"createdAt\":\"" + heute + "T11:00:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"19.00\"},\"description\":\"Teilerstattung\"}"),
                ["chargebacks"] = Liste("chargebacks", "{\"id\":\"chb_1\",\"paymentId\":\"tr_paid\",\"createdAt\":\"" + heute + "T12:00:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"100.00\"},\"reason\":{\"code\":\"AC01\",\"description\":\"Konto falsch\"}}"),
                // The payment that the account kept as pending is paid by now.
                ["payments/tr_alt"] = "{\"id\":\"tr_alt\",\"status\":\"paid\",\"method\":\"creditcard\",\"createdAt\":\"" + heute + "T08:00:00\",\"paidAt\":\"" + heute + "T08:30:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"30.00\"},\"description\":\"Auftrag AU-4710\"}",
                ["payments/tr_paid"] = "{\"id\":\"tr_paid\",\"status\":\"paid\",\"method\":\"creditcard\",\"createdAt\":\"" + heute + "T09:00:00\",\"amount\":{\"currency\":\"EUR\",\"value\":\"119.00\"}}",
            };

            // AddNew returns a fresh substitute on each call and appends it to added, so added
            // holds the created transactions in creation order.
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                added.Add(transaktion);
                return transaktion;
            });
            // A transaction from an earlier fetch: its id is stubbed, while Buchungstyp and Status
            // are set as auto-properties, so the module's later writes can be read back from it.
            var offen = Substitute.For<IZahlungsabgleichTransaktion>();
            offen.TransaktionId.Returns("tr_alt");
            offen.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Zahlung;
            offen.Status = ZahlungsabgleichUmsatzstatus.Ausstehend;
            // Handed out for any date argument, so the account always finds this one pending
            // payment to refresh.
            transaktionen.GetPendingTransactions(Arg.Any<DateTime?>()).Returns(new[] { offen });

            using var dienst = new MollieDienst(antworten);
            Endpunkt(dienst.Adresse);
            try
            {
                var modul = new MollieModul();
                // The module is set up from settings JSON and an empty list of stored accounts,
                // and must report success.
                Assert.That(modul.Initialisieren(8, "{\"UseSandbox\":false,\"IgnorePayPalTransactions\":false,\"ExtendedLogging\":false}", new List<ZahlungsabgleichKontoEntity>()), Is.True);
                // Single() fails unless the module offers exactly one account; the cast selects
                // its receive side.
                var konto = (IZahlungsabgleichZahlungseingangKonto)modul.GetZahlungsabgleichKonten().Single();
                var context = Substitute.For<IZahlungsabgleichContext>();

                // The static credential manager supplies the token that must appear as "Bearer
                // access_test" on every request.
                konto.Empfangen(new ZahlungsabgleichStaticCredentialManager("{\"Token\":\"access_test\"}"), context, Substitute.For<IZahlungsabgleichLogger>(), transaktionen);
            }
            finally
            {
                Endpunkt(null);
            }

            // Has.All covers every recorded request, including profiles and methods/all, not only
            // the payment lists.
            Assert.That(dienst.Anfragen, Has.All.EndsWith("|Bearer access_test"));
            // The paid payment with its application fee, the open one, the refund and the chargeback.
            Assert.That(added.Select(t => t.TransaktionId), Is.EqualTo(new[] { "tr_paid", "tr_paid:ApplicationFee", "tr_open", "re_1", "chb_1" }));
            var bezahlt = added[0];
            // Konto comes from the card fingerprint, and Zusatzinformationen is the description
            // "Kreditkarte" that methods/all gives for creditcard.
            Assert.That((bezahlt.Betrag, bezahlt.Waehrung, bezahlt.Name, bezahlt.Konto, bezahlt.Zusatzinformationen), Is.EqualTo((119.00m, "EUR", "Anna Schmidt", "fp-1", "Kreditkarte")));
            Assert.That((bezahlt.Buchungstyp, bezahlt.Status, bezahlt.Sichtbar), Is.EqualTo((ZahlungsabgleichUmsatzBuchungstyp.Zahlung, ZahlungsabgleichUmsatzstatus.Erzeugt, true)));
            // The application fee of -1.50 becomes its own Gebuehr transaction with the id suffix
            // ":ApplicationFee", referring back to tr_paid.
            Assert.That((added[1].Betrag, added[1].Buchungstyp, added[1].ReferenzTransaktionId), Is.EqualTo((-1.50m, ZahlungsabgleichUmsatzBuchungstyp.Gebuehr, "tr_paid")));
            // The open payment is pending: stored with the state 5 that the pending-transactions query asks for.
            Assert.That((added[2].Name, added[2].Kontozusatz, added[2].Status, (int)added[2].Status), Is.EqualTo(("Bernd Maier", "BYLADEM1001", ZahlungsabgleichUmsatzstatus.Ausstehend, 5)));
            // Mollie's refund amount of 19.00 is stored negated as -19.00, referring to the
            // refunded payment.
            Assert.That((added[3].Betrag, added[3].Buchungstyp, added[3].ReferenzTransaktionId), Is.EqualTo((-19.00m, ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung, "tr_paid")));
            // The chargeback's 100.00 becomes -100.00, and its reason is joined as "code -
            // description".
            Assert.That((added[4].Betrag, added[4].Buchungstyp, added[4].StatusText), Is.EqualTo((-100.00m, ZahlungsabgleichUmsatzBuchungstyp.Ruecklastschrift, "AC01 - Konto falsch")));
            // The pending payment kept from an earlier fetch is paid now.
            Assert.That((offen.Status, offen.Betrag, offen.Buchungsdatum), Is.EqualTo((ZahlungsabgleichUmsatzstatus.Erzeugt, 30.00m, DateTime.Today.AddHours(8.5))));
        }

        /// <summary>
        /// One batch holds two refunds: one succeeds, and one that Mollie answers with 409 must
        /// fail without affecting the other.
        /// </summary>
        [Test]
        public void Senden_RefundsEachPaymentWithItsRequestsKey_AndOneMollieHasRefundedAlreadyFailsOnItsOwn()
        {
            var antworten = new Dictionary<string, string>
            {
                ["payments/tr_paid/refunds"] = "{\"resource\":\"refund\",\"id\":\"re_neu\",\"paymentId\":\"tr_paid\",\"status\":\"pending\",\"amount\":{\"currency\":\"EUR\",\"value\":\"19.00\"}}",
                // Mollie answers a refund that it already made under this key with 409.
                ["payments/tr_alt/refunds"] = "{\"status\":409,\"title\":\"Conflict\",\"detail\":\"A request with this idempotency key was already made\"}",
            };
            // Builds a refund request whose Data properties are stubbed through NSubstitute's
            // recursive mocks; UniqueId is the key expected in the Idempotency-Key header.
            IZahlungsabgleichZahlungsausgangRequest Erstattung(string zahlung, string schluessel)
            {
                var anfrage = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
                anfrage.Data.ReferenzTransaktionId.Returns(zahlung);
                anfrage.Data.Betrag.Returns(19.00m);
                anfrage.Data.WaehrungIso.Returns("EUR");
                anfrage.Data.Verwendungszweck.Returns("Erstattung AU-4711");
                anfrage.UniqueId.Returns(schluessel);
                // A real result object, so the success flag, transaction id and error text the
                // module writes can be read back.
                anfrage.Result.Returns(new ZahlungsabgleichZahlungsausgangRequestResult());
                return anfrage;
            }
            var erstattung = Erstattung("tr_paid", "rk-1");
            var doppelt = Erstattung("tr_alt", "rk-2");

            using var dienst = new MollieDienst(antworten);
            Endpunkt(dienst.Adresse);
            try
            {
                var modul = new MollieModul();
                Assert.That(modul.Initialisieren(8, "{\"UseSandbox\":false,\"IgnorePayPalTransactions\":false,\"ExtendedLogging\":false}", new List<ZahlungsabgleichKontoEntity>()), Is.True);
                // The same single account, cast to its send side.
                var konto = (IZahlungsabgleichZahlungsausgangKonto)modul.GetZahlungsabgleichKonten().Single();

                // Both requests go in one call, in this order, which Gesendet[0] and Gesendet[1]
                // rely on.
                konto.Senden(new ZahlungsabgleichStaticCredentialManager("{\"Token\":\"access_test\"}"), new[] { erstattung, doppelt },
                    Substitute.For<IZahlungsabgleichContext>(), Substitute.For<IZahlungsabgleichAusgangLogger>());
            }
            finally
            {
                Endpunkt(null);
            }

            // Exactly one POST per request: the failing refund is not repeated and nothing else is
            // posted.
            Assert.That(dienst.Gesendet, Has.Count.EqualTo(2));
            // The body carries the amount as the string "19.00" with its currency and the
            // request's Verwendungszweck as text.
            Assert.That(dienst.Gesendet[0], Does.StartWith("payments/tr_paid/refunds|rk-1|").And.Contains("\"value\":\"19.00\"").And.Contains("\"currency\":\"EUR\"").And.Contains("Erstattung AU-4711"));
            // The refund id comes from the id in the response body.
            Assert.That((erstattung.Result.Success, erstattung.Result.TransactionId), Is.EqualTo((true, "re_neu")));
            // The repeated refund is told apart from other errors: the amount was refunded already.
            Assert.That(dienst.Gesendet[1], Does.StartWith("payments/tr_alt/refunds|rk-2|"));
            // The error text must equal the message of an AlreadyRefundedException built for the
            // same request, so the 409 is mapped to that exception and not to a generic error.
            Assert.That((doppelt.Result.Success, doppelt.Result.ErrorText), Is.EqualTo((false, new AlreadyRefundedException(doppelt).Message)));
        }

        /// <summary>
        /// A token that Mollie rejects opens the credentials dialog once, and the call is repeated
        /// with a client built from the new token.
        /// </summary>
        [Test]
        public void AuthenticatedClient_ARejectedToken_AsksForANewOne_AndRetriesWithIt()
        {
            var context = Substitute.For<IZahlungsabgleichContext>();
            // With CanUseUi true and SendToUiThread running its function directly, the dialog
            // opens modally on the test thread, where the Idle handler below can reach it.
            context.CanUseUi.Returns(true);
            context.SendToUiThread(Arg.Any<Func<bool>>()).Returns(call => call.Arg<Func<bool>>()());
            // The client starts with the token "access_alt"; the two false arguments are passed as
            // they stand.
            var client = new melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client.MollieAuthenticatedClient(
                new ZahlungsabgleichStaticCredentialManager("{\"Token\":\"access_alt\"}"), context, false, false);
            // Any SQL sent during the test goes to this FakeConnection, whose handler returns
            // null; finally restores the connection factory.
            var verbindung = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => verbindung;
            var gefragt = 0;
            System.EventHandler idle = null;
            // Runs on every idle pass until a visible credentials form exists; it then
            // unsubscribes first, so the dialog is answered only once.
            idle = (_, _) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials.MollieCredentialsForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                System.Windows.Forms.Application.Idle -= idle;
                gefragt++;
                // Types the new token and validates the controls before clicking, so the accept
                // button sees checked input.
                form.Controls.Find("tbToken", true)[0].Text = "access_neu";
                form.ValidateChildren();
                ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
                // A form that the click left open is closed, so the modal loop ends and the test
                // can fail on its assertions instead of hanging.
                if (form.Visible)
                    form.Close();
            };
            System.Windows.Forms.Application.Idle += idle;
            // Holds the first client that Execute passes in; only that client is rejected.
            object abgelehnt = null;
            try
            {
                // Mollie rejects the first client's token; the call is repeated with the token typed into the dialog.
                var ergebnis = client.Execute(c =>
                {
                    // The first client's call throws InvalidCredentialsException synchronously,
                    // and any later client gets true, so a true result proves Execute retried with
                    // a different client object.
                    abgelehnt ??= c;
                    return ReferenceEquals(c, abgelehnt) ? throw new InvalidCredentialsException("Ungültiges Token", "Das Token scheint abgelaufen zu sein.") : Task.FromResult(true);
                }).GetAwaiter().GetResult();

                Assert.That(ergebnis, Is.True);
                // Exactly one prompt: one rejection must lead to one dialog.
                Assert.That(gefragt, Is.EqualTo(1));
            }
            finally
            {
                // Removed again in case the form never appeared and the handler never unsubscribed
                // itself.
                System.Windows.Forms.Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void AccountSetup_SavesTheNameThroughTheDialogsSaveButton_AndItsAccountIsTheMollieAccount()
        {
            // No key to the secure vault's slot: the token cannot be stored.
            var verbindung = new FakeConnection((sql, parameters) => null);
            // Any SQL goes to a FakeConnection whose handler returns null; finally restores the
            // connection factory.
            prireTec.DB.Verbindung = () => verbindung;
            System.EventHandler idle = null;
            // Fills the title of the visible account form once, then confirms or cancels as the
            // comments below describe.
            idle = (_, _) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Account.MollieAccountForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                System.Windows.Forms.Application.Idle -= idle;
                form.Controls.Find("tbTitle", true)[0].Text = "Mollie Shop";
                form.ValidateChildren();
                // The footer's "Speichern" confirms the dialog; a dialog without it is cancelled.
                if (form.AcceptButton is System.Windows.Forms.Button speichern)
                    speichern.PerformClick();
                else
                    form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // A dialog that its action left open is closed, and the test fails on what is missing.
                if (form.Visible)
                    form.Close();
            };
            // Subscribed before Anlegen, because Anlegen shows its dialog modally and returns only
            // once the dialog closes.
            System.Windows.Forms.Application.Idle += idle;
            try
            {
                var modul = new MollieModul();

                // Anlegen returns true only when the dialog was confirmed; a cancelled dialog
                // makes this assertion fail.
                Assert.That(modul.Anlegen(null), Is.True);

                // The confirmed dialog leaves exactly one account, titled with the typed name.
                var konto = modul.GetZahlungsabgleichKonten().Single();
                Assert.That(konto, Is.InstanceOf<MollieKonto>());
                Assert.That(konto.Bezeichnung, Is.EqualTo("Mollie Shop"));
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= idle;
                // Closes any form still open, so a failed run leaves no dialog behind for later
                // tests.
                System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList().ForEach(f => f.Close());
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
