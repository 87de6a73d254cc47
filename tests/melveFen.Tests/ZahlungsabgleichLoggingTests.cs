using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using CYLATRO.Framework.Core.Tools.Logging;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment matching's log (Forms/Zahlungsabgleich/Logging): loggers built by its factory, proxies for a part of
    /// the work, and the targets behind them.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichLoggingTests
    {
        [Test]
        public void Proxies_MapTheirProgressIntoTheirParentsRange_AndTheProviderLoggerThrowsItsErrorsWhenDisposed()
        {
            var logger = LoggerFactory.CreateZahlungsanbieter();
            var abruf = ZahlungsabgleichLoggerFactory.WrapRange(logger, 20, 70);
            var konto = new LoggerZahlungsabgleich(abruf) { ProgressRange = ProgressRange.CreateFromSteps(1, 4) };

            // 50 % of step 2 of 4 (25..50) is 37, which is 38 % within 20..70.
            konto.ProgressLog("Umsätze abrufen", 50);
            Assert.That(konto.Progress.PercentComplete, Is.EqualTo(38));
            Assert.That(konto.Progress.StatusMessage, Is.EqualTo("Umsätze abrufen"));

            // Debug and warnings are no errors; an error logged through a proxy is thrown by the logger that owns the targets.
            konto.Debug("Details");
            konto.UserCancellation("abgebrochen");
            var fehler = new InvalidOperationException("Zugang abgelaufen");
            konto.Error("Fehler beim Abruf", fehler);
            konto.Dispose();

            var thrown = Assert.Throws<AggregateException>(() => logger.Dispose());
            Assert.That(thrown.InnerExceptions, Is.EqualTo(new[] { fehler }));
        }

        [Test]
        public void DiagnosticLog_NamesModuleAndAccount_AndTheLoggerWithoutDebugDropsDebugEntriesOnly()
        {
            var zeilen = new List<string>();
            var konto = Substitute.For<IZahlungsabgleichKonto>();
            konto.Anzeigename.Returns("Hausbank Giro");
            var logger = (IZahlungsabgleichLogger)LoggerFactory.CreateDiagnosticLogger(zeilen);
            var proxy = logger.CreateProxy(konto, ProgressRange.Full).WithoutDebug();
            proxy.Modul = typeof(ZahlungsabgleichUmsatzAdapter);

            proxy.Debug("nicht zu sehen");
            proxy.Information("3 Umsätze abgeholt");
            proxy.ProgressLog("Abruf abgeschlossen", 100);

            Assert.That(zeilen, Is.EqualTo(new[]
            {
                "[ZahlungsabgleichUmsatzAdapter] Hausbank Giro 3 Umsätze abgeholt",
                "[ZahlungsabgleichUmsatzAdapter] Hausbank Giro Abruf abgeschlossen [100%]",
            }));
        }
    }
}
