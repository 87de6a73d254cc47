/*
 * Buffers workflow log entries in memory and writes them as one batch when Flush is called.
 * AddLogMessage drops DEBUG messages and appends the rest under a lock. Flush holds the same lock,
 * sorts the buffer by date, stamps every entry with the current Guid and saves them through an
 * evneRellogList. It then starts a new Guid for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using static prireTec.classes.solsaTec.evneRellogBase;

namespace melveFen.Workflows.Core;

public class WorkflowLogger : BaseWorkflowLogger
{
    private readonly List<evneRellog> _logEntries = new();
    private readonly object _logEntriesLock = new();

    public WorkflowLogger()
    {
        Guid = Guid.NewGuid();
    }

    public override void Flush()
    {
        var logs = new evneRellogList();
        lock (_logEntriesLock)
        {
            // OrderBy is deferred, so Any, ForEach and AddRange each enumerate the list; this all
            // happens inside the lock and before Clear empties it.
            var newLogEntries = _logEntries.OrderBy(itm => itm.dDatum);
            if (newLogEntries.Any())
            {
                newLogEntries.ForEach(itm => itm.uniqueId = Guid);
                logs.AddRange(newLogEntries);
                // If Save throws, Clear and the new Guid are skipped, so the entries stay buffered
                // under the same batch id.
                logs.Save();
                _logEntries.Clear();
                Guid = Guid.NewGuid();
            }
        }
    }

    protected override void AddLogMessage(LogLevel level, string message, string displayValue, int objektPk, int kWorkflow,
        int workflowAktionId)
    {
        if (level != LogLevel.DEBUG)
        {
            lock (_logEntriesLock)
            {
                _logEntries.Add(CreateLogEntry(level, message, displayValue, objektPk, workflowAktionId, kWorkflow));
            }
        }
    }

    public static evneRellog CreateLogEntry(LogLevel level, string message, string displayValue, int objektPk,
        int workflowAktion, int workflow)
    {
        // Each entry records the logged-in user, the machine name and a local timestamp at the
        // moment it is created.
        var log = new evneRellog
        {
            dDatum = DateTime.Now,
            cLog = message,
            kObjektPk = objektPk,
            kWorkflowAktion = workflowAktion,
            kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
            cArbeitsplatz = EnvironmentHelper.LocalOrRemoteMachineName,
            nTyp = level,
            kWorkflow = workflow,
            cObjectId = displayValue
        };

        return log;
    }
}
