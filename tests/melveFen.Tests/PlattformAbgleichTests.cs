/*
 * Tests the platform sync's progress bookkeeping and its run. Gesamtprogress and CallProgress are
 * checked directly, with ProtokollCall as a call that only records its name. PlattformAbgleich is
 * driven step by step through Abgleichen inside MitDienstUndDatenbank, which routes prireTec.DB to
 * a FakeConnection answering one pf_user account, aims the Amazon calls at a local AmazonDienst,
 * and restores all of it in finally. The two dialog tests call PlattformAbgleichController.Run,
 * which blocks in a modal dialog, and press its buttons from a WinForms Timer whose Tick runs on
 * that dialog's message loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Database;
using drariLin.Tests;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.Abgleich;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Tests
{
    [TestFixture]
    public class PlattformAbgleichTests
    {
        /// <summary>
        /// Each Execute appends the call's name to the shared list, so the list shows the order in
        /// which the queue handed out the calls.
        /// </summary>
        private sealed class ProtokollCall : Call
        {
            private readonly List<string> _protokoll;
            private readonly string _name;

            public ProtokollCall(List<string> protokoll, string name)
                : base(null, null)
            {
                _protokoll = protokoll;
                _name = name;
            }

            public override bool Execute()
            {
                _protokoll.Add(_name);
                return true;
            }

            /// <summary>
            /// Returns true without reading any result.
            /// </summary>
            public override bool WorkOnResult()
            {
                return true;
            }
        }

        [Test]
        public void Gesamtprogress_GibtCallsInDerReihenfolgeAus_UndZaehltDenFortschritt()
        {
            var protokoll = new List<string>();
            var gesamtprogress = new Gesamtprogress();
            gesamtprogress.enqueue(new ProtokollCall(protokoll, "a"));
            gesamtprogress.enqueue(new ProtokollCall(protokoll, "b"));
            // The total is set apart from enqueue; the percentages below follow from a total of 2.
            gesamtprogress.setCallsGesamt(gesamtprogress.getCallsGesamt() + 2);

            // A Gesamtprogress without calls reports 100, so nothing to do counts as done.
            Assert.AreEqual(100, new Gesamtprogress().getCallProgressPercent());
            Assert.AreEqual(0, gesamtprogress.getCallProgressPercent());
            gesamtprogress.getNextCall().Execute();
            // One of two calls taken gives 25, not 50, so the percent is not simply calls taken
            // over calls in total.
            Assert.AreEqual(25, gesamtprogress.getCallProgressPercent());
            gesamtprogress.getNextCall().Execute();
            Assert.AreEqual(0, gesamtprogress.getCallToDo());
            // The calls ran in the order they were enqueued.
            CollectionAssert.AreEqual(new[] { "a", "b" }, protokoll);

            // init sets the total back to 0 and the call progress's step to 1.
            gesamtprogress.init();
            Assert.AreEqual(0, gesamtprogress.getCallsGesamt());
            Assert.AreEqual(1, gesamtprogress.oCallProgress.getCallStep());
        }

        [Test]
        public void CallProgress_ZaehltDatenUndLaesstZeilenUnterDerLogstufeAus()
        {
            var callProgress = new CallProgress();
            // With no data total set, the progress counts as finished.
            Assert.IsTrue(callProgress.istFertigMitDatenVerarbeiten());
            callProgress.setDatenGesamt(8);
            callProgress.setDatenStep(2);
            Assert.IsFalse(callProgress.istFertigMitDatenVerarbeiten());
            // 2 of 8 gives 2 × 100 / 8 = 25 percent and the text "2 / 8".
            Assert.AreEqual(25, callProgress.getDatenProgressPercent());
            Assert.AreEqual("2 / 8", callProgress.getNumericProgress());

#pragma warning disable CS0612
            callProgress.setLogLevel(5);
#pragma warning restore CS0612
            // At level 5 the line of level 1 is dropped and the line of level 10 is kept.
            callProgress.doLog("leise", 1);
            callProgress.doLog("laut", 10);
            Assert.AreEqual(1, callProgress.getLog().Count);
            Assert.AreEqual("laut", callProgress.getLog()[0]);
            callProgress.emptyLogs();
            Assert.AreEqual(0, callProgress.getLog().Count);
        }
    
        /// <summary>
        /// Only a select on pf_user gets a row, the single active account 7; every other statement
        /// gets null from the callback.
        /// </summary>
        private static FakeConnection Datenbank()
        {
            return new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1)
                : null);
        }

        /// <summary>
        /// A step record with only kSyncCheckbox set; in these tests 1 runs the Amazon account
        /// sync, while 3 reads no accounts at all.
        /// </summary>
        private static dbPf_synccheckboxen Schritt(int kSyncCheckbox)
        {
            var schritt = new dbPf_synccheckboxen();
            schritt.set("kSyncCheckbox", kSyncCheckbox);
            return schritt;
        }

        /// <summary>As 036's CYLATRO_AmazonAbgleich runs the sync: step by step until it is done.</summary>
        private static void Abgleichen(PlattformAbgleich abgleich)
        {
            // initPlattformAbgleich comes before the first step.
            abgleich.initPlattformAbgleich();
            // At most 20 steps: a sync that never finishes ends the loop and fails the assertion
            // below instead of hanging.
            for (int i = 0; i < 20 && !abgleich.istFertig(); i++)
            {
                abgleich.fuehreSchrittAus();
                // The log is emptied after each step so its lines do not pile up across steps.
                abgleich.oGesamtprogress.oCallProgress.emptyLogs();
            }

            Assert.IsTrue(abgleich.istFertig());
        }

        private static void MitDienstUndDatenbank(string antwort, Action<AmazonDienst, FakeConnection> test)
        {
            var fake = Datenbank();
            // The present factory is kept to be put back in finally.
            var factory = prireTec.DB.DatabaseConnectionFactory;
            // Taken before anything is changed; its Zuruecksetzen is the last restore in finally.
            var stand = new Verbindungsstand();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=srv;Initial Catalog=eazybusiness"));
            // The service answers every request with the given text and is disposed only after the
            // restores in finally have run.
            using (var dienst = new AmazonDienst(antwort))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    // Every call of the factory gets a new NSubstitute substitute, whose
                    // unconfigured members return default values.
                    prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
                    // Aims the Amazon calls at the local service, whose Anfragen then record what
                    // was sent.
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;
                    test(dienst, fake);
                }
                finally
                {
                    // The address is cleared first, then the factories are restored, then the
                    // remaining connection state.
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    stand.Zuruecksetzen();
                }
            }
        }

        [Test]
        public void AmazonAbgleich_EndetBeimAbgelehntenKonto_MitEintragImLogbuch()
        {
            // A FAILURE answer with an error text makes the sync log that text to pf_logbuch and
            // end before it reads any cancellations.
            MitDienstUndDatenbank("<response><Result>FAILURE</Result><ShowError>Konto gesperrt</ShowError></response>", (dienst, fake) =>
            {
                Abgleichen(new PlattformAbgleich(new List<dbPf_synccheckboxen> { Schritt(1) }));

                Assert.AreEqual("Konto gesperrt", fake.Sent("INSERT INTO pf_logbuch").Single()["@cDetails"]);
                Assert.IsEmpty(fake.Sent("SELECT pf_amazon_bestellung_storno.cOrderId"));
            });
        }

        [Test]
        public void PlattformAbgleich_OhneAmazonSchritt_LiestKeineKontenUndIstFertig()
        {
            MitDienstUndDatenbank("<response><Result>SUCCESS</Result></response>", (dienst, fake) =>
            {
                // A step other than 1 sends no statement and no request at all.
                Abgleichen(new PlattformAbgleich(new List<dbPf_synccheckboxen> { Schritt(3) }));

                Assert.IsEmpty(fake.Statements);
                Assert.IsEmpty(dienst.Anfragen);
            });
        }

        /// <summary>
        /// The sync dialog (PlattformAbgleichController, as the marketplace window opens it) with its Amazon button pressed:
        /// the marketplace sync runs for the active account, and only a sync that ran marks the Amazon lists for refresh.
        /// </summary>
        [Test]
        public void SyncDialog_AmazonButton_SyncsEachActiveAccount_AndMarksTheAmazonListsForRefresh()
        {
            MitDienstUndDatenbank("<response><Result>FAILURE</Result><ShowError>Konto gesperrt</ShowError></response>", (dienst, fake) =>
            {
                // With SchließenNachAbgleich set, the dialog is expected to close after its one
                // sync, so that Run returns.
                var dataSource = new PlattformAbgleichDataSource(Substitute.For<IDatabaseConnection>()) { SchließenNachAbgleich = true };
                // Counts the ticks on which the sync dialog was open; only the first of them
                // presses a button.
                int wartend = 0;
                // A WinForms Timer ticks on the UI thread, and the modal dialog's message loop
                // keeps it ticking while Run blocks.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            // wartend++ runs only for the sync dialog. At 0 the button is pressed
                            // through BeginInvoke, so the click runs after this Tick returns; once
                            // more than 50 such ticks have passed (about 5 s at 100 ms), any
                            // visible modal form is closed.
                            if (offen is PlattformAbgleichForm dialog && wartend++ == 0)
                                dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls.Find("btnAmazonAbgleich", true).Single()).PerformClick()));
                            else if (wartend > 50)
                                offen.Close(); // a dialog left open fails the test instead of hanging it
                        }
                    };
                    timer.Start();
                    // Returns once the dialog closes.
                    PlattformAbgleichController.Run(dataSource);
                    timer.Stop();
                }

                // The rejected account's error is logged once, as in the direct run above.
                Assert.AreEqual("Konto gesperrt", fake.Sent("INSERT INTO pf_logbuch").Single()["@cDetails"]);
                // Only the Amazon lists are marked; the eBay ones stay unmarked.
                Assert.IsTrue(dataSource.RefreshAmazon);
                Assert.IsFalse(dataSource.RefreshEbay);
            });
        }

        /// <summary>
        /// The sync dialog's eBay button: with an eBay account and no worker running, it takes the eBay sync session, opens the
        /// eBay sync window, whose start runs the sync for the unlocked accounts; closed, the session is given back and the
        /// eBay lists are marked for refresh.
        /// </summary>
        [Test]
        public void SyncDialog_EbayButton_RunsTheEbaySyncFromItsWindow_UnderTheEbaySession_AfterClearingTheChangesOfListingsNoLongerRunning()
        {
            // The eBay user 3 for the TOP select and session 1 for the MERGE that takes the
            // session; every other statement gets null.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP (@nAnzahl) * FROM ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayUser", 3, "cName", "verkaeufer");
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                    return FakeConnection.Row("kSession", 1);
                return null;
            });
            var stand = new Verbindungsstand();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var dataSource = new PlattformAbgleichDataSource(Substitute.For<IDatabaseConnection>()) { SchließenNachAbgleich = true };
                int wartend = 0;
                // Makes sure the eBay window's buttons are pressed only once.
                bool gestartet = false;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            if (offen is PlattformAbgleichForm dialog && wartend++ == 0)
                                dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls.Find("btnEbayAbgleich", true).Single()).PerformClick()));
                            else if (offen is EbayAbgleich abgleich && !gestartet)
                            {
                                gestartet = true;
                                // Start and close are queued in one BeginInvoke, so the close
                                // follows the start's click.
                                abgleich.BeginInvoke(new Action(() =>
                                {
                                    ((Button)abgleich.Controls.Find("btnAbgleichStarten", true).Single()).PerformClick();
                                    ((Button)abgleich.Controls.Find("btnSchliessen", true).Single()).PerformClick();
                                }));
                            }
                            else if (wartend > 50)
                                offen.Close(); // a dialog left open fails the test instead of hanging it
                        }
                    };
                    timer.Start();
                    PlattformAbgleichController.Run(dataSource);
                    timer.Stop();
                }

                // The statement texts in the order they were recorded; the index comparisons below
                // rely on that order.
                var sql = fake.Statements.Select(st => st.Key).ToList();
                int sitzung = sql.FindIndex(st => st.Contains("MERGE dbo.tUniqueSession"));
                // The select of the unlocked eBay users is the sync itself.
                int abgleich = sql.FindIndex(st => st.StartsWith("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0", StringComparison.Ordinal));
                // The last statement on tUniqueSession other than the MERGE is the session's
                // release.
                int freigabe = sql.FindLastIndex(st => st.Contains("tUniqueSession") && !st.Contains("MERGE"));
                // The DELETE of queued listing changes must fall between taking the session and
                // the sync.
                int reparatur = sql.FindIndex(st => st.StartsWith("DELETE FROM dbo.ebay_geaenderte_laufende_angebote WHERE NOT EXISTS", StringComparison.Ordinal));
                Assert.That(sitzung, Is.GreaterThanOrEqualTo(0), "the session is taken");
                Assert.That(reparatur, Is.GreaterThan(sitzung).And.LessThan(abgleich), "the queued changes of listings no longer running leave the queue first");
                StringAssert.Contains("ebay_item.Status = 3", sql[reparatur]);
                Assert.That(abgleich, Is.GreaterThan(sitzung), "the window's start syncs the unlocked accounts under it");
                Assert.That(freigabe, Is.GreaterThan(abgleich), "and gives it back once the window is closed");
                Assert.IsTrue(dataSource.RefreshEbay);
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave this connection in
                // place for later tests.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }
}
}
