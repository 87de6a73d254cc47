/*
 * Builds the context for the output-channel selection dialog. Each available IAusgabeWeg is
 * wrapped in a new AusgabeWegVm inside a fresh BindingList. The list of used entries is stored
 * exactly as the caller passed it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.Forms.KategorieDetails
{
    public class KategorieBeschreibungenAusgabeWegeAuswahlContextVm : IAusgabeWegeAuswahlContextVm
    {
        public KategorieBeschreibungenAusgabeWegeAuswahlContextVm(IEnumerable<IAusgabeWeg> availableShops,
            BindingList<IAusgabeWegVm> usedShops)
        {
            var availableAusgabeWege = availableShops
                .Select<IAusgabeWeg, IAusgabeWegVm>(s => new AusgabeWegVm(s))
                .ToList();

            // The wrappers sit in a new list, so adding or removing items here leaves the caller's
            // source sequence unchanged.
            AvailableAusgabeWege = new BindingList<IAusgabeWegVm>(availableAusgabeWege);
            // Only the reference is stored, so edits made through UsedAusgabeWege change the
            // caller's own BindingList.
            UsedAusgabeWege = usedShops;
        }

        public BindingList<IAusgabeWegVm> AvailableAusgabeWege { get; private set; }

        public BindingList<IAusgabeWegVm> UsedAusgabeWege { get; private set; }
    }
}
