/*
 * Password source: entered for each session (Cached) or taken permanently from the vault
 * (Database).
 */
using System.ComponentModel;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public enum CredentialMode
    {
        [Description("Passwort für aktuelle Sitzung eingeben")]
        Cached,
        [Description("Passwort dauerhaft aus Tresor beziehen")]
        Database
    }
}
