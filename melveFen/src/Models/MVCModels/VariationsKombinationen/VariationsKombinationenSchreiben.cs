/*
 * Generates every combination of a source article's variation values, turns the new ones into
 * preview definitions, and persists previews by creating or updating child articles.
 * ErstelleAlleKombinationen builds the Cartesian product of the value lists, skips combinations
 * the caller reports as existing, and numbers the rest consecutively from a caller-supplied start.
 * SaveToDatabaseAsync loads values onto each definition, saves them one by one with progress
 * reports, then sets the parent's IstVaterartikel flag. UpdateVarKombiInUiWithValuesFromParent
 * refreshes the selected previews without saving them. The public operations run their work inside
 * Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;
using prireTec.classes.Models.Logging;
using prireTec.classes.Models.ProxyBase.Interfaces;
using prireTec.classes.Models.Shop;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    internal sealed class VariationsKombinationenSchreiben
    {
        /// <summary>
        /// Outer sequence holds one entry per variation and each inner sequence holds that
        /// variation's values; the outer order fixes the value order inside every combination.
        /// </summary>
        private readonly IEnumerable<IEnumerable<IArtikelVariationWert>> _variationsWerte;

        private readonly IArtikelVariationenRepository _artikelVariationenRepository;

        private readonly IList<IShopKundenGruppe> _kundenGruppen;

        private readonly IShopRepository _shopRepository;
        private readonly IArtikel _sourceArtikel;


        internal VariationsKombinationenSchreiben(IArtikel sourceArtikel, IEnumerable<IEnumerable<IArtikelVariationWert>> alleVariationsWerte, IList<IShopKundenGruppe> shopKundenGruppen, IShopRepository shopRepository, IArtikelVariationenRepository artikelVariationenRepository)
        {
            _variationsWerte = alleVariationsWerte;
            _kundenGruppen = shopKundenGruppen;
            _shopRepository = shopRepository;
            _sourceArtikel = sourceArtikel;
            _artikelVariationenRepository = artikelVariationenRepository;
        }

        /// <summary>
        /// Starts from one empty combination and, for each input sequence, extends every partial
        /// combination with each of its items. Example: {{a,b},{1,2}} yields [a,1], [a,2], [b,1],
        /// [b,2]. An empty inner sequence makes the whole result empty, while an empty outer
        /// sequence yields one empty list.
        /// </summary>
        internal static IEnumerable<IList<T>> CartesianProduct<T>(IEnumerable<IEnumerable<T>> sequences)
        {
            // The single empty seed makes the first step produce one one-item combination per
            // value of the first sequence.
            IEnumerable<IEnumerable<T>> emptyProduct = new[] { Enumerable.Empty<T>() };

            return sequences.Aggregate(
                emptyProduct,
                (accumulator, sequence) => accumulator.SelectMany(accseq => sequence.Select(item => accseq.Concat(new[] { item })))
            )
            .Select(x => x.ToList());
        }

        /// <summary>
        /// The cast requires the source article to implement IProxyWithPk&lt;IArtikel&gt;;
        /// otherwise it throws InvalidCastException.
        /// </summary>
        internal void ArtikelAusbuchen()
        {
            WarenLagerBestandsBuchung.ArtikelKomplettAusbuchen(((IProxyWithPk<IArtikel>)_sourceArtikel).Pk);
        }

        internal async Task<List<VariationsKombinationUebersichtDefinition>> ErstelleAlleKombinationen(VariationsKombinationenErstellenOptions options, Func<IVariationsKombinationDefinition, IEnumerable<IArtikelVariationWert>, bool> varkomiExists, Func<int> getNextForlaufendeNummer, IProgress<double> progress)
        {
            return await Task.Run(() =>
            {
                List<VariationsKombinationUebersichtDefinition> result = new List<VariationsKombinationUebersichtDefinition>();

                // Materialized once so the loop enumerates the lazy product only a single time.
                var variationsKombinationen = GetCartesianProduct().ToList();

                // Advanced only for combinations actually added, so skipped existing ones leave no
                // gap in the numbering.
                int i = 1;
                // One builder and one Steuer instance are shared by every preview built in this
                // run.
                VariationsKombinationenBuilder builder = new VariationsKombinationenBuilder(_sourceArtikel, _kundenGruppen, _shopRepository, Enumerable.Empty<string>());
                Steuer tax = new Steuer();
                foreach (IList<IArtikelVariationWert> itemWerte in variationsKombinationen)
                {
                    IVariationsKombinationDefinition itemDefinition = _artikelVariationenRepository.CreateVariationsKombinationDefinition(itemWerte);
                    if (varkomiExists(itemDefinition, itemWerte))
                    {
                        continue;
                    }

                    VariationsKombinationPreviewArtikelNummerConfiguration previewConfiguration = new VariationsKombinationPreviewArtikelNummerConfiguration(GetFortlaufendeNummer(getNextForlaufendeNummer, i), options.ArtikelNameSuffixLength, options.ArtikelNummerErstellungsTyp);
                    VariationsKombinationUebersichtDefinition definition = new VariationsKombinationUebersichtDefinition(builder.BuildPreview(itemWerte, previewConfiguration, options.BilderOptions, tax));
                    // The OR keeps whatever update flags BuildPreview set and adds UpdateVkKombi.
                    definition.Preview.UpdateOptions |= VariationsKombinationPreviewUpdateOptions.UpdateVkKombi;

                    result.Add(definition);
                    ++i;
                }

                return result;
            });
        }

        /// <summary>
        /// Calls the delegate once per combination and offsets a positive result by index minus
        /// one. Example: delegate returns 100, the third added combination gets 102. Zero or
        /// negative results pass through unchanged.
        /// </summary>
        private static int GetFortlaufendeNummer(Func<int> getNextForlaufendeNummer, int index)
        {
            int nummer = getNextForlaufendeNummer();
            if (nummer > 0)
            {
                nummer += index - 1;
            }

            return nummer;
        }

        /// <summary>
        /// Creates a fresh builder per definition with no reserved article numbers, then creates or
        /// updates depending on Preview.IsNew.
        /// </summary>
        private void SaveVarKombiInDb(VariationsKombinationUebersichtDefinition definition)
        {
            VariationsKombinationenBuilder builder = new VariationsKombinationenBuilder(_sourceArtikel, _kundenGruppen, _shopRepository, Enumerable.Empty<string>());

            if (definition.Preview.IsNew)
            {
                CreateVarKombiInDb(builder, definition);
                return;
            }

            UpdateVarKombiInDb(builder, definition);
        }

        internal async Task<VariationsKombinationenErstellenResult> SaveToDatabaseAsync(IList<VariationsKombinationUebersichtDefinition> variationsKombinationen, IProgress<double> progress, Action<double, string> progressAction = null)
        {
            VariationsKombinationenErstellenResult result = await Task.Run(() =>
            {
                // Must run before the loop because both the create and update paths read
                // Preview.Werte.
                new VariationsKombinationenLaden(_artikelVariationenRepository).LoadAndSetWerteOn(variationsKombinationen);

                int i = 0;
                foreach (VariationsKombinationUebersichtDefinition definition in variationsKombinationen)
                {
                    SaveVarKombiInDb(definition);
                    // The counter is passed before incrementing, so the first item reports 0 and
                    // with n items the last reports (n-1)*100/n.
                    UpdateProgressBar(progressAction, variationsKombinationen.Count, progress, i++);
                }

                // Runs after all saves; an empty list sets IstVaterartikel to false.
                AdjustIstVaterartikel(variationsKombinationen);

                return VariationsKombinationenErstellenResult.Success();
            });

            return result;
        }

        private void UpdateProgressBar(Action<double, string> progressAction, int itemsneuCount, IProgress<double> progress, int itteration)
        {
            string message = string.Format(Translation.Variationen.VariationsUebersichtProgress_msg_01, itteration + 1, itemsneuCount, _sourceArtikel.Artikelnummer);
            // Example: 4 items give a ratio of 25, so iteration 2 reports 50.
            double progressSw = itteration * (double)GetProgressRatio(itemsneuCount);

            SetProgressMessage(progressAction, progress, progressSw, message);
            progress.Report(progressSw);
        }

        /// <summary>
        /// Returns the percentage step per item; a count of zero or less yields 1 instead of
        /// dividing by zero.
        /// </summary>
        private static double GetProgressRatio(int itemsneuCount)
        {
            double ratio = 1;
            if (itemsneuCount > 0)
            {
                ratio = 100d / (itemsneuCount);
            }

            return ratio;
        }

        private void AdjustIstVaterartikel(IEnumerable<VariationsKombinationUebersichtDefinition> variationsKombinationen)
        {
            var isVater = variationsKombinationen.Any();
            // Reloads the article by primary key and writes only when the stored flag differs.
            jallaZa artikelInDb = new jallaZa(((IProxyWithPk<IArtikel>)_sourceArtikel).Pk);
            if (artikelInDb.IstVaterartikel != isVater)
            {
                artikelInDb.IstVaterartikel = isVater;
                artikelInDb.Save();
            }
        }

        /// <summary>
        /// Only definitions with a positive Pk are passed to the repository; the others are
        /// ignored.
        /// </summary>
        internal async Task<bool> DeleteItemsAsync(List<VariationsKombinationUebersichtDefinition> items, Action<double, string> progressAction)
        {
            bool result = await Task.Run(() =>
                _artikelVariationenRepository.DeleteItems(items.Where(x => x.Preview.Pk > 0).Select(x => x.Preview.Pk).ToList(), progressAction));

            return result;
        }

        internal async Task UpdateVarKombiInUiWithValuesFromParent(VariationsKombinationenUpdateOptions optionen, UpdateOptions updateOptions, IProgress<double> progress)
        {
            await Task.Run(() =>
            {
                int i = 1;
                // The builder receives the used article numbers minus those of the selected items.
                VariationsKombinationenBuilder builder = new VariationsKombinationenBuilder(_sourceArtikel, _kundenGruppen, _shopRepository, updateOptions.UsedArticleNumbers.Where(artNr => updateOptions.SelectedItems.Any(itm => itm.ArtNr.Equals(artNr)) == false));
                VariationsKombinationenLaden loader = new VariationsKombinationenLaden(_artikelVariationenRepository);

                loader.LoadAndSetWerteOn(updateOptions.SelectedItems);
                foreach (VariationsKombinationUebersichtDefinition definition in updateOptions.SelectedItems)
                {
                    SetUpdateOptions(optionen, updateOptions, definition);

                    // The running position i starts at 1 and is passed to the builder along with
                    // the suffix length and numbering type.
                    builder.UpdatePreview(definition.Preview, definition.Preview.Werte.ToList(), i, optionen.ArtikelNameSuffixLength, optionen.ArtikelNummerErstellungsTyp, optionen.BilderOptions);

                    // Because i starts at 1 here, the last item reports 100, unlike
                    // SaveToDatabaseAsync; Count() is evaluated on every iteration.
                    double progressSw = i++ * GetProgressRatio(updateOptions.SelectedItems.Count());

                    SetProgressMessage(null, progress, progressSw, string.Format(Translation.Variationen.VariationsUebersichtProgress_msg_02, definition.Preview.Name));
                    progress.Report(progressSw);
                }
            });
        }

        /// <summary>
        /// Clears the preview's images when UpdateBilder is set, before UpdatePreview runs, and
        /// merges the chosen update flags into the existing ones with OR.
        /// </summary>
        private static void SetUpdateOptions(VariationsKombinationenUpdateOptions optionen, UpdateOptions updateOptions,
            VariationsKombinationUebersichtDefinition definition)
        {
            if (updateOptions.UpdateBilder)
            {
                definition.Preview.Bilder.Clear();
            }

            definition.Preview.UpdateOptions |= optionen.UpdateOptions;
        }

        /// <summary>
        /// The message is attached only when the progress object is a MessageProgress, and is set
        /// before the caller calls Report.
        /// </summary>
        private static void SetProgressMessage(Action<double, string> progressAction, IProgress<double> progress, double progressSw, string message)
        {
            if (progress is VariationsKombinationenErstellenViewModelBase.MessageProgress msgProg)
            {
                msgProg.Message = message;
            }

            progressAction?.Invoke(progressSw, message);
        }

        /// <summary>
        /// Build turns the preview and its values into a new object that is saved immediately.
        /// </summary>
        private static void CreateVarKombiInDb(VariationsKombinationenBuilder builder, VariationsKombinationUebersichtDefinition definition)
        {
            builder.Build(
                    definition.Preview
                  , definition.Preview.Werte.ToList())
                .Save();
        }

        /// <summary>
        /// Loads the existing child article by the preview's Pk, lets the builder apply the
        /// preview's values to it, then saves it.
        /// </summary>
        private void UpdateVarKombiInDb(VariationsKombinationenBuilder builder, VariationsKombinationUebersichtDefinition definition)
        {
            IArtikel child = CreateArtikel(definition);

            builder.Update(definition.Preview, child, definition.Preview.Werte.ToList());
            
            child.Save();
        }

        private static IArtikel CreateArtikel(VariationsKombinationUebersichtDefinition definition)
        {
            return new Artikel(new jallaZa(definition.Preview.Pk), new ArtikelRepositoryFactory(), new ArtikelLogWriter());
        }

        /// <summary>
        /// Guards the empty case, where CartesianProduct would otherwise yield one empty
        /// combination.
        /// </summary>
        private IEnumerable<IList<IArtikelVariationWert>> GetCartesianProduct()
        {
            return _variationsWerte.Any()
                ? CartesianProduct(_variationsWerte)
                : Enumerable.Empty<IList<IArtikelVariationWert>>();
        }
    }
}
