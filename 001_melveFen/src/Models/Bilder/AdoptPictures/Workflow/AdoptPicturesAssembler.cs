// Stand-in: the workflow that adopts pictures of articles into web shops; the first commit does not hold it (its dialog
// Forms/Bilder/Bilduebernahme/AdoptPicturesView waits on view models and output-channel types that are missing too).
using System.Windows.Forms;

namespace melveFen.Models.Bilder.AdoptPictures.Workflow
{
    /// <summary>
    /// Adopts the pictures of the given articles into web shops.
    /// </summary>
    public class AdoptPicturesAssembler
    {
        /// <summary>
        /// Opens the dialog for the articles chosen in the article overview and returns when it is closed.
        /// </summary>
        public void AdoptPicturesFromArtikelUebersicht(string cArtikel)
        {
            using var frm = new Form { Text = nameof(AdoptPicturesAssembler) };
            frm.ShowDialog();
        }
    }
}
