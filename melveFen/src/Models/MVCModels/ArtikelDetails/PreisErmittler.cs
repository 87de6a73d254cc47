using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;

namespace melveFen.Models.MVCModels.ArtikelDetails;

/// <summary>
/// Berechnet die Artikelpreise im Client.
/// </summary>
[Obsolete("Verwendet LegacyCode")]
public static class PreisErmittler
{
    /// <summary>
    ///    Results the netto vk without special price for the article depending of the amount.
    /// </summary>
    /// <returns>Return the netto price without customer discount.</returns>
    public static decimal GetRabattfreienNettoPreisOhneSonderpreis(IArtikelVm artikel,
        KundenGruppeKey kundengruppe, ShopKey shop, decimal anzahl)
    {
        artikel.ArgumentNotNull(nameof(artikel));

        return GetNettoVk(() => artikel.VkNetto, artikel.ArtikelPreise, kundengruppe, shop, anzahl);
    }

    /// <summary>
    /// Gets the price of a customer depending on the amount.
    /// </summary>
    /// <returns>Return the customerprice depending on the amount</returns>
    public static decimal GetKundenPreis(IArtikelVm artikel, IKundeVm kunde, int staffel)
    {
        var kundenNetto = kunde?.Model;
        var details = artikel.ArtikelDetailsContext.ArtikelAggregate;
        // The customer price applies only when the customer has a price for exactly this tier.
        // Otherwise the standard net price is used, with no channel or group discount.
        if (kundenNetto != null && details.KundenPreise.HasPreisFor(new KundeKey(kundenNetto.KundeId), staffel))
            return details.KundenPreise.GetKundenPreis(new KundeKey(kundenNetto.KundeId), staffel);
        return details.Preise.StandardVkNetto;
    }

    /// <summary>
    /// Results the netto vk for the article depending of the amount.
    /// </summary>
    /// <returns>Return the discounted netto price depending on the amount.</returns>
    public static decimal GetPreisOhneSonderpreis(IArtikelVm artikel,
        IKundenGruppeVm kundengruppe, ShopKey shop, int anzahl)
    {
        // No customer is passed, so customer-specific prices are never considered on this path.
        return GetPreisOhneSonderpreis(artikel, kundengruppe, shop, null, anzahl);
    }

    private static decimal GetPreisOhneSonderpreis(IArtikelVm artikelVm,
        IKundenGruppeVm kundengruppe, ShopKey shopKey, IKundeVm kunde, int staffel)
    {
        artikelVm.ArgumentNotNull(nameof(artikelVm));
        
        var kundenNetto = kunde?.Model;
        var details = artikelVm.ArtikelDetailsContext.ArtikelAggregate;
        if (kundenNetto != null && details.KundenPreise.HasPreisFor(new KundeKey(kundenNetto.KundeId), staffel))
            return details.KundenPreise.GetKundenPreis(new KundeKey(kundenNetto.KundeId), staffel);
        // Without a customer price, the discounted price for the shop and customer group is used.
        // A null group is passed on as a null key.
        return details.Preise.GetRabattierterVkNetto(shopKey, kundengruppe?.Model.Key, staffel);
    }

    /// <summary>
    /// Falls back to the article's own net price whenever the customer group or shop is null, the
    /// shop has no price list, no entry matches the group, or no tier yields a positive price. The
    /// price is read through a delegate, so it is only fetched when a fallback is actually
    /// returned.
    /// </summary>
    private static decimal GetNettoVk(Func<decimal> artikelVkNetto,
        IDictionary<ShopKey, IList<IArtikelPreiseVm>> artikelPreise, KundenGruppeKey kundengruppe, ShopKey shop,
        decimal anzahl)
    {
        if (kundengruppe != null && shop != null && artikelPreise.ContainsKey(shop))
        {
            // Entries are filtered by customer group only. The shop is already fixed by the
            // dictionary lookup above.
            var preise = artikelPreise[shop].Where(preis => Equals(preis.KundenGruppeKey, kundengruppe)).ToList();
            if (!preise.Any())
                return Convert.ToDecimal(artikelVkNetto());

            // The first matching entry whose relevant tier has a price above zero wins. A tier
            // with price 0 or no relevant tier counts as "no price" and the search moves on.
            foreach (var preis in preise.Where(a => Equals(a.ShopKey, shop))
                         .Select(preis => preis.GetRelevantStaffel(anzahl)))
                if (preis != null && preis.RabattfreierNettoPreis > 0)
                    return Convert.ToDecimal(preis.RabattfreierNettoPreis);
        }

        return Convert.ToDecimal(artikelVkNetto());
    }
}
