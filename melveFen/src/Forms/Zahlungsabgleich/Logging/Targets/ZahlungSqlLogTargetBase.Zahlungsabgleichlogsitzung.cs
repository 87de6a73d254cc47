/*
 * Buffers payment-reconciliation log entries and writes them to the database under one log session
 * record. The constructor creates and inserts the session. AddEntry filters and collects entries
 * while tracking the worst severity and the last unhandled-exception message, and batches are
 * written through CreateDbModel once the buffer grows past ten. Dispose writes what is left, then
 * closes the session with an end time, a status code derived from the worst severity, and that
 * message. Database failures are traced or logged instead of thrown, except that Dispose throws
 * for a severity it does not map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using lanvaFen;
using lanvaFen.Logging;
using log4net;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    internal class ZahlungSqlLogTargetBase<T> : ILogTarget<T> where T : ZahlungLogEntry
    {
        #region Members

        /// <summary>
        /// One logger per entry type T, used when a buffer write fails.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(T));
        private readonly List<T> _currentBuffer;
        private string _finalizeErrorText;
        /// <summary>
        /// Starts at the enum's default value and only grows; Dispose turns it into the session
        /// status.
        /// </summary>
        private LogeintragSchweregrad _highestSeverity;
        private readonly cylatroZahlungsabgleichlogsitzung _logSession;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ZahlungSqlLogTargetBase(int logsitzungTyp)
        {
            _currentBuffer = new List<T>();
            _logSession = new cylatroZahlungsabgleichlogsitzung
            {
                cRechnername = EnvironmentHelper.LocalMachineName,
                dStart = DateTime.UtcNow,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                nTyp = logsitzungTyp
            };

            // A failed insert is only traced, so construction still succeeds and later writes are
            // still attempted.
            try
            {
                Sitzung.insertInDB();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format(ZahlungResources.ZahlungSqlLogTargetBase_ZahlungSqlLogTargetBase_Logsitzung_konnte_nicht_in_der_Datenbank_initialisiert_werden___0_,
                    ex));
            }
        }

        #endregion

        #region Properties

        protected cylatroZahlungsabgleichlogsitzung Sitzung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _logSession;
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual cylatroObject CreateDbModel(T logEntry)
        {
            // Entries link to their session through its key, so derived targets overriding this
            // method should keep that link.
            cylatroZahlungsabgleichlogeintrag logeintrag = new cylatroZahlungsabgleichlogeintrag
            {
                dZeitpunkt = logEntry.Timestamp,
                kZahlungsabgleichLogsitzung = Sitzung.kZahlungsabgleichLogsitzung,
                cMeldung = logEntry.ToString(),
                nSchweregrad = (int) logEntry.Severity
            };
            return logeintrag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _flushBuffer()
        {
            if (Sitzung == null)
                return;

            try
            {
                // One Create call covers the whole buffer; Select is lazy, so CreateDbModel runs
                // while the repository enumerates it.
                cylatroObjectRepository.Instance.Create(_currentBuffer.Select(CreateDbModel));
            }
            catch (Exception e)
            {
                Log.ErrorFormat("Exception while writing into the database: {0}", e);
            }

            // Cleared even after a failed write, so a failing batch is dropped rather than retried
            // with the next one.
            _currentBuffer.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddEntry(T entry)
        {
            if (Sitzung == null)
                return;

            // Progress messages at LogLevel with PercentComplete strictly between 1 and 99 are
            // dropped. Values of 1 or less and 99 or more, such as 0 and 100, still get through,
            // so the start and end of a run are kept.
            if (entry.Severity == LogeintragSchweregrad.LogLevel && entry.PercentComplete is > 1 and < 99)
                return; // ignore percentage updates

            // Compares the enum values as integers, so the numeric order of LogeintragSchweregrad
            // decides which severity counts as worst.
            _highestSeverity = (LogeintragSchweregrad) Math.Max((int) _highestSeverity, (int) entry.Severity);
            // A later unhandled exception overwrites the text of an earlier one, and the entry's
            // Message is preferred over its Error's message.
            if (entry.Severity == LogeintragSchweregrad.UnhandledException)
                _finalizeErrorText = entry.Message ?? entry.Error?.Message;
            
            _currentBuffer.Add(entry);
            // Flushes when the count exceeds ten, that is, on the eleventh buffered entry.
            if (_currentBuffer.Count > 10)
                _flushBuffer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Remaining entries are written before the session is closed.
            _flushBuffer();
            if (Sitzung == null)
                return;

            Sitzung.dEnde = DateTime.UtcNow;
            // Severities up to Info share one status, while Warning, UnhandledException and
            // TestFailed each get their own. Any other value throws before the session update
            // runs, so no end time or status reaches the database.
            switch (_highestSeverity)
            {
                case LogeintragSchweregrad.None:
                case LogeintragSchweregrad.LogLevel:
                case LogeintragSchweregrad.Info:
                    Sitzung.nStatus = 16;
                    break;
                case LogeintragSchweregrad.Warning:
                    Sitzung.nStatus = 64;
                    break;
                case LogeintragSchweregrad.UnhandledException:
                    Sitzung.nStatus = 129;
                    break;
                case LogeintragSchweregrad.TestFailed:
                    Sitzung.nStatus = 254;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Null when no unhandled exception was logged.
            Sitzung.cStatusMeldung = _finalizeErrorText;


            try
            {
                // A failed update is only traced, so Dispose does not throw for it.
                Sitzung.updateInDB();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format(ZahlungResources.ZahlungSqlLogTargetBase_Dispose_Logsitzung_konnte_nicht_in_der_Datenbank_abgeschlossen_werden___0_, e));
            }
        }

        #endregion
    }
}
