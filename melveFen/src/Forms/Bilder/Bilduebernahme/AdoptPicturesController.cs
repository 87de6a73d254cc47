/*
 * Shows a modal picture-adoption dialog bound to the given view model and returns its result; the
 * compile-time type of the argument decides which of the two views opens.
 */
using melveFen.Models.Bilder.AdoptPictures;
using System.Windows.Forms;

namespace melveFen.Forms.Bilder.Bilduebernahme
{
  public class AdoptPicturesController
  {
    public System.Windows.Forms.DialogResult ShowDialog(IAdoptPicturesMainViewModel viewModel)
    {
      // The using block disposes the form once ShowDialog returns, because closing a modal form
      // does not dispose it.
      using (AdoptPicturesView dialog = new AdoptPicturesView())
      {
        dialog.DataSource = viewModel;
        return dialog.ShowDialog();
      }
    }

    public System.Windows.Forms.DialogResult ShowDialog(IAdoptPicturesViewModel viewModel)
    {
      using (AdoptPicturesForSingleArtikelAndShopView dialog = new AdoptPicturesForSingleArtikelAndShopView())
      {
        dialog.DataSource = viewModel;
        return dialog.ShowDialog();
      }
    }
  }
}
