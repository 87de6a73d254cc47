using System.Collections.Generic;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector
{
    /// <summary>
    /// The group being edited and the features it may hold.
    /// </summary>
    public interface IMerkmalSelectorViewModel
    {
        /// <summary>The group whose name and features are shown; null where none is selected.</summary>
        IMerkmalGruppeModel? Gruppe { get; set; }

        /// <summary>All features (kMerkmal, name) in their order.</summary>
        IList<KeyValuePair<int, string>> Merkmale { get; }
    }
}
