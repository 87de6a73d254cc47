/*
 * Exception naming a call that tried an unencrypted connection to the eA server.
 */
using System;

namespace melveFen.Classes.plattformen.calls;

internal class CallTrustBrokenException : Exception
{
    private readonly string _callName;

    public CallTrustBrokenException(string brokenCallName)
    {
        _callName = brokenCallName;
    }

    /// <summary>
    /// A null name shows as empty quotes.
    /// </summary>
    public override string Message => $"Der Call '{_callName}' hat versucht eine unverschlüsselte Verbindung zum eA-Server aufzubauen!";
}
