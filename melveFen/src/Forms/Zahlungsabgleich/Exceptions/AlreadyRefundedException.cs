/*
 * Refund send failure meaning the amount was already refunded; the message embeds the request
 * text, and Request keeps the request.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

internal class AlreadyRefundedException : ZahlungSendenException
{
    public AlreadyRefundedException(IZahlungsabgleichZahlungsausgangRequest request)
        : base(request, $"Fehler beim Senden der Rückzahlung {request}: Betrag bereits erstattet")
    { }
}
