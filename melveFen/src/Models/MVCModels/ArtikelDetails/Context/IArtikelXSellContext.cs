/*
 * Contract that returns cross-selling groups as a change-tracked list through a method call.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using prireTec.Collections;
    using prireTec.classes.Models.Artikeldetails.Sonstiges;

    public interface IArtikelXSellContext
    {
        IDeltaList<IXSellGruppe> GetXSellGroups();
    }
}
