using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Inventur;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service stellt die Datenbankabfragen, 
    /// die für den InventurController benötigt und gespeichert werden, zur Verfügung.
    /// </summary>
    public interface IMobileInventurControllerService : IDomainService
    {
        
        /// <summary>
        /// Gibt alle Inventuren des Warenlagers wieder.
        /// </summary>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        List<MobileInventurDto> GetAllInventur(WarenlagerKey warenlagerKey);

        /// <summary>
        /// Gibt in der Inventur eine bestimmte Inventur zurück.
        /// </summary>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenlagerKey"></param>
        /// <returns></returns>
        MobileInventurDto GetInventurById(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey);

        /// <summary>
        /// Setzt eine bestimmte Inventur auf gezaehlt=1 und muss deshalb keinen Rückgabewert haben.
        /// </summary>
        /// <param name="wmsInventurKey"></param>
        /// <param name="warenlagerKey"></param>
        void SetInventurGezaehlt(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey);
    }
}
