/*
 * Ties a Merkmal selector to the article Merkmale view model and their repository. It assigns the
 * selector's current choice to the article and accepts pending Merkmal changes.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;

    public interface IArtikelMerkmaleAssignmentViewModel
    {
        IMerkmalSelectorViewModel MerkmalSelectorViewModel { get; }

        IArtikelMerkmaleViewModel ArtikelMerkmaleViewModel { get; }

        IArtikelMerkmalRepository ArtikelMerkmalRepository { get; }

        void AcceptArtikelMerkmalChanges();

        void AssignCurrentSelectedMerkmalToArtikel();
    }
}
