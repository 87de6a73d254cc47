/*
 * Holds the registration for one Bezugstyp: its header text, sort order, WithBezugsType flag and
 * an optional callback that decides whether it is currently offered.
 */
using System;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Freifelder;

internal class FreifeldBezug
{
    private readonly Func<bool> _isActiveCallback;

    public FreifeldBezug(cylatroAttributBase.Bezugstyp bezugstyp, string header, bool withBezugsType, int order, Func<bool> isActiveCallback)
    {
        Bezugstyp = bezugstyp;
        Header = header;
        WithBezugsType = withBezugsType;
        Order = order;
        _isActiveCallback = isActiveCallback;
    }

    public bool IsActive()
    {
        // With no callback, the entry is always treated as active.
        return _isActiveCallback?.Invoke() ?? true;
    }

    public string Header { get; }

    public cylatroAttributBase.Bezugstyp Bezugstyp { get; }

    public bool WithBezugsType { get; }

    public int Order { get; }
}
