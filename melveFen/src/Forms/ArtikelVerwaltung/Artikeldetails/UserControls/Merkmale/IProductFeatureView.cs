/*
 * Contract for the article feature view, with get-only actions to remove features, request the add
 * dialog and signal closed feature management, plus a settable view model; unlike the attribute
 * views, it is not IDisposable.
 */
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Merkmale
{
    public interface IProductFeatureView
    {
        SimpleAction RequestRemoveMerkmale { get; }

        SimpleAction RequestAddMerkmalDialog { get; }

        SimpleAction MerkmalverwaltungClosed { get; }

        IArtikelMerkmaleViewModel ViewModel { get; set; }

        bool ShowAddMerkmalButton { get; set; }
    }
}
