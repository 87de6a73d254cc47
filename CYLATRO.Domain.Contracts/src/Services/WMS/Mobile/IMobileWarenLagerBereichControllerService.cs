using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den WarenlagerBereichsController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileWarenLagerBereichControllerService : IDomainService
    {
        /// <summary>
        /// Zeigt alle WarenlagerBereiche, die in einem Warenlager zur Verfügung stehen.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        List<MobileWarenLagerBereichDto> GetAllLagerBereichByWarenlager(WarenlagerKey warenlagerKey);
    }
}
