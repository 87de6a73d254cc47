/*
 * Contract for finding a Merkmal by keyword. It exposes change-tracked search results and Merkmal
 * groups, the selected group name and the selected result, with change notifications.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    using System.ComponentModel;
    using prireTec.Collections;
    using prireTec.classes.Models.Merkmale;

    public interface IMerkmalSelectorViewModel : INotifyPropertyChanged
    {
        IDeltaList<MerkmalSelectorColumnDefinition> MerkmalSearchResults { get; }

        IDeltaList<IMerkmalGruppe> MerkmalGruppenList { get; }

        string SelectedMerkmalGruppe { get; set; }

        MerkmalSelectorColumnDefinition SelectedMerkmalResult { get; set; }

        void SearchFor(string keyWord);
    }
}
