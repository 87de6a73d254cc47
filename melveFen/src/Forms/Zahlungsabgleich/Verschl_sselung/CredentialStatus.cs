/*
 * Result of a credential check: Valid is 0 and WrongPassword is 1.
 */
namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public enum CredentialStatus
    {
        Valid,
        WrongPassword
    }
}
