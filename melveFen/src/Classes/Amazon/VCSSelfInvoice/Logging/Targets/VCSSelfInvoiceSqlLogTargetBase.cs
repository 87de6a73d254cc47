/*
 * Buffers VCS log entries and writes them to the database under one log session row. The
 * constructor inserts the session. AddEntry drops intermediate progress messages, tracks the
 * highest severity and the latest error message, and flushes once more than ten entries are
 * buffered. Dispose flushes the rest, then stamps the session's end time and a status code derived
 * from the highest severity and updates the row. Database failures in insert, flush and update are
 * caught and logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using prireTec;
using prireTec.classes.solsaTec.Amazon;
using log4net;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal class VCSSelfInvoiceSqlLogTargetBase<T> :
    ILogTarget<T>,
    IDisposable
    where T : VCSSelfInvoiceLogEntry
{
    protected VCSSelfInvoiceSqlLogTargetBase(int logsitzungTyp)
    {
        var session = new cylatroAmazonabgleichlogsitzung
                      {
                          cRechnername = EnvironmentHelper.LocalOrRemoteMachineName,
                          dStart       = DateTime.UtcNow,
                          kBenutzer    = BenutzerManager.Current.kAngemeldeterBenutzer,
                          nTyp         = logsitzungTyp
                      };

        // Sitzung is assigned before the insert, so a failed insert still leaves a session, and
        // entries keep being buffered and flushed against it.
        Sitzung = session;

        try
        {
            session.insertInDB();
        }
        catch (Exception ex)
        {
            Trace.WriteLine($@"Logsitzung konnte nicht in der Datenbank initialisiert werden: {ex}");
        }
    }

    /// <summary>
    ///     Wandelt diesen Logeintrag in ein Objekt um, das per ADO in der Datenbank gespeichert werden kann.
    /// </summary>
    /// <param name="logEntry">Der Logeintrag.</param>
    /// <returns>Ein zur Datenbank zugeordnetes Objekt.</returns>
    protected virtual cylatroObject CreateDbModel(T logEntry)
    {
        // Each entry is linked to the session by its key and stored as its ToString() text plus
        // severity as an int; subclasses can override this to map more fields.
        var entryToDb = new cylatroVcsselfinvoicelogeintrag
                        {
                            dZeitpunkt                 = logEntry.Timestamp,
                            kAmazonabgleichLogsitzung  = Sitzung.kAmazonabgleichLogsitzung,
                            cMeldung                   = logEntry.ToString()!,
                            nSchweregrad               = (int)logEntry.Severity,
                        };

        return entryToDb;
    }

    /// <summary>
    ///     Schreibt alle zwischengespeicherten Logeinträge in die Datenbank.
    /// </summary>
    private void Flush()
    {
        if (Sitzung == null)
        {
            return;
        }

        try
        {
            // Select is lazy, so CreateDbModel runs only when Create enumerates the sequence,
            // which happens inside this try.
            var entriesToDb = _entries.Select(CreateDbModel);
            cylatroObjectRepository.Instance.Create(entries: entriesToDb);
        }
        catch (Exception ex)
        {
            Logger.ErrorFormat("Fehler beim Schreiben der Logdaten für den VCS-Abgleich: {0}", ex);
        }

        // The buffer is cleared even after a failed write, so those entries are dropped rather
        // than retried on the next flush.
        _entries.Clear();
    }

    /// <summary>
    ///     Die Abgleichsitzung, in die die Logs geschrieben werden
    /// </summary>
    protected cylatroAmazonabgleichlogsitzung Sitzung { get; }

    /// <summary>
    ///     Fügt den gegebenen Eintrag zum Log hinzu.
    /// </summary>
    /// <param name="entry">Der Eintrag.</param>
    /// <remarks>
    ///     Der Inhalt muss noch nicht in die Datenbank gespeichert sein,
    ///     wenn die Funktion zurückkehrt.
    /// </remarks>
    public void AddEntry(T entry)
    {
        if (Sitzung == null)
        {
            return;
        }

        // Speichere keine Zwischenwerte
        if (entry.Severity == LogeintragSchweregrad.Info &&
            entry.PercentComplete is > 1 and < 99)
        {
            return;
        }

        // Severity only rises, compared by enum integer value: a Warning after an Error leaves
        // Error.
        _severity = (LogeintragSchweregrad)Math.Max((int)_severity, (int)entry.Severity);

        // Prüfe, ob es sich um die letzte Statusmeldung handelt.
        if (entry.Severity == LogeintragSchweregrad.Error)
        {
            // Only Error entries set the message, so the last Error wins; Critical entries do not
            // change it.
            _message = entry.Message;
        }

        _entries.Add(entry);

        // The flush fires when the eleventh entry is added, so at most eleven entries wait in
        // memory.
        if (_entries.Count > 10)
        {
            Flush();
        }
    }

    private String _message;
    private LogeintragSchweregrad _severity;

    public void Dispose()
    {
        // Flush runs before the null check because it performs its own.
        Flush();

        if (Sitzung == null)
        {
            return;
        }

        Sitzung.dEnde = DateTime.UtcNow;

        // Maps the highest severity seen to the session status 16, 64, 129 or 254; an undefined
        // enum value throws here, before the update.
        switch (_severity)
        {
            case LogeintragSchweregrad.Debug:
            case LogeintragSchweregrad.Verbose:
            case LogeintragSchweregrad.Info:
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
            default:
                throw new ArgumentOutOfRangeException();
        }

        // Stays null when no Error entry was added.
        Sitzung.cStatusMeldung = _message;

        try
        {
            Sitzung.updateInDB();
        }
        catch (Exception ex)
        {
            Trace.WriteLine($@"Logsitzung konnte nicht in der Datenbank abgeschlossen werden: {ex}");
        }
    }

    private readonly List<T> _entries = [];
    /// <summary>
    /// One logger per closed generic type, named after the entry type T.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(T));
}
