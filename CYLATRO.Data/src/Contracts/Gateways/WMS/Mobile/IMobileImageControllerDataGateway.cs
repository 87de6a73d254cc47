/*
 * Contract for item images in the mobile WMS: every image of an item, or a single one.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Image;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileImageControllerDataGateway
    {
        List<MobileImageDto> GetAllImagesByArtikel(ArtikelKey artikelKey);

        MobileImageDto GetImageByArtikel(ArtikelKey artikelKey);
    }
}
