/*
 * Contract for getting credential data for an authorization account, given a logger and a context.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich
{
    internal interface IZahlungsabgleichCredentialManager
    {
        ICredentialData GetCredentials(IZahlungsabgleichAuthorisierungKonto konto, ILogger logger,
            IZahlungsabgleichContext context);
    }
}
