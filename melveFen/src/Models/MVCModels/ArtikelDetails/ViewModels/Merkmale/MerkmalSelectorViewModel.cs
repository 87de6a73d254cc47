/*
 * Holds the feature search a view binds to. The constructor fills the feature group list once from
 * the repository. SelectedMerkmalGruppe narrows the search, and SearchFor replaces the results
 * with the repository's matches for a keyword within that group. Each search clears the selected
 * result before announcing the new results. Both setters raise PropertyChanged on every
 * assignment, the same value included.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;
using prireTec.classes.Models.Merkmale;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    /// <summary>
    /// The feature search: the feature values whose feature or value contains the search word, of the selected feature
    /// group's features where one is selected.
    /// </summary>
    public class MerkmalSelectorViewModel : IMerkmalSelectorViewModel
    {
        private readonly IArtikelMerkmalRepository _repository;
        private string _selectedMerkmalGruppe;
        private MerkmalSelectorColumnDefinition _selectedMerkmalResult;

        public MerkmalSelectorViewModel(IArtikelMerkmalRepository repository)
        {
            _repository = repository;
            // Groups are read only here, so groups created later appear only in a new instance.
            foreach (IMerkmalGruppe gruppe in repository.GetMerkmalGruppen())
                MerkmalGruppenList.Add(gruppe);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IDeltaList<MerkmalSelectorColumnDefinition> MerkmalSearchResults { get; } = new SimpleDeltaBindingList<MerkmalSelectorColumnDefinition>();

        public IDeltaList<IMerkmalGruppe> MerkmalGruppenList { get; } = new SimpleDeltaBindingList<IMerkmalGruppe>();

        public string SelectedMerkmalGruppe
        {
            get => _selectedMerkmalGruppe;
            set
            {
                // Changing the group does not rerun the search; the caller must call SearchFor
                // again for the results to follow the new group.
                _selectedMerkmalGruppe = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedMerkmalGruppe)));
            }
        }

        public MerkmalSelectorColumnDefinition SelectedMerkmalResult
        {
            get => _selectedMerkmalResult;
            set
            {
                _selectedMerkmalResult = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedMerkmalResult)));
            }
        }

        public void SearchFor(string keyWord)
        {
            MerkmalSearchResults.Clear();
            // The group is passed as it stands, which is null while none is selected.
            foreach (var wert in _repository.SucheMerkmalWerte(keyWord, SelectedMerkmalGruppe))
                MerkmalSearchResults.Add(new MerkmalSelectorColumnDefinition(new MerkmalKey(wert.MerkmalKey), new MerkmalWertKey(wert.Pk), wert.MerkmalName, wert.StandardSpracheWert));
            // Reset after the rebuild so the selection keeps no row of the previous results. Its
            // own PropertyChanged is raised before the one for the results.
            SelectedMerkmalResult = null;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MerkmalSearchResults)));
        }
    }
}
