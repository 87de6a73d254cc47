/*
 * Executes one EBICS order. It creates a security medium from the contact, selects it by ID, has
 * the authenticator unlock it and sends the order through the contact. The medium is released in
 * every case, including when selection, unlocking or sending throws.
 */
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal class EbicsClient : IEbicsClient
{
    private readonly IEbicsAuthenticator _authenticator;

    public EbicsClient(EbicsContact ebicsContact, IEbicsAuthenticator authenticator)
    {
        _authenticator = authenticator;
        Contact = ebicsContact;
    }

    public EbicsContact Contact { get; }

    public EbicsErrorClass ExecuteOrder(EbicsOrder order)
    {
        // A new medium is created for each order, so each call selects and unlocks again.
        var secMedium = Contact.CreateSecurityMedium();
        try
        {
            if (!secMedium.Select(Contact.SecurityMediumID))
            {
                // Reports a medium that can't be selected before any unlock is tried.
                throw new InvalidCredentialsException(ZahlungResources.EbicsClient_ExecuteOrderInternal_Sicherheitsmedium_nicht_gefunden__ + EbicsSecurityMediumError.GetErrorText(Contact.SecurityMediumType, Contact.SecurityMediumID, secMedium.LastError));
            }

            _authenticator.Unlock(secMedium);

            return Contact.Send(order, secMedium, new EbicsTransport());
        }
        finally
        {
            secMedium.Release();
        }
    }
}
