/*
 * Collects entries that carry an exception and throws them as one AggregateException when handled
 * or disposed, clearing the list first.
 */
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets;

internal class ZahlungExceptionSilentLogTarget : ILogTarget<ZahlungLogEntry>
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
        _errors.Clear();
        throw errorsAggregate;
    }

    public void Dispose()
    {
        HandleExceptions();
    }

    public void AddEntry(ZahlungLogEntry entry)
    {
        // Chosen by attached exception, not severity: a Warning with one is collected, an Error
        // without one is not.
        if (entry?.Error != null)
        {
            _errors.Add(entry);
        }
    }
}
