/*
 * Marked obsolete: three severity levels for detail messages.
 */
namespace melveFen.Forms.Zahlungsabgleich.Models
{
    [Obsolete]
    public enum UmsatzuebersichtDetailsMessageSeverity { Error, Success, Warning }
}
