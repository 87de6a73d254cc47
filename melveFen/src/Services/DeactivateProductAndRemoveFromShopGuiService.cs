using System.Collections.Generic;

namespace melveFen.Services
{
    /// <summary>
    /// Sets articles inactive and takes them out of the shops, for the main program.
    /// </summary>
    public class DeactivateProductAndRemoveFromShopGuiService
    {
        public void DeactivateProductAndRemoveFromShop(List<int> kArtikelList)
        {
            DeaktivateArtikelAndRemoveFromShopService.DeaktivateArtikelAndDeleteFromShop(string.Join(";", kArtikelList));
        }
    }
}
