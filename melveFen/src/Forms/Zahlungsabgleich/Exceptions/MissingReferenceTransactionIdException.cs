/*
 * Refund send failure for a request whose reference transaction ID was not found; the message
 * embeds the request text.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

internal class MissingReferenceTransactionIdException : ZahlungSendenException
{
    public MissingReferenceTransactionIdException(IZahlungsabgleichZahlungsausgangRequest request)
        : base(request, $"Fehler beim Sender der Rückzahlung {request}: Referenz-TransaktionId nicht gefunden")
    { }
}
