using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// The print queue of the shipping boxes (the box overview asks for a box's papers, the dashboard's problem list reports):
    /// a queue whose open jobs wait too long counts as stopped.
    /// </summary>
    [TestFixture]
    public class DruckqueueTests
    {
        private FakeConnection fake;
        private int wartend;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.StartsWith("SELECT COUNT(*) FROM tDruckqueue", System.StringComparison.Ordinal))
                return FakeConnection.Row("n", wartend);
            return null;
        }

        [Test]
        public void isDruckQueueAktiv_OpenJobsWaitingLongerThanTenMinutesStopTheQueue()
        {
            wartend = 2;

            Assert.That(cylatroDruckqueue.isDruckQueueAktiv(), Is.False);
            var frage = fake.Sent("SELECT COUNT(*) FROM tDruckqueue").Single();
            Assert.That(frage["@nOffen"], Is.EqualTo(0));
            Assert.That(frage["@nMinuten"], Is.EqualTo(10));
        }
    }
}
