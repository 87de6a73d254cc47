using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.BoxPlatz;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die andatenbankabfragen, 
    /// die für den BoxController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileBoxPlatzControllerService:IDomainService
    {
        /// <summary>
        /// Gibt eine bestimmte Box zurück.
        /// </summary>
        /// <param name="warenlagerKey">Warenlager Key</param>
        /// <param name="boxPlatzKey">Box Key</param>
        /// <returns>Liste aller Artikel die in der Box gefunden werden konnten</returns>
        MobileBoxPlatzDto GetBoxById(WarenlagerKey warenlagerKey, BoxPlatzKey boxPlatzKey);

        /// <summary>
        /// Gibt alle Boxen zurück, die mit dem artikelKey verknüpft sind
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <param name="artikelKey"></param>
        /// <returns></returns>
        List<MobileBoxPlatzArtikelDto> GetAllBoxenMitArtikel(WarenlagerKey warenlagerKey, ArtikelKey artikelKey);
    }
}
