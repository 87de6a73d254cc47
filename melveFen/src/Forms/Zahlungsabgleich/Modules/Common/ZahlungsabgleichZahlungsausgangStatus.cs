/*
 * Outgoing payment states with fixed numbers: not released 0, released 1, executed 2, faulty 3.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Common
{
    internal enum ZahlungsabgleichZahlungsausgangStatus
    {
        NichtFreigegeben = 0,
        Freigegeben = 1,
        Ausgefuehrt = 2,
        Fehlerhaft = 3
    }
}
