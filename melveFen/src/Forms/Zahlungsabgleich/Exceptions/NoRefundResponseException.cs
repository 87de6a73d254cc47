/*
 * Send failure for a request that got no valid answer from the remote side; the message embeds the
 * request text.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

internal class NoRefundResponseException : ZahlungSendenException
{
    public NoRefundResponseException(IZahlungsabgleichZahlungsausgangRequest request)
        : base(request, $"Fehler beim Senden der Zahlung {request}: Keine valide Antwort von der Gegenstelle erhalten")
    { }
}
