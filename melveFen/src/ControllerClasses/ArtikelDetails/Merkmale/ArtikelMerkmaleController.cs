using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Merkmale;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;
using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;

namespace melveFen.ControllerClasses.ArtikelDetails.Merkmale
{
    /// <summary>
    /// The dialog that assigns features (Merkmale) to an article.
    /// </summary>
    public static class ArtikelMerkmaleController
    {
        /// <summary>
        /// Opens the feature assignment of the article outside its details (<see cref="ArtikelMerkmaleZuweisenView"/>) and
        /// saves its features when it is confirmed; returns when it is closed.
        /// </summary>
        public static void RunArtikelMerkmaleAssignmentUnbound(int kArtikel)
        {
            var repository = new ArtikelMerkmalRepository();
            var viewModel = new ArtikelMerkmaleAssignmentViewModel(kArtikel, repository);
            viewModel.ArtikelMerkmaleViewModel.InitialMerkmale(repository.GetMerkmalWerteVonArtikel(kArtikel).Select(kMerkmalWert => new MerkmalWertKey(kMerkmalWert)).ToList());
            using (var view = new ArtikelMerkmaleZuweisenView(viewModel))
            {
                if (view.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow) == DialogResult.OK)
                    viewModel.AcceptArtikelMerkmalChanges();
            }
        }
    }
}
