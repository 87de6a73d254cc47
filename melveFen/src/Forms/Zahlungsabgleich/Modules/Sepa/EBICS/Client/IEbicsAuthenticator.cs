/*
 * Unlocks the given EBICS security medium.
 */
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client
{
    internal interface IEbicsAuthenticator
    {
        void Unlock(IEbicsSecurityMedium secMedium);
    }
}
