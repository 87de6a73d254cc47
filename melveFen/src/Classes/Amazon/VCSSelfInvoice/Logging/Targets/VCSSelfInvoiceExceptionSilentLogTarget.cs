/*
 * Collects every entry that carries an exception, whatever its severity. HandleExceptions or
 * Dispose later throws them together as one AggregateException instead of showing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal class VCSSelfInvoiceExceptionSilentLogTarget : ILogTarget<VCSSelfInvoiceLogEntry>
{
    private readonly List<VCSSelfInvoiceLogEntry> _errors = new List<VCSSelfInvoiceLogEntry>();

    /// <summary>
    /// Wirft die aufgefangenen Exceptions.
    /// </summary>
    public void HandleExceptions()
    {
        if (!_errors.Any())
        {
            return;
        }

        var aggregateException = new AggregateException(_errors.Select(info => info.ToException()));
        // Clearing before the throw means a later call, such as Dispose, does not throw the same
        // errors again.
        _errors.Clear();
        throw aggregateException;
    }

    /// <summary>
    /// Fehler abfragen.
    /// </summary>
    public bool HasErrors => _errors.Any();

    /// <inheritdoc />
    public void AddEntry(VCSSelfInvoiceLogEntry entry)
    {
        if (entry?.Error != null)
        {
            _errors.Add(entry);
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        HandleExceptions();
    }
}
