/*
 * Adapts a cylatroAuftrag to IRetoureAuftrag by copying its kAuftrag and VersandkostenBrutto once,
 * when constructed.
 */
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Retouren.Business;

public class RetoureAuftrag : IRetoureAuftrag
{
    public RetoureAuftrag(cylatroAuftrag bestellung)
    {
        Id = bestellung.kAuftrag;
        VersandkostenBrutto = bestellung.VersandkostenBrutto;
    }

    public int Id { get; private set; }

    public decimal VersandkostenBrutto { get; private set; }
}
