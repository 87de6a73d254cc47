/*
 * Buffers payment log entries and writes them to the database under one log session row, which is
 * inserted on construction and closed on Dispose with an end time, a status code and the last
 * error message. AddEntry drops intermediate Info progress entries, raises the session's highest
 * severity, and flushes once more than ten entries are waiting. Flush maps each entry through the
 * subclass's CreateDbModel and clears the buffer afterwards. Database errors in these steps are
 * traced or logged instead of thrown; Dispose has to run to write the remaining entries and finish
 * the session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.classes.solsaTec;
// ReSharper disable ExcessiveIndentation

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    /// <summary>
    /// Basisklasse der SQL-Logging-Targets im Zahlungsabgleich.
    /// </summary>
    /// <typeparam name="TEntry">Typ des <see cref="ZahlungLogEntry"/>.</typeparam>
    /// <typeparam name="TEntity">Typ des Datenbankmodells.</typeparam>
    internal abstract class ZahlungSqlLogTargetBase<TEntry, TEntity> : ILogTarget<TEntry>, IDisposable where TEntry : ZahlungLogEntry
    {
        /// <summary>
        /// Entries not yet written; only Flush empties it.
        /// </summary>
        private readonly List<TEntry> _entries = new List<TEntry>();

        /// <summary>
        /// Initialisiert <see cref="ZahlungSqlLogTargetBase{TEntry,TEntity}"/>.
        /// </summary>
        /// <param name="logsitzungTyp">Typ der Logsitzung (Zahlungsabgleich/Zahlungsausgang).</param>
        protected ZahlungSqlLogTargetBase(int logsitzungTyp)
        {
            // The subclasses' CreateDbModel reads kZahlungsabgleichLogsitzung from this row as the
            // session key of each entry.
            Sitzung = new cylatroZahlungsabgleichlogsitzung
            {
                cRechnername = EnvironmentHelper.LocalOrRemoteMachineName,
                dStart = DateTime.UtcNow,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                nTyp = logsitzungTyp
            };

            try
            {
                using (DatabaseConnection conn = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    // Uses a 7200-second command timeout; if the insert fails the exception is
                    // only traced, and because Sitzung was assigned before the try, AddEntry still
                    // buffers entries.
                    conn.Create(new[] { Sitzung }, 7200, DbLoggingOptions.DataToWarn);
                }
            }
            catch(Exception e)
            {
                Trace.WriteLine(string.Format(ZahlungResources.ZahlungSqlLogTargetBase_ZahlungSqlLogTargetBase_Logsitzung_konnte_nicht_in_der_Datenbank_initialisiert_werden___0_, e));
            }
        }
        /// <summary>
        /// Sitzung
        /// </summary>
        protected cylatroZahlungsabgleichlogsitzung Sitzung { get; }

        //Logegintragsschweregrad der Logsitzung
        private LogeintragSchweregrad _severity;

        //Letzte Fehlermeldung des Logs
        private string _message;

        /// <summary>
        /// Static per closed generic type and named after TEntry, so each entry type logs under its
        /// own logger name.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(TEntry));

        /// <summary>
        /// Überträgt die zwischengespeicherten Logdaten in die Datenbank.
        /// </summary>
        private void Flush()
        {
            if (Sitzung is null || _entries is null)
            {
                return;
            }

            try
            {
                using (DatabaseConnection conn = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    // Select is deferred, so CreateDbModel runs while Create enumerates the
                    // sequence inside the using block.
                    var sequence = _entries.Select(CreateDbModel);
                    conn.Create(sequence, commandTimeout: 7200, loggingOptions: DbLoggingOptions.DataToWarn);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Fehler beim Schreiben der Logdaten für den Zahlungsabgleich: {0}", e);
            }

            // Runs after the catch as well, so a batch that failed to write is dropped rather than
            // retried.
            _entries.Clear();
        }

        protected abstract TEntity CreateDbModel(TEntry logEntry);

        #region ILogTarget implementation

        /// <summary>
        /// Schließt die Logsitzung ab.
        /// </summary>
        public void Dispose()
        {
            // Remaining buffered entries are written before the session row is closed.
            Flush();

            if (Sitzung is null)
                return;

            Sitzung.dEnde = DateTime.UtcNow;
            // Maps the highest severity seen to a session status: Info, Debug and Verbose give 16,
            // Warning 64, Error 129 and Critical 254.
            switch (_severity)
            {
                case LogeintragSchweregrad.Info:
                case LogeintragSchweregrad.Debug:
                case LogeintragSchweregrad.Verbose:
                    Sitzung.nStatus = 16;
                    break;
                case LogeintragSchweregrad.Warning:
                    Sitzung.nStatus = 64;
                    break;
                case LogeintragSchweregrad.Error:
                    Sitzung.nStatus = 129;
                    break;
                case LogeintragSchweregrad.Critical:
                    Sitzung.nStatus = 254;
                    break;

                // ReSharper disable RedundantCaseLabel
                default:
                    // Any other enum value throws here, after the flush but before the session row
                    // is updated.
                    throw new ArgumentOutOfRangeException();
                    // ReSharper restore RedundantCaseLabel
            }

            // Holds the text of the most recently added Error entry; Critical and lower entries
            // never set it, so it is null if no Error arrived.
            Sitzung.cStatusMeldung = _message;
            try
            {
                Sitzung.updateInDB();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format(ZahlungResources.ZahlungSqlLogTargetBase_Dispose_Logsitzung_konnte_nicht_in_der_Datenbank_abgeschlossen_werden___0_, e));
            }
        }

        /// <summary>
        /// Schreibt einen Eintrag.
        /// </summary>
        /// <param name="entry">Der zu schreibende Log-Eintrag.</param>
        public void AddEntry(TEntry entry)
        {
            if (Sitzung is null)
                return;

            // Drops Info entries whose progress is strictly between 1 and 99 percent; 50 is
            // dropped, while 0, 1, 99, 100 and entries without a percentage are kept.
            if (entry.Severity == LogeintragSchweregrad.Info && entry.PercentComplete is > 1 and < 99)
            {
                return;
            }

            // Keeps the larger numeric enum value, so the session severity never moves back to a
            // smaller value.
            _severity = (LogeintragSchweregrad)Math.Max((int)_severity, (int)entry.Severity);
            if (entry.Severity == LogeintragSchweregrad.Error)
            {
                // Message wins; the exception's message is used only when Message is null.
                _message = entry.Message ?? entry.Error?.Message;
            }
            _entries.Add(entry);
            // Adding the eleventh entry triggers a write, so at most ten entries wait in the
            // buffer between calls.
            if(_entries.Count > 10)
                Flush();
        }

        #endregion
    }
}
