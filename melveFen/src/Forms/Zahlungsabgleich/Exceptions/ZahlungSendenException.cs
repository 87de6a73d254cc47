/*
 * Base error for sending a payment that keeps the failed request: every constructor stores it in
 * Request. The one-argument form builds a German default message from the request's string form.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

internal class ZahlungSendenException : Exception
{
    public ZahlungSendenException(IZahlungsabgleichZahlungsausgangRequest request)
        : base($"Fehler beim Senden der Zahlung: {request}")
    {
        Request = request;
    }

    public ZahlungSendenException(IZahlungsabgleichZahlungsausgangRequest request, string message)
        : base(message)
    {
        Request = request;
    }

    public ZahlungSendenException(IZahlungsabgleichZahlungsausgangRequest request, string message, Exception innerException)
        : base(message, innerException)
    {
        Request = request;
    }

    /// <summary>
    /// Get-only and set only by the constructors.
    /// </summary>
    public IZahlungsabgleichZahlungsausgangRequest Request { get; }
}
