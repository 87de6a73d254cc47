/*
 * Collects Error and Critical entries and, when handled or disposed, throws them together as one
 * AggregateException built from each entry's ToException result.
 */
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets;

internal class ZahlungErrorThrowAggregateExceptionLogTarget : ILogTarget<ZahlungLogEntry>
{
    private readonly List<ZahlungLogEntry> _errors = new ();

    public bool HasErrors => _errors.Any();

    public void HandleExceptions()
    {
        if (_errors.Any() == false)
        {
            return;
        }

        var errorsAggregate = new AggregateException(_errors.Select(info => info.ToException()));
        // Clearing before the throw means a second call, such as Dispose after HandleExceptions,
        // finds the list empty and returns without throwing.
        _errors.Clear();
        throw errorsAggregate;
    }

    public void Dispose()
    {
        HandleExceptions();
    }

    public void AddEntry(ZahlungLogEntry entry)
    {
        if (entry != null)
        {
            if (entry.Severity == LogeintragSchweregrad.Error ||
                entry.Severity == LogeintragSchweregrad.Critical)
            {
                _errors.Add(entry);
            }
        }
    }
}
