/*
 * Builds overview entries for an article's variation combinations and fills in their values and
 * images. LoadDataWithoutValues wraps repository previews in definitions lazily and reports
 * progress through the given IProgress. LoadData materializes that list and passes it to
 * LoadAndSetWerteOn. LoadAndSetWerteOn fetches the matching articles in one batch, adds values and
 * images to each preview not yet fully loaded, and then marks it loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;
using prireTec.classes.Models.Bilder;
using prireTec.classes.Models.Logging;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    internal class VariationsKombinationenLaden
    {
        private readonly IArtikelVariationenRepository _repository;
        
        internal VariationsKombinationenLaden(IArtikelVariationenRepository repository)
        {
            _repository = repository;
        }

        internal IEnumerable<VariationsKombinationUebersichtDefinition> LoadDataWithoutValues(int kArtikel, IProgress<double> progress)
        {            
            var definitions = _repository
                .GetVariationsKombinationPreviews(kArtikel, progress.Report)
                .Select(item => new VariationsKombinationUebersichtDefinition(item));
            // This is returned lazily, so each enumeration calls the repository again and creates
            // new definition objects.
            return definitions;
        }

        internal IEnumerable<VariationsKombinationUebersichtDefinition> LoadData(int kArtikel, IProgress<double> progress)
        {
            // ToList fixes one set of definition objects, so the values set below stay on the
            // instances that are returned.
            var definitions = LoadDataWithoutValues(kArtikel, progress).ToList();
            LoadAndSetWerteOn(definitions);
            return definitions;
        }

        internal void LoadAndSetWerteOn(IEnumerable<VariationsKombinationUebersichtDefinition> newItems)
        {
            // The list is materialized because vars is enumerated twice: once for the batch lookup
            // keys and once in the loop.
            var vars = newItems.Where(preview => !preview.Preview.VarKombiCompleteLoaded).ToList();
            // The dictionary is keyed by Pk, and ToDictionary throws if two articles share a Pk.
            var artikels = jallaZaList.FindByArtikel(vars.Select(item => item.Preview.Pk))
                .Select(artikel => new Artikel(artikel, new ArtikelRepositoryFactory(), new ArtikelLogWriter()))
                .ToDictionary(x => x.Pk, x => x);
            foreach (var def in vars)
            {
                Artikel artikel;
                // A preview with no matching article gets no values or images, but it is still
                // marked loaded below, so later calls skip it.
                if (artikels.TryGetValue(def.Preview.Pk, out artikel))
                {
                    // Existing values are kept, and the repository is queried only when the
                    // preview has none.
                    if (!def.Preview.Werte.Any())
                        def.Preview.AddWerte(VariationenWerteLaden(artikel, def.Preview.EigenschaftKombiPk));
                    if (artikel != null)
                        ((SimpleDeltaBindingList<IArtikelbild>)def.Preview.Bilder).AddRange(artikel.Bilder);
                }
                def.Preview.VarKombiCompleteLoaded = true;
            }
        }

        private IEnumerable<IArtikelVariationWert> VariationenWerteLaden(IArtikel artikel, int eigenschaftKombiPk)
        {
            return _repository.GetArtikelVariationsKombination(artikel, eigenschaftKombiPk).Werte;
        }
    }
}
