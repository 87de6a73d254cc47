using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYLATRO.Database;
using drariLin.Tests;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Tests
{
    [TestFixture]
    public class PlattformAbgleichTests
    {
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
            gesamtprogress.setCallsGesamt(gesamtprogress.getCallsGesamt() + 2);

            Assert.AreEqual(100, new Gesamtprogress().getCallProgressPercent());
            Assert.AreEqual(0, gesamtprogress.getCallProgressPercent());
            gesamtprogress.getNextCall().Execute();
            Assert.AreEqual(25, gesamtprogress.getCallProgressPercent());
            gesamtprogress.getNextCall().Execute();
            Assert.AreEqual(0, gesamtprogress.getCallToDo());
            CollectionAssert.AreEqual(new[] { "a", "b" }, protokoll);

            gesamtprogress.init();
            Assert.AreEqual(0, gesamtprogress.getCallsGesamt());
            Assert.AreEqual(1, gesamtprogress.oCallProgress.getCallStep());
        }

        [Test]
        public void CallProgress_ZaehltDatenUndLaesstZeilenUnterDerLogstufeAus()
        {
            var callProgress = new CallProgress();
            Assert.IsTrue(callProgress.istFertigMitDatenVerarbeiten());
            callProgress.setDatenGesamt(8);
            callProgress.setDatenStep(2);
            Assert.IsFalse(callProgress.istFertigMitDatenVerarbeiten());
            Assert.AreEqual(25, callProgress.getDatenProgressPercent());
            Assert.AreEqual("2 / 8", callProgress.getNumericProgress());

#pragma warning disable CS0612
            callProgress.setLogLevel(5);
#pragma warning restore CS0612
            callProgress.doLog("leise", 1);
            callProgress.doLog("laut", 10);
            Assert.AreEqual(1, callProgress.getLog().Count);
            Assert.AreEqual("laut", callProgress.getLog()[0]);
            callProgress.emptyLogs();
            Assert.AreEqual(0, callProgress.getLog().Count);
        }
    
        private static FakeConnection Datenbank()
        {
            return new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1)
                : null);
        }

        private static dbPf_synccheckboxen Schritt(int kSyncCheckbox)
        {
            var schritt = new dbPf_synccheckboxen();
            schritt.set("kSyncCheckbox", kSyncCheckbox);
            return schritt;
        }

        /// <summary>As 036's CYLATRO_AmazonAbgleich runs the sync: step by step until it is done.</summary>
        private static void Abgleichen(PlattformAbgleich abgleich)
        {
            abgleich.initPlattformAbgleich();
            for (int i = 0; i < 20 && !abgleich.istFertig(); i++)
            {
                abgleich.fuehreSchrittAus();
                abgleich.oGesamtprogress.oCallProgress.emptyLogs();
            }

            Assert.IsTrue(abgleich.istFertig());
        }

        private static void MitDienstUndDatenbank(string antwort, Action<AmazonDienst, FakeConnection> test)
        {
            var fake = Datenbank();
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var stand = new Verbindungsstand();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=srv;Initial Catalog=eazybusiness"));
            using (var dienst = new AmazonDienst(antwort))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;
                    test(dienst, fake);
                }
                finally
                {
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
                Abgleichen(new PlattformAbgleich(new List<dbPf_synccheckboxen> { Schritt(3) }));

                Assert.IsEmpty(fake.Statements);
                Assert.IsEmpty(dienst.Anfragen);
            });
        }
}
}
