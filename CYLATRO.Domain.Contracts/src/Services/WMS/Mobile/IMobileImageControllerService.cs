using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Image;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den Mobilen ImageControllers benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileImageControllerService : IDomainService
    {
        /// <summary>
        /// Gibt alle MobileImageDTOs zurück, die mit dem Artikel verknüpft sind.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <returns></returns>
        List<MobileImageDto> GetAllImagesByArtikel(ArtikelKey artikelKey);

        /// <summary>
        /// Gibt eine MobileImageDTO zurück, die mit dem Artikel verknüpft ist.
        /// </summary>
        /// <param name="artikelKey"></param>
        /// <returns></returns>
        MobileImageDto GetImageByArtikel(ArtikelKey artikelKey);
    }
}
