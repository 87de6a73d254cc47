using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung.Warenlager
{
    /// <summary>
    /// Ein eigenes Lager ohne WMS-Steuerung, aus dem eine Auslieferung Bestand und Seriennummern nimmt.
    /// </summary>
    public class AuslieferungWarenlagerStandard : AuslieferungWarenlagerBase
    {
        public AuslieferungWarenlagerStandard(cylatroWarenlager warenlager) : base(warenlager)
        {
        }
    }
}
