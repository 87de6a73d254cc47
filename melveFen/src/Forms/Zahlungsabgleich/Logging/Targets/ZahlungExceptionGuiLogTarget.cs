/*
 * Collects entries of Error severity and, when handled or disposed, shows them all at once through
 * a message window service resolved from the DI container, then forgets them.
 */
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets;

internal sealed class ZahlungExceptionGuiLogTarget : ILogTarget<ZahlungLogEntry>
{
    private readonly List<ZahlungLogEntry> _errors = new();

    public bool HasErrors => _errors.Any();

    public void HandleExceptions()
    {
        if (!HasErrors)
        {
            return;
        }

        var exception = new AggregateException(_errors.Select(info => info.ToException()));
        var messageService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        messageService.ShowMultipleErrors(exception, null);
        // The list is cleared only after the window call returns, so later handling shows only
        // newer errors.
        _errors.Clear();
    }

    public void Dispose()
    {
        HandleExceptions();
    }

    public void AddEntry(ZahlungLogEntry entry)
    {
        if (entry != null)
        {
            // Only Error counts; Critical entries are not collected here.
            if (entry.Severity == LogeintragSchweregrad.Error)
            {
                _errors.Add(entry);
            }
        }
    }
}
