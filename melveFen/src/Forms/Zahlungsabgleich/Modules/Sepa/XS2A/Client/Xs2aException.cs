/*
 * Exception raised for XS2A client failures, with an optional inner exception.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

internal sealed class Xs2aException : Exception
{
    public Xs2aException(string message) : base(message)
    {
    }

    public Xs2aException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
