/*
 * Exposes a BindingList of ArtikelZustandViewModel entries for data binding.
 */
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Retouren.Interfaces;

public interface IArtikelSonstigeZustaendeViewModel
{
    BindingList<ArtikelZustandViewModel> Zustaende { get; }
}
