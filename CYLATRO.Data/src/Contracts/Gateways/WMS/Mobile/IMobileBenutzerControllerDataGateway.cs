/*
 * Contract for the mobile WMS to fetch its users as a list of MobileBenutzerDto.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Benutzer;

namespace CYLATRO.Data.Contracts.Gateways.WMS.Mobile
{
    public interface IMobileBenutzerControllerDataGateway
    {
        List<MobileBenutzerDto> GetAllWmsBenutzer();
    }
}
