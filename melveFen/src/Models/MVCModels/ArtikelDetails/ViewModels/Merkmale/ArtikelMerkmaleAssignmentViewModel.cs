using System.Linq;
using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    /// <summary>
    /// The feature assignment of one article: the search, the article's features, and their save.
    /// </summary>
    public class ArtikelMerkmaleAssignmentViewModel : IArtikelMerkmaleAssignmentViewModel
    {
        private readonly int _kArtikel;

        public ArtikelMerkmaleAssignmentViewModel(int kArtikel, IArtikelMerkmalRepository artikelMerkmalRepository)
        {
            _kArtikel = kArtikel;
            ArtikelMerkmalRepository = artikelMerkmalRepository;
            MerkmalSelectorViewModel = new MerkmalSelectorViewModel(artikelMerkmalRepository);
            ArtikelMerkmaleViewModel = new ArtikelMerkmaleViewModel(artikelMerkmalRepository);
        }

        public IMerkmalSelectorViewModel MerkmalSelectorViewModel { get; }

        public IArtikelMerkmaleViewModel ArtikelMerkmaleViewModel { get; }

        public IArtikelMerkmalRepository ArtikelMerkmalRepository { get; }

        public void AcceptArtikelMerkmalChanges()
        {
            ArtikelMerkmalRepository.SpeichereArtikelMerkmale(_kArtikel, ArtikelMerkmaleViewModel.ArtikelMerkmalListViewItems
                .Select(item => new prireTec.classes.Models.Merkmale.ArtikelMerkmal(item.MerkmalKey.kMerkmal, item.MerkmalWertKey.kMerkmalWert, item.Wert)));
        }

        /// <summary>Adds the value chosen in the search to the article's features.</summary>
        public void AssignCurrentSelectedMerkmalToArtikel()
        {
            var selected = MerkmalSelectorViewModel.SelectedMerkmalResult;
            if (selected == null)
                return;
            ArtikelMerkmaleViewModel.AddMerkmalWertToListView(selected.MerkmalKey, selected.MerkmalWertKey, selected.Merkmal, selected.Wert);
        }
    }
}
