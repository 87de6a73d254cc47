/*
 * Holds the languages and the value-selector view model passed in at construction, keeping the
 * list reference as given. Neither property raises a change notification.
 */
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteUebernehmen
{
    /// <inheritdoc cref="IWerteUebernehmenViewModel" />
    public sealed class WerteUebernehmenViewModel : IWerteUebernehmenViewModel
    {
        public WerteUebernehmenViewModel(IList<ISpracheUsed> sprachen, IMerkmalWerteSelectorViewModel merkmalWerteSelectorViewModel)
        {
            Sprachen = sprachen;
            MerkmalWerteSelectorViewModel = merkmalWerteSelectorViewModel;
        }

        public IList<ISpracheUsed> Sprachen { get; }

        /// <summary>
        /// Settable, unlike Sprachen, so the selector can be replaced after construction.
        /// </summary>
        public IMerkmalWerteSelectorViewModel MerkmalWerteSelectorViewModel { get; set; }
    }
}
