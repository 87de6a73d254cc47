/*
 * Selector view contract with a non-nullable view model, a flag for alphabetical Merkmal ordering,
 * a SortTree method and a selection event carrying an IMerkmalWerteSelectorModel.
 */
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using System;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector
{
    public interface IMerkmalWerteSelectorView
    {
        IMerkmalWerteSelectorViewModel ViewModel { get; set; }
        void SortTree();
        bool MerkmaleAlphabetischSortieren { get; set; }

        event Action<IMerkmalWerteSelectorModel> OnSelectedItemChanged;
    }
}
