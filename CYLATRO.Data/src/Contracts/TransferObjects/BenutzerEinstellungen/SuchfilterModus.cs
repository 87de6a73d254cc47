/*
 * Declares two modes numbered by order: Benutzer is 0 and Application is 1.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen
{
    public enum SuchfilterModus
    {
        Benutzer,
        Application
    }
}
