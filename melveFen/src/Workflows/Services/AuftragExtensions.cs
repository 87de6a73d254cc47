/*
 * Copies a cylatroAuftrag's key, order numbers, net value and platform, shop and web-order
 * references into a new AuftragsauswahlDto, wrapping the raw ids in their key types.
 */
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Dialoge;

namespace melveFen.Workflows.Services;

public static class AuftragExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static AuftragsauswahlDto ToAuftragAuswahlDto(this cylatroAuftrag auftrag)
    {
        // A missing kPlattform or kShop becomes a key built from 0, while a missing kShopauftrag
        // leaves InetBestellungKey null, so callers must check that property for null.
        AuftragsauswahlDto auftragAuswahlDto = new AuftragsauswahlDto
        {
            AuftragKey = new VerkaufAuftragKey(auftrag.kAuftrag),
            Auftragsnummer = auftrag.cAuftragsNr,
            Wert = auftrag.AuftragEckdaten.fWertNetto,
            PlattformKey = new PlattformKey(auftrag.kPlattform ?? 0),
            ShopKey = new ShopKey(auftrag.kShop ?? 0),
            InetBestellungKey = (auftrag.kShopauftrag.HasValue ? new InetBestellungKey(auftrag.kShopauftrag.Value) : null),
            ExterneAuftragsnummer = auftrag.cExterneAuftragsnummer
        };
        return auftragAuswahlDto;
    }
}
