/*
 * Moves custom field values between a category's Freifeld list and a shared editor container,
 * limited to one output path. LoadFrom resets the container, keeps only the category's entries for
 * that path, converts each into a KategorieDetailsEigenesFeld and hands the set to the container.
 * WriteBack takes the container's fields, drops those without any value, and merges the rest into
 * the category's list in place. The constructor resolves the container and binds its view model to
 * the view, so the view shows whatever LoadFrom assigns later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Legacy;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.EigeneFelder;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.KategorieDetails.Freifelder
{
    internal sealed class KategorieEigeneFelderController
    {
        /// <summary>
        /// Output path that selects which of the category's Freifelder this controller loads and
        /// merges; entries with another AnzeigeOrt are left untouched.
        /// </summary>
        private readonly cylatroAttributBase.AttributAusgabeweg                       _ausgabeweg;
        private readonly IEigeneFelderContainerController<KategorieDetailsEigenesFeld> _eigeneFelderContainerController;

        private readonly ILegacyArtikelObjectFactory _legacyArtikelObjectFactory;

        public KategorieEigeneFelderController(KategorieEigeneFelderView       view
                                               , cylatroAttributBase.AttributAusgabeweg          ausgabeweg
                                               , ILegacyArtikelObjectFactory legacyArtikelObjectFactory)

        {
            // The container is resolved here instead of being passed in, and its content view
            // model goes to the view at once.
            _eigeneFelderContainerController = new InstanceResolver().GetInstance<IEigeneFelderContainerController<KategorieDetailsEigenesFeld>>();
            _ausgabeweg                      = ausgabeweg;
            _legacyArtikelObjectFactory      = legacyArtikelObjectFactory;

            view.ViewModel = _eigeneFelderContainerController.ContentViewModel;
        }

        public void WriteBack(IKategorie kategorie)
        {
            var currentEigeneFelderSet = _eigeneFelderContainerController.GetEigeneFelder();

            // A field counts as empty when none of the three nullable values is set and the string
            // is null, empty or whitespace; for example a field holding only " " is dropped, so
            // ApplyChanges removes its Freifeld entry.
            var emptyEigeneFelderSet =
                currentEigeneFelderSet.Where(x => !x.DateTimeValue.HasValue &&
                                                  !x.DecimalValue.HasValue  &&
                                                  !x.IntegerValue.HasValue  &&
                                                  String.IsNullOrWhiteSpace(x.StringValue))
                                      .ToList();

            var filteredEigeneFelderSet =
                currentEigeneFelderSet.Except(emptyEigeneFelderSet).ToList();

            // When the category has a list, ApplyChanges edits that same list in place.
            ApplyChanges(new KategorieKey(kategorie.Pk),
                         kategorie.KategorieFreifelder ?? new List<IKategorieFreifeld>(),
                         _ausgabeweg,
                         filteredEigeneFelderSet);
        }

        public void LoadFrom(IKategorie kategorie)
        {
            // The container is initialized first on every load and only then filled with the
            // converted fields.
            _eigeneFelderContainerController.Initialize();

            // A category without a list yields an empty editor; otherwise only entries matching
            // this controller's path are shown.
            var eigeneFelderFromContext =
                kategorie.KategorieFreifelder == null
                    ? new List<IKategorieFreifeld>()
                    : kategorie.KategorieFreifelder.Where(x => x.AnzeigeOrt == _ausgabeweg)
                               .ToList();

            var eigeneFelderSet = CreateFromContext(eigeneFelderFromContext);

            _eigeneFelderContainerController.AssignEigeneFelder(eigeneFelderSet, FeldBezugsTyp.Kategorie, null);
        }

        internal bool ValidateViewModel() => _eigeneFelderContainerController.Validate();

        /// <summary>
        /// The third parameter holds the output path and filters the list; the merge removes, adds
        /// and overwrites entries of contextFreifelderList directly.
        /// </summary>
        private void ApplyChanges(KategorieKey kategorieKey
                             , IList<IKategorieFreifeld>                 contextFreifelderList
                             , cylatroAttributBase.AttributAusgabeweg        eigeneFelderSet
                             , IReadOnlyList<KategorieDetailsEigenesFeld>     currentEigeneFelderSet)
        {
            // Snapshot of this path's entries taken before any change, so both loops iterate the
            // copy while contextFreifelderList is modified, and entries added below are not part
            // of it.
            var filteredContextFreifelderList = contextFreifelderList.Where(x => x.AnzeigeOrt == eigeneFelderSet)
                                                                     .ToList();
            //Remove Freifelder for missing kAttribut
            foreach (var freifeld in filteredContextFreifelderList)
            {
                // Matching is by FreifeldKey against the field key's kAttribut; entries whose
                // field was emptied or removed in the editor are deleted here.
                if (!currentEigeneFelderSet.Any(ff => ff.EigenesFeldKey.kAttribut == freifeld.FreifeldKey))
                {
                    contextFreifelderList.Remove(freifeld);
                }
            }

            //Ändern freier Attribut Parameter
            foreach (var kategorieDetailsEigenesFeld in currentEigeneFelderSet)
            {
                // A field with no entry yet gets a new Freifeld from the factory; continue skips
                // the value copy below for that new entry.
                if (!filteredContextFreifelderList.Any(x => x.FreifeldKey == kategorieDetailsEigenesFeld.EigenesFeldKey.kAttribut))
                {
                    var kategorieFreifeld = _legacyArtikelObjectFactory.CreateKategorieFreifeld(kategorieKey, kategorieDetailsEigenesFeld.EigenesFeldKey);
                    contextFreifelderList.Add(kategorieFreifeld);
                    continue;
                }

                // With several entries sharing one kAttribut, only the first is updated.
                var currentTypeAttribut = filteredContextFreifelderList.FirstOrDefault(x => x.FreifeldKey == kategorieDetailsEigenesFeld.EigenesFeldKey.kAttribut);

                if (currentTypeAttribut != null)
                {
                    // Values are reset first so that only the slot matching the field type holds a
                    // value, e.g. a GanzeZahl entry ends up with just FeldWertAsInteger; types not
                    // listed in the switch keep the reset defaults.
                    currentTypeAttribut.ResetAllValuesToDefault();

                    switch (currentTypeAttribut.FeldTypEnum)
                    {
                        case FeldTyp.GanzeZahl:
                        case FeldTyp.JaNein:
                            currentTypeAttribut.FeldWertAsInteger = kategorieDetailsEigenesFeld.IntegerValue;
                            break;
                        case FeldTyp.FliessZahl:
                        case FeldTyp.Waehrung:
                            // The entry stores decimals as double, so 12.5m becomes 12.5; null
                            // stays null.
                            currentTypeAttribut.FeldWertAsDecimal = kategorieDetailsEigenesFeld.DecimalValue.HasValue
                                                                        ? Convert.ToDouble(kategorieDetailsEigenesFeld.DecimalValue)
                                                                        : null;
                            break;
                        case FeldTyp.ZeichenKurz:
                        case FeldTyp.ZeichenMittel:
                        case FeldTyp.ZeichenLang:
                        case FeldTyp.TextFeld:
                        case FeldTyp.Auswahlliste:
                        case FeldTyp.Mediendatei:
                        case FeldTyp.Email:
                            currentTypeAttribut.FeldWertAsString = kategorieDetailsEigenesFeld.StringValue;
                            break;
                        case FeldTyp.DatumZeit:
                            currentTypeAttribut.FeldWertAsDateTime = kategorieDetailsEigenesFeld.DateTimeValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Produces exactly one editor field per given entry, in the same order, carrying its keys
        /// and group.
        /// </summary>
        private IReadOnlyList<KategorieDetailsEigenesFeld> CreateFromContext(IList<IKategorieFreifeld> eigeneFelderFromContext)
        {
            var result = new List<KategorieDetailsEigenesFeld>();
            foreach (var eigenesfeld in eigeneFelderFromContext)
            {
                var eigeneFeldtype = new KategorieDetailsEigenesFeld(new KategorieAttributKey(eigenesfeld.KategorieAttributKey), new EigenesFeldKey(eigenesfeld.FreifeldKey), eigenesfeld.FeldGruppe);

                // Entries with a KategorieAttributKey of zero or less get keys and group but no
                // value.
                if (eigenesfeld.KategorieAttributKey > 0)
                {
                    switch (eigenesfeld.FeldTypEnum)
                    {
                        case FeldTyp.GanzeZahl:
                        case FeldTyp.JaNein:
                            eigeneFeldtype.IntegerValue = eigenesfeld.FeldWertAsInteger;
                            break;
                        case FeldTyp.FliessZahl:
                        case FeldTyp.Waehrung:
                            // Converts the stored double back to decimal, e.g. 12.5 to 12.5m; a
                            // double outside the decimal range makes Convert.ToDecimal throw an
                            // OverflowException.
                            eigeneFeldtype.DecimalValue = eigenesfeld.FeldWertAsDecimal.HasValue
                                                              ? Convert.ToDecimal(eigenesfeld.FeldWertAsDecimal)
                                                              : null;
                            break;
                        case FeldTyp.ZeichenKurz:
                        case FeldTyp.ZeichenMittel:
                        case FeldTyp.ZeichenLang:
                        case FeldTyp.TextFeld:
                        case FeldTyp.Auswahlliste:
                        case FeldTyp.Mediendatei:
                        case FeldTyp.Email:
                            eigeneFeldtype.StringValue = eigenesfeld.FeldWertAsString;
                            break;
                        case FeldTyp.DatumZeit:
                            eigeneFeldtype.DateTimeValue = eigenesfeld.FeldWertAsDateTime;
                            break;
                    }
                }

                result.Add(eigeneFeldtype);
            }

            return result;
        }
    }
}
