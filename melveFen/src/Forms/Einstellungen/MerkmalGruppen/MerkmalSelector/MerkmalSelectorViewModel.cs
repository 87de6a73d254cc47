/*
 * A plain holder of the feature list given at construction and of the group currently shown. It
 * raises no change events, so the controller assigns it to the view again after changing Gruppe.
 */
using System.Collections.Generic;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector
{
    /// <inheritdoc cref="IMerkmalSelectorViewModel" />
    public sealed class MerkmalSelectorViewModel : IMerkmalSelectorViewModel
    {
        public MerkmalSelectorViewModel(IList<KeyValuePair<int, string>> merkmale)
        {
            Merkmale = merkmale;
        }

        public IMerkmalGruppeModel? Gruppe { get; set; }

        public IList<KeyValuePair<int, string>> Merkmale { get; }
    }
}
