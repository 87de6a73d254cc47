/*
 * Checks the program's logging against a throwaway folder. The one-time setup points both XDG
 * variables at a new temporary directory so that the configuration file is written there. The
 * tests either start the core or call Configure directly, and the teardown resets log4net,
 * restores both variables and deletes the folder. One test follows messages from log4net and from
 * Microsoft.Extensions.Logging into the log buffer; the other expects the checksum file beside the
 * configuration to decide whether an edited configuration is kept.
 */
using System;
using System.IO;
using System.Linq;
using CYLATRO.Framework.Core.ErrorHandling.Helpers;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Logging;
using melveFen.WawiKern;
using Microsoft.Extensions.Logging;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The program's log: the core's start writes the logging configuration to the user's folder and configures
    /// log4net with it; the log buffer keeps what is logged, the updater's messages included.
    /// </summary>
    [TestFixture]
    public class LoggingConfigurationTests
    {
        /// <summary>
        /// _ordner is the folder both XDG variables point to and _datei is the configuration file
        /// path resolved inside it.
        /// </summary>
        private string _ordner;
        private string _datei;
        /// <summary>
        /// Previous values of XDG_CONFIG_HOME and XDG_DATA_HOME, null when unset, which the
        /// teardown writes back.
        /// </summary>
        private string _config, _data;

        [OneTimeSetUp]
        public void Ordner()
        {
            _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            _data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // The Guid gives every run its own folder, so leftovers of an earlier run cannot be
            // read.
            _ordner = Path.Combine(Path.GetTempPath(), "i34-logging-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _ordner);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _ordner);
            // ApplicationData is resolved only after the variables are set, because on Unix .NET
            // takes it from XDG_CONFIG_HOME; the assert below stops the fixture before a test
            // could touch the real user configuration.
            _datei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cylatro-software", "LoggingConfiguration.xml");
            Assert.That(_datei, Does.StartWith(_ordner));
        }

        [Test]
        public void Start_ConfiguresTheLog_UpdaterMessagesReachTheBuffer()
        {
            // The core's start is expected to write the configuration and its .chksum file and to
            // configure log4net from them.
            WawiKernStartup.Run(0, false);

            Assert.That(File.ReadAllText(_datei), Does.Contain("RollingFileAppender"));
            Assert.That(File.Exists(_datei + ".chksum"));
            log4net.LogManager.GetLogger("melveFen.Test").Info("Programm gestartet");
            var logger = DiContainer.Instance.GetInstance<ILoggerFactory>();
            // Only categories under UpdaterCategoryPrefix are expected in the buffer, down to
            // Trace; the "Anderes" warning on the next line is expected to stay out.
            logger.CreateLogger(Log4NetLoggingExtensions.UpdaterCategoryPrefix + ".Skripte").LogTrace("Skript 1.2 läuft");
            logger.CreateLogger("Anderes").LogWarning("nicht im Protokoll");

            // Lines are matched by their end, level then message, so whatever the layout puts in
            // front does not matter.
            var zeilen = LogBuffer.Instance.ToList();
            Assert.That(zeilen.Any(z => z.EndsWith("INFO - Programm gestartet")));
            Assert.That(zeilen.Any(z => z.EndsWith("TRACE - Skript 1.2 läuft")));
            Assert.That(zeilen.Any(z => z.Contains("nicht im Protokoll")), Is.False);
        }

        [Test]
        public void EditedConfiguration_IsKept_AnUneditedOneIsRenewed()
        {
            // The first call writes the file and its checksum; swapping INFO for DEBUG makes the
            // content differ from that checksum, and the second call is expected to leave the edit
            // in place.
            LoggingConfiguration.Configure();
            File.WriteAllText(_datei, File.ReadAllText(_datei).Replace("INFO", "DEBUG"));
            LoggingConfiguration.Configure();
            Assert.That(File.ReadAllText(_datei), Does.Contain("\"DEBUG\""));

            // Without the checksum file the configuration is expected to be written anew, dropping
            // the DEBUG edit.
            File.Delete(_datei + ".chksum");
            LoggingConfiguration.Configure();
            Assert.That(File.ReadAllText(_datei), Does.Not.Contain("\"DEBUG\""));
        }

        [OneTimeTearDown]
        public void Aufraeumen()
        {
            // Resetting log4net first releases the appenders configured from the temp folder
            // before that folder is deleted.
            log4net.LogManager.ResetConfiguration();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _data);
            Directory.Delete(_ordner, true);
        }
    }
}
