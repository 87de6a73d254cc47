/*
 * Read-only cancellation details: a reason as an int code, the user's name and the time.
 */
using System;

namespace melveFen.Forms.Verkaufsverwaltung
{
    public interface IStornoDetail
    {
        int Stornogrund { get; }
        string Stornobenutzer { get; }
        DateTime Stornozeitpunkt { get; }
    }
}
