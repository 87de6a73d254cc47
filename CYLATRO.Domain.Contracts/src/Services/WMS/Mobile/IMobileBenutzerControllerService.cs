using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Benutzer;
using System.Collections.Generic;

namespace CYLATRO.Domain.Contracts.Services.WMS.Mobile
{
    /// <summary>
    /// Dieser Service unterstützt den Mobilen BenutzerController
    /// </summary>
    public interface IMobileBenutzerControllerService:IDomainService
    {
        /// <summary>
        /// Getet alle WMS Benutzer die im BenutzerSatndardlager hinterlegt sind
        /// </summary>
        /// <returns></returns>
        List<MobileBenutzerDto> GetAllWmsBenutzer();
    }
}
