using System.Collections.Generic;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using NUnit.Framework;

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
    }
}
