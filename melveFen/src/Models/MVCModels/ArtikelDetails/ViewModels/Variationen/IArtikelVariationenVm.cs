/*
 * Minimal view-model contract exposing one string property with change notification.
 */
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Variationen
{
    public interface IArtikelVariationenVm : INotifyPropertyChanged
    {
        string MyMember { get; set; }
    }
}
