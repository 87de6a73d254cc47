/*
 * Contract for stocktakings in the mobile WMS: listing those of a warehouse, fetching one by key,
 * and marking one through SetInventurGezaehlt.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Inventur;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileInventurControllerDataGateway
    {
        List<MobileInventurDto> GetAllInventur(WarenlagerKey warenlagerKey);

        MobileInventurDto GetInventurById(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey);

        void SetInventurGezaehlt(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey);
    }
}
