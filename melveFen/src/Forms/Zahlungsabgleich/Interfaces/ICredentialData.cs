using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// The stored credentials of one payment matching account, kept in the secure vault.
    /// </summary>
    public interface ICredentialData
    {
        string Id { get; }

        string Passwort { get; }

        CredentialStatus Status { get; set; }
    }
}
