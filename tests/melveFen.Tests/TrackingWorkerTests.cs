/*
 * Runs one pass of CppTrackingWorker by invoking its private TryUpdatePackages through reflection.
 * The pass runs against a FakeConnection that answers the package query with one package with
 * kPackageServer 0 while _pakete is set. Mitschrift collects the lines the pass traces on the test
 * thread. The tests check the package query, the calls on the tracking service and those traced
 * lines.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using melveFen.Classes.CppConnector.Worker;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The tracking worker's pass (CppTrackingWorker): it registers the packages that no tracking server holds yet at
    /// the tracking client and then fetches the tracking information, while the tables hold a package; the client's
    /// errors are only traced.
    /// </summary>
    [TestFixture]
    public class TrackingWorkerTests
    {
        private FakeConnection _connection;
        private bool _pakete;
        private readonly List<string> _trace = new List<string>();
        private TraceListener _listener;

        /// <summary>
        /// Keeps only the lines written with WriteLine. Write calls without a line end are dropped.
        /// </summary>
        private sealed class Mitschrift : TraceListener
        {
            private readonly List<string> _zeilen;

            public Mitschrift(List<string> zeilen)
            {
                _zeilen = zeilen;
            }

            public override void Write(string message)
            {
            }

            // Only the test's own thread: the workers that earlier tests started may trace at the same time.
            private readonly int _faden = System.Threading.Thread.CurrentThread.ManagedThreadId;

            public override void WriteLine(string message)
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId == _faden)
                    _zeilen.Add(message);
            }
        }

        [SetUp]
        public void Verbinden()
        {
            WawiKernStartup.Run(0, false);
            _pakete = true;
            _trace.Clear();
            _connection = new FakeConnection(Antwort);
            DB.Verbindung = () => _connection;
            _listener = new Mitschrift(_trace);
            Trace.Listeners.Add(_listener);
        }

        [TearDown]
        public void Trennen()
        {
            Trace.Listeners.Remove(_listener);
            DB.Verbindung = DB.ConnectionFactory;
        }

        private DataTable Antwort(string sql, IDictionary<string, object> parameter)
        {
            // One package, 1 of shipment 55, with kPackageServer 0.
            if (_pakete && sql.Contains("Shipping.tPackage"))
                return FakeConnection.Row("kPackage", 1, "kVersand", 55, "kPackageServer", 0);
            return null;
        }

        private static void Durchlauf(ITrackingService trackingService)
        {
            // Reflection wraps any exception the pass throws in a TargetInvocationException.
            typeof(CppTrackingWorker).GetMethod("TryUpdatePackages", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new CppTrackingWorker(), new object[] { trackingService });
        }

        [Test]
        public void Pass_WithTheUnreachableCloudOfTheContainer_TracesBothErrors_AndStillAsksForTheInformation()
        {
            Assert.That(DiContainer.Instance.TryGetInstance<ITrackingService>(out var trackingService), Is.True);

            Durchlauf(trackingService);

            Assert.That(_connection.Sent("SELECT * FROM Shipping.tPackage WHERE kPackageServer")[0]["@kPackageServer"], Is.EqualTo(0));
            // Registering and fetching both fail on the container's service, and each failure is
            // traced.
            Assert.That(_trace, Has.Count.EqualTo(2).And.All.Contains("nicht erreichbar"));
        }

        [Test]
        public void Pass_WithoutPackages_RegistersNone_AndAsksForNoInformation()
        {
            _pakete = false;
            var trackingService = Substitute.For<ITrackingService>();
            trackingService.TryRegisterPackages(Arg.Any<int[]>()).Returns(new TrackingClientOperationResult());

            Durchlauf(trackingService);

            // Registration is still called once, with an empty array, and no information is
            // fetched afterwards.
            trackingService.Received(1).TryRegisterPackages(Arg.Is<int[]>(ids => ids.Length == 0));
            trackingService.DidNotReceive().TryUpdateInformation();
            Assert.That(_trace, Is.Empty);
        }
    }
}
