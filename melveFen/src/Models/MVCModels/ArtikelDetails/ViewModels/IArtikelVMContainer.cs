/*
 * Gives read-only access to a single article view model through Artikel.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels
{
    public interface IArtikelVmContainer
    {
        IArtikelVm Artikel { get; }
    }
}
