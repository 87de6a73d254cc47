/*
 * Two-value choice with implicit values MHD = 0 and Charge = 1.
 */
namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen
{
    public enum MHDChargeNachschlagenTyp
    {
        MHD,
        Charge
    }
}
