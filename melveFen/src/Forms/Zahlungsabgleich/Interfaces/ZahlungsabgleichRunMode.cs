/*
 * Two run modes. Interactive is 0, so it is the default.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public enum ZahlungsabgleichRunMode
    {
        Interactive,
        Silent,
    }
}
