/*
 * Variation-details view model that exposes the currently selected article variation read-only,
 * with change notifications.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Variationen
{
    using System.ComponentModel;
    using prireTec.classes.Models.Artikeldetails.Variationen;

    public interface IArtikelVariationenDetailsVm : INotifyPropertyChanged
    {
        IArtikelVariation CurrentSelectedArtikelVariation { get; }
    }
}
