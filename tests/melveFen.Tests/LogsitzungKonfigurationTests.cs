/*
 * Checks that the logging settings data source builds one item per LogsitzungTyp value, merging in
 * the stored rows, and writes them back through Create and Update. An NSubstitute connection is
 * put in through DbConnectionExtensionsType's factory. It returns a single stored SCX row and
 * captures whatever lists are passed to Create and Update. The form is shown on the data source,
 * one retention value is changed, and SyncToDatabase runs while the form is still open. The
 * asserts then inspect the captured lists and the stored entity itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using melveFen.Forms.Logging.Controls;
using Microsoft.Data.SqlClient;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The logging settings of the sync sessions (Forms/Logging: LoggingConfigurationForm on
    /// LoggingConfigurationDataSource, dbo.tLoggingConfiguration): a stored kind keeps its values, each kind without a
    /// row gets the defaults and is inserted on saving, a changed one is updated.
    /// </summary>
    [TestFixture]
    public class LogsitzungKonfigurationTests
    {
        [Test]
        public void Dialog_ShowsEveryKind_StoredOneKept_OthersInsertedWithDefaults_ChangedOneUpdated()
        {
            var verbindung = Substitute.For<IDatabaseConnection>();
            // The stored SCX row holds 10 and 20; it is the same instance that the asserts later
            // expect in Update and with its value changed.
            var scx = new LoggingConfigurationEntity { LogsitzungTypId = (byte)LogsitzungTyp.SCX, LogDateEnd = DateTime.Today, AufbewahrungErfolgreich = 10, AufbewahrungFehlerhaft = 20 };
            verbindung.FindAll<LoggingConfigurationEntity>().Returns(new List<LoggingConfigurationEntity> { scx });
            List<LoggingConfigurationEntity> eingefuegt = null, geaendert = null;
            // ToList copies each captured sequence at call time, so the asserts see exactly what
            // was passed even if the source changes later.
            verbindung.When(v => v.Create(Arg.Any<IEnumerable<LoggingConfigurationEntity>>())).Do(c => eingefuegt = c.Arg<IEnumerable<LoggingConfigurationEntity>>().ToList());
            verbindung.When(v => v.Update(Arg.Any<IEnumerable<LoggingConfigurationEntity>>())).Do(c => geaendert = c.Arg<IEnumerable<LoggingConfigurationEntity>>().ToList());
            var vorher = DbConnectionExtensionsType.DatabaseConnectionFactory;
            // The factory ignores its argument, so the SqlConnection handed to the data source
            // below only satisfies its constructor.
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => verbindung;
            try
            {
                var daten = new LoggingConfigurationDataSource(() => new SqlConnection());
                using (var form = new LoggingConfigurationForm { DataSource = daten })
                {
                    form.Show();
                    Assert.That(daten.Select(item => item.LogsitzungTyp), Is.EquivalentTo(Enum.GetValues(typeof(LogsitzungTyp))));
                    var scxItem = daten.Single(item => item.LogsitzungTyp == LogsitzungTyp.SCX);
                    Assert.That(scxItem.LoeschIntervallErfolgreich, Is.EqualTo(10));
                    // A value of 0 is expected to be rejected and leave 10 in place; 14 is then
                    // accepted.
                    scxItem.LoeschIntervallErfolgreich = 0;
                    Assert.That(scxItem.LoeschIntervallErfolgreich, Is.EqualTo(10));
                    scxItem.LoeschIntervallErfolgreich = 14;
                    daten.SyncToDatabase();
                }

                // Only the changed stored row is expected in Update, and because that row is the
                // very entity returned by FindAll, it now holds 14 itself.
                Assert.That(geaendert, Is.EqualTo(new[] { scx }));
                Assert.That(scx.AufbewahrungErfolgreich, Is.EqualTo(14));
                // Every kind except SCX has no row, so each is expected to be inserted with the
                // defaults 3 and 7 and an end date before now.
                Assert.That(eingefuegt.Select(e => (LogsitzungTyp)e.LogsitzungTypId), Is.EquivalentTo(Enum.GetValues(typeof(LogsitzungTyp)).Cast<LogsitzungTyp>().Where(t => t != LogsitzungTyp.SCX)));
                Assert.That(eingefuegt.All(e => e.AufbewahrungErfolgreich == 3 && e.AufbewahrungFehlerhaft == 7 && e.LogDateEnd < DateTime.Now));
            }
            finally
            {
                // The factory is static, so it is restored even when an assert fails.
                DbConnectionExtensionsType.DatabaseConnectionFactory = vorher;
            }
        }
    }
}
