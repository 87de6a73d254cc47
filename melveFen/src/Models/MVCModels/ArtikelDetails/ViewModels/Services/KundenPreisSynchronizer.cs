/*
 * Copies customer-specific prices from the view models into the domain aggregate. For each
 * customer, an optional single price is written at quantity 0, then each tiered entry at its
 * AbMenge. Each entry goes in either as a discount or as a price, with the other argument set to
 * zero.
 */
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise.KundenPreise;
using prireTec.Collections;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Preise;
using CYLATRO.Data.Contracts.Keys;
using System.Collections.Generic;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Services;

public sealed class KundenPreisSynchronizer
{
    internal void SyncUiToDomain(IEnumerable<IArtikelKundenPreiseVm> artikelKundenPreise, IArtikelKundenindividuellePreiseAggregate kundenPreise)
    {
        foreach (IArtikelKundenPreiseVm artikelKundePreise in artikelKundenPreise)
        {
            KundeKey kundeKey = new(artikelKundePreise.Kunde.Id);

            SimpleDeltaBindingList<IArtikelKundenPreisVm> preisListe = artikelKundePreise.PreisListe;
            IArtikelKundenPreisVm? artikelKundeEinzelpreis = artikelKundePreise.EinzelPreis;
            // The single price is skipped whenever HatKeinenEinzelpreis is set, even if
            // EinzelPreis holds a value.
            if (artikelKundeEinzelpreis is not null && !artikelKundePreise.HatKeinenEinzelpreis)
            {
                // A positive Nachlass takes precedence, so a Nachlass of 5 sends price 0 and
                // discount 5. A zero or negative Nachlass sends the internal price with discount
                // 0.
                if (artikelKundeEinzelpreis.Nachlass > 0)
                {
                    kundenPreise.AddOrUpdateKundenPreis(kundeKey, 0, 0M, (decimal)artikelKundeEinzelpreis.Nachlass);
                }
                else
                {
                    kundenPreise.AddOrUpdateKundenPreis(kundeKey, 0, (decimal)artikelKundeEinzelpreis.GetInternalPreis(), 0M);
                }
            }

            // Tiered entries follow the same rule as the single price, keyed by their AbMenge and
            // written in list order.
            foreach (IArtikelKundenPreisVm kundenPreis in preisListe)
            {
                if (kundenPreis.Nachlass > 0)
                {
                    kundenPreise.AddOrUpdateKundenPreis(kundeKey, kundenPreis.AbMenge, 0M, (decimal)kundenPreis.Nachlass);
                }
                else
                {
                    kundenPreise.AddOrUpdateKundenPreis(kundeKey, kundenPreis.AbMenge, (decimal)kundenPreis.GetInternalPreis(), 0M);
                }
            }
        }
    }
}
