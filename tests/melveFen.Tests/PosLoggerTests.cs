/*
 * Tests PosLogger against a substitute connection: creating the logger inserts one POS session,
 * which answers key 41. Each proxy call writes an entry under that session and shop 3, and
 * disposing the logger updates the session with its final status. The log connection factory is
 * swapped only inside try and restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Logging;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The POS sync's log (PosLogger, which the first commit's POS services take and proxy): one session of kind POS in the
    /// sync log that the log viewer reads, against a faked connection.
    /// </summary>
    [TestFixture]
    public class PosLoggerTests
    {
        [Test]
        public void PosLogger_WritesItsProxysEntriesIntoOnePosSession_AndEndsItWithTheWorstSeverity()
        {
            var verbindung = Substitute.For<IDatabaseConnection>();
            var sitzungen = new List<object>();
            var eintraege = new List<object>();
            var enden = new List<object>();
            // Key 41 returned for the session insert; every entry must carry it.
            verbindung.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogsitzung")), Arg.Do<object>(sitzungen.Add), Arg.Any<int?>()).Returns(41);
            verbindung.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")), Arg.Do<object>(eintraege.Add), Arg.Any<int?>()).Returns(1);
            verbindung.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Sync.tLogsitzung")), Arg.Do<object>(enden.Add), Arg.Any<int?>()).Returns(1);
            var stand = new Verbindungsstand();
            Func<string, IDatabaseConnection> vorher = prireTec.DB.DatabaseConnectionFactory;
            // The connection manager is set up before the log factory is replaced.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = _ => verbindung;
            try
            {
                // Disposing the logger at the end of the block writes the session's UPDATE with
                // its status.
                using (var logger = new PosLogger(3))
                {
                    // The proxy is the object the POS services log through; it writes into this
                    // logger's session.
                    var proxy = logger.CreateProxy();
                    proxy.DebugStartStopwatch("Starte Auslieferung");
                    // The end entry gets the elapsed time since the matching start appended.
                    proxy.DebugEndStopwatch("Ende Auslieferung");
                    // The second argument goes to cErweiterteMeldung.
                    proxy.WarningExtendedMessage("Bon ohne Zahlungsart", "4711");
                }
            }
            finally
            {
                prireTec.DB.DatabaseConnectionFactory = vorher;
                stand.Zuruecksetzen();
            }

            Assert.That(sitzungen.Select(sitzung => Wert(sitzung, "nTyp")), Is.EqualTo(new object[] { (int)LogsitzungTyp.POS }));
            Assert.That(eintraege.Select(eintrag => (Wert(eintrag, "kLogsitzung"), Wert(eintrag, "kShop"))), Is.All.EqualTo((41, 3)));
            // For example "Ende Auslieferung (12 ms)"; any whole number of ms matches.
            Assert.That((string)Wert(eintraege[1], "cMeldung"), Does.Match(@"^Ende Auslieferung \(\d+ ms\)$"));
            Assert.That(Wert(eintraege[2], "cErweiterteMeldung"), Is.EqualTo("4711"));
            // The worst entry is a warning, so the session ends as SuccessfulWithWarning.
            Assert.That(enden.Select(ende => Wert(ende, "nStatus")), Is.EqualTo(new object[] { (int)LogsitzungStatus.SuccessfulWithWarning }));
        }

        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
    }
}
