/*
 * Read-only row with the Zustand and Lager texts and a decimal Bestand quantity.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Retouren.Interfaces;

public interface IArtikelZustandViewModel
{
    string Zustand { get; }

    string Lager { get; }

    decimal Bestand { get; }
    
}
