/*
 * Sealed exception for receiving payments, carrying a message and an optional inner exception.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

internal sealed class ZahlungEmpfangenException : Exception
{
    public ZahlungEmpfangenException(string message)
        : base(message)
    { }

    public ZahlungEmpfangenException(string message, Exception innerException)
        : base(message, innerException)
    { }
}
