/*
 * Collects Error and Critical entries and shows them together as one AggregateException through
 * the message window service. This happens when HandleExceptions is called or the target is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal class VCSSelfInvoiceExceptionGuiLogTarget : ILogTarget<VCSSelfInvoiceLogEntry>
{
    private readonly List<VCSSelfInvoiceLogEntry> _errors = new List<VCSSelfInvoiceLogEntry>();

    /// <summary>
    /// Schreibt alle aufgefangenen Exceptions auf den GUI-Kanal.
    /// </summary>
    public void HandleExceptions()
    {
        if (!_errors.Any())
        {
            return;
        }
        var aggregateException = new AggregateException(_errors.Select(info => info.ToException()));
        // The list is cleared only after the window call returns. If showing the errors throws,
        // they stay collected.
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(aggregateException);

        _errors.Clear();
    }

    /// <summary>
    /// Fehler abfragen.
    /// </summary>
    public bool HasErrors => _errors.Any();

    /// <inheritdoc />
    public void AddEntry(VCSSelfInvoiceLogEntry entry)
    {
        // Null entries are ignored. Entries without an exception object are still collected here
        // and turned into exceptions through ToException.
        if (entry is not null)
        {
            // fange nur schwerwiegende Fehler ab
            if (entry.Severity == LogeintragSchweregrad.Error || entry.Severity == LogeintragSchweregrad.Critical)
            {
                _errors.Add(entry);
            }
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        HandleExceptions();
    }
}
